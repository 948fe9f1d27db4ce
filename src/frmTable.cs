/*
 * Shows a table of timed records page by page in a grid, with a time-range filter, alarm colouring
 * of cells, per-tag column visibility and a print preview. The constructor stores the record
 * table, alarms and tags, and the Load handler builds the grid columns, makes the whole table the
 * current row set and shows page 1. The Apply button filters the full table into filterRec and
 * sets recOfs, the offset of its first row. The page controls change curPage and redraw. calPage
 * must run before ShowRecordTable, because it sets recPerPage and the page count that paging
 * reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Resources;

namespace WDAViewer
{
    public partial class frmTable : Form
    {
        /// <summary>
        /// Holds the page setup values that loadPageSetting reads and savePageSetting writes back.
        /// </summary>
        AppSetting appEnv;
        VIEWER vw;
        DataTable records;          // 'datTab' copy from FileLoadSave class
        DataTable filterRec;        // records' rows from filtered data
        List<ALARM> alarms;
        private DateTime FirstRecTime, LastRecTime; // ใช้ในการ filter เวลา

        PrinterSettings prnSet;
        PageSettings pgSet;
        /// <summary>
        /// recOfs is the index in records of the first row in filterRec. It is added to each row
        /// number in the ID column. curPage is 1-based, nPage is the page count, and recPerPage is
        /// the row count per page taken from the combo box.
        /// </summary>
        int recOfs, nPage, curPage, recPerPage;

        public frmTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each tag gets used = 1, so every tag column is filled and shown at first. tagD and tagA
        /// are already created here, because field initializers run before the constructor body.
        /// </summary>
        public frmTable(DataTable datTab, VIEWER viewer, List<ALARM> alarm, AppSetting apEnv)
        {
            InitializeComponent();
            records = datTab;
            alarms = alarm;
            appEnv = apEnv;
            this.Text = viewer.Name;
            vw = viewer;
            foreach (TRACK t in viewer.Tags)
            {
                t.used = 1; // ให้ trend ทั้งหมด
                // แยก D และ A
                if (t.ttype == TAG_TYPE.DIGITAL_INPUT || t.ttype == TAG_TYPE.COUNTER)
                {
                    tagD.Add(t);
                }
                else
                {
                    tagA.Add(t);
                }
            }
        }
        private List<TRACK> tagD = new List<TRACK>();   // แบ่งแทรค ข้อมูล ดิจิตอล และ อนาลอค
        private List<TRACK> tagA = new List<TRACK>();

        private void frmTable_Load(object sender, EventArgs e)
        {
            // No filter is set yet, so the grid starts at row 0 of the full table.
            // BuildRecordTable also runs calPage, which sets recPerPage before ShowRecordTable
            // uses it.
            recOfs = 0;
            BuildRecordTable();
            ShowRecordTable(1);
            // The pickers stand over their spacer labels on toolStrip2, whose items the form's
            // scaling does not size: each label takes its picker's width.
            PlaceOver(dtpStart, toolStripLabel12);
            PlaceOver(dtpEnd, toolStripLabel14);

            // Record's Page Setting
            pgSet = new PageSettings();
            prnSet = new PrinterSettings();
            try
            {
                // If a saved name matches no paper size or source, that part keeps the default.
                // Any exception leaves pgSet and prnSet as created.
                loadPageSetting(pgSet, prnSet, appEnv);
            }
            catch
            {
                 // ถ้ามีค่าใน environment ไม่ตรง จะมี Exception หาก ข้อมูลไม่ตรงจะ จะใช้ปริ้น default ของเครื่อง
            }
        }

        // สร้างตาราง Record ของ Trend ที่เลือก
        private void BuildRecordTable()
        {
            // The column order set here is relied on by ShowRecordTable. Column 0 holds the row
            // number, column 1 holds records column 0, and then there is one column per tag in
            // vw.Tags order.
            dtgvRecords.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dtgvRecords.DataSource = null;
            dtgvRecords.Rows.Clear();
            dtgvRecords.Columns.Clear();
            dtgvRecords.Columns.Add("colID", "ID.");
            DataColumn dc = records.Columns[0];
            dtgvRecords.Columns.Add(dc.ColumnName, dc.Caption);

            // Columns 0 and 1 are frozen, so the row number and time stay in view while tag
            // columns scroll sideways.
            dtgvRecords.Columns[0].Frozen = true;
            dtgvRecords.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dtgvRecords.Columns[0].Resizable = DataGridViewTriState.True;

            dtgvRecords.Columns[1].Frozen = true;
            dtgvRecords.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dtgvRecords.Columns[1].Resizable = DataGridViewTriState.True;

            foreach (TRACK trk in vw.Tags)
            {
                dtgvRecords.Columns.Add(trk.name, trk.name + "\r\n [ " + trk.Unit + " ]");
            }
            #region Calculate total record & calcel filter
            // The first and last rows give the file's time span, so the table needs at least one
            // row. The time span is used to clamp the Apply filter.
            FirstRecTime = (DateTime)records.Rows[0]["DateTime"];
            LastRecTime = (DateTime)records.Rows[records.Rows.Count - 1]["DateTime"];
            // No filter is applied yet, so the filtered count equals the total.
            tslFilter.Text = tslTotalRec.Text = records.Rows.Count.ToString();
            tslFirstRec.Text = FirstRecTime.ToString();
            tslLastRec.Text = LastRecTime.ToString();

            // Filter Barnavigator
            dtpStart.Value = FirstRecTime;
            dtpEnd.Value = LastRecTime;
            // DataTable ที่ใช้แสดง เข้า ข้อมูลทั้งหมด
            filterRec = records;
            // Page
            curPage = 1;
            calPage();
            #endregion
        }
        // เปิด/ปิด การแสดงผล แทรค ให้ดูเฉพาะ แทรคที่ เลือก ไว้
        private void ShowColumnRecordTable()
        {
            // Only columns whose name equals a tag name are touched. The ID and time columns keep
            // their visibility.
            foreach (DataGridViewColumn column in dtgvRecords.Columns)
            {
                foreach (TRACK track in vw.Tags)
                {
                    // Tag columns are named after their tag; the header adds the unit.
                    if (track.name == column.Name)
                    {
                        if (track.used > 0)
                        {
                            column.Visible = true;
                        }
                        else
                        {
                            column.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an ARGB colour for the value, or white when no point matches. Points 1 to 4 of
        /// each alarm with this ID are checked in order, and the first hit wins. Condition 1 means
        /// greater than, 2 means less than, 3 means equal, and 0 means off. Example: point1 is
        /// "&gt;50, red" and point2 is "&gt;80, yellow". A value of 90 gets red, because point1 is
        /// checked first.
        /// </summary>
        private int GetColorAlarm(int ID, double val)
        {
            int color = Color.White.ToArgb();
            if (alarms == null || alarms.Count == 0)    // no alarm
                return color;
            foreach (ALARM alm in alarms) // loop for 'point'
            {
                if (alm.Id == ID)
                {
                    if (alm.point1.condition != 0)
                    {
                        if (alm.point1.condition == 1 && val > alm.point1.value)
                            return alm.point1.gColor;
                        else if (alm.point1.condition == 2 && val < alm.point1.value)
                            return alm.point1.gColor;
                        else if (alm.point1.condition == 3 && val == alm.point1.value)
                            return alm.point1.gColor;
                    }
                    if (alm.point2.condition != 0)
                    {
                        if (alm.point2.condition == 1 && val > alm.point2.value)
                            return alm.point2.gColor;
                        else if (alm.point2.condition == 2 && val < alm.point2.value)
                            return alm.point2.gColor;
                        else if (alm.point2.condition == 3 && val == alm.point2.value)
                            return alm.point2.gColor;
                    }
                    if (alm.point3.condition != 0)
                    {
                        if (alm.point3.condition == 1 && val > alm.point3.value)
                            return alm.point3.gColor;
                        else if (alm.point3.condition == 2 && val < alm.point3.value)
                            return alm.point3.gColor;
                        else if (alm.point3.condition == 3 && val == alm.point3.value)
                            return alm.point3.gColor;
                    }
                    if (alm.point4.condition != 0)
                    {
                        if (alm.point4.condition == 1 && val > alm.point4.value)
                            return alm.point4.gColor;
                        else if (alm.point4.condition == 2 && val < alm.point4.value)
                            return alm.point4.gColor;
                        else if (alm.point4.condition == 3 && val == alm.point4.value)
                            return alm.point4.gColor;
                    }
                }
            }
            return color;
        }

        /// <summary>
        /// A start before the first record, or an end at or after the last, is reset to the file's
        /// limits and written back to the pickers. Example: records span 08:00–18:00 and the
        /// pickers show 07:00–12:00. Then rows from 08:00 to 12:00 pass, and the start picker
        /// becomes 08:00.
        /// </summary>
        private void tsbApply_Click(object sender, EventArgs e)
        {
            DateTime dt1, dt2;
            // Check Start,End Period กับช่วงเวลา รวม ใน File 
            if (DateTime.Compare(FirstRecTime, dtpStart.Value) < 1)
            {
                dt1 = dtpStart.Value;
            }
            else
            {
                dt1 = FirstRecTime;
                dtpStart.Value = FirstRecTime;
            }

            // The same check is used for the end. An end at or after the last record resets the
            // end to LastRecTime.
            if (DateTime.Compare(LastRecTime, dtpEnd.Value) > 0)
            {
                dt2 = dtpEnd.Value;
            }
            else
            {
                dt2 = LastRecTime;
                dtpEnd.Value = LastRecTime;
            }

            // The view is built on the full table, not on filterRec, so each Apply starts again
            // from all records.
            DataView dv = new DataView(records);

            // Date literals between # are read in the invariant culture, so they are written in it.
            dv.RowFilter = "DateTime >= #" + dt1.ToString(CultureInfo.InvariantCulture) +
                          "# AND DateTime <= #" + dt2.ToString(CultureInfo.InvariantCulture) + "#";
            filterRec = dv.ToTable();

            // An empty filter result has no row 0 and no offset. Rows.Find needs a primary key on
            // records, and the DateTime value is used as that key.
            if (filterRec.Rows.Count > 0)
            {
                DataRow dr = records.Rows.Find(filterRec.Rows[0][0]);
                // Example: if the first filtered row is row 500 of records, recOfs is 500 and the
                // ID column starts at 501. When no row passes, recOfs keeps its previous value.
                recOfs = records.Rows.IndexOf(dr);
            }

            tslFilter.Text = filterRec.Rows.Count.ToString();
            // The filtered rows are shown from their first page.
            curPage = 1;
            calPage();
            ShowRecordTable(1);
        }
        /// <summary>
        /// The label is sized first and the strip laid out, so the label's bounds are up to date.
        /// Its bounds are relative to toolStrip2, and the offset turns them into form coordinates.
        /// Example: a 136-wide picker gets a 140-wide label and sits 2 pixels in from its left
        /// edge, centred vertically.
        /// </summary>
        private void PlaceOver(DateTimePicker dtp, ToolStripItem lbl)
        {
            lbl.Width = dtp.Width + 4;
            toolStrip2.PerformLayout();
            Rectangle r = lbl.Bounds;
            r.Offset(toolStrip2.Location);
            dtp.Location = new Point(r.Left + 2, r.Top + (r.Height - dtp.Height) / 2);
        }
        /// <summary>
        /// Paper size and source are matched by name against what the printer offers. If nothing
        /// matches, the current value stays. Landscape and margins are always applied. Margins is
        /// built in left, right, top, bottom order.
        /// </summary>
        internal static void loadPageSetting(PageSettings ps, PrinterSettings prnSet, AppSetting appEnv)
        {
            // paper size
            foreach (PaperSize pkSize in prnSet.PaperSizes)
            {
                if (pkSize.PaperName == appEnv.pszName)
                {
                    ps.PaperSize = pkSize;
                    break;
                }
            }
            // source
            foreach (PaperSource source in prnSet.PaperSources)
            {
                if (source.SourceName == appEnv.psrName)
                {
                    ps.PaperSource = source;
                    break;
                }
            }
            //other setting
            ps.Landscape = appEnv.plndScp;
            ps.Margins = new Margins(appEnv.pmLeft, appEnv.pmRight, appEnv.pmTop, appEnv.pmBottom);
        }
        /// <summary>
        /// Writes every page setting back into appEnv. The paper width and height are stored too,
        /// though loadPageSetting does not read them.
        /// </summary>
        internal static void savePageSetting(PageSettings ps, AppSetting appEnv)
        {
            appEnv.pszName = ps.PaperSize.PaperName;
            appEnv.pszWidth = ps.PaperSize.Width;
            appEnv.pszHeight = ps.PaperSize.Height;
            //
            appEnv.psrName = ps.PaperSource.SourceName;
            //
            appEnv.plndScp = ps.Landscape;
            appEnv.pmLeft = ps.Margins.Left;
            appEnv.pmRight = ps.Margins.Right;
            appEnv.pmTop = ps.Margins.Top;
            appEnv.pmBottom = ps.Margins.Bottom;
        }
        // Print Document
        private void prnDocTable_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        private void prnDocTable_PrintPage(object sender, PrintPageEventArgs e)
        {
        }

        /// <summary>
        /// The preview gets the live grid, the filtered rows and recOfs, so its row numbers match
        /// the grid. Once the dialog closes, however it was closed, the preview's page settings are
        /// taken back and saved into appEnv.
        /// </summary>
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            frmTablePreview tbPreview = new frmTablePreview();
            tbPreview.pgSet = pgSet;
            tbPreview.prnSet = prnSet;
            tbPreview.dtgvRecords = dtgvRecords;
            tbPreview.records = this.filterRec;
            tbPreview.alarms = alarms;
            tbPreview.recOffset = this.recOfs;
            tbPreview.vw = this.vw;
            tbPreview.ShowDialog();
            // Setting Print Max.
            this.pgSet = tbPreview.pgSet;
            this.prnSet = tbPreview.prnSet;
            savePageSetting(pgSet, appEnv);
            tbPreview.Dispose();
        }

        private void tsbSetting_Click(object sender, EventArgs e)
        {
            // The dialog is given vw, whose tags carry the used flags. On submit only column
            // visibility is updated; cell filling follows the used flags from the next page shown.
            frmTableSetting ts = new frmTableSetting(vw);
            ts.ShowDialog();
            if (ts.submit)
                ShowColumnRecordTable();
            ts.Dispose();
        }

        // สร้างตาราง Record ของ Trend ที่เลือก
        private void ShowRecordTable(int page)
        {
            // Page numbers are 1-based, so page 1 starts at row 0. With 100 records per page, page
            // 3 starts at row 200. If 230 rows pass the filter, page 3 shows the last 30 rows.
            // Page 0, which calPage gives when no row passes, starts at row 0 too.
            int next = (Math.Max(page, 1) - 1) * recPerPage;
            int cntRec;
            // When next is beyond the row count, cntRec is zero or negative and no row is added.
            if ((next + recPerPage) > filterRec.Rows.Count) // เป็น ตำแหน่งแถว
                cntRec = filterRec.Rows.Count - next;
            else
                cntRec = recPerPage;

            dtgvRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None; // ให้ไม่ต้อง Fit คอลัมน์  เพราะ ความกว้างตอน first load นาน
            dtgvRecords.Rows.Clear();
            while (cntRec > 0)
            {
                // Grid Record
                int ir = dtgvRecords.Rows.Add();
                DataGridViewRow gr = dtgvRecords.Rows[ir];
                DataRow r = filterRec.Rows[next];
                int ir_offset = 0;
                int ic = 0;
                // Example: with recOfs 500 and 100 rows per page, the first row of page 2 has next
                // 100 and shows ID 601.
                gr.Cells[0].Value = recOfs + next + 1;
                gr.Cells[1].Value = r[ir_offset++];
                // Cell i maps to vw.Tags[i-2] and to data column i-1. ir_offset and ic advance
                // even for unused tags, so later tags stay aligned with their data.
                for (int i = 2; i < gr.Cells.Count; i++)
                {
                    TRACK tag = vw.Tags[ic];
                    if (tag.used == 1)
                    {
                        String ds = r[ir_offset].ToString();
                        double dv;
                        bool isNum = double.TryParse(ds, out dv);
                        if (tag.ttype == TAG_TYPE.DIGITAL_INPUT || tag.ttype == TAG_TYPE.COUNTER)
                        {
                            // Digital and counter values show the tag's OFF or ON text for "0" or
                            // "1". Any other value leaves the cell empty.
                            if (ds == "0")
                            {
                                gr.Cells[i].Value = tag.unitOFF;
                            }
                            else if (ds == "1")
                            {
                                gr.Cells[i].Value = tag.unitON;
                            }
                        }
                        else if (isNum)
                        {
                            // An empty or non-numeric value leaves the cell empty and uncoloured.
                            gr.Cells[i].Value = Math.Round(dv, tag.decp);
                        }
                        // Any numeric value is coloured when the tag has an alarm ID, digital
                        // values included, using the ARGB value from GetColorAlarm.
                        if (tag.alarmID != -1 && isNum)  // no alarm
                        {
                            int color = GetColorAlarm(tag.alarmID, dv);
                            gr.Cells[i].Style.BackColor = Color.FromArgb(color);
                        }
                    }
                    ir_offset++;
                    ic++;
                }
                cntRec--;
                next++;
            }
            // Columns are fitted once, after all rows are added.
            dtgvRecords.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dtgvRecords.Refresh();

        }
        //
        // Show Page 
        private void calPage()
        {
            // The per-page combo box can be edited: typed text that is not a number above 0 keeps
            // the last page size.
            int n;
            // The combo box can be edited, so its text is parsed here.
            if (int.TryParse(tsCmbRecPerPage.Text, out n) && n > 0)
                recPerPage = n;
            // The page count is the row count divided by page size, rounded up. Example: 230 rows
            // at 100 per page give 2 pages plus a partial page, so 3. With no rows, nPage is 0 and
            // curPage is clamped to 0.
            nPage = filterRec.Rows.Count / recPerPage;
            if (filterRec.Rows.Count % recPerPage > 0)
                nPage++;
            tslTotalPage.Text = nPage.ToString();
            if (curPage > nPage)
                curPage = nPage;
            // The list is rebuilt with the numbers 1 to nPage, so a page can be picked from it.
            tsCmbRecPage.Text = curPage.ToString();
            tsCmbRecPage.Items.Clear();

            for (int i = 0; i < nPage; i++)
            {
                tsCmbRecPage.Items.Add(i + 1);
            }
        }
        /// <summary>
        /// The current page is kept unless the new size gives fewer pages. Example: on page 5 at 25
        /// per page with 230 rows, a switch to 100 per page gives 3 pages, so page 3 is shown.
        /// </summary>
        private void tsCmbRecPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            calPage();
            ShowRecordTable(curPage);
        }
        private void tsCmbRecPerPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 13 is Enter, so typed text is applied only on Enter.
            if (e.KeyChar == 13)
            {
                calPage();
                ShowRecordTable(curPage);
            }
        }
        private void tsbRecFirst_Click(object sender, EventArgs e)
        {
            // On page 1 already, the grid is not redrawn.
            if (curPage == 1)
                return;
            curPage = 1;
            tsCmbRecPage.Text = curPage.ToString();
            ShowRecordTable(curPage);
        }
        private void tsCmbRecPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter jumps to the typed page, clamped to 1..nPage. Text that is not a number
                // keeps the current page.
                int pg;
                if (int.TryParse(tsCmbRecPage.Text, out pg))
                    curPage = pg;
                if (curPage < 1)
                    curPage = 1;
                else if (curPage > nPage)
                    curPage = nPage;
                tsCmbRecPage.Text = curPage.ToString();
                ShowRecordTable(curPage);
            }
        }

        private void tsCmbRecPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are the numbers 1 to nPage added by calPage, so the selected text parses as a
            // page number.
            curPage = int.Parse(tsCmbRecPage.Text);
            ShowRecordTable(curPage);
        }
        private void tsbRecNext_Click(object sender, EventArgs e)
        {
            // On the last page, or when there are no pages, nothing happens.
            if (curPage < nPage)
            {
                curPage++;
                tsCmbRecPage.Text = curPage.ToString();
                ShowRecordTable(curPage);
            }
        }
        private void tsbRecLast_Click(object sender, EventArgs e)
        {
            // Already on the last page, including the case of 0 pages, there is no redraw.
            if (curPage == nPage)
                return;
            curPage = nPage;
            tsCmbRecPage.Text = curPage.ToString();
            ShowRecordTable(curPage);
        }
        private void tsbRecPrev_Click(object sender, EventArgs e)
        {
            // On page 1 there is no earlier page, so nothing happens.
            if (curPage > 1)
            {
                curPage--;
                tsCmbRecPage.Text = curPage.ToString();
                ShowRecordTable(curPage);
            }
        }
    }
}
