using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace WDAViewer.Tests
{
    /// <summary>
    /// Writes small recordings in the layout WDAFile.LoadFileInfo reads: header, track types,
    /// record information, records (a TIME8 or TIME4 stamp, two bit tracks Pump and Valve, a FLOAT
    /// Temp, a USHORT Press and, when LevelType is set, a Level of that type), record count and the
    /// 0xAA 0x55 tail. TimeAfterBits moves the stamp behind the bit tracks; ArrayAfterPump puts a
    /// hidden ARRAY track of that many bytes between Pump and Valve.
    /// </summary>
    class WdaBuilder
    {
        public string Device = "Logger";
        public DateTime Start = new DateTime(2026, 3, 2, 8, 0, 0);
        public int Interval = 60;
        public int Records = 10;
        public bool BitsLast;           // bit tracks after the analog ones
        public bool NoRecordInfo;       // Ne = 0
        public int TailCount = -1;      // record count written in the tail, when not Records
        public bool BadTail;
        public byte TempDecp = 1;       // decimal places stored for Temp
        public bool Time4;              // packed 4-byte stamps instead of TIME8
        public byte LevelType;          // data type of a last track Level (INT8 3 or LONG 7); 0: none
        public bool TimeAfterBits;
        public int ArrayAfterPump;

        public static double Temp(int i) { return 20 + (i % 10) * 1.5; }
        public static int Press(int i) { return 100 + i; }
        public static int Pump(int i) { return i % 2; }
        public static int Valve(int i) { return (i / 3) % 2; }
        public static int Level(int i) { return 2 - 3 * i; }

        public byte[] Build()
        {
            byte[] time = { (byte)(Time4 ? 12 : 14) };
            byte[] array = ArrayAfterPump == 0 ? new byte[0] : new byte[] { (byte)(64 + ArrayAfterPump) };
            byte[] bits = Concat(new byte[] { 0 }, array, new byte[] { 0 }, TimeAfterBits ? time : new byte[0]);
            byte[] anas = { 8, 4 };
            byte[] level = LevelType == 0 ? new byte[0] : new byte[] { LevelType };
            byte[] types = Concat(TimeAfterBits ? new byte[0] : time, BitsLast ? anas : bits, BitsLast ? bits : anas, level);
            // The array's entry is 0 and the time track's 4, one byte each.
            byte[] bitInfo = Concat(Digital("Pump", "ON", "OFF"), new byte[array.Length], Digital("Valve", "OPEN", "SHUT"), TimeAfterBits ? new byte[] { 4 } : new byte[0]);
            byte[] anaInfo = Concat(Analog("Temp", "C", TempDecp), Analog("Press", "kPa", 0));
            byte[] info = NoRecordInfo ? new byte[0] : Concat(Text(Device, 20), new byte[6], TimeAfterBits ? new byte[0] : new byte[] { 4 },
                BitsLast ? anaInfo : bitInfo, BitsLast ? bitInfo : anaInfo, LevelType == 0 ? new byte[0] : Analog("Level", "m", 0));

            List<byte> f = new List<byte>();
            f.AddRange(Encoding.ASCII.GetBytes("WISCO"));
            f.AddRange(new byte[] { 1, 1, 1, (byte)'B' });
            f.AddRange(Text("TEST", 20));
            f.AddRange(BitConverter.GetBytes((ushort)Interval));
            f.AddRange(new byte[] { (byte)Start.Second, (byte)Start.Minute, (byte)Start.Hour, (byte)Start.Day, (byte)Start.Month, (byte)(Start.Year - 2000) });
            f.AddRange(BitConverter.GetBytes((short)types.Length));
            f.AddRange(types);
            f.AddRange(BitConverter.GetBytes((ushort)info.Length));
            f.AddRange(info);
            for (int i = 0; i < Records; i++)
            {
                DateTime t = Start.AddSeconds(Interval * i);
                byte[] stamp = Time4 ? BitConverter.GetBytes(t.Second / 2 | t.Minute << 5 | t.Hour << 11 | t.Day << 16 | t.Month << 21 | (t.Year - 1980) << 25)
                    : Concat(new byte[] { (byte)t.Second, (byte)t.Minute, (byte)t.Hour, (byte)t.DayOfWeek, (byte)t.Day, (byte)t.Month }, BitConverter.GetBytes((ushort)t.Year));
                if (!TimeAfterBits) f.AddRange(stamp);
                // The bit byte, or Pump's byte, an array of 0xFF and Valve's byte; then the stamp when it stands behind the bits.
                byte[] bitByte = Concat(ArrayAfterPump == 0 ? new byte[] { (byte)(Pump(i) | (Valve(i) << 1)) }
                    : Concat(new byte[] { (byte)Pump(i) }, Enumerable.Repeat((byte)0xFF, ArrayAfterPump).ToArray(), new byte[] { (byte)Valve(i) }),
                    TimeAfterBits ? stamp : new byte[0]);
                byte[] ana = Concat(BitConverter.GetBytes((float)Temp(i)), BitConverter.GetBytes((ushort)Press(i)));
                f.AddRange(BitsLast ? ana : bitByte);
                f.AddRange(BitsLast ? bitByte : ana);
                if (LevelType == 3) f.Add((byte)Level(i));
                if (LevelType == 7) f.AddRange(BitConverter.GetBytes(Level(i)));
            }
            f.AddRange(BitConverter.GetBytes(TailCount < 0 ? Records : TailCount));
            f.AddRange(BadTail ? new byte[] { 0x55, 0xAA } : new byte[] { 0xAA, 0x55 });
            return f.ToArray();
        }

        public string Save(string dir, string name)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, Build());
            return path;
        }

        static byte[] Analog(string name, string unit, byte decp)
        {
            return Concat(new byte[] { 1 }, Text(name, 12), Text(unit, 10), new byte[] { decp });
        }
        static byte[] Digital(string name, string on, string off)
        {
            return Concat(new byte[] { 2 }, Text(name, 10), Text(on, 10), Text(off, 10));
        }
        static byte[] Text(string s, int len)
        {
            byte[] b = new byte[len];
            Encoding.ASCII.GetBytes(s, 0, s.Length, b, 0);
            return b;
        }
        static byte[] Concat(params byte[][] parts)
        {
            List<byte> all = new List<byte>();
            foreach (byte[] p in parts) all.AddRange(p);
            return all.ToArray();
        }
    }
}
