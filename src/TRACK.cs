/*
 * Describes one recorded data track: its settings are stored as XML fields, and its dtype code
 * decides how raw record bytes become typed values and back. The constructor sets the code through
 * SetDTypeV100 for version 100 numbering or through SetDType otherwise, and SetDType also derives
 * nByte for array and string codes. GetTrackNBytes gives the width of one value,
 * GetTrackValue(byte[], int) reads one boxed value at an offset, and the static GetTrackValue
 * encodes a value back into the same layout.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WDAViewer
{
	public class TRACK
    {
		/// <summary>
		/// The track number is written as an XML attribute; the other public fields become elements
		/// unless marked XmlIgnore.
		/// </summary>
		[XmlAttribute]
		public int	no	= 0;

		/// <summary>
		/// Byte count used only by ARRAY and STRING, set by SetDType from the composite type code.
		/// </summary>
		public int		nByte		= 0;
		public int		yxID		= -1;
		public int		ttype		= 0;
		public int		dtype		= 0;
		public int		used		= -1;
		public int		en			= 1;
		public int		decp		= 3;
		public string	dvName		= "";
		public string	name		= "";
		public string	unit		= "";
		public string	unitON		= "";
		public string	unitOFF		= "";
		/// <summary>
		/// An ARGB color packed into an int, white by default.
		/// </summary>
		public int		gcolor		= Color.White.ToArgb();
		public int		alarmID		= -1;
		// 取得最大値・最小値
		[XmlIgnore]
		public double	maxVal		= Double.MinValue;
		/// <summary>
		/// These values and the counts below are never written to the XML, and they start from
		/// opposite extremes: MinValue for the maximum and MaxValue for the minimum.
		/// </summary>
		[XmlIgnore]
		public double	minVal		= Double.MaxValue;
		// 最大値・最小値同値個数
		[XmlIgnore]
		public int		maxValCnt	= 0;
		[XmlIgnore]
		public int		minValCnt	= 0;

		/// <summary>
		/// XmlSerializer needs this constructor; it builds the object and then sets the fields
		/// found in the file.
		/// </summary>
		public TRACK()
		{
		}

		// rssa対応
		public TRACK(int ver, int tno, int dty)
		{
			no = tno;
			// Version 100 uses the older DTYPE100 numbering; any other version passes DTYPE codes
			// to SetDType.
			if(ver == 100)
				SetDTypeV100(dty);
			else
				SetDType(dty);
		}

		public TRACK ShallowCopy()
		{
			// Fields are copied one by one, so the copy shares the same string instances and holds
			// its own numbers.
			return (TRACK)this.MemberwiseClone();
		}

		public string Unit
		{
			get	{ return unit; }
			set {
				// Example: "Run:Stop" gives unitON "Run" and unitOFF "Stop"; "V" gives unit and
				// unitON "V" with unitOFF "0"; "" gives unitON "1"; null leaves unit and unitON
				// null.
				if(value == null || value == "" || value.IndexOf(":") == -1) {
					unit = value;
					unitOFF = "0";
					if(value == "")
						unitON = "1";
					else
						unitON = value;
				}
				else {
					// Only the first two parts are kept, so "a:b:c" is stored as "a:b".
					string[]	strs = value.Split(':');
					unitON = strs[0];
					unitOFF = strs[1];
					unit = unitON + ":" + unitOFF;
				}
			}
		}

		#region ** 変換処理関係 **
		/* BCD変換 */
		private Object BCDtoUint(uint bcd, int sz)
		{
			uint	val = 0;
			uint	wk = 1;

			// sz counts BCD digits (nibbles), lowest first: 0x1234 with sz 4 gives 4 + 3*10 +
			// 2*100 + 1*1000 = 1234.
			for(uint bt = 0; bt < sz; bt++) {
				val += (bcd & 0x0f) * wk;
				bcd >>= 4;
				wk *= 10;
			}
			// The result is boxed as Byte, UInt16 or UInt32 to match the digit count; any other sz
			// yields boxed int 0.
			switch(sz) {
				case 2: return (Byte)val;
				case 4: return (UInt16)val;
				case 8: return (UInt32)val;
				default: return 0;
			}
		}

		/// <summary>
		/// Ｙ系ＲＳＳＡのデータタイプをData4ファイルのタイプに変換する
		/// </summary>
		/// <param name="dty">データタイプ</param>
		public void SetDTypeV100(int dty)
		{
			// DTYPE100 lists BYTE before CHAR, the reverse of DTYPE, so each code is mapped by
			// name; codes with no case, including DTYPE100.NA, become DTYPE.NA.
			switch(dty) {
				case (int)DTYPE100.BIT: dtype = (int)DTYPE.BIT;	break;
				case (int)DTYPE100.BYTE: dtype = (int)DTYPE.BYTE;	break;
				case (int)DTYPE100.CHAR: dtype = (int)DTYPE.CHAR;	break;
				case (int)DTYPE100.UINT: dtype = (int)DTYPE.USHORT;	break;
				case (int)DTYPE100.SINT: dtype = (int)DTYPE.SHORT;	break;
				case (int)DTYPE100.ULONG: dtype = (int)DTYPE.ULONG;	break;
				case (int)DTYPE100.LONG: dtype = (int)DTYPE.LONG;	break;
				case (int)DTYPE100.FLOAT: dtype = (int)DTYPE.FLOAT;	break;
				case (int)DTYPE100.UINT64: dtype = (int)DTYPE.UINT64;	break;
				case (int)DTYPE100.INT64: dtype = (int)DTYPE.INT64;	break;
				default: dtype = (int)DTYPE.NA;	break;
			}
		}

		/// <summary>
		/// githubに掲載されているRSSA0101対応
		/// </summary>
		/// <param name="dty">データタイプ</param>
		public void SetDType(int dty)
		{
			// Fixed-size codes map to themselves; the default branch splits a composite code into
			// a base type and a byte count.
			switch(dty) {
				case (int)DTYPE.BIT: dtype = (int)DTYPE.BIT; break;
				case (int)DTYPE.CHAR: dtype = (int)DTYPE.CHAR; break;
				case (int)DTYPE.BYTE: dtype = (int)DTYPE.BYTE; break;
				case (int)DTYPE.INT8: dtype = (int)DTYPE.INT8; break;
				case (int)DTYPE.USHORT: dtype = (int)DTYPE.USHORT; break;
				case (int)DTYPE.SHORT: dtype = (int)DTYPE.SHORT; break;
				case (int)DTYPE.ULONG: dtype = (int)DTYPE.ULONG; break;
				case (int)DTYPE.LONG: dtype = (int)DTYPE.LONG; break;
				case (int)DTYPE.FLOAT: dtype = (int)DTYPE.FLOAT; break;
				case (int)DTYPE.FLOAT64: dtype = (int)DTYPE.FLOAT64; break;
				case (int)DTYPE.UINT64: dtype = (int)DTYPE.UINT64; break;
				case (int)DTYPE.INT64: dtype = (int)DTYPE.INT64; break;
				case (int)DTYPE.TIME4: dtype = (int)DTYPE.TIME4; break;
				case (int)DTYPE.TIME6: dtype = (int)DTYPE.TIME6; break;
				case (int)DTYPE.TIME8: dtype = (int)DTYPE.TIME8; break;
				case (int)DTYPE.BCD8: dtype = (int)DTYPE.BCD8; break;
				case (int)DTYPE.BCD16: dtype = (int)DTYPE.BCD16; break;
				case (int)DTYPE.BCD32: dtype = (int)DTYPE.BCD32; break;
				default:
					// STRING is tested first because its base is higher: 136 gives STRING with 8
					// bytes, 72 gives ARRAY with 8 bytes, any other value from 64 to 127 also
					// becomes ARRAY, and lower values without a case become NA.
					if(dty >= (int)DTYPE.STRING) {
						dtype = (int)DTYPE.STRING;
						nByte = dty - (int)DTYPE.STRING;
					}
					else if(dty >= (int)DTYPE.ARRAY) {
						dtype = (int)DTYPE.ARRAY;
						nByte = dty - (int)DTYPE.ARRAY;
					}
					else
						dtype = (int)DTYPE.NA;
					break;
			}
		}

		/// <summary>
		/// データもしくはレコードからトラックに対応するデータを取り出す
		/// </summary>
		/// <param name="rawDat">Data4もしくはレコードデータ</param>
		/// <param name="ofs">先頭アドレス</param>
		/// <returns>トラック対応データ</returns>
		public object GetTrackValue(byte[] rawDat, int ofs)
		{
			int	day, mon, hour, min, sec;

			// rawDat must hold GetTrackNBytes() bytes from ofs or the read throws; multi-byte
			// numbers go through BitConverter and so use the machine's byte order.
			switch(dtype) {
				case (int)DTYPE.BIT:
					// BIT returns the whole byte unmasked, boxed as a Byte just like BYTE.
					return rawDat[ofs];

				case (int)DTYPE.CHAR:
				    return (char)rawDat[ofs];

				case (int)DTYPE.BYTE:
				    return rawDat[ofs];

				case (int)DTYPE.INT8:	//符号あり8bit整数
					return (SByte)rawDat[ofs];

				case (int)DTYPE.USHORT:	//符号なし16bit整数
				    return BitConverter.ToUInt16(rawDat, ofs);

				case (int)DTYPE.SHORT:	//符号あり16bit整数
				    return BitConverter.ToInt16(rawDat, ofs);

				case (int)DTYPE.ULONG:	//符号なし32bit整数
				    return BitConverter.ToUInt32(rawDat, ofs);

				case (int)DTYPE.LONG:	//符号あり32bit整数
				    return BitConverter.ToInt32(rawDat, ofs);

				case (int)DTYPE.FLOAT:	//32bit浮動小数点
				    return BitConverter.ToSingle(rawDat, ofs);

				case (int)DTYPE.FLOAT64:	//64bit浮動小数点
				    return BitConverter.ToDouble(rawDat, ofs);

				case (int)DTYPE.UINT64:
				    return BitConverter.ToUInt64(rawDat, ofs);

				case (int)DTYPE.INT64:
				    return BitConverter.ToInt64(rawDat, ofs);

				// Packed bit fields, low to high: seconds in 2-second units in bits 0-4, minutes in
				// bits 5-10, hours in bits 11-15, day in bits 16-20, month in bits 21-24, years
				// from 1980 in bits 25-31.
				case (int)DTYPE.TIME4:
				{
					UInt32		val = (UInt32)BitConverter.ToInt32(rawDat, ofs);

					sec = (int)(val & 0x1f) << 1;
					min = (int)(val >> 5) & 0x3f;
					hour = (int)(val >> 11) & 0x1f;
					day = (int)(val >> 16) & 0x1f;
					mon = (int)(val >> 21) & 0x0f;
					// Example: a year field of 44 with month 3 and day 15 gives 2024-03-15; a zero
					// month or day makes DateTime throw ArgumentOutOfRangeException, as it does in
					// the other time types.
					return new DateTime(((int)(val >> 25) & 0x7f) + 1980, mon, day, hour, min, sec);
				}
				case (int)DTYPE.TIME6:
					// Six single bytes, seconds first; the last byte counts years after 2000, so
					// 24 means 2024.
					sec = rawDat[ofs + 0];
					min = rawDat[ofs + 1];
					hour = rawDat[ofs + 2];
					day = rawDat[ofs + 3];
					mon = rawDat[ofs + 4];
					return new DateTime(rawDat[ofs + 5] + 2000, mon, day, hour, min, sec);

				case (int)DTYPE.TIME8:
					sec = rawDat[ofs + 0];
					min = rawDat[ofs + 1];
					hour = rawDat[ofs + 2];
					// Byte 3 is skipped because the writer stores the day of week there; the year
					// is a full 16-bit value at ofs + 6.
					day = rawDat[ofs + 4];
					mon = rawDat[ofs + 5];
					return new DateTime(BitConverter.ToUInt16(rawDat, ofs + 6), mon, day, hour, min, sec);

				case (int)DTYPE.BCD8:	//8bit BCD
					// The width argument is in digits, two per byte.
					return BCDtoUint(rawDat[ofs], 2);

				case (int)DTYPE.BCD16:	//16bit BCD
					return BCDtoUint(BitConverter.ToUInt16(rawDat, ofs), 4);

				case (int)DTYPE.BCD32:	//32bit BCD
					return BCDtoUint(BitConverter.ToUInt32(rawDat, ofs), 8);

				case (int)DTYPE.ARRAY:
				{
					byte[]	dat = new byte[nByte];

					Array.Copy(rawDat, ofs, dat, 0, nByte);
					return dat;
				}

				case (int)DTYPE.STRING:
					// Exactly nByte bytes are decoded, trailing zero bytes included; bytes above
					// 0x7F become '?'.
					return Encoding.ASCII.GetString(rawDat, ofs, nByte);

				default:
					return 0;
			}
		}

		/// <summary>
		/// トラックに対応するデータをバイト列に変換する
		/// </summary>
		/// <param name="val">トラックに対応するデータ</param>
		/// <returns>変換データ（byte配列）</returns>
		public byte[] GetTrackValue(Object val)
		{
			// Encodes with this track's own dtype and nByte.
			return GetTrackValue(val, (TRACK.DTYPE)dtype, nByte);
		}

		/// <summary>
		/// トラックに対応するデータタイプを取得
		/// </summary>
		/// <returns>データタイプ（System.Type）</returns>
		public Type GetTrackType()
		{
			// BIT maps to String, while ARRAY, STRING and NA fall through to the Int16 default.
			switch(dtype) {
				case (int)DTYPE.BIT:		return Type.GetType("System.String");
				case (int)DTYPE.CHAR:		return Type.GetType("System.Char");
				case (int)DTYPE.BYTE:		return Type.GetType("System.Byte");
				case (int)DTYPE.INT8:		return Type.GetType("System.SByte");
				case (int)DTYPE.USHORT:		return Type.GetType("System.UInt16");
				case (int)DTYPE.SHORT:		return Type.GetType("System.Int16");
				case (int)DTYPE.ULONG:		return Type.GetType("System.UInt32");
				case (int)DTYPE.LONG:		return Type.GetType("System.Int32");
				case (int)DTYPE.FLOAT:		return Type.GetType("System.Single");
				case (int)DTYPE.FLOAT64:	return Type.GetType("System.Double");
				case (int)DTYPE.UINT64:		return Type.GetType("System.UInt64");
				case (int)DTYPE.INT64:		return Type.GetType("System.Int64");
				case (int)DTYPE.TIME4:		return Type.GetType("System.DateTime");
				case (int)DTYPE.TIME6:		return Type.GetType("System.DateTime");
				case (int)DTYPE.TIME8:		return Type.GetType("System.DateTime");
				case (int)DTYPE.BCD8:		return Type.GetType("System.Byte");
				case (int)DTYPE.BCD16:		return Type.GetType("System.UInt16");
				case (int)DTYPE.BCD32:		return Type.GetType("System.UInt32");
				default: return Type.GetType("System.Int16");
			}
		}

		/// <summary>
		/// トラックに対応するデータタイプのバイト数を取得
		/// </summary>
		/// <returns>バイト数</returns>
		public int GetTrackNBytes()
		{
			// The widths match the bytes each case of GetTrackValue reads; unknown codes give 0.
			switch(dtype) {
				case (int)DTYPE.BIT:		return 1;
				case (int)DTYPE.CHAR:		return 1;
				case (int)DTYPE.BYTE:		return 1;
				case (int)DTYPE.INT8:		return 1;
				case (int)DTYPE.USHORT:		return 2;
				case (int)DTYPE.SHORT:		return 2;
				case (int)DTYPE.ULONG:		return 4;
				case (int)DTYPE.LONG:		return 4;
				case (int)DTYPE.FLOAT:		return 4;
				case (int)DTYPE.FLOAT64:	return 8;
				case (int)DTYPE.UINT64:		return 8;
				case (int)DTYPE.INT64:		return 8;
				case (int)DTYPE.TIME4:		return 4;
				case (int)DTYPE.TIME6:		return 6;
				case (int)DTYPE.TIME8:		return 8;
				case (int)DTYPE.BCD8:		return 1;
				case (int)DTYPE.BCD16:		return 2;
				case (int)DTYPE.BCD32:		return 4;
				case (int)DTYPE.ARRAY:		return nByte;
				case (int)DTYPE.STRING:		return nByte;
				default: return 0;
			}
		}

		/// <summary>
		/// タイプ100（RSSA用） DTYPEデータ
		/// </summary>
		private enum DTYPE100
		{
			BIT	= 0,
			BYTE,
			CHAR,
			UINT,
			SINT,
			ULONG,
			LONG,
			FLOAT,
			UINT64,
			INT64,
			NA	= 127
		}

		/// <summary>
		/// 数値、浮動小数点をBCDに変換する
		/// </summary>
		/// <param name="val">数値、浮動小数点</param>
		/// <param name="szByte">バイト長（1，2，4byte）</param>
		/// <returns>BCD値</returns>
		private static byte[] UintToBCD(Object val, int szByte)
		{
			// Convert.ToUInt32 accepts any numeric value or numeric string and throws
			// OverflowException for negatives.
			uint	wkex = Convert.ToUInt32(val);
			uint	bcd = 0, wk;
			uint	dig;

			// dig starts at the highest decimal place the size holds: 10 for one byte, 1000 for
			// two, 10000000 for four.
			if(szByte == 4)
				dig = 10000000;
			else if(szByte == 2)
				dig = 1000;
			else
				dig = 10;

			// Each pass takes the digit at dig and shifts it in as the next nibble; example: 1234
			// in two bytes builds 0x1234, which a little-endian machine stores as 0x34, 0x12.
			for(int cnt = szByte * 2; cnt > 0; cnt--) {
				wk = wkex / dig;
				wkex -= wk * dig;
				wk &= 0x0000000f;
				bcd <<= 4;
				bcd |= wk;
				dig /= 10;
			}
			byte[]	dat = BitConverter.GetBytes(bcd);
			Array.Resize(ref dat, szByte);
			return dat;
		}

		/// <summary>
		/// トラック対応データをバイト列に変換する
		/// </summary>
		/// <param name="val">トラック対応データ</param>
		/// <param name="dty">データタイプ</param>
		/// <param name="nArray">データタイプがDTPE.ARRAYのときのバイト数</param>
		/// <returns>変換データ（byte配列）</returns>
		public static byte[] GetTrackValue(Object val, TRACK.DTYPE dty, int nArray = 0)
		{
			// The fixed-width numeric cases unbox val directly, so it must be boxed as that exact
			// type; a boxed int passed for USHORT throws InvalidCastException.
			switch(dty) {
				case TRACK.DTYPE.BIT: {
					byte[]	dat = new byte[1];
					// The string "1", the char '1' or the int 1 give 1; any other string, char or
					// int gives 0.
					if(val.GetType() == typeof(string)) {
						if((string)val == "1")
							dat[0] = 1;
					}
					else if(val.GetType() == typeof(char)) {
						if((char)val == '1')
							dat[0] = 1;
					}
					else if((int)val == 1)
						dat[0] = 1;
					return dat;
				}

				case TRACK.DTYPE.CHAR: {
					// Only the first ASCII byte is kept; an empty string yields a single zero
					// byte.
					byte[]	dat = Encoding.ASCII.GetBytes((string)val);
					Array.Resize(ref dat, 1);
					return dat;
				}

				case TRACK.DTYPE.BYTE:
				case TRACK.DTYPE.INT8: {
					byte[]	dat = new byte[1];
					// A Byte as it is, an SByte in two's complement.
					dat[0] = unchecked((byte)Convert.ToInt32(val));
					return dat;
				}

				case TRACK.DTYPE.USHORT:
					return BitConverter.GetBytes((UInt16)val);

				case TRACK.DTYPE.SHORT:
					return BitConverter.GetBytes((Int16)val);

				case TRACK.DTYPE.ULONG:
					return BitConverter.GetBytes((UInt32)val);

				case TRACK.DTYPE.LONG:
					return BitConverter.GetBytes((Int32)val);

				case TRACK.DTYPE.FLOAT:
					return BitConverter.GetBytes((Single)val);

				case TRACK.DTYPE.FLOAT64:
					return BitConverter.GetBytes((Double)val);

				case TRACK.DTYPE.UINT64:
					return BitConverter.GetBytes((UInt64)val);

				case TRACK.DTYPE.INT64:
					return BitConverter.GetBytes((Int64)val);

				case TRACK.DTYPE.TIME4: {	// packed as the reader reads it
					DateTime	dt = (DateTime)val;
					// Seconds are halved, so an odd second is lost: 10:20:31 reads back as
					// 10:20:30.
					return BitConverter.GetBytes((UInt32)((dt.Year - 1980) << 25 | dt.Month << 21 | dt.Day << 16 | dt.Hour << 11 | dt.Minute << 5 | dt.Second >> 1));
				}

				case TRACK.DTYPE.TIME6: {	//48bit秒百24時分秒
					byte[]	dat = new byte[6];

					dat[0] = (byte)((DateTime)val).Second;
					dat[1] = (byte)((DateTime)val).Minute;
					dat[2] = (byte)((DateTime)val).Hour;
					dat[3] = (byte)((DateTime)val).Day;
					dat[4] = (byte)((DateTime)val).Month;
					// The year counted from 2000, as the reader adds it.
					dat[5] = (byte)(((DateTime)val).Year - 2000);
					return dat;
				}

				case TRACK.DTYPE.TIME8: {	//64bit秒時分曜時日月年 yyyy
					byte[]	dat = new byte[8];

					dat[0] = (byte)((DateTime)val).Second;
					dat[1] = (byte)((DateTime)val).Minute;
					dat[2] = (byte)((DateTime)val).Hour;
					// DayOfWeek counts Sunday as 0; the reader ignores this byte.
					dat[3] = (byte)((DateTime)val).DayOfWeek;
					dat[4] = (byte)((DateTime)val).Day;
					dat[5] = (byte)((DateTime)val).Month;
					// The year is stored low byte first at positions 6 and 7.
					dat[6] = (byte)(((DateTime)val).Year & 0xff);
					dat[7] = (byte)(((DateTime)val).Year >> 8);
					return dat;
				}

				case TRACK.DTYPE.BCD8:	//8bit BCD
					return UintToBCD(val, 1);

				case TRACK.DTYPE.BCD16:	//16bit BCD
					return UintToBCD(val, 2);

				case TRACK.DTYPE.BCD32:	//32bit BCD
					return UintToBCD(val, 4);

				case TRACK.DTYPE.ARRAY: {
					// Exactly nArray bytes are written: a longer val is cut off, and a shorter one
					// makes Array.Copy throw.
					byte[]	dat = new byte[nArray];
					byte[]	bys = (byte[])val;

					Array.Copy(bys, dat, nArray);
					return dat;
				}

				case TRACK.DTYPE.STRING:
					// The length follows the string, not nByte.
					return Encoding.ASCII.GetBytes((string)val);

				default:
					// Other codes unbox val as a Char and return its two bytes.
					return BitConverter.GetBytes((Char)val);
			}
		}
		#endregion

		/* ****************************************************
		*   トラックタイプ定義														*
		* ***************************************************** */
		public enum TKTYPE
		{
			NA					= 0x00,
			ANALOG				= 0x01,
			DIGITAL				= 0x02,
			COUNTER				= 0x03,
			TIME				= 0x04,
			TAG_FLEX_ANALOG		= 0x05,
			TAG_FLEX_DIGITAL	= 0x06,
			STATUS				= 0x07
		}

		/* ****************************************************
		*   データタイプ定義														*
		* ***************************************************** */
		public enum DTYPE
		{
			/// <summary>
			/// Codes 0 to 17 are fixed-width types; ARRAY and STRING are bases to which SetDType
			/// adds a byte count, and 127 marks an unknown type.
			/// </summary>
			BIT		= 0,
			CHAR,
			BYTE,
			INT8,
			USHORT,
			SHORT,
			ULONG,
			LONG,
			FLOAT,
			FLOAT64,
			UINT64,
			INT64,
			TIME4,
			TIME6,
			TIME8,
			BCD8	= 15,
			BCD16,
			BCD32,
			ARRAY	= 64,
			NA		= 127,
			STRING	= 128
		}
	}
}
