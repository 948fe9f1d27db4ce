/*
 * Checks TRACK's conversion between record bytes and values. The instance GetTrackValue decodes at
 * an offset according to dtype, and the static GetTrackValue overloads encode a value as a given
 * type. The round-trip test feeds the writer's output straight into the reader through Read.
 * Further tests cover the Unit setter, the constructor's type-code mapping per file version, and
 * WisLib's axis rounding.
 */
using System;
using Xunit;
using DT = WDAViewer.TRACK.DTYPE;

namespace WDAViewer.Tests
{
    public class TrackRuleTests
    {
        // Reads a value placed after one filler byte, so the offset is honoured too.
        static object Read(DT type, params byte[] raw)
        {
            byte[] buf = new byte[raw.Length + 1];
            buf[0] = 0xEE;
            raw.CopyTo(buf, 1);
            // Only dtype is set, so a type whose length comes from nByte, such as STRING, cannot
            // be read through this helper.
            return new TRACK { dtype = (int)type }.GetTrackValue(buf, 1);
        }

        [Theory]
        [InlineData("kPa", "kPa", "kPa", "0")]
        [InlineData("Run:Stop", "Run:Stop", "Run", "Stop")]
        [InlineData("", "", "1", "0")]
        public void UnitSetter_SplitsOnOffLabels(string value, string unit, string on, string off)
        {
            TRACK t = new TRACK { Unit = value };
            // With a colon, unit keeps the whole text and the two halves become the on and off
            // labels, so "Run:Stop" gives "Run" and "Stop". Without one, the whole text is the on
            // label and "0" the off label. An empty unit gets "1".
            Assert.Equal(new[] { unit, on, off }, new[] { t.unit, t.unitON, t.unitOFF });
        }

        [Theory]
        [InlineData(DT.INT8, new byte[] { 0x7F }, 127)]
        [InlineData(DT.BCD8, new byte[] { 0x42 }, 42)]
        [InlineData(DT.BCD16, new byte[] { 0x34, 0x12 }, 1234)]
        [InlineData(DT.BCD32, new byte[] { 0x78, 0x56, 0x34, 0x12 }, 12345678)]
        public void GetTrackValue_DecodesNumbers(DT type, byte[] raw, long expected)
        {
            // BCD holds two decimal digits per byte with the low byte first, so 0x34 0x12 reads as
            // 1234. Convert.ToInt64 lets the check ignore which integer type the reader returns.
            Assert.Equal(expected, Convert.ToInt64(Read(type, raw)));
        }

        [Fact]
        public void GetTrackValue_Int8HighBytesAreNegative()
        {
            // The boxed result is compared with a boxed sbyte, so the reader must return exactly
            // that type; 0xFD is -3 and 0x80 is -128.
            Assert.Equal((sbyte)-3, Read(DT.INT8, 0xFD));
            Assert.Equal((sbyte)-128, Read(DT.INT8, 0x80));
        }

        [Fact]
        public void GetTrackValue_DecodesTimes()
        {
            DateTime sunday = new DateTime(2026, 3, 1, 23, 30, 5);
            // TIME6 holds second, minute, hour, day, month and the year after 2000, so 26 gives
            // 2026.
            Assert.Equal(sunday, Read(DT.TIME6, 5, 30, 23, 1, 3, 26));
            // TIME8: byte 3 is the day of week (0 = Sunday), byte 4 the day, year little-endian in 6-7.
            Assert.Equal(sunday, Read(DT.TIME8, 5, 30, 23, 0, 1, 3, 0xEA, 0x07));
        }

        [Fact]
        public void WriterAndReaderAgree()
        {
            DateTime saturday = new DateTime(2026, 2, 28, 23, 59, 58);
            byte[] t8 = TRACK.GetTrackValue(saturday, DT.TIME8);
            // 28 February 2026 is a Saturday, hence day-of-week byte 6 with Sunday as 0.
            Assert.Equal(new byte[] { 58, 59, 23, 6, 28, 2, 0xEA, 0x07 }, t8);
            Assert.Equal(saturday, Read(DT.TIME8, t8));

            Assert.Equal((byte)1, Read(DT.BIT, TRACK.GetTrackValue("1", DT.BIT)));
            Assert.Equal((byte)0, Read(DT.BIT, TRACK.GetTrackValue("0", DT.BIT)));

            Assert.Equal(saturday, Read(DT.TIME6, TRACK.GetTrackValue(saturday, DT.TIME6)));
            Assert.Equal(new byte[] { 0x7D, 0xBF, 0x5C, 0x5C }, TRACK.GetTrackValue(saturday, DT.TIME4));
            Assert.Equal(saturday, Read(DT.TIME4, TRACK.GetTrackValue(saturday, DT.TIME4)));
            // One byte each, read back as the reader's own Byte and UInt16.
            Assert.Equal(new byte[] { 0x42 }, TRACK.GetTrackValue(Read(DT.BCD8, 0x42), DT.BCD8));
            Assert.Equal(new byte[] { 0x34, 0x12 }, TRACK.GetTrackValue(Read(DT.BCD16, 0x34, 0x12), DT.BCD16));
            // A CHAR in the last byte of a record; a STRING as its text.
            Assert.Equal('A', Read(DT.CHAR, TRACK.GetTrackValue("A", DT.CHAR)));
            // STRING needs nByte to know its length, so this TRACK is built with nByte 2 and read
            // from offset 0.
            Assert.Equal("AB", new TRACK { dtype = (int)DT.STRING, nByte = 2 }.GetTrackValue(TRACK.GetTrackValue("AB", DT.STRING), 0));
        }

        [Theory]
        [InlineData(111, 8, DT.FLOAT, 0)]
        [InlineData(111, 64 + 5, DT.ARRAY, 5)]
        [InlineData(111, 128 + 10, DT.STRING, 10)]
        [InlineData(111, 20, DT.NA, 0)]
        // Version 100 (file version 1.0.0) uses its own numbering.
        [InlineData(100, 1, DT.BYTE, 0)]
        [InlineData(100, 2, DT.CHAR, 0)]
        [InlineData(100, 3, DT.USHORT, 0)]
        [InlineData(100, 4, DT.SHORT, 0)]
        [InlineData(100, 5, DT.ULONG, 0)]
        [InlineData(100, 6, DT.LONG, 0)]
        [InlineData(100, 7, DT.FLOAT, 0)]
        [InlineData(100, 8, DT.UINT64, 0)]
        [InlineData(100, 9, DT.INT64, 0)]
        [InlineData(100, 14, DT.NA, 0)]
        public void Constructor_MapsTypeCodes(int ver, int code, DT expected, int nByte)
        {
            TRACK t = new TRACK(ver, 0, code);
            Assert.Equal((int)expected, t.dtype);
            Assert.Equal(nByte, t.nByte);
            // Code 64 + n gives an ARRAY and 128 + n a STRING of n bytes, which GetTrackNBytes
            // must report too.
            if (nByte > 0) Assert.Equal(nByte, t.GetTrackNBytes());
        }

        // Axis range rounding (WisLib), used for the graph's y axes.
        [Theory]
        [InlineData(10, true, 10)]
        [InlineData(13, true, 20)]
        [InlineData(0.37, true, 0.4)]
        [InlineData(215, false, 200)]
        [InlineData(-13, false, -20)]
        [InlineData(0, true, 0)]
        [InlineData(0, false, 0)]
        public void RoundToOneDigit(double val, bool max, double expected)
        {
            // The maximum rounds up and the minimum down to one significant digit: 13 gives 20,
            // 0.37 gives 0.4, 215 gives 200 and -13 gives -20, while 10 and 0 stay.
            Assert.Equal(expected, max ? WisLib.RoundMaxValue(val) : WisLib.RoundMinValue(val));
        }
    }
}
