/*
 * Runs end-to-end scenarios on frmMain through the Ui helper's Run, Click, Call, Get, Set and
 * WhenShown. These press buttons, call handlers by name, read private members and answer dialogs
 * as they appear. The constructor writes two recordings into a temporary folder, and Start saves a
 * settings file pointing at that folder before the window is shown. Each test then acts through
 * buttons, grids and handlers and ends with CloseMain, which stores the settings. Helpers select
 * list items by file name, open site_a, build a viewer of every tag, render preview pages to PNG,
 * and wait for a printed PDF to be complete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RtGraphControl;
using Xunit;

namespace WDAViewer.Tests
{
    /// <summary>
    /// One test a job, driven through the main window as a user drives it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so dir, ini and main are never
        /// shared between tests.
        /// </summary>
        string dir = Ui.TempDir();
        string ini;
        frmMain main;

        public JobTests()
        {
            ini = Path.Combine(dir, "settings.xml");
            // site_a holds 120 records. site_b starts later and has an upper-case extension, which
            // the browse test still expects to be listed.
            new WdaBuilder { Device = "LoggerA", Records = 120 }.Save(dir, "site_a.wda");
            new WdaBuilder { Device = "LoggerB", Start = new DateTime(2026, 3, 2, 10, 0, 0) }.Save(dir, "site_b.WDA");
        }

        /// <summary>
        /// The settings are saved first, and iniFileName is set before Show. That way the window
        /// takes its folder and size from this file, as the first test checks.
        /// </summary>
        void Start(int w = 800, int h = 600)
        {
            InitFileXML init = new InitFileXML();
            init.Setting.currDataPath = dir;
            init.Setting.wWin = w;
            init.Setting.hWin = h;
            init.Setting.csvSavePath = dir;
            init.SaveConfigFileXML(ini);
            main = Ui.Run(() =>
            {
                frmMain m = new frmMain();
                Ui.Set(m, "iniFileName", ini);
                m.Show();
                return m;
            });
        }

        /// <summary>
        /// Closing the window is what writes the settings back to ini, and several tests read that
        /// file afterwards.
        /// </summary>
        void CloseMain()
        {
            Ui.Run(() => main.Close());
        }

        T Get<T>(string name)
        {
            return Ui.Get<T>(main, name);
        }

        /// <summary>
        /// Each item is selected only if its name column matches one of the names, and all others
        /// are deselected. The last matched item is returned, or null if none matched.
        /// </summary>
        ListViewItem Select(params string[] names)
        {
            ListView lv = Get<ListView>("lstvFile");
            ListViewItem last = null;
            foreach (ListViewItem i in lv.Items)
            {
                i.Selected = names.Contains(i.SubItems[1].Text);
                if (i.Selected) last = i;
            }
            return last;
        }

        void OpenSiteA()
        {
            Ui.Run(() => { Select("site_a.wda"); Ui.Click(main, "btnFileOpen"); });
        }

        /// <summary>
        /// A viewer of every tag, applied as the viewer page does it.
        /// </summary>
        VIEWER AddViewer()
        {
            // Switches to tab index 2, adds a viewer, checks every analog and digital tag, and
            // applies. The viewer is then selected in the list so later viewer buttons act on it,
            // and the newest entry of viewers is returned.
            return Ui.Run(() =>
            {
                Get<TabControl>("tabChart").SelectedIndex = 2;
                Ui.Click(main, "btnVwAdd");
                Get<CheckBox>("chkAnaSelAll").Checked = true;
                Get<CheckBox>("chkDigSelAll").Checked = true;
                Ui.Click(main, "btnVwApply");
                Get<ListView>("lstvVw").Items[0].Selected = true;
                return Get<List<VIEWER>>("viewers").Last();
            });
        }

        /// <summary>
        /// Calls the double-click handler directly, with a point 40 pixels into the item and
        /// halfway down its height, so the point lies inside the item's bounds.
        /// </summary>
        static void MouseDouble(ListView lv, ListViewItem item)
        {
            Rectangle r = item.GetBounds(ItemBoundsPortion.Entire);
            Ui.Call(lv.FindForm(), "lstvFile_MouseDoubleClick", lv, new MouseEventArgs(MouseButtons.Left, 2, r.X + 40, r.Y + r.Height / 2, 0));
        }

        [Fact]
        public void Start_OpensOnTheSavedFolderAndSize_AndStoresThemOnExit()
        {
            Start(900, 700);
            Ui.Run(() =>
            {
                Assert.Equal(new Size(900, 700), main.Size);
                Assert.Equal(dir, Get<TextBox>("txtCurrDataPath").Text);
                // The window is resized before closing, so the stored width of 820 proves the size
                // was saved on exit rather than copied from the start settings.
                main.Size = new Size(820, 640);
            });
            CloseMain();
            InitFileXML back = new InitFileXML();
            Assert.Equal("OK", back.OpenConfigFileXML(ini));
            Assert.Equal(820, back.Setting.wWin);
            Assert.Equal(dir, back.Setting.currDataPath);
        }

        [Fact]
        public void Browse_ListsFoldersAndRecordings_AndNamesTheUnreadable()
        {
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            // A file that cannot be read as a recording must be left out of the list and named in
            // the status bar with its error.
            File.WriteAllText(Path.Combine(dir, "broken.wda"), "WISCO no recording");
            Start();
            Ui.Run(() =>
            {
                ListView lv = Get<ListView>("lstvFile");
                // The ordinal sort puts ".." first and gives the mixed-case names a fixed order.
                Assert.Equal(new[] { "..", "site_a.wda", "site_b.WDA", "sub" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(s => s, StringComparer.Ordinal));
                ListViewItem a = lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "site_a.wda");
                // The columns after the name are the device, the first and last record in
                // day/month/year form, and the record count.
                Assert.Equal(new[] { "LoggerA", "02/03/2026 08:00:00", "02/03/2026 09:59:00", "120" }, a.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
                Assert.Equal("broken.wda : Tail", Get<StatusStrip>("statusStrip1").Items[0].Text);

                MouseDouble(lv, lv.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == "sub"));
                Assert.Equal(Path.Combine(dir, "sub"), Get<TextBox>("txtCurrDataPath").Text);
                Assert.Equal(new[] { ".." }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                // Item 0 in the subfolder is "..", which leads back to the parent folder, where
                // all four entries appear again.
                MouseDouble(lv, lv.Items[0]);
                Assert.Equal(dir, Get<TextBox>("txtCurrDataPath").Text);
                Assert.Equal(4, lv.Items.Count);
            });
            CloseMain();
        }

        [Fact]
        public void Delete_RemovesTheSelectedFileOnlyAfterYes()
        {
            Start();
            // The first pass answers No, and the file must stay. The second answers Yes, and the
            // file must go.
            foreach (string answer in new[] { "No", "Yes" })
            {
                Ui.Run(() =>
                {
                    Select("site_b.WDA");
                    // The dialog handler is registered before the click that shows the dialog.
                    Ui.WhenShown<frmMsgBox>(b =>
                    {
                        // One file: the box's text is replaced, not laid over the other.
                        Assert.Equal(new[] { "Do you want to delete the selected file ?" }, b.Controls.OfType<Label>().Select(l => l.Text));
                        // Whichever of the two buttons carries the answer's text is clicked, so
                        // the test does not depend on the button order.
                        new[] { "button1", "button2" }.Select(n => Ui.Get<Button>(b, n)).First(x => x.Text == answer).PerformClick();
                    });
                    Ui.Click(main, "btnFileDelete");
                });
                Assert.Equal(answer == "No", File.Exists(Path.Combine(dir, "site_b.WDA")));
            }
            // After the delete, only ".." and site_a.wda are left in the list.
            Ui.Run(() => Assert.Equal(2, Get<ListView>("lstvFile").Items.Count));
            CloseMain();
        }

        [Fact]
        public void ConvertToCsv_WritesEverySelectedFile_WithTheChosenOptions()
        {
            string outDir = Path.Combine(dir, "csv");
            Directory.CreateDirectory(outDir);
            Start();
            Ui.Run(() =>
            {
                Select("site_a.wda", "site_b.WDA");
                Ui.WhenShown<frmSaveCSV>(d =>
                {
                    Ui.Get<TextBox>(d, "txtPath").Text = outDir;
                    Ui.Get<CheckBox>(d, "chkVersion").Checked = false;
                    Ui.Get<CheckBox>(d, "chkSepDT").Checked = true;
                    Ui.Get<CheckBox>(d, "chkDigLabel").Checked = true;
                    Ui.Click(d, "btnOK");
                });
                Ui.Click(main, "btnFileConv");
            });
            // The conversion finishes asynchronously. The progress panel's button reads Close once
            // it ends, and the test waits for that.
            Ui.WaitFor(() => Get<Button>("btnPrgClose").Text == "Close", "conversion");
            Ui.Run(() => Assert.Equal("Converting to csv file have compelted.", Get<Label>("lblPrgStatus").Text));
            string[] a = File.ReadAllLines(Path.Combine(outDir, "site_a.csv"));
            // With chkVersion cleared, no version line is written.
            Assert.DoesNotContain(a, l => l.StartsWith("WDA File Version"));
            Assert.Contains("Device Name :,LoggerA", a);
            Assert.Contains("No.,Date,Time,Pump,Valve,Temp,Press,", a);
            // Separate date and time columns plus digital labels: record 2, one minute after the
            // start, shows Pump as ON and Valve as SHUT.
            Assert.Contains("2,02/03/2026,08:01:00,ON,SHUT,21.5,101,", a);
            // The header is followed by 120 data lines, so the file ends 121 lines after the
            // header's index.
            Assert.Equal(121 + Array.IndexOf(a, "No.,Date,Time,Pump,Valve,Temp,Press,"), a.Length);
            Assert.True(File.Exists(Path.Combine(outDir, "site_b.csv")));
            Ui.Run(() =>
            {
                Ui.Click(main, "btnPrgClose");
                Assert.False(Get<Panel>("pnPrgConvCSV").Visible);
            });
            CloseMain();
        }

        [Fact]
        public void SaveDialogs_RefuseAnEmptyFolderOrName_AndStayOpen()
        {
            Ui.Run(() =>
            {
                // Three cases: an empty folder, an empty CSV name, and an empty WDA name.
                foreach (Form d in new Form[] { new frmSaveCSV("", "a.csv", 0), new frmSaveCSV("/tmp", "", 0), new frmSaveWDA("/tmp", "") })
                {
                    d.Show();
                    Ui.Click(d, "btnOK");
                    // A refused OK leaves submit false and the dialog still shown.
                    Assert.False(Ui.Get<bool>(d, "submit"));
                    Assert.True(d.Visible);
                    d.Close();
                }
            });
        }

        [Fact]
        public void Open_ShowsTheRecordingsTags()
        {
            Start();
            OpenSiteA();
            Ui.Run(() =>
            {
                Assert.True(Get<Panel>("pnChart").Visible);
                DataGridView g = Get<DataGridView>("dtgvTag");
                Assert.Equal(new[] { "Pump", "Valve", "Temp", "Press" }, g.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
                // Row 0 is digital and shows its unit labels. Row 2 (Temp) is analog, with max
                // 33.5 and min 20.
                Assert.Equal(new object[] { "Digital", "ON:OFF", "Analog", 33.5, 20.0 }, new[] { g.Rows[0].Cells[3].Value, g.Rows[0].Cells[2].Value, g.Rows[2].Cells[3].Value, g.Rows[2].Cells[4].Value, g.Rows[2].Cells[5].Value });
                // Four distinct non-white colours in column 6 mean each tag got a colour of its
                // own.
                Assert.Equal(4, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[6].Style.BackColor).Where(c => c != Color.White).Distinct().Count());
            });
            CloseMain();
        }

        [Fact]
        public void Tags_UnitAndAlarmEditedInTheGrid_ReachTheTracks()
        {
            Start();
            OpenSiteA();
            Ui.Run(() =>
            {
                // An alarm is added first, so "Alarm 1" is a valid choice in the tag grid's alarm
                // column.
                Ui.Click(main, "btnAlmAdd");
                DataGridViewRow temp = Get<DataGridView>("dtgvTag").Rows[2];
                temp.Cells[2].Value = "degC";
                temp.Cells[8].Value = "Alarm 1";
                temp.Cells[6].Style.BackColor = Color.Black;
                // Adding a viewer comes before the track check, and by then the grid's unit, alarm
                // and colour edits must have reached the track list.
                Ui.Click(main, "btnVwAdd");
                TRACK t = Get<List<TRACK>>("tracks").First(k => k.name == "Temp");
                // alarmID 0 is the first alarm in the list, "Alarm 1".
                Assert.Equal(new object[] { "degC", 0, Color.Black.ToArgb() }, new object[] { t.unit, t.alarmID, t.gcolor });

                // A click on the colour column's header opens nothing; an alarm the list no longer holds is cleared.
                DataGridView g = Get<DataGridView>("dtgvTag");
                Ui.Call(main, "dtgvTag_CellClick", g, new DataGridViewCellEventArgs(7, -1));
                temp.Cells[8].Value = "Gone";
                // A Formatting error on row 2, column 8, after the value was set to a name not in
                // the list, must leave that cell empty.
                Ui.Call(main, "dtgvTag_DataError", g, new DataGridViewDataErrorEventArgs(new ArgumentException("not in the list"), 8, 2, DataGridViewDataErrorContexts.Formatting));
                Assert.Null(temp.Cells[8].Value);
            });
            CloseMain();
        }

        [Fact]
        public void Alarms_AddRemoveAndRename_ReachTheTagAlarmList()
        {
            Start();
            OpenSiteA();
            Ui.Run(() =>
            {
                DataGridView g = Get<DataGridView>("dtgvAlarm");
                // Two alarms are added, the first is removed, and the one left is renamed "High".
                // The tag grid's alarm list then holds None and High, and the remaining row is
                // numbered 1 again.
                Ui.Click(main, "btnAlmAdd");
                Ui.Click(main, "btnAlmAdd");
                g.ClearSelection();
                g.Rows[0].Cells[0].Selected = true;
                Ui.Click(main, "btnAlmRemove");
                g.Rows[0].Cells[1].Value = "High";
                Ui.Call(main, "dtgvAlarm_CellEndEdit", g, new DataGridViewCellEventArgs(1, 0));
                Ui.Call(main, "dtgvAlarm_CellClick", g, new DataGridViewCellEventArgs(5, -1));
                Assert.Equal(new object[] { "None", "High" }, ((DataGridViewComboBoxColumn)Get<DataGridView>("dtgvTag").Columns[8]).Items.Cast<object>());
                Assert.Equal(1, g.Rows[0].Cells[0].Value);

                g.Rows[0].Cells[2].Value = ">";
                g.Rows[0].Cells[3].Value = "30";
                List<ALARM> alarms = Get<List<ALARM>>("alarms");
                // AlmTbToAlmObj copies the grid into alarms. The test expects Id 0, the new name,
                // condition 1 for ">" and the value parsed as 30.0.
                Ui.Call(main, "AlmTbToAlmObj", alarms);
                Assert.Equal(new object[] { 0, "High", 1, 30.0 }, new object[] { alarms[0].Id, alarms[0].Name, alarms[0].point1.condition, alarms[0].point1.value });
            });
            CloseMain();
        }

        [Fact]
        public void Viewers_AddApplyRenameAxesAndRemove()
        {
            Start();
            OpenSiteA();
            VIEWER vw = AddViewer();
            Ui.Run(() =>
            {
                // Analog tags come first in the viewer, then digital, each in track order.
                Assert.Equal(new[] { "Temp", "Press", "Pump", "Valve" }, vw.Tags.Select(t => t.name));
                Get<TextBox>("txtVwName").Text = "Plant";
                Ui.Call(main, "txtVwName_KeyUp", null, null);
                Ui.Click(main, "btnVwAddY");
                DataGridView y = Get<DataGridView>("dtgvYAxis");
                // The new second axis gets a top of 50, and Press (analog row 1) is put on axis
                // "2", which is stored as yxID 1.
                y.Rows[1].Cells[4].Value = "50";
                Get<DataGridView>("dtgvXAna").Rows[1].Cells[7].Value = "2";
                Ui.Click(main, "btnVwApply");
                Assert.Equal("Plant [4 tags, 2 Yaxis]", Get<ListView>("lstvVw").Items[0].Text);
                Assert.Equal(new object[] { 2, 50.0, 1 }, new object[] { vw.YAxis.Length, vw.YAxis[1].Max, vw.Tags[1].yxID });

                // Boxes as a click beside a selection leaves them (plain booleans) still toggle and count.
                foreach (string grid in new[] { "dtgvXAna", "dtgvXDig" })
                {
                    DataGridView x = Get<DataGridView>(grid);
                    string click = grid == "dtgvXAna" ? "dtgvXAna_CellContentClick" : "dtgvXDig_CellContentClick";
                    string collect = grid == "dtgvXAna" ? "dtgvTagACollectSel" : "dtgvTagDCollectSel";
                    x.ClearSelection();
                    x.Rows[0].Cells[0].Value = false;
                    x.Rows[0].Cells[0].Selected = true;
                    Ui.Call(main, collect);
                    Ui.Call(main, click, x, new DataGridViewCellEventArgs(0, 0));
                    Assert.Equal(true, x.Rows[0].Cells[0].Value);
                    x.Rows[0].Cells[0].Value = false;
                    x.Rows[1].Cells[0].Value = false;
                    x.Rows[1].Cells[0].Selected = true;
                    Ui.Call(main, collect);
                    Ui.Call(main, click, x, new DataGridViewCellEventArgs(0, 0));
                    Assert.Equal(new object[] { true, true }, new[] { x.Rows[0].Cells[0].Value, x.Rows[1].Cells[0].Value });
                    // Row 1 is set back to checked, so the next Apply still keeps all four tags.
                    x.Rows[1].Cells[0].Value = true;
                }
                Ui.Click(main, "btnVwApply");
                Assert.Equal(4, vw.Tags.Length);

                // Temp taken out, the viewer shown again, and Temp checked with its axis cell left empty: the first axis.
                DataGridView xa = Get<DataGridView>("dtgvXAna");
                // The first pass unchecks Temp, applies (3 tags) and shows the viewer again. The
                // second pass checks Temp again, with its axis cell empty, and applies (4 tags).
                for (int k = 0; k < 2; k++)
                {
                    xa.ClearSelection();
                    xa.Rows[0].Cells[0].Selected = true;
                    Ui.Call(main, "dtgvTagACollectSel");
                    Ui.Call(main, "dtgvXAna_CellContentClick", xa, new DataGridViewCellEventArgs(0, 0));
                    Ui.Click(main, "btnVwApply");
                    Assert.Equal(3 + k, vw.Tags.Length);
                    Ui.Call(main, "lstvVw_MouseUp", null, null);
                }
                // Because the axis cell was empty, Temp falls back to axis "1", which is yxID 0.
                Assert.Equal("1", xa.Rows[0].Cells[7].Value);
                Assert.Equal(0, vw.Tags.First(t => t.name == "Temp").yxID);

                // Two axes removed together, then all selected: one axis stays.
                Ui.Click(main, "btnVwAddY");
                Ui.Click(main, "btnVwAddY");
                y.ClearSelection();
                y.Rows[1].Cells[0].Selected = y.Rows[2].Cells[0].Selected = true;
                Ui.Click(main, "btnVwRemY");
                Assert.Equal(new object[] { "1", "2" }, y.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // The last axis clicked: it alone goes, though its removal moves the selection up.
                Ui.Click(main, "btnVwAddY");
                y.CurrentCell = y.Rows[2].Cells[0];
                Ui.Click(main, "btnVwRemY");
                Assert.Equal(2, y.Rows.Count);
                // Removing with every axis selected still keeps one axis.
                y.SelectAll();
                Ui.Click(main, "btnVwRemY");
                Assert.Equal(1, y.Rows.Count);

                // An empty axis cell is named in the status bar, and nothing is applied.
                Get<StatusStrip>("statusStrip1").Items[0].Text = "";
                y.Rows[0].Cells[4].Value = null;
                Ui.Call(main, "dtgvYAxis_CellEndEdit", y, new DataGridViewCellEventArgs(4, 0));
                Ui.Click(main, "btnVwApply");
                Assert.NotEqual("", Get<StatusStrip>("statusStrip1").Items[0].Text);
                // YAxis still has the two axes from the earlier Apply, which shows that the failed
                // Apply changed nothing.
                Assert.Equal(2, vw.YAxis.Length);
                Ui.Click(main, "btnVwRemove");
                Assert.Empty(Get<List<VIEWER>>("viewers"));
            });
            CloseMain();
        }

        [Fact]
        public void Table_PagesFiltersHidesColumnsAndPrints()
        {
            Start();
            OpenSiteA();
            AddViewer();
            // Ui.Open returns the frmTable the click showed.
            frmTable tb = Ui.Run(() => { Ui.Click(main, "btnVwShowTable"); return Ui.Open<frmTable>(); });
            Ui.Run(() =>
            {
                DataGridView g = Ui.Get<DataGridView>(tb, "dtgvRecords");
                // The first page shows 100 of site_a's 120 records.
                Assert.Equal(100, g.Rows.Count);
                // The end picker stands clear of Apply, so the filter can be reached.
                Rectangle apply = Ui.Get<ToolStripButton>(tb, "tsbApply").Bounds;
                // The button's bounds are relative to its tool strip, so they are shifted by the
                // strip's location before being compared with the picker.
                apply.Offset(Ui.Get<ToolStrip>(tb, "toolStrip2").Location);
                Assert.False(Ui.Get<DateTimePicker>(tb, "dtpEnd").Bounds.IntersectsWith(apply));
                DateTimePicker start = Ui.Get<DateTimePicker>(tb, "dtpStart"), end = Ui.Get<DateTimePicker>(tb, "dtpEnd");
                // A range that holds no record shows none.
                start.Value = new DateTime(2026, 3, 2, 9, 30, 0);
                end.Value = new DateTime(2026, 3, 2, 9, 0, 0);
                Ui.Call(tb, "tsbApply_Click", null, EventArgs.Empty);
                Assert.Equal(0, g.Rows.Count);
                // Pressing Enter in the per-page box must not bring the rows back.
                Ui.Call(tb, "tsCmbRecPerPage_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(0, g.Rows.Count);
                // A start a day early and an end a day late, though their times of day fall inside, go back to the recording's bounds.
                start.Value = new DateTime(2026, 3, 1, 9, 0, 0);
                end.Value = new DateTime(2026, 3, 3, 9, 0, 0);
                Ui.Call(tb, "tsbApply_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { new DateTime(2026, 3, 2, 8, 0, 0), new DateTime(2026, 3, 2, 9, 59, 0) }, new[] { start.Value, end.Value });
                Assert.Equal(100, g.Rows.Count);

                // Page 2 holds the remaining 20 of 120 records.
                Ui.Call(tb, "tsbRecNext_Click", null, EventArgs.Empty);
                Assert.Equal(20, g.Rows.Count);
                // Column 1 is skipped. Record 101 shows Temp 20, Press 200, Pump OFF and Valve
                // OPEN.
                Assert.Equal(new object[] { 101, 20.0, 200.0, "OFF", "OPEN" }, g.Rows[0].Cells.Cast<DataGridViewCell>().Where(c => c.ColumnIndex != 1).Select(c => c.Value));

                // Filtered on page 2: the filter's first page, and the page box says so.
                start.Value = new DateTime(2026, 3, 2, 8, 10, 0);
                Ui.Call(tb, "tsbApply_Click", null, EventArgs.Empty);
                Assert.Equal(100, g.Rows.Count);
                Assert.Equal(11, g.Rows[0].Cells[0].Value);
                Assert.Equal("1", Ui.Get<ToolStripComboBox>(tb, "tsCmbRecPage").Text);
                Ui.Call(tb, "tsbRecNext_Click", null, EventArgs.Empty);
                Assert.Equal(10, g.Rows.Count);

                // The first tag, Temp, is unchecked in the settings dialog, which hides its column
                // and leaves Press shown.
                Ui.WhenShown<frmTableSetting>(s => { Ui.Get<CheckedListBox>(s, "clbTags").SetItemChecked(0, false); Ui.Click(s, "btnOK"); });
                Ui.Call(tb, "tsbSetting_Click", null, EventArgs.Empty);
                Assert.False(g.Columns["Temp"].Visible);
                Assert.True(g.Columns["Press"].Visible);
            });
            // The printed PDF must have real content, which the test takes as more than 1000
            // bytes.
            string pdf = Printed(() => Ui.Call(tb, "tsbPrint_Click", null, EventArgs.Empty));
            Assert.True(new FileInfo(pdf).Length > 1000);
            Ui.Run(() => tb.Close());
            CloseMain();
        }

        [Fact]
        public void TablePreview_PageSetupChosenThere_IsInTheSettingsAfterExit()
        {
            Start();
            OpenSiteA();
            // A name long enough to take several lines as the first page's title.
            AddViewer().Name = string.Concat(Enumerable.Repeat("Plant hall ", 80));
            Ui.Run(() =>
            {
                Ui.Click(main, "btnVwShowTable");
                frmTable tb = Ui.Open<frmTable>();
                Ui.WhenShown<frmTablePreview>(p =>
                {
                    // Text in the zoom and page boxes that is no number is passed over.
                    Ui.Get<ToolStripComboBox>(p, "tscmbZoom").Text = "";
                    Ui.Get<ToolStripComboBox>(p, "tscmbPage").Text = "x";
                    Ui.Call(p, "tscmbPage_KeyPress", null, new KeyPressEventArgs('\r'));

                    // Printing from page 2 prints the rows the preview shows on its page 2.
                    PrintDocument doc = Ui.Get<PrintDocument>(p, "prnDoc");
                    // vrPrint is switched off for the two layouts below and switched back on
                    // afterwards.
                    Ui.Set(p, "vrPrint", false);
                    doc.PrinterSettings.PrintRange = PrintRange.AllPages;
                    // Page index 1 of the full layout is page 2. With From and To both set to 2,
                    // it becomes index 0 of the ranged layout, and the PNG bytes must match.
                    byte[] previewed = PagePng(doc, 1);
                    doc.PrinterSettings.PrintRange = PrintRange.SomePages;
                    doc.PrinterSettings.FromPage = doc.PrinterSettings.ToPage = 2;
                    Assert.Equal(previewed, PagePng(doc, 0));
                    doc.PrinterSettings.PrintRange = PrintRange.AllPages;
                    Ui.Set(p, "vrPrint", true);

                    // The page chosen in Page Setup is drawn at once.
                    PrintPreviewControl pc = Ui.Get<PrintPreviewControl>(p, "prnPreCtrl");
                    pc.Refresh();
                    int drawn = 0;
                    // drawn counts PrintPage calls once Page Setup has changed the page, so the
                    // Refresh after it must draw again.
                    doc.PrintPage += (s, e) => drawn++;
                    Ui.WhenShown(f => f.Text == "Page Setup", d => { Ui.Find<RadioButton>(d, "Landscape").Checked = true; Ui.Press(d, "OK"); });
                    Ui.Get<ToolStripButton>(p, "tsbPageSetup").PerformClick();
                    pc.Refresh();
                    Assert.True(drawn > 0);
                    p.Close();
                });
                // Print opens the preview, and the handler registered above runs inside it.
                Ui.Call(tb, "tsbPrint_Click", null, EventArgs.Empty);
                tb.Close();
            });
            CloseMain();
            InitFileXML back = new InitFileXML();
            back.OpenConfigFileXML(ini);
            // The Landscape choice must end up in plndScp and be written to the settings at exit.
            Assert.True(back.Setting.plndScp);
        }

        [Fact]
        public void Graph_DrawsTheViewersDataAndPrints()
        {
            Start();
            OpenSiteA();
            VIEWER vw = AddViewer();
            // set is the window's live settings object, so changing pmLeft to 37 here reaches the
            // graph's page setup.
            AppSetting set = Ui.Run(() => Get<InitFileXML>("initFile").Setting);
            set.pmLeft = 37;
            // Temp on a second axis, on the right.
            vw.YAxis = new[] { vw.YAxis[0], new yAxis(1, "TempAx", "C", 250, 0, 50, 5, 1) };
            vw.Tags[0].yxID = 1;
            frmGraph gr = Ui.Run(() => { Ui.Click(main, "btnVwShowGraph"); return Ui.Open<frmGraph>(); });
            Ui.Run(() =>
            {
                // The viewer keeps a reference to the graph form showing it.
                Assert.Same(gr, vw.fvw);
                RtGpAnalog rtg = Ui.Get<RtGpAnalog>(gr, "rtgAna");
                Bitmap ana = (Bitmap)rtg.GetGraphImage();
                Bitmap dig = (Bitmap)Ui.Get<RtGpDigital>(gr, "rtgDgt").GetGraphImage();
                // The sampled pixels must include Temp's colour in the analog image and tag 2's
                // (Pump's) colour in the digital one.
                Assert.True(Colours(ana).Contains(Color.FromArgb(vw.Tags[0].gcolor).ToArgb()));
                Assert.True(Colours(dig).Contains(Color.FromArgb(vw.Tags[2].gcolor).ToArgb()));

                // Every axis reaches the graph control, and Temp's trace has its axis's range.
                string[] f = { "Name", "Unit", "Bottom", "Top", "Major", "Minor", "Align" };
                // The axes and traces are read from the graph control's private fields by
                // reflection, one field name at a time.
                Assert.Equal(vw.YAxis.Select(y => string.Join(",", y.Name, y.Unit, y.Min, y.Max, y.Major, y.Minor, y.Align)),
                    Ui.Get<System.Collections.IEnumerable>(rtg, "axes").Cast<object>().Select(x => string.Join(",", f.Select(n => x.GetType().GetField(n).GetValue(x)))));
                object temp = Ui.Get<System.Collections.IList>(rtg, "traces")[0];
                Assert.Equal(new object[] { 0.0, 250.0 }, new[] { "Bottom", "Top" }.Select(n => temp.GetType().GetField(n).GetValue(temp)));

                // The page setup comes from the settings, and what the preview chose goes back.
                Assert.Equal(37, Ui.Get<System.Drawing.Printing.PageSettings>(gr, "pgSet").Margins.Left);
                Ui.WhenShown<frmGraphPreview>(p =>
                {
                    // A toggle and Preview, then Page Setup: each time the preview draws its page again.
                    PrintPreviewControl pc = Ui.Get<PrintPreviewControl>(p, "prnPreCtrl");
                    pc.Refresh();
                    int drawn = 0;
                    Ui.Get<PrintDocument>(p, "prnDoc").PrintPage += (s, e) => drawn++;
                    // Toggling the digital graph and then pressing Refresh draws the page once,
                    // and Page Setup draws it a second time.
                    Ui.Get<ToolStripButton>(p, "tsbDigital").PerformClick();
                    Ui.Get<ToolStripButton>(p, "tsbRefresh").PerformClick();
                    pc.Refresh();
                    Assert.Equal(1, drawn);
                    Ui.WhenShown(d => d.Text == "Page Setup", d => { Ui.Find<RadioButton>(d, "Landscape").Checked = true; Ui.Press(d, "OK"); });
                    Ui.Get<ToolStripButton>(p, "tsbPageSetup").PerformClick();
                    pc.Refresh();
                    Assert.Equal(2, drawn);
                    p.Close();
                });
                Ui.Call(gr, "tsbPrint_Click", null, EventArgs.Empty);
                // Choosing landscape in the preview sets plndScp on the same settings object the
                // test holds.
                Assert.True(set.plndScp);
            });
            string pdf = Printed(() => Ui.Call(gr, "tsbPrint_Click", null, EventArgs.Empty));
            Assert.True(new FileInfo(pdf).Length > 1000);
            Ui.Run(() => gr.Close());

            // A viewer of digital tags alone: its preview offers no analog graph to switch on.
            vw.Tags = vw.Tags.Where(t => t.ttype == 2).ToArray();
            Ui.Run(() =>
            {
                Ui.Click(main, "btnVwShowGraph");
                frmGraph dg = Ui.Open<frmGraph>();
                Ui.WhenShown<frmGraphPreview>(p =>
                {
                    Assert.False(Ui.Get<ToolStripButton>(p, "tsbAnalog").Available);
                    p.Close();
                });
                Ui.Call(dg, "tsbPrint_Click", null, EventArgs.Empty);
                dg.Close();
            });
            CloseMain();
        }

        // Lays the document out as the preview does and returns page i as PNG bytes.
        static byte[] PagePng(PrintDocument doc, int i)
        {
            // PreviewPrintController keeps the printed pages in memory instead of sending them to
            // a printer, and GetPreviewPageInfo returns them in order.
            PreviewPrintController pc = new PreviewPrintController();
            doc.PrintController = pc;
            doc.Print();
            using (MemoryStream ms = new MemoryStream())
            {
                pc.GetPreviewPageInfo()[i].Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Samples every second column and every row, and returns the set of ARGB values found.
        /// </summary>
        static HashSet<int> Colours(Bitmap b)
        {
            HashSet<int> set = new HashSet<int>();
            for (int x = 0; x < b.Width; x += 2)
                for (int y = 0; y < b.Height; y++)
                    set.Add(b.GetPixel(x, y).ToArgb());
            return set;
        }

        /// <summary>
        /// Opens a print preview with open, presses its Print button and OK in the print dialog,
        /// closes the preview and returns the PDF the printer stand-in wrote.
        /// </summary>
        string Printed(Action open)
        {
            string outDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Only PDFs written no earlier than one second before this time count, so output left
            // by older runs is ignored.
            DateTime since = DateTime.Now;
            Ui.Run(() =>
            {
                Ui.WhenShown(f => f is frmTablePreview || f is frmGraphPreview, p =>
                {
                    // Both dialog handlers are registered before the click that opens the preview.
                    Ui.WhenShown(f => f.Text == "Print", d => Ui.Press(d, "OK", "Print"));
                    Ui.Get<ToolStripButton>(p, "tsbPrint").PerformClick();
                    p.Close();
                });
                open();
            });
            string pdf = null;
            // Polls until a PDF in outDir is recent enough and complete, then keeps its path.
            Ui.WaitFor(() => (pdf = Directory.Exists(outDir) ? Directory.GetFiles(outDir, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= since.AddSeconds(-1) && Complete(f)) : null) != null, "printed PDF in " + outDir);
            return pdf;
        }

        // The printer stand-in writes the PDF as it goes: it is whole once it ends with %%EOF.
        static bool Complete(string pdf)
        {
            // Reads the whole file. Trailing whitespace is trimmed before checking for the end
            // marker.
            return File.ReadAllText(pdf).TrimEnd().EndsWith("%%EOF");
        }

        [Fact]
        public void Merge_TagsAmountsOpenAndSaveAsCsvAndWda()
        {
            // site_a2 comes from the same device as site_a and starts two hours later.
            new WdaBuilder { Device = "LoggerA", Start = new DateTime(2026, 3, 2, 10, 0, 0) }.Save(dir, "site_a2.wda");
            Start();
            Ui.Run(() =>
            {
                Get<CheckBox>("chkShowMerge").Checked = true;
                Assert.True(Get<Panel>("pnMerge").Visible);
                // The later recording first; and tags count as one by name alone.
                Get<InitFileXML>("initFile").Setting.mergeSameDevice = false;
                // site_a2 and site_b are added together, then site_a is added. Removing site_b
                // leaves the two LoggerA files.
                Select("site_a2.wda", "site_b.WDA");
                Ui.Click(main, "btnAdd");
                Select("site_a.wda");
                Ui.Click(main, "btnAdd");
                ListView files = Get<ListView>("lstvMergeFile");
                foreach (ListViewItem i in files.Items) i.Selected = i.SubItems[1].Text == "site_b.WDA";
                Ui.Click(main, "btnRemove");
                Assert.Equal(2, files.Items.Count);
                Ui.Click(main, "btnMergeTest");
            });
            // The merge finishes asynchronously, and the Open/Save panel is enabled once it ends.
            Ui.WaitFor(() => Get<Panel>("pnMergeOpenSave").Enabled, "merge");
            Ui.Run(() =>
            {
                // Each tag is found in both files, so every count is 2.
                Assert.Equal(new[] { "Pump 2", "Valve 2", "Temp 2", "Press 2" }, Get<ListView>("lstvMergeTags").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.SubItems[4].Text));
                Ui.Click(main, "btnMergeOpen");
                Assert.Equal(4, Get<DataGridView>("dtgvTag").Rows.Count);
                // 130 records: site_a's 120 plus site_a2's default 10.
                Assert.Equal(130, Get<DataTable>("records").Rows.Count);

                Get<RadioButton>("rdoSaveCSV").Checked = true;
                Ui.WhenShown<frmSaveCSV>(d => { Ui.Get<TextBox>(d, "txtName").Text = "merged.csv"; Ui.Click(d, "btnOK"); });
                Ui.Click(main, "btnSaveFile");
            });
            Ui.WaitFor(() => Get<Button>("btnPrgClose").Text == "Close", "merged CSV");
            string[] csv = File.ReadAllLines(Path.Combine(dir, "merged.csv"));
            Assert.Contains("Device Name :,LoggerA", csv);
            // The merged CSV spans from site_a's first record to site_a2's last.
            Assert.Equal(new[] { "First Record :,02/03/2026 08:00:00", "Last Record :,02/03/2026 10:09:00" }, csv.Where(l => l.Contains(" Record :,0")));
            string answer = null;
            Ui.Run(() =>
            {
                Ui.Click(main, "btnPrgClose");
                Get<RadioButton>("rdoSaveWDA").Checked = true;
                Ui.WhenShown<frmSaveWDA>(d => { Ui.Get<TextBox>(d, "txtPath").Text = dir; Ui.Get<TextBox>(d, "txtName").Text = "merged.wda"; Ui.Click(d, "btnOK"); });
                // The result box is recognised by its title and closed, and setting answer tells
                // the wait below that the save has ended.
                Ui.WhenShown(f => f.Text == "Save To WDA", f => { answer = f.Text; f.Close(); });
                Ui.Click(main, "btnSaveFile");
            });
            Ui.WaitFor(() => answer != null, "merged WDA");
            WDAFile w = new WDAFile();
            Assert.True(w.OpenFile(Path.Combine(dir, "merged.wda")), w.fileErr.ToString());
            // The reopened file holds the 130 records and the same first and last times as the
            // CSV.
            Assert.Equal(new object[] { 130, new DateTime(2026, 3, 2, 8, 0, 0), new DateTime(2026, 3, 2, 10, 9, 0) }, new object[] { w.Nr, w.FirstRec, w.LastRec });

            // A listed recording gone since: the merge fails, says why, and open and save stay off.
            File.Delete(Path.Combine(dir, "site_a2.wda"));
            answer = null;
            Ui.Run(() =>
            {
                // The status text is captured while the modal box is open, then the box is closed
                // so the test can go on.
                Ui.WhenShown(f => f.Modal, f => { answer = Get<StatusStrip>("statusStrip1").Items[0].Text; f.Close(); });
                Ui.Click(main, "btnMergeTest");
            });
            Ui.WaitFor(() => answer != null, "failed merge");
            Assert.Contains("site_a2.wda", answer);
            // After the failed merge, the Open/Save panel stays disabled.
            Assert.False(Ui.Run(() => Get<Panel>("pnMergeOpenSave").Enabled));
            CloseMain();
        }

        [Fact]
        public void Layout_SavedThenOpenedAfterARestart_BringsBackAlarmsTagsAndViewers()
        {
            string cfg = Path.Combine(dir, "layout.xml");
            Start();
            OpenSiteA();
            Ui.Run(() =>
            {
                // The alarm is added first so that "Alarm 1" can be chosen for Temp, along with a
                // black colour.
                Ui.Click(main, "btnAlmAdd");
                DataGridViewRow temp = Get<DataGridView>("dtgvTag").Rows[2];
                temp.Cells[8].Value = "Alarm 1";
                temp.Cells[6].Style.BackColor = Color.Black;
            });
            AddViewer();
            Ui.Run(() =>
            {
                // Temp on a second axis, TempAx.
                Ui.Click(main, "btnVwAddY");
                DataGridView y = Get<DataGridView>("dtgvYAxis");
                // The second axis is named TempAx, and Temp (analog row 0) is put on axis "2".
                y.Rows[1].Cells[1].Value = "TempAx";
                Ui.Call(main, "dtgvYAxis_CellEndEdit", y, new DataGridViewCellEventArgs(1, 1));
                Get<DataGridView>("dtgvXAna").Rows[0].Cells[7].Value = "2";
                Ui.Click(main, "btnVwApply");
                // recentCfgFile is set to cfg, and the Save dialog that appears is answered with
                // its Save button. The file must exist afterwards.
                Get<InitFileXML>("initFile").Setting.recentCfgFile = cfg;
                Ui.WhenShown(f => f.Text.StartsWith("Save"), f => Ui.Press(f, "Save"));
                Ui.Call(main, "tsbSaveCfg_Click", null, EventArgs.Empty);
            });
            Assert.True(File.Exists(cfg));
            CloseMain();

            // A new window reads the same ini and reopens site_a before the saved layout is
            // loaded.
            Start();
            OpenSiteA();
            Ui.Run(() =>
            {
                Get<InitFileXML>("initFile").Setting.recentCfgFile = cfg;
                Ui.WhenShown(f => f.Text.StartsWith("Open"), f => Ui.Press(f, "Open"));
                Ui.Call(main, "tsbOpenCfg_Click", null, EventArgs.Empty);
                // The status bar reports "OK" after the layout is loaded.
                Assert.Equal("OK", Get<StatusStrip>("statusStrip1").Items[0].Text);
                Assert.Equal("Alarm 1", Get<DataGridView>("dtgvAlarm").Rows[0].Cells[1].Value);
                DataGridViewRow temp = Get<DataGridView>("dtgvTag").Rows[2];
                Assert.Equal(new object[] { "Alarm 1", Color.Black.ToArgb() }, new object[] { temp.Cells[8].Value, temp.Cells[6].Style.BackColor.ToArgb() });
                // The restored viewer keeps its default name, four tags and two axes.
                Assert.Equal("New Viewer 0 [4 tags, 2 Yaxis]", Get<ListView>("lstvVw").Items[0].Text);
                // Shown, the viewer keeps Temp on its second axis.
                Get<TabControl>("tabChart").SelectedIndex = 2;
                Get<ListView>("lstvVw").Items[0].Selected = true;
                Ui.Click(main, "btnVwShowGraph");
                Ui.Open<frmGraph>().Close();
                // Even after the graph is shown, Temp stays on the second axis (yxID 1).
                Assert.Equal(1, Get<List<VIEWER>>("viewers")[0].Tags.First(t => t.name == "Temp").yxID);
            });
            CloseMain();
        }
    }
}
