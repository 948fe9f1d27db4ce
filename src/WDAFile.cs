/*
 * Reads and writes WDA logger files, which hold a fixed 39-byte header, one data-type byte per
 * track, a record information block, fixed-size data records and a six-byte tail with the record
 * count and a marker. LoadFileInfo must run first. It fills the tracks list, the record size Nd
 * and the offsets that GetRecordTime, LoadColumn and LoadData depend on. LoadRecords then builds a
 * DataTable with a DateTime key column followed by one column per shown track, and fills it record
 * by record. While it does so it keeps per-track and file-wide maxima and minima. SaveFile writes
 * a table of that layout back out, with a TIME8 stamp as the first track of every record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;

namespace WDAViewer
{
    //*************************************//
    /// <summary>
    /// The format of WDA file.
    /// ----File structure----
    /// Header       (6) : (Identify header 'WISCO' + File version)
    /// Record info  (23+Nt+Ne) : (logging info + track info + group information)
    /// Records(Nd*Nr + 6) : (Track Information + Records + Record Pointer)
    /// ----The Number of Track----
    /// Nt : The number of tracks
    /// ----Track Information----
    /// ofsR : Offset address to beginning of record area
    /// ----Records Information----
    /// Nd : Each record size
    /// Records
    ///      Record infomation includes
    ///      (Nb : Each record block size, DateTime 8byte + N * (1-8byte)
    ///       N  : The number of channel at a logging time
    ///       Nf : The number of BIT track
    ///       Nw : The number of BYTE or analogue track)
    /// Nr : The number of records
    /// </summary>
    public class WDAFile
    {
        /// <summary>
        /// Outcome of the last LoadFileInfo or SaveFile. fileErr starts as Unexpected, and only a
        /// complete load or the start of a save sets No_Error.
        /// </summary>
        public enum FILEERR
        {
            No_Error,
            /// <summary>
            /// Set when an exception is caught while loading or saving; ErrResp then holds its
            /// message.
            /// </summary>
            Unexpected,
            /// <summary>
            /// The last six bytes do not end with the marker bytes 0xAA, 0x55.
            /// </summary>
            Tail,
            /// <summary>
            /// The four-byte count stored right after the records differs from the count in the
            /// tail.
            /// </summary>
            RecSize_Mismatch,
            /// <summary>
            /// The Ne length read from the file is zero, so there is no device name or track type
            /// table to parse.
            /// </summary>
            Extension
        }

        public string header;   // Header = "WISCO" : head of file
        public int filVer = 1;  // File version (1 to 255) = First  1 : data type of WDA file
        public int major = 1;   // File version (1 to 255) = Second 1 : major version of WDA file
        public int minor = 1;   // File version (1 to 255) = Third  1 : minor version of WDA file
        public char extVer = 'B';// File version (1  to 9)  = Fourth 'B' : File extended version = A or B
        public string prodID;   // Production ID
        public DateTime create; // The creating time of the file
        public DateTime FirstRec;// The Timestamp of the first record
        public DateTime LastRec; // The Timestamp of the last record
        public int itv;         // Interval of logging in second
        public int Nt;          // The number of tracks, Track information size = Nt (bytes)
        public int Ne;          // The number of tags, Every tag consist of separated terms by comma(,) and ended with null("/0"). 
                                //     Record information size = Nt + Ne + 23 (bytes)
        public int Nd;		//The size of a data record. Nd=data bytes(1-4) * (number of Ntrack in item 1)
        public int Nr;          // The number of data records
        public int ofsX;		// Offset address to end of record information area
        public int ofsD;		// Offset address to beginning of record data area
        public int ofsR;		// Offset address to beginning of record area
        public int ofsL;        // Offset address to last data record
        public string devName;  // The Device name

        public int recMode;     // When 255 Changeable 
                                // When  42 "*" 
                                // When  32 Space
        public int avgMode;     // When > 0 Average Mode
        public int maxRec;      // When > 0 Limited Maximum records in the file. And method of storing is FIFO.

        public int Nrem;        // The Number of the remarks
        public string rem;      // The remarks
        public string fileName; // The file name with its path
        public byte[] grpSet;   // The Bank and Group display setting information
        public bool grpSetEmbedded;//The Bank and Group display setting information is embedded in WDA file
        /// <summary>
        /// Message of the last exception caught by a load or save; OpenFile clears it first.
        /// </summary>
        public string ErrResp;
        /// <summary>
        /// Counted in LoadFileInfo as the tracks that are neither time types nor types at or above
        /// ARRAY. SaveFile writes nTk + 1 as the track count.
        /// </summary>
        public int nTk;         // The number of tracks to be displayed

        /// <summary>
        /// One entry per data-type byte in the file, in file order, including time and hidden
        /// tracks. Record offsets are computed by walking this list.
        /// </summary>
        public List<TRACK> tracks = new List<TRACK>();
        public FILEERR fileErr = FILEERR.Unexpected;
        /// <summary>
        /// Holds the five record information bytes that follow the device name when extVer is not
        /// 'A'; they are kept as read.
        /// </summary>
        public byte[] blank = new byte[5];

        public string defTitleTrack = "CH";
        /// <summary>
        /// Index into tracks of the last track whose data type lies between TIME4 and TIME8, or -1
        /// when there is none. With -1, GetRecordTime derives times from the creation time and the
        /// interval instead.
        /// </summary>
        private int idxTimeTrack = -1;

        //--For plotting area--//
        public double maxVal = double.MinValue;
        /// <summary>
        /// maxVal and minVal start at opposite extremes so the first value LoadData sees becomes
        /// both. They then span every shown track of every loaded record.
        /// </summary>
        public double minVal = double.MaxValue;

        //-----------------------//
        // Constructor //
        //-------------//
        public WDAFile()
        {

        }

        //-------------------------//
        // Get File Version //
        //---------------//
        public string GetFileVersion
        {
            get
            {
                // With the default fields this gives "1.1.1.B".
                return filVer.ToString() + "." + major.ToString() + "." + minor.ToString() + "." + extVer.ToString();
            }
        }

        //----------------------//
        // Convert byte to char //
        //----------------------//
        private string ConvStr(byte[] buf, int ofs, int num)
        {
            // Copies at most num bytes as characters but stops at the first byte below 32 or above
            // 127, so zero padding ends the text: the bytes 'C', 'H', '1', 0, 0 with num 5 give
            // "CH1". ofs is a copy, so callers advance their own offset by the full field width.
            string str = "";
            for (int i = 0; i < num; i++)
            {
                if (buf[ofs] < 32
                     || buf[ofs] > 127)
                {
                    break;
                }
                str += ((char)buf[ofs]).ToString();
                ofs++;
            }
            return str;
        }

        //------------------------------//
        // Get offset of the track (Byte) x
        //---------------------//
        private int GetTrackOffset(int trackIdx)
        {
            // Sums the bytes of every track before trackIdx in file order, packing BIT tracks
            // eight to a byte; a non-bit track first closes a partly filled bit byte. Example:
            // with BIT, BIT, then a track whose GetTrackNBytes is 2, and the target at index 3,
            // the two bits share byte 0. The third track closes that byte (1) and adds 2, giving
            // offset 3.
            int nBits = 0;
            int nBytes = 0;
            for (int i = 0; i < tracks.Count; i++)
            {
                if (i == trackIdx)
                {
                    break;
                }
                if (tracks[i].dtype == (int)TRACK.DTYPE.BIT)
                {
                    nBits++;
                    if (nBits > 7)
                    {
                        nBytes++;
                        nBits = 0;
                    }
                }
                else
                {
                    if (nBits > 0)
                    {
                        nBytes++;
                        nBits = 0;
                    }
                    nBytes += tracks[i].GetTrackNBytes();
                }
            }
            // Bits left open just before trackIdx count as a whole byte, so the result points past
            // them. This suits GetRecordTime's use for the time track, which starts on a fresh
            // byte.
            if (nBits > 0)
            {
                nBytes++;
            }
            return nBytes;
        }

        //--------------------------//
        // Get Size of record block //
        //--------------------------//
        private int GetRecordSize()
        {
            // Same packing as GetTrackOffset, run over every track whether shown or not, so the
            // result is the on-disk record size Nd. Example: nine BIT tracks then a 4-byte track
            // give 1 for the first eight bits, 1 for the ninth bit closed by the next track, and
            // 4, for 6 in all.
            int nBits = 0;
            int nBytes = 0;
            foreach (TRACK t in tracks)
            {
                if (t.dtype == (int)TRACK.DTYPE.BIT)
                {
                    nBits++;
                    if (nBits > 7)
                    {
                        nBytes++;
                        nBits = 0;
                    }
                }
                else
                {
                    if (nBits > 0)
                    {
                        nBytes++;
                        nBits = 0;
                    }
                    nBytes += t.GetTrackNBytes();
                }
            }
            if (nBits > 0)
            {
                nBytes++;
            }
            return nBytes;
        }

        //--------------------------//
        // Set track type and value //
        //--------------------------//
        private void SetTypeOfTrack(byte[] buf, int ofs, string dvn)
        {
            // Walks the per-track type table inside the record information, assigning entries to
            // tracks by position. Each entry starts with a type byte that decides how many bytes
            // follow, so one misread entry shifts every later one. Fixed entries are 24 bytes for
            // ANALOG, 31 for DIGITAL and 22 for COUNTER, the same widths GetTypeOfTrack writes.
            int i;

            for (i = 0; i < Nt; i++)
            {
                switch ((TRACK.TKTYPE)buf[ofs])
                {
                    case TRACK.TKTYPE.ANALOG:
                        // ttype takes the same number as the entry's type byte, which
                        // GetTypeOfTrack writes back when saving.
                        tracks[i].ttype = 1;
                        ofs++;
                        tracks[i].name = ConvStr(buf, ofs, 12);
                        ofs += 12;
                        tracks[i].unit = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        tracks[i].decp = buf[ofs];
                        ofs++;
                        break;
                    case TRACK.TKTYPE.DIGITAL:
                        tracks[i].ttype = 2;
                        ofs++;
                        tracks[i].name = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        tracks[i].unitON = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        tracks[i].unitOFF = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        // The display unit pairs the two state texts, so "ON" and "OFF" give
                        // "ON:OFF".
                        tracks[i].unit = tracks[i].unitON + ":" + tracks[i].unitOFF;
                        break;
                    case TRACK.TKTYPE.COUNTER:
                        tracks[i].ttype = 3;
                        ofs++;
                        tracks[i].name = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        tracks[i].unit = ConvStr(buf, ofs, 10);
                        ofs += 10;
                        tracks[i].decp = buf[ofs];
                        ofs++;
                        break;
                    case TRACK.TKTYPE.TIME:
                        // A time entry is just its type byte.
                        tracks[i].ttype = 4;
                        ofs++;
                        break;
                    case TRACK.TKTYPE.TAG_FLEX_ANALOG:
                        tracks[i].ttype = 5;
                        ofs++;
                        string[] str;
                        // Tag entries are comma-separated text ended by a zero byte, and j finds
                        // that byte. If none is found the track keeps its defaults and ofs stays
                        // just past the type byte.
                        int j = ofs;
                        for (; j < buf.Length; j++)
                        {
                            if (buf[j] == 0)
                            {
                                break;
                            }
                        }
                        if (j < buf.Length)
                        {
                            // Expects name, unit and decimals. Fewer than three fields, or a
                            // decimals field that is not a whole number, throws, and LoadFileInfo
                            // turns that into FILEERR.Unexpected.
                            str = ConvStr(buf, ofs, j - ofs).Split(new char[] { ',' });
                            tracks[i].name = str[0];
                            tracks[i].unit = str[1];
                            // An empty decimals field keeps the track's existing decp.
                            if (str[2] != "")
                            {
                                tracks[i].decp = Convert.ToInt16(str[2]);
                            }
                            ofs = j + 1;
                        }
                        break;
                    case TRACK.TKTYPE.TAG_FLEX_DIGITAL:
                        tracks[i].ttype = 6;
                        ofs++;
                        j = ofs;
                        for (; j < buf.Length; j++)
                        {
                            if (buf[j] == 0)
                            {
                                break;
                            }
                        }
                        if (j < buf.Length)
                        {
                            str = ConvStr(buf, ofs, j - ofs).Split(new char[] { ',' });
                            tracks[i].name = str[0];
                            // With no OFF text, the second field serves as both unit and ON text,
                            // with "1" and "0" as fallbacks. So "Pump,Run," gives ON "Run" and OFF
                            // "0", while "Pump,," gives ON "1".
                            if (str[2] == "")
                            {
                                tracks[i].unit = str[1];
                                tracks[i].unitOFF = "0";
                                if (str[1] == "")
                                {
                                    tracks[i].unitON = "1";
                                }
                                else
                                {
                                    tracks[i].unitON = str[1];
                                }
                            }
                            else
                            {
                                // "Pump,Run,Stop" gives unit "Run:Stop".
                                tracks[i].unitON = str[1];
                                tracks[i].unitOFF = str[2];
                                tracks[i].unit = tracks[i].unitON + ":" + tracks[i].unitOFF;
                            }
                            ofs = j + 1;
                        }
                        break;
                    case TRACK.TKTYPE.STATUS:
                        tracks[i].ttype = 7;
                        ofs++;
                        break;
                    default:
                        // An unknown type byte is skipped as one byte and leaves ttype 0.
                        tracks[i].ttype = 0;
                        ofs++;
                        break;
                }
                // Decimal places are clamped to 0..7, because LoadData rounds each value to this
                // many places.
                if (tracks[i].decp < 0)
                {
                    tracks[i].decp = 0;
                }
                else if (tracks[i].decp > 7)
                {
                    tracks[i].decp = 7;
                }
                tracks[i].dvName = dvn;
            }
        }

        //--------------------------//
        // Get Type and Size of Track //
        //--------------------------//
        private byte[] GetTypeOfTrack()
        {
            // Builds the type table for SaveFile from shown tracks only, in list order, after a
            // leading 4, the same byte this method writes for a TIME entry. That entry matches the
            // TIME8 track SaveFile puts first. Fixed-width fields are zero-padded, so ConvStr
            // reads them back up to the first zero.
            int numByte;
            int idx = 0;
            int i;
            byte[] buf;
            byte[] getbuf = new byte[1];
            getbuf[idx++] = 4;
            string sx;

            foreach (TRACK t in tracks)
            {
                if (t.en == 1)
                {
                    switch ((TRACK.TKTYPE)t.ttype)
                    {
                        case TRACK.TKTYPE.ANALOG:
                            numByte = 24;
                            buf = new byte[numByte];
                            buf[0] = 1;
                            i = 1;
                            byte[] b2 = System.Text.Encoding.ASCII.GetBytes(t.name);
                            Array.Copy(b2, 0, buf, i, b2.Length);
                            b2 = System.Text.Encoding.ASCII.GetBytes(t.unit);
                            Array.Copy(b2, 0, buf, 13, b2.Length);
                            buf[23] = (byte)t.decp;
                            break;
                        case TRACK.TKTYPE.DIGITAL:
                            numByte = 31;
                            buf = new byte[numByte];
                            buf[0] = 2;
                            i = 1;
                            byte[] b3 = System.Text.Encoding.ASCII.GetBytes(t.name);
                            Array.Copy(b3, 0, buf, i, b3.Length);
                            b3 = System.Text.Encoding.ASCII.GetBytes(t.unitON);
                            Array.Copy(b3, 0, buf, 11, b3.Length);
                            b3 = System.Text.Encoding.ASCII.GetBytes(t.unitOFF);
                            Array.Copy(b3, 0, buf, 21, b3.Length);
                            break;
                        case TRACK.TKTYPE.COUNTER:
                            numByte = 22;
                            buf = new byte[numByte];
                            buf[0] = 3;
                            i = 1;
                            byte[] b4 = System.Text.Encoding.ASCII.GetBytes(t.name);
                            Array.Copy(b4, 0, buf, i, b4.Length);
                            b4 = System.Text.Encoding.ASCII.GetBytes(t.unit);
                            Array.Copy(b4, 0, buf, 11, b4.Length);
                            buf[21] = (byte)t.decp;
                            break;
                        case TRACK.TKTYPE.TIME:
                            numByte = 1;
                            buf = new byte[numByte];
                            buf[0] = 4;
                            break;
                        case TRACK.TKTYPE.TAG_FLEX_ANALOG:
                            // Example: name "T1", unit "C" and decp 2 give "T1,C,2", written as
                            // the type byte, six text bytes and a zero, 8 bytes in all.
                            sx = t.name + "," + t.unit + "," + t.decp.ToString();
                            numByte = 1 + sx.Length + 1;
                            buf = new byte[numByte];
                            buf[0] = 5;
                            byte[] b5 = System.Text.Encoding.ASCII.GetBytes(sx);
                            Array.Copy(b5, 0, buf, 1, b5.Length);
                            buf[numByte - 1] = 0;
                            break;
                        case TRACK.TKTYPE.TAG_FLEX_DIGITAL:
                            sx = t.name + "," + t.unitON + "," + t.unitOFF;
                            numByte = 1 + sx.Length + 1;
                            buf = new byte[numByte];
                            buf[0] = 6;
                            byte[] b6 = System.Text.Encoding.ASCII.GetBytes(sx);
                            Array.Copy(b6, 0, buf, 1, b6.Length);
                            buf[numByte - 1] = 0;
                            break;
                        case TRACK.TKTYPE.STATUS:
                            numByte = 1;
                            buf = new byte[numByte];
                            buf[0] = 7;
                            break;
                        default:
                            numByte = 1;
                            buf = new byte[numByte];
                            buf[0] = 0;
                            break;
                    }
                    // getbuf grows by each entry's size, and idx marks where the next entry goes.
                    int bp = numByte + getbuf.Length;
                    Array.Resize<byte>(ref getbuf, bp);
                    Array.Copy(buf, 0, getbuf, idx, numByte);
                    idx += numByte;
                }
            }
            return getbuf;
        }

        //-------------------//
        // Get DataTime Rec. //
        //-------------------//
        private DateTime GetRecordTime(FileStream fs, int idxRec)
        {
            DateTime dt = new DateTime();
            // Without a time track the time is computed: record 3 with itv 60 is create plus 180
            // seconds.
            if (idxTimeTrack == -1)
            {
                int n = idxRec * itv;
                dt = create.AddSeconds(n);
            }
            else
            {
                int y, m, d, h, mi, s;
                byte[] buf = new byte[Nd];
                y = 2000;
                d = 1;
                m = 1;
                h = 0;
                mi = 0;
                s = 0;
                // Record idxRec starts Nd bytes per earlier record after ofsD; the time track's
                // own offset inside it comes from GetTrackOffset.
                int ofs = ofsD + idxRec * Nd;
                fs.Seek(ofs, SeekOrigin.Begin);
                fs.Read(buf, 0, Nd);
                ofs = GetTrackOffset(idxTimeTrack);
                if (tracks[idxTimeTrack].dtype == (int)(TRACK.DTYPE.TIME4))
                {
                    // TIME4 packs the date into 4 bytes like FAT date/time: 5 bits of 2-second
                    // units, 6 bits minutes, 5 bits hours, 5 bits day, 4 bits month, 7 bits years
                    // from 1980.
                    s = (buf[ofs] & 0x1f) << 1;
                    // Example: a first byte of 0x25 gives seconds (0x25 & 0x1f) << 1 = 10 and low
                    // minute bits (0x25 >> 5) & 7 = 1.
                    mi = ((buf[ofs] >> 5) & 7) | ((buf[ofs + 1] & 7) << 3);
                    h = (buf[ofs + 1] >> 3) & 0x1f;
                    d = (buf[ofs + 2]) & 0x1f;
                    m = ((buf[ofs + 2] >> 5) & 7) | ((buf[ofs + 3] & 1) << 3);
                    y = (buf[ofs + 3] >> 1) + 1980;
                }
                else if (tracks[idxTimeTrack].dtype == (int)TRACK.DTYPE.TIME6)
                {
                    // TIME6 stores seconds, minute, hour, day, month and years since 2000 in one
                    // byte each.
                    s = buf[ofs + 0];
                    mi = buf[ofs + 1];
                    h = buf[ofs + 2];
                    d = buf[ofs + 3];
                    m = buf[ofs + 4];
                    y = buf[ofs + 5] + 2000;
                }
                else if (tracks[idxTimeTrack].dtype == (int)TRACK.DTYPE.TIME8)
                {
                    s = buf[ofs + 0];
                    mi = buf[ofs + 1];
                    h = buf[ofs + 2];
                    // TIME8 skips byte 3 (day of week); the year is a little-endian 16-bit value
                    // in bytes 6 and 7.
                    d = buf[ofs + 4];
                    m = buf[ofs + 5];
                    y = buf[ofs + 7] * 256 + buf[ofs + 6];
                }
                // Out-of-range parts, such as a zero month, make the DateTime constructor throw,
                // which LoadFileInfo catches as FILEERR.Unexpected.
                dt = new DateTime(y, m, d, h, mi, s);
            }
            return dt;
        }

        public void ResetTrackMaxMin()
        {
            ResetTrackMaxMin(tracks);
        }

        public static void ResetTrackMaxMin(List<TRACK> tk)
        {
            // Sets each track's max to the lowest double and its min to the highest, so the first
            // value LoadData compares replaces both, and clears the tie counts. The file-wide
            // maxVal and minVal are not touched here.
            foreach (TRACK t in tk)
            {
                t.maxVal = double.MinValue;
                t.minVal = double.MaxValue;
                t.maxValCnt = 0;
                t.minValCnt = 0;
            }
        }

        //--------------//
        // Open WDA File //
        //---------------//
        public bool OpenFile(string fname)
        {
            // Only the header, the track tables and the first and last record times are read here;
            // LoadRecords loads the records.
            ErrResp = "";
            if (!LoadFileInfo(fname))
            {
                return false;
            }
            return true;
        }

        public void LoadColumn(DataTable dtTb)
        {
            LoadColumn(dtTb, tracks);
        }

        //----------------//
        // Load Coloumn//
        //----------------//
        public static void LoadColumn(DataTable dtTb, List<TRACK> extTrack)
        {
            // The DateTime column is the table's primary key, so two records with the same time
            // make Rows.Add throw in LoadData. LoadData then returns false with the message in
            // ErrResp.
            DataColumn dc = new DataColumn("DateTime", typeof(DateTime));
            dc.Caption = "DateTime";
            dc.ReadOnly = true;
            dc.Unique = true;
            dtTb.Columns.Add(dc);
            dtTb.PrimaryKey = new DataColumn[] { dc };

            foreach (TRACK t in extTrack)
            {
                if (t.en == 1)
                {
                    string n = "";
                    // Column names carry a cD prefix for digital tracks and cA for the rest, so an
                    // analog track "T1" becomes "cAT1". LoadData builds the same names to find its
                    // column. Two shown tracks with the same name and prefix make Columns.Add
                    // throw.
                    if (t.ttype == (int)TRACK.TKTYPE.DIGITAL || t.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                        n = "cD" + t.name;
                    else
                        n = "cA" + t.name;
                    string tname;
                    // Only the caption falls back to "Null"; the column name still uses the empty
                    // name.
                    if (t.name == "")
                    {
                        tname = "Null";
                    }
                    else
                    {
                        tname = t.name;
                    }
                    dc = new DataColumn(n, t.GetTrackType());
                    dc.Caption = tname;
                    // Cells hold 0 until LoadData writes them.
                    dc.DefaultValue = 0;
                    dtTb.Columns.Add(dc);
                }
            }
        }

        //------------//
        // Load Data Record //
        //------------//
        public bool LoadData(FileStream fStm, DataTable dtTb)
        {
            // Passes no outer tracks, so only this file's tracks and the file-wide range are
            // updated.
            return LoadData(fStm, dtTb, null);
        }

        public bool LoadData(FileStream fStm, DataTable dtTb, List<TRACK> extTrack)
        {
            try
            {
                // Reads all Nr records from ofsD into one Nd-byte buffer each, adding one row per
                // record to dtTb, which must already have LoadColumn's columns. curOfs walks the
                // record in track order and BitMask picks the bit of the current byte, lowest bit
                // first. isBit marks a partly used bit byte that the next non-bit track must step
                // past.
                bool isBit = false;

                int i;
                int curOfs = 0;
                int ofs = ofsD;
                byte[] recBuf;
                byte BitMask = 1;
                double val;
                DataRow DR;
                // Row times start at FirstRec and step by itv seconds; a time track in the record
                // overrides this for each row.
                DateTime dt = FirstRec;
                for (i = 0; i < Nr; i++)
                {
                    recBuf = new byte[Nd];
                    fStm.Seek(ofs, SeekOrigin.Begin);
                    fStm.Read(recBuf, 0, Nd);
                    ofs += Nd;
                    DR = dtTb.NewRow();
                    BitMask = 1;
                    curOfs = 0;
                    isBit = false;
                    DR["DateTime"] = dt;
                    dt = dt.AddSeconds(itv);
                    foreach (TRACK t in tracks)
                    {
                        // Time tracks are hidden at load but still occupy bytes, so they are
                        // tested before en.
                        if (t.dtype == (int)(TRACK.DTYPE.TIME4) || t.dtype == (int)(TRACK.DTYPE.TIME6) || t.dtype == (int)(TRACK.DTYPE.TIME8))
                        {
                            // A pending partial bit byte is closed first, matching GetTrackOffset.
                            if (isBit)
                            {
                                BitMask = 1;
                                curOfs++;
                                isBit = false;
                            }
                            DR["DateTime"] = t.GetTrackValue(recBuf, curOfs);
                            curOfs += t.GetTrackNBytes();
                        }
                        else if (t.en == 1)
                        {
                            string n = "";
                            if (t.ttype == (int)TRACK.TKTYPE.DIGITAL || t.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                                n = "cD" + t.name;
                            else
                                n = "cA" + t.name;
                            // Example: three BIT tracks then a 2-byte track read masks 1, 2 and 4
                            // of byte 0. The 2-byte track then moves curOfs to 1 and reads bytes 1
                            // and 2.
                            if (t.dtype == (int)(TRACK.DTYPE.BIT))
                            {
                                isBit = true;
                                if ((recBuf[curOfs] & BitMask) == BitMask)
                                {
                                    val = 1;
                                }
                                else
                                {
                                    val = 0;
                                }
                                // After the eighth bit, at mask 0x80, the byte is used up, so
                                // curOfs advances and no byte is left pending.
                                if (BitMask == 0x80)
                                {
                                    BitMask = 1;
                                    curOfs++;
                                    isBit = false;
                                }
                                else
                                {
                                    BitMask <<= 1;
                                }
                            }
                            else
                            {
                                if (isBit)
                                {
                                    BitMask = 1;
                                    curOfs++;
                                    isBit = false;
                                }
                                val = Convert.ToDouble(t.GetTrackValue(recBuf, curOfs));
                                // Rounded to the track's decp, which SetTypeOfTrack holds to 0..7.
                                val = Math.Round(val, t.decp);
                                curOfs += t.GetTrackNBytes();
                                BitMask = 1;
                            }
                            DR[n] = val;
                            // The count tracks how many values equal the current extreme and
                            // restarts at 1 when a new extreme appears. Values 5, 7, 7 leave
                            // maxVal 7 with maxValCnt 2.
                            if (val > t.maxVal)
                            {
                                t.maxVal = val;
                                t.maxValCnt = 1;
                            }
                            else if (val == t.maxVal)
                            {
                                t.maxValCnt++;
                            }
                            if (val < t.minVal)
                            {
                                t.minVal = val;
                                t.minValCnt = 1;
                            }
                            else if (val == t.minVal)
                            {
                                t.minValCnt++;
                            }
                            // File-wide extremes over all shown tracks, used as the plotting
                            // range.
                            if (val > maxVal)
                            {
                                maxVal = val;
                            }
                            if (val < minVal)
                            {
                                minVal = val;
                            }
                            // Outer tracks of the same name (a merge) count the merged records
                            // that hold their max and min.
                            if (extTrack != null && extTrack.Count > 0)
                            {
                                foreach (TRACK ext in extTrack)
                                {
                                    if (t.name == ext.name)
                                    {
                                        if (val > ext.maxVal)
                                        {
                                            ext.maxVal = val;
                                            ext.maxValCnt = 1;
                                        }
                                        else if (val == ext.maxVal)
                                        {
                                            ext.maxValCnt++;
                                        }
                                        if (val < ext.minVal)
                                        {
                                            ext.minVal = val;
                                            ext.minValCnt = 1;
                                        }
                                        else if (val == ext.minVal)
                                        {
                                            ext.minValCnt++;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Disabled non-time tracks are skipped by byte size after closing a
                            // pending bit byte, as in the enabled branch.
                            if (isBit)
                            {
                                curOfs++;
                                isBit = false;
                            }
                            curOfs += t.GetTrackNBytes();
                            BitMask = 1;
                        }
                    }
                    dtTb.Rows.Add(DR);
                }
                return true;
            }
            catch (System.SystemException e)
            {
                // Any failure ends the load with false, and rows added before it stay in dtTb.
                ErrResp = e.Message;
                return false;
            }
        }

        //---------------------//
        // Load WDA Data Record//
        //---------------------//
        public bool LoadRecords(string fname, ref DataTable datTable)
        {
            // Replaces the caller's table with a new one named "Single", resets this file's track
            // extremes, then adds columns and loads records. The stream is closed on every path,
            // including when LoadData returns false.
            FileStream fStm = null;
            try
            {
                fStm = System.IO.File.OpenRead(fname);
                datTable = new DataTable("Single");
                this.ResetTrackMaxMin();
                this.LoadColumn(datTable);
                bool rt = LoadData(fStm, datTable);
                fStm.Close();
                return rt;
            }
            catch (System.SystemException e)
            {
                if (fStm != null)
                {
                    fStm.Close();
                }
                ErrResp = e.Message;
                return false;
            }
        }

        //-----------------//
        // Load WDA infomation//
        //-----------------//
        public bool LoadFileInfo(string fname)
        {
            FileStream fStm = null;
            try
            {
                // Reads the tail first: its four-byte count sets Nr, and its last two bytes must
                // be 0xAA, 0x55 before anything else is parsed.
                fStm = File.OpenRead(fname);
                fileName = fname;
                byte[] wdaBuf = new byte[6];
                fStm.Seek(fStm.Length - 6, SeekOrigin.Begin);
                fStm.Read(wdaBuf, 0, 6);
                Nr = BitConverter.ToInt32(wdaBuf, 0);
                if (wdaBuf[4] != 0xAA || wdaBuf[5] != 0x55)
                {
                    fStm.Close();
                    fileErr = FILEERR.Tail;
                    return false;
                }
                // The fixed header has the name at 0, version bytes at 5 to 8, the product ID at
                // 9, the interval at 29, the creation time at 31 to 36 and the track count at 37.
                wdaBuf = new byte[39];
                fStm.Seek(0, SeekOrigin.Begin);
                fStm.Read(wdaBuf, 0, 39);
                header = ConvStr(wdaBuf, 0, 5);
                filVer = wdaBuf[5];
                major = wdaBuf[6];
                minor = wdaBuf[7];
                // Packs the three version numbers into one value passed to each TRACK; 1.1.1 gives
                // 111.
                int rec_type_ver = filVer * 100 + major * 10 + minor;
                extVer = (char)wdaBuf[8];

                prodID = ConvStr(wdaBuf, 9, 20);

                itv = BitConverter.ToUInt16(wdaBuf, 29);
                // Creation time is stored second first: bytes 31 to 36 are second, minute, hour,
                // day, month and years since 2000.
                create = new System.DateTime(wdaBuf[36] + 2000, wdaBuf[35], wdaBuf[34],
                    wdaBuf[33], wdaBuf[32], wdaBuf[31]);

                Nt = BitConverter.ToInt16(wdaBuf, 37);
                // ofsX is where the two-byte Ne field sits, just after the Nt type bytes, and the
                // record information begins two bytes later.
                ofsX = 39 + Nt;

                wdaBuf = new byte[Nt + 2];
                fStm.Seek(39, SeekOrigin.Begin);
                fStm.Read(wdaBuf, 0, Nt + 2);
                idxTimeTrack = -1;
                nTk = 0;
                // Each type byte makes one track. Time types hide the track and set idxTimeTrack,
                // so with several the last wins. Types at or above ARRAY are hidden too, and only
                // the rest count toward nTk.
                for (int i = 0; i < Nt; i++)
                {
                    TRACK t = new TRACK(rec_type_ver, nTk, wdaBuf[i]);
                    if (wdaBuf[i] >= (int)TRACK.DTYPE.TIME4 && wdaBuf[i] <= (int)TRACK.DTYPE.TIME8)
                    {
                        idxTimeTrack = i;
                        t.en = 0;
                        t.no = -1;
                    }
                    else if (wdaBuf[i] >= (int)TRACK.DTYPE.ARRAY) //This is not a normal track
                    {
                        t.en = 0;
                        t.no = -1;
                    }
                    else
                    {
                        nTk++;
                    }
                    tracks.Add(t);
                }
                wdaBuf = new byte[2];
                fStm.Seek(39 + Nt, SeekOrigin.Begin);
                fStm.Read(wdaBuf, 0, 2);
                Ne = BitConverter.ToUInt16(wdaBuf, 0);
                // Nd is computed from the track types, not read from the file, and ofsD, ofsR and
                // ofsL follow from it. Example: Nt 3, Ne 40, Nd 10 and Nr 100 give ofsD 84 and
                // ofsR 1084.
                Nd = GetRecordSize();
                ofsD = 41 + Nt + Ne;
                ofsR = ofsD + Nd * Nr;
                ofsL = ofsD + Nd * (Nr - 1);
                wdaBuf = new byte[4];
                fStm.Seek(ofsR, SeekOrigin.Begin);
                fStm.Read(wdaBuf, 0, 4);
                // The records must be followed by a four-byte copy of the record count; a
                // different value means Nd or Nr does not fit the file.
                int nrc = BitConverter.ToInt32(wdaBuf, 0);
                if (Nr != nrc)
                {
                    fStm.Close();
                    fileErr = FILEERR.RecSize_Mismatch;
                    return false;
                }
                // A plain file ends with the count and marker right after the records, so any
                // other length sets grpSetEmbedded.
                if (ofsR != fStm.Length - 6)
                {
                    grpSetEmbedded = true;
                }
                if (Ne > 0)
                {
                    wdaBuf = new byte[Ne + 2];
                    // The record information starts right after Ne. It holds a 20-byte device
                    // name, five bytes whose meaning depends on extVer, a remark length and
                    // remarks, then the per-track type table.
                    fStm.Seek(ofsX + 2, SeekOrigin.Begin);
                    fStm.Read(wdaBuf, 0, Ne);
                    int idx = 0;
                    devName = ConvStr(wdaBuf, idx, 20);
                    idx += 20;
                    if (this.extVer == 'A')
                    {
                        recMode = wdaBuf[idx];
                        idx++;
                        avgMode = BitConverter.ToInt16(wdaBuf, idx);
                        idx += 2;
                        maxRec = BitConverter.ToUInt16(wdaBuf, idx);
                        idx += 2;
                    }
                    else
                    {
                        Array.Copy(wdaBuf, idx, blank, 0, 5);
                        idx += 5;
                    }
                    // A zero remark length leaves rem unchanged, and the type table starts right
                    // after this byte.
                    Nrem = wdaBuf[idx]; idx++;
                    if (Nrem > 0)
                    {
                        rem = ConvStr(wdaBuf, idx, Nrem);
                        idx += Nrem;
                    }
                    SetTypeOfTrack(wdaBuf, idx, devName);
                }
                else
                {
                    fileErr = FILEERR.Extension;
                    fStm.Close();
                    return false;
                }
                // Needs tracks, Nd and ofsD all set, so it must come after the record information
                // is parsed.
                // A file with no records has no record times; both take the creation time.
                FirstRec = (Nr > 0) ? GetRecordTime(fStm, 0) : create;
                LastRec = (Nr > 0) ? GetRecordTime(fStm, Nr - 1) : create;
                fileErr = FILEERR.No_Error;
                fStm.Close();
                return true;
            }
            catch (System.SystemException e)
            {
                if (fStm != null)
                {
                    fStm.Close();
                }
                ErrResp = e.Message;
                fileErr = FILEERR.Unexpected;
                return false;
            }
        }

        //---------//
        // Save File//
        //---------//
        public bool SaveFile(string fname, DataTable rec)
        {
            FileStream fStm = null;
            try
            {
                // Writes a WDA file from rec, which must have LoadColumn's layout: DateTime first,
                // then one column per shown track in list order. The header is fixed except for
                // the creation time, which takes FirstRec, so reloaded records get their times
                // from the TIME8 track.
                fileErr = FILEERR.No_Error;
                fStm = File.Open(fname, FileMode.Create);
                #region Saving time stamp of file
                byte[] saveBuf = Encoding.ASCII.GetBytes("WISCO");
                fStm.Write(saveBuf, 0, 5);
                saveBuf = new byte[4];
                // Always written as version 1.1.1 with extension 'B', so a reload reads the five
                // bytes after the device name into blank.
                saveBuf[0] = 1; //Version 1
                saveBuf[1] = 1; //Major
                saveBuf[2] = 1; //Minor
                saveBuf[3] = (byte)'B'; //Revision
                fStm.Write(saveBuf, 0, 4);
                saveBuf = Encoding.ASCII.GetBytes("WDAViewer");
                // Zero-padded to the 20-byte product ID field.
                Array.Resize(ref saveBuf, 20);
                fStm.Write(saveBuf, 0, 20);
                saveBuf = new byte[8];
                // Bytes 29 and 30 are the interval field, so a reloaded file gets an itv of 0.
                saveBuf[0] = 0;
                saveBuf[1] = 0;
                saveBuf[2] = (byte)FirstRec.Second;
                saveBuf[3] = (byte)FirstRec.Minute;
                saveBuf[4] = (byte)FirstRec.Hour;
                saveBuf[5] = (byte)FirstRec.Day;
                saveBuf[6] = (byte)FirstRec.Month;
                // Years are stored as an offset from 2000 in one byte.
                saveBuf[7] = (byte)(FirstRec.Year - 2000);
                fStm.Write(saveBuf, 0, 8);
                #endregion


                #region Saving track information
                // BitConverter gives four bytes; only the low two are written, which form the
                // 16-bit count on a little-endian machine. The extra track is the TIME8 stamp
                // listed first in the type table.
                saveBuf = BitConverter.GetBytes(nTk + 1);
                fStm.Write(saveBuf, 0, 2); //+1 for adding Time track
                int idx = 0;
                saveBuf = new byte[nTk + 1];
                saveBuf[idx++] = (byte)(TRACK.DTYPE.TIME8);
                foreach (TRACK t in tracks)
                {
                    if (t.en > 0)
                    {
                        saveBuf[idx++] = (byte)t.dtype;
                    }
                }
                fStm.Write(saveBuf, 0, nTk + 1);

                // Builds the record information block: two length bytes, the 20-byte device name
                // at 2, five zero bytes, a zero remark count at 27, then the type table from
                // GetTypeOfTrack at 28.
                saveBuf = new byte[3 + 5 + 20];
                byte[] savebuf0 = Encoding.ASCII.GetBytes(devName);
                Array.Resize<byte>(ref savebuf0, 20);
                Array.Copy(savebuf0, 0, saveBuf, 2, 20);

                savebuf0 = GetTypeOfTrack();
                Array.Resize<byte>(ref saveBuf, saveBuf.Length + savebuf0.Length);
                Array.Copy(savebuf0, 0, saveBuf, 28, savebuf0.Length);
                // The first two bytes get the block length minus those two bytes, which
                // LoadFileInfo reads back as Ne.
                Array.Copy(BitConverter.GetBytes(saveBuf.Length - 2), saveBuf, 2);
                fStm.Write(saveBuf, 0, saveBuf.Length);

                idx = 0;
                int nBits = 0;
                // Record size starts at 8 for the TIME8 stamp and adds the shown tracks with the
                // same bit packing as GetRecordSize, so a reload computes the same Nd.
                int nBytes = 8;
                foreach (TRACK t in tracks)
                {
                    // Only shown tracks are saved, as in the track table above and in the table's
                    // columns (LoadColumn).
                    if (t.en != 1)
                    {
                        continue;
                    }
                    if (t.dtype == (int)TRACK.DTYPE.BIT)
                    {
                        nBits++;
                        if (nBits > 7)
                        {
                            nBytes++;
                            nBits = 0;
                        }
                    }
                    else
                    {
                        if (nBits > 0)
                        {
                            nBytes++;
                            nBits = 0;
                        }
                        nBytes += t.GetTrackNBytes();
                    }
                }
                if (nBits > 0)
                {
                    nBytes++;
                }
                saveBuf = new byte[nBytes];
                foreach (DataRow DR in rec.Rows)
                {
                    // The buffer is reused for every row, so it is cleared before bits are ORed
                    // into it.
                    Array.Clear(saveBuf, 0, nBytes);
                    idx = 0;
                    int colIdx = 0;
                    // Column 0 is the DateTime key; it becomes the 8-byte TIME8 stamp at the start
                    // of the record.
                    savebuf0 = TRACK.GetTrackValue(DR[colIdx++], TRACK.DTYPE.TIME8, 0);
                    Array.Copy(savebuf0, 0, saveBuf, idx, 8);
                    idx += 8;
                    byte mask = 1;
                    foreach (TRACK t in tracks)
                    {
                        // The columns are taken in track order, one per shown track, so the table
                        // must have the LoadColumn layout.
                        if (t.en != 1)
                        {
                            continue;
                        }
                        savebuf0 = t.GetTrackValue(DR[colIdx++]);
                        // A BIT value sets the current mask bit when its first byte is non-zero,
                        // filling the byte from the lowest bit.
                        if (t.dtype == (int)TRACK.DTYPE.BIT)
                        {
                            if (savebuf0[0] > 0)
                            {
                                saveBuf[idx] |= mask;
                            }
                            if (mask == 0x80)
                            {
                                mask = 1;
                                idx++;
                            }
                            else
                            {
                                mask <<= 1;
                            }
                        }
                        else
                        {
                            // A mask above 1 means a partly filled bit byte, which the next
                            // non-bit value steps past, as LoadData expects.
                            if (mask > 1)
                            {
                                mask = 1;
                                idx++;
                            }
                            Array.Copy(savebuf0, 0, saveBuf, idx, savebuf0.Length);
                            idx += savebuf0.Length;
                        }
                    }
                    fStm.Write(saveBuf, 0, nBytes);
                }
                #endregion

                // Writes the tail: the record count, then the marker. 0x55AA's two low bytes are
                // 0xAA, 0x55 on a little-endian machine, the pair LoadFileInfo checks. With
                // nothing between the records and the tail, this one count is both the copy at
                // ofsR and the tail's count.
                saveBuf = BitConverter.GetBytes(rec.Rows.Count);
                fStm.Write(saveBuf, 0, 4);
                fStm.Write(BitConverter.GetBytes(0x55AA), 0, 2);
                fStm.Flush();
                fStm.Close();
                fStm.Dispose();
                return true;
            }
            catch (System.SystemException e)
            {
                if (fStm != null)
                {
                    fStm.Dispose();
                }
                // On failure the stream is disposed and fileErr becomes Unexpected; the partly
                // written file stays on disk.
                ErrResp = e.Message;
                fileErr = FILEERR.Unexpected;
                return false;
            }
        }
    }
}
