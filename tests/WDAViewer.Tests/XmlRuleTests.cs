/*
 * Checks the two XML settings stores: InitFileXML for AppSetting, and ConfigFileXML for CFG with
 * its tags, alarms and viewers. Opening a missing or malformed file must return a non-empty
 * message other than "OK" and keep the current Setting object. A save followed by an open into a
 * fresh instance must bring every checked value back. All files go to one temporary folder made
 * when the class is first used.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace WDAViewer.Tests
{
    public class XmlRuleTests
    {
        /// <summary>
        /// Static, so every test shares this folder; the GUID keeps runs apart, and each test
        /// writes under its own file name.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "wdaxml_" + Guid.NewGuid().ToString("N"))).FullName;

        [Theory]
        [InlineData(null)]                          // missing file
        [InlineData("<?xml version=\"1.0\"?><broken")]
        public void Open_BadFile_ReturnsMessageAndKeepsSetting(string content)
        {
            // The name comes from the content length, so the null case points at a bad0.xml that
            // is never written, which makes it the missing-file case.
            string path = Path.Combine(Dir, "bad" + (content ?? "").Length + ".xml");
            if (content != null) File.WriteAllText(path, content);

            InitFileXML ini = new InitFileXML();
            AppSetting before = ini.Setting;
            string res = ini.OpenConfigFileXML(path);
            Assert.NotEqual("OK", res);
            Assert.False(string.IsNullOrEmpty(res));
            // Assert.Same checks identity: a failed open must not swap in any new object, not even
            // a default one.
            Assert.Same(before, ini.Setting);

            ConfigFileXML cfg = new ConfigFileXML();
            CFG cfgBefore = cfg.Setting;
            res = cfg.OpenConfigFileXML(path);
            Assert.NotEqual("OK", res);
            Assert.False(string.IsNullOrEmpty(res));
            Assert.Same(cfgBefore, cfg.Setting);
        }

        [Fact]
        public void InitFile_SaveOpen_RoundTripsEveryField()
        {
            // Every field gets a value that differs from its default.
            InitFileXML ini = new InitFileXML();
            FieldInfo[] fields = typeof(AppSetting).GetFields();
            for (int i = 0; i < fields.Length; i++)
            {
                FieldInfo f = fields[i];
                // Each field gets a value unique to its index, or its default flipped. A field
                // saved under another's name, or not saved at all, then shows up. The branches
                // cover only string, int and bool fields.
                object v = f.FieldType == typeof(string) ? "v" + i
                    : f.FieldType == typeof(int) ? (object)(1000 + i)
                    : !(bool)f.GetValue(ini.Setting);
                f.SetValue(ini.Setting, v);
            }
            string path = Path.Combine(Dir, "init.xml");
            Assert.Equal("OK", ini.SaveConfigFileXML(path));

            InitFileXML back = new InitFileXML();
            Assert.Equal("OK", back.OpenConfigFileXML(path));
            foreach (FieldInfo f in fields)
                Assert.Equal(f.GetValue(ini.Setting), f.GetValue(back.Setting));
        }

        [Fact]
        public void ConfigFile_SaveOpen_RoundTripsTagsAlarmsViewers()
        {
            TRACK temp = new TRACK { no = 3, name = "Temp", Unit = "C", decp = 1, alarmID = 2, gcolor = 0x112233, yxID = 1 };
            // Unit goes through the setter, so the loaded unitON and unitOFF show that the split
            // labels survive the round trip.
            TRACK pump = new TRACK { no = 4, name = "Pump", Unit = "ON:OFF", dtype = (int)TRACK.DTYPE.BIT, ttype = 2 };
            ALARM alarm = new ALARM { Id = 2, Name = "Hot" };
            alarm.point1.condition = 4; alarm.point1.value = 30.5; alarm.point1.gColor = 0xFF0000;
            VIEWER vw = new VIEWER("V1") { LocX = 10, SizeY = 300, Tags = new[] { temp } };
            // The arguments run ID, name, unit, maximum, minimum, major step, minor step and
            // alignment, as the check below reads them back.
            vw.YAxis = new[] { new yAxis(0, "Y1", "C", 50, -10, 10, 2, 0), new yAxis(1, "Y2", "kPa", 200, 0, 50, 5, 1) };

            ConfigFileXML cfg = new ConfigFileXML();
            cfg.Setting.Tags = new[] { temp, pump };
            cfg.Setting.Alarms = new[] { alarm };
            cfg.Setting.Viewers = new[] { vw };
            string path = Path.Combine(Dir, "layout.cfg");
            Assert.Equal("OK", cfg.SaveConfigFileXML(path));

            ConfigFileXML back = new ConfigFileXML();
            Assert.Equal("OK", back.OpenConfigFileXML(path));
            CFG c = back.Setting;
            Assert.Equal(2, c.Tags.Length);
            TRACK t = c.Tags[0], p = c.Tags[1];
            Assert.Equal(new object[] { 3, "Temp", "C", 1, 2, 0x112233, 1 }, new object[] { t.no, t.name, t.unit, t.decp, t.alarmID, t.gcolor, t.yxID });
            Assert.Equal(new object[] { "Pump", "ON:OFF", "ON", "OFF", 0, 2 }, new object[] { p.name, p.unit, p.unitON, p.unitOFF, p.dtype, p.ttype });

            ALARM a = Assert.Single(c.Alarms);
            Assert.Equal(new object[] { 2, "Hot", 4, 30.5, 0xFF0000 }, new object[] { a.Id, a.Name, a.point1.condition, a.point1.value, a.point1.gColor });

            VIEWER v = Assert.Single(c.Viewers);
            Assert.Equal(new object[] { "V1", 10, 300, "Temp" }, new object[] { v.Name, v.LocX, v.SizeY, Assert.Single(v.Tags).name });
            // The saved axes replace the default one rather than being added to it.
            Assert.Equal(2, v.YAxis.Length);
            yAxis y = v.YAxis[1];
            Assert.Equal(new object[] { 1, "Y2", "kPa", 200.0, 0.0, 50.0, 5.0, 1 }, new object[] { y.ID, y.Name, y.Unit, y.Max, y.Min, y.Major, y.Minor, y.Align });
        }
    }
}
