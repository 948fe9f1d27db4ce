/*
 * Checks how WDAFile reads and writes recordings, using files that WdaBuilder builds and saves
 * into one temporary folder per run. Open and Load wrap OpenFile and LoadRecords so that a failure
 * shows the file's error text. AssertRows compares each loaded row with the values the builder
 * produces for that record index. The tests cover header and track parsing, rejection of malformed
 * files, bit packing next to other tracks, 4-byte time stamps, max/min counts over several files
 * loaded into one track list, and a save-then-reopen round trip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace WDAViewer.Tests
{
    public class FileRuleTests
    {
        /// <summary>
        /// The folder is created once, when the class is first used, and a random suffix keeps
        /// separate runs apart. It is not removed here.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "wdarules_" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// If OpenFile returns false, the assertion message carries both fileErr and ErrResp.
        /// Otherwise the returned object holds the header, the tracks and the first and last record
        /// times.
        /// </summary>
        static WDAFile Open(string path)
        {
            WDAFile w = new WDAFile();
            Assert.True(w.OpenFile(path), w.fileErr + " " + w.ErrResp);
            return w;
        }

        /// <summary>
        /// LoadRecords reads from fileName, which the earlier OpenFile call set, so Open must come
        /// first. The table starts as null and is filled through the ref argument.
        /// </summary>
        static DataTable Load(WDAFile w)
        {
            DataTable dt = null;
            Assert.True(w.LoadRecords(w.fileName, ref dt), w.ErrResp);
            return dt;
        }

        // Every row against the builder's values: time stamp, bits as "1"/"0", Temp rounded to its decp.
        static void AssertRows(DataTable dt, WdaBuilder b)
        {
            // The row count is checked first, so that a short table fails with a clear count
            // mismatch before any row is indexed.
            Assert.Equal(b.Records, dt.Rows.Count);
            for (int i = 0; i < b.Records; i++)
            {
                DataRow r = dt.Rows[i];
                // Each time stamp is Start plus Interval seconds per record. With the default
                // one-minute spacing, record 9 is Start plus 9 minutes, which is the LastRec value
                // the open tests expect.
                Assert.Equal(b.Start.AddSeconds(b.Interval * i), (DateTime)r["DateTime"]);
                Assert.Equal(WdaBuilder.Pump(i).ToString(), r["cDPump"]);
                Assert.Equal(WdaBuilder.Valve(i).ToString(), r["cDValve"]);
                Assert.Equal(Math.Round(WdaBuilder.Temp(i), b.TempDecp), Convert.ToDouble(r["cATemp"]));
                Assert.Equal(WdaBuilder.Press(i), Convert.ToInt32(r["cAPress"]));
                // A cALevel column exists only when the builder adds a level track, that is, when
                // LevelType is non-zero.
                if (b.LevelType != 0) Assert.Equal(WdaBuilder.Level(i), Convert.ToInt32(r["cALevel"]));
            }
        }

        [Fact]
        public void OpenFile_ReadsHeaderTracksAndFirstLastRecord()
        {
            WdaBuilder b = new WdaBuilder();
            WDAFile w = Open(b.Save(Dir, "good.wda"));

            Assert.Equal(WDAFile.FILEERR.No_Error, w.fileErr);
            Assert.Equal("Logger", w.devName);
            Assert.Equal(10, w.Nr);
            // Five tracks are parsed, but nTk counts only the four shown ones.
            Assert.Equal(5, w.tracks.Count);
            Assert.Equal(4, w.nTk);
            // The TIME8 track is hidden and takes no display number; the others are numbered 0..3.
            Assert.Equal(new[] { 0, 1, 1, 1, 1 }, w.tracks.Select(t => t.en));
            Assert.Equal(new[] { -1, 0, 1, 2, 3 }, w.tracks.Select(t => t.no));
            Assert.Equal(new[] { "", "Pump", "Valve", "Temp", "Press" }, w.tracks.Select(t => t.name));
            Assert.Equal(new[] { "", "ON:OFF", "OPEN:SHUT", "C", "kPa" }, w.tracks.Select(t => t.unit));
            Assert.Equal(b.Start, w.FirstRec);
            // Ten records one minute apart put the last record 9 minutes after the first.
            Assert.Equal(b.Start.AddMinutes(9), w.LastRec);
        }

        /// <summary>
        /// Each row pairs the raw bytes of a file with the FILEERR that OpenFile must report for
        /// it.
        /// </summary>
        public static IEnumerable<object[]> BadFiles()
        {
            yield return new object[] { new WdaBuilder { BadTail = true }.Build(), WDAFile.FILEERR.Tail };
            yield return new object[] { new WdaBuilder { TailCount = 11 }.Build(), WDAFile.FILEERR.RecSize_Mismatch };
            yield return new object[] { new WdaBuilder { NoRecordInfo = true }.Build(), WDAFile.FILEERR.Extension };
            // Too short to hold a tail: the seek before the start throws.
            yield return new object[] { new byte[] { 0xAA, 0x55 }, WDAFile.FILEERR.Unexpected };
            // Garbage with a valid tail: the creation date bytes are out of range.
            byte[] junk = new byte[60];
            // Every byte is set to 0xFF, and then only the last two bytes are overwritten. This
            // lets the tail check pass while everything before it stays invalid.
            for (int i = 0; i < junk.Length; i++) junk[i] = 0xFF;
            junk[58] = 0xAA; junk[59] = 0x55;
            yield return new object[] { junk, WDAFile.FILEERR.Unexpected };
        }

        [Theory]
        [MemberData(nameof(BadFiles))]
        public void OpenFile_RejectsBadFiles(byte[] content, WDAFile.FILEERR expected)
        {
            // The expected error and the content length go into the name, so each theory row
            // writes its own file.
            string path = Path.Combine(Dir, "bad" + expected + content.Length + ".wda");
            File.WriteAllBytes(path, content);
            WDAFile w = new WDAFile();
            Assert.False(w.OpenFile(path));
            Assert.Equal(expected, w.fileErr);
            // The two Unexpected rows fail through a seek or an out-of-range date, so ErrResp must
            // hold some text describing the failure.
            if (expected == WDAFile.FILEERR.Unexpected)
                Assert.False(string.IsNullOrEmpty(w.ErrResp));
        }

        [Fact]
        public void LoadRecords_ValuesColumnsAndExtremes()
        {
            // decp 0 so that rounding shows: 21.5 is stored, 22 is loaded.
            WdaBuilder b = new WdaBuilder { TempDecp = 0 };
            WDAFile w = Open(b.Save(Dir, "load.wda"));
            DataTable dt = Load(w);

            // Hidden tracks get no column. The columns follow the track order after DateTime.
            Assert.Equal(new[] { "DateTime", "cDPump", "cDValve", "cATemp", "cAPress" },
                dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            AssertRows(dt, b);
            // Record 1 stores 21.5. At decp 0, Math.Round's default half-to-even rule gives 22.
            Assert.Equal(22.0, Convert.ToDouble(dt.Rows[1]["cATemp"]));

            TRACK pump = w.tracks[1], valve = w.tracks[2], temp = w.tracks[3], press = w.tracks[4];
            // Each array lists maxVal, maxValCnt, minVal and minValCnt. Pump is 1 in five records
            // and 0 in the other five.
            Assert.Equal(new double[] { 1, 5, 0, 5 }, new double[] { pump.maxVal, pump.maxValCnt, pump.minVal, pump.minValCnt });
            Assert.Equal(new double[] { 1, 4, 0, 6 }, new double[] { valve.maxVal, valve.maxValCnt, valve.minVal, valve.minValCnt });
            Assert.Equal(new double[] { 34, 1, 20, 1 }, new double[] { temp.maxVal, temp.maxValCnt, temp.minVal, temp.minValCnt });
            Assert.Equal(new double[] { 109, 1, 100, 1 }, new double[] { press.maxVal, press.maxValCnt, press.minVal, press.minValCnt });
            // The file-wide extremes span every track: Press's 109 is the highest value and the
            // bit tracks' 0 the lowest.
            Assert.Equal(109, w.maxVal);
            Assert.Equal(0, w.minVal);
        }

        [Theory]
        [InlineData(true, false, 0)]    // bits at the end of a record must not shift the next record
        [InlineData(false, true, 0)]    // the time stamp stands behind the bits
        [InlineData(false, false, 2)]   // a hidden ARRAY track stands between the bits
        public void LoadRecords_PartialBitByte_IsClosedBeforeTheNextTrack(bool bitsLast, bool timeAfterBits, int arrayAfterPump)
        {
            // If a partial bit byte were not closed, everything read after it would be one byte
            // off. That would break both LastRec and the row values checked below.
            WdaBuilder b = new WdaBuilder { BitsLast = bitsLast, TimeAfterBits = timeAfterBits, ArrayAfterPump = arrayAfterPump };
            WDAFile w = Open(b.Save(Dir, "bits" + bitsLast + timeAfterBits + arrayAfterPump + ".wda"));
            // LastRec is checked right after opening, before any load, because OpenFile already
            // reads the last record.
            Assert.Equal(b.Start.AddMinutes(9), w.LastRec);
            AssertRows(Load(w), b);
        }

        [Fact]
        public void OpenFile_Time4Stamps_KeepTheirSecondsAndYear()
        {
            // The records are ten seconds apart and start at a time with non-zero seconds. For
            // four records, LastRec must be Start plus 30 seconds, which shows that the seconds
            // and the year survive the 4-byte stamp.
            WdaBuilder b = new WdaBuilder { Time4 = true, Start = new DateTime(2026, 6, 7, 9, 30, 20), Interval = 10, Records = 4 };
            WDAFile w = Open(b.Save(Dir, "time4.wda"));
            Assert.Equal(new[] { b.Start, b.Start.AddSeconds(30) }, new[] { w.FirstRec, w.LastRec });
            AssertRows(Load(w), b);
        }

        [Fact]
        public void LoadData_MergedTracksCountTheRecordsHoldingMaxAndMin()
        {
            // ext and all are built from the first file only, and the second file then loads into
            // the same track list.
            List<TRACK> ext = null;
            DataTable all = null;
            foreach (WdaBuilder b in new[] { new WdaBuilder(), new WdaBuilder { Start = new DateTime(2026, 3, 3), Records = 8 } })
            {
                // As MergeFile does: one track list for all files, each file loaded into a copy of the table.
                WDAFile w = Open(b.Save(Dir, "merge" + b.Records + ".wda"));
                if (ext == null)
                {
                    // Only shown tracks are kept, and they are shallow-copied, so the extremes
                    // gathered in ext are separate from w.tracks.
                    ext = w.tracks.FindAll(t => t.en != 0).ConvertAll(t => t.ShallowCopy());
                    // The extremes are reset once, before the first file, so the counts add up
                    // across both loads.
                    WDAFile.ResetTrackMaxMin(ext);
                    all = new DataTable();
                    WDAFile.LoadColumn(all, ext);
                }
                // LoadData reads from an open stream into an empty clone of the shared table's
                // schema, and it updates the extremes in ext.
                using (FileStream fs = File.OpenRead(w.fileName))
                    Assert.True(w.LoadData(fs, all.Clone(), ext), w.ErrResp);
            }
            // Temp: 33.5 once (first file), 20 in the first record of each; Pump: 1 and 0 in 5 + 4 records each.
            Assert.Equal(new double[] { 33.5, 1, 20, 2 }, new double[] { ext[2].maxVal, ext[2].maxValCnt, ext[2].minVal, ext[2].minValCnt });
            Assert.Equal(new double[] { 1, 9, 0, 9 }, new double[] { ext[0].maxVal, ext[0].maxValCnt, ext[0].minVal, ext[0].minValCnt });
        }

        [Theory]
        [InlineData(3, false)]      // INT8, negative values
        [InlineData(7, false)]      // LONG
        [InlineData(0, true)]       // the loaded file itself, with its hidden time and ARRAY tracks
        public void SaveFile_RoundTripsMergedRecordsOverMidnight(byte levelType, bool asLoaded)
        {
            // Sunday 23:58: the TIME8 day-of-week byte is 0, the day of month 1, and the records cross into Monday.
            WdaBuilder b = new WdaBuilder { Start = new DateTime(2026, 3, 1, 23, 58, 0), Records = 5, LevelType = levelType, ArrayAfterPump = asLoaded ? 2 : 0 };
            // The source recording is opened and loaded, and its rows are what gets saved below.
            WDAFile src = Open(b.Save(Dir, "src.wda"));
            DataTable rec = Load(src);

            // As MergeFile builds it: copies of the shown tracks only.
            WDAFile merged = src;
            // When the file is not saved as loaded, a new WDAFile is filled with the header fields
            // that MergeFile sets: device, shown tracks, first and last times, and record and
            // track counts.
            if (!asLoaded)
            {
                merged = new WDAFile();
                merged.devName = "Logger";
                merged.tracks = src.tracks.FindAll(t => t.en != 0).ConvertAll(t => t.ShallowCopy());
                // The first and last times are taken from column 0 of the loaded rows.
                merged.FirstRec = (DateTime)rec.Rows[0][0];
                merged.LastRec = (DateTime)rec.Rows[rec.Rows.Count - 1][0];
                merged.Nr = rec.Rows.Count;
                merged.nTk = merged.tracks.Count;
            }
            string path = Path.Combine(Dir, "saved.wda");
            // SaveFile writes rec using merged's header and track list.
            Assert.True(merged.SaveFile(path, rec), merged.ErrResp);

            WDAFile back = Open(path);
            Assert.Equal(b.Start, back.FirstRec);
            // Five records one minute apart, starting at 23:58, end at 00:02 on the following day.
            Assert.Equal(new DateTime(2026, 3, 2, 0, 2, 0), back.LastRec);
            Assert.Equal(5, back.Nr);
            Assert.Equal("Logger", back.devName);
            AssertRows(Load(back), b);
        }
    }
}
