using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace WDAViewer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Update Alarm name in tag setting page, Alarm Name use in Alarm Bitmap ComuboBox.
        /// </summary>
        /// <param name="alm"></param>
        private void AlmObjToTagTb(List<ALARM> alm)
        {
            List<string> tmpstr = new List<string>();
            tmpstr.Add("None");

            // Set User alarm data source
            DataGridViewComboBoxColumn refAlmNm = (DataGridViewComboBoxColumn)dtgvTag.Columns[8];
            refAlmNm.Items.Clear();
            if (alm != null && alm.Count != 0)
            {
                foreach (ALARM a in alm) tmpstr.Add(a.Name);
            }
            refAlmNm.Items.AddRange(tmpstr.ToArray());
        }
        /// <summary>
        /// The event fired when user click on cell in tag setting table.
        /// Update color of GColor column cell.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgvTag_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // If it's the Gcolor Column, below its header
            if (e.ColumnIndex == 7 && e.RowIndex >= 0)
            {
                DataGridViewRow r = dtgvTag.Rows[e.RowIndex];
                colorDialog1.Color = r.Cells[6].Style.BackColor;
                if ((colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    r.Cells[6].Style.BackColor = colorDialog1.Color;
                }
            }
        }
        /// <summary>
        /// The event fire when user enter wrong value in tag setting table.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgvTag_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // if the error is null string,
            if (e.Exception != null && System.Runtime.InteropServices.Marshal.GetHRForException(e.Exception) == -2147024809)
            {
                dtgvTag.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            }
        }
        private void ResetTagAlmValue()
        {
            foreach (DataGridViewRow r in dtgvTag.Rows)
            {
                try
                {
                    // Index 0 is the "None" entry that both alarm-list builders put first, so this
                    // detaches every tag from its alarm. A row whose assignment throws, such as
                    // when the list is empty, is left as it was.
                    r.Cells[8].Value = ((DataGridViewComboBoxColumn)dtgvTag.Columns[8]).Items[0];
                }
                catch { }
            }
        }
        /// <summary>
        /// Input : alarm list
        /// Output : Alarm table
        /// </summary>
        /// <param name="alm"></param>
        private void AlmObjToAlmTb(List<ALARM> alm)
        {
            try
            {
                dtgvAlarm.Rows.Clear();
                if (alm == null || alm.Count == 0) return;

                int condition1;
                int condition2;
                int condition3;
                int condition4;
                foreach (ALARM al in alm)
                {
                    int aRow = dtgvAlarm.Rows.Add();
                    DataGridViewRow r = dtgvAlarm.Rows[aRow];

                    // Make sure data is correct.
                    if (al.point1.condition >= 0 && al.point1.condition <= 3)
                        condition1 = al.point1.condition;
                    else
                        condition1 = 0;

                    if (al.point2.condition >= 0 && al.point2.condition <= 3)
                        condition2 = al.point2.condition;
                    else
                        condition2 = 0;

                    if (al.point3.condition >= 0 && al.point3.condition <= 3)
                        condition3 = al.point3.condition;
                    else
                        condition3 = 0;

                    if (al.point4.condition >= 0 && al.point4.condition <= 3)
                        condition4 = al.point4.condition;
                    else
                        condition4 = 0;

                    // Ids are stored zero-based and shown one-based. AlmTbToAlmObj subtracts the 1
                    // again.
                    r.Cells[0].Value = al.Id + 1;
                    r.Cells[1].Value = al.Name;
                    r.Cells[2].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[2]).Items[condition1].ToString();
                    r.Cells[3].Value = al.point1.value;
                    r.Cells[4].Style.BackColor = Color.FromArgb(al.point1.gColor);
                    r.Cells[6].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[6]).Items[condition2].ToString();
                    r.Cells[7].Value = al.point2.value;
                    r.Cells[8].Style.BackColor = Color.FromArgb(al.point2.gColor);
                    r.Cells[10].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[10]).Items[condition3].ToString();
                    r.Cells[11].Value = al.point3.value;
                    r.Cells[12].Style.BackColor = Color.FromArgb(al.point3.gColor);
                    r.Cells[14].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[14]).Items[condition4].ToString();
                    r.Cells[15].Value = al.point4.value;
                    r.Cells[16].Style.BackColor = Color.FromArgb(al.point4.gColor);
                }
            }
            catch (Exception ex)
            {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// Input : Alarm Table
        /// Output : Alarm list 
        /// </summary>
        /// <param name="alm"></param>
        private void AlmTbToAlmObj(List<ALARM> alm)
        {
            try
            {
                alm.Clear();
                // Get Alarm Object from User
                foreach (DataGridViewRow r in dtgvAlarm.Rows)
                {
                    ALARM a = new ALARM();
                    // A row whose number or name cell is empty throws here. The outer catch then
                    // stops the whole read, leaving the list holding only the rows read so far.
                    a.Id = int.Parse(r.Cells[0].Value.ToString()) - 1;
                    a.Name = r.Cells[1].Value.ToString();

                    // if user enter wrong data in condition column, put it as -1
                    try
                    {
                        // IndexOf returns -1 for a value not in the items rather than throwing.
                        // The catch only covers a failed cast, so -1 can arrive either way.
                        a.point1.condition = ((DataGridViewComboBoxCell)r.Cells[2]).Items.IndexOf(r.Cells[2].Value);
                    }
                    catch
                    {
                        a.point1.condition = -1;
                    }
                    // if user enter wrong data in value column, put it as 0 and font color red
                    try
                    {
                        // An empty cell throws on ToString and a non-numeric one throws on Parse.
                        // Both store 0 and mark the cell red; a good value turns it back to black.
                        a.point1.value = double.Parse(r.Cells[3].Value.ToString());
                        r.Cells[3].Style.ForeColor = Color.Black;
                    }
                    catch
                    {
                        a.point1.value = 0;
                        r.Cells[3].Style.ForeColor = Color.Red;
                    }

                    // if user enter wrong data in condition column, put it as -1
                    try
                    {
                        a.point2.condition = ((DataGridViewComboBoxCell)r.Cells[6]).Items.IndexOf(r.Cells[6].Value);
                    }
                    catch
                    {
                        a.point2.condition = -1;
                    }
                    // if user enter wrong data in value column, put it as 0 and font color red
                    try
                    {
                        a.point2.value = double.Parse(r.Cells[7].Value.ToString());
                        r.Cells[7].Style.ForeColor = Color.Black;
                    }
                    catch
                    {
                        a.point2.value = 0;
                        r.Cells[7].Style.ForeColor = Color.Red;
                    }


                    // if user enter wrong data in condition column, put it as -1
                    try
                    {
                        a.point3.condition = ((DataGridViewComboBoxCell)r.Cells[10]).Items.IndexOf(r.Cells[10].Value);
                    }
                    catch
                    {
                        a.point3.condition = -1;
                    }
                    // if user enter wrong data in value column, put it as 0 and font color red
                    try
                    {
                        a.point3.value = double.Parse(r.Cells[11].Value.ToString());
                        r.Cells[11].Style.ForeColor = Color.Black;
                    }
                    catch
                    {
                        a.point3.value = 0;
                        r.Cells[11].Style.ForeColor = Color.Red;
                    }

                    // if user enter wrong data in condition column, put it as -1
                    try
                    {
                        a.point4.condition = ((DataGridViewComboBoxCell)r.Cells[14]).Items.IndexOf(r.Cells[14].Value);
                    }
                    catch
                    {
                        a.point4.condition = -1;
                    }
                    // if user enter wrong data in value column, put it as 0 and font color red
                    try
                    {
                        a.point4.value = double.Parse(r.Cells[15].Value.ToString());
                        r.Cells[15].Style.ForeColor = Color.Black;
                    }
                    catch
                    {
                        a.point4.value = 0;
                        r.Cells[15].Style.ForeColor = Color.Red;
                    }

                    // Set Color
                    a.point1.gColor = r.Cells[4].Style.BackColor.ToArgb();
                    a.point2.gColor = r.Cells[8].Style.BackColor.ToArgb();
                    a.point3.gColor = r.Cells[12].Style.BackColor.ToArgb();
                    a.point4.gColor = r.Cells[16].Style.BackColor.ToArgb();

                    alm.Add(a);
                }
            }
            catch (SystemException e)
            {
                tsslSts.Text = e.Message;
            }
        }
        /// <summary>
        /// Update alarm name in tag setting table.
        /// </summary>
        private void AlmTbToTagTb()
        {
            DataGridViewComboBoxColumn refAlmNm = (DataGridViewComboBoxColumn)dtgvTag.Columns[8];
            refAlmNm.Items.Clear();
            // "None" always takes index 0, so the alarm in grid row k appears at combo index k +
            // 1.
            refAlmNm.Items.Add("None");
            if (dtgvAlarm.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataGridViewRow r in dtgvAlarm.Rows)
                {
                    // Renumbers the id column one-based in row order, so ids stay contiguous after
                    // removals.
                    r.Cells[0].Value = i++;
                    refAlmNm.Items.Add(r.Cells[1].Value.ToString());
                }
            }
            else
            {
                btnAlmRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Add alarm row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlmAdd_Click(object sender, EventArgs e)
        {
            //== Generate the new alarm name.
            bool ok = false;
            // The default name counts from the row count and gets a numeric suffix until unique.
            // With 3 rows and "Alarm 4" taken, it tries "Alarm 4_1", then "Alarm 4_2", and so on.
            string defaultName = "Alarm " + (dtgvAlarm.Rows.Count + 1).ToString();
            string curName = defaultName;
            int num = 0;
            while (!ok)
            {
                ok = true;
                if (num > 0) curName = defaultName + "_" + num.ToString();
                foreach (DataGridViewRow r in dtgvAlarm.Rows)
                {
                    // Any match marks the candidate taken, and the loop retries with the next
                    // suffix.
                    if ((string)r.Cells[1].Value == curName) ok = false;
                }
                num++;
            }

            // Add a new row.
            int i = dtgvAlarm.Rows.Add();
            DataGridViewRow row = dtgvAlarm.Rows[i];
            // Row index is zero-based and the displayed id is one-based.
            row.Cells[0].Value = i + 1;
            row.Cells[1].Value = curName;
            // Every new point starts on the first condition with value 0. Colours are left at the
            // cell default.
            row.Cells[2].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[2]).Items[0].ToString();
            row.Cells[3].Value = 0;
            row.Cells[6].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[6]).Items[0].ToString();
            row.Cells[7].Value = 0;
            row.Cells[10].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[10]).Items[0].ToString();
            row.Cells[11].Value = 0;
            row.Cells[14].Value = ((DataGridViewComboBoxColumn)dtgvAlarm.Columns[14]).Items[0].ToString();
            row.Cells[15].Value = 0;
            btnAlmRemove.Enabled = true;
            // Update the alarm name in tag setting table
            AlmTbToTagTb();
        }
        /// <summary>
        /// Remove alarm event in User Alarm page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAlmRemove_Click(object sender, EventArgs e)
        {

            if (dtgvAlarm.Rows.Count > 0)
            {
                // Selected rows are collected first, because removing rows while enumerating
                // dtgvAlarm.Rows would change the collection being walked. A stack enumerates
                // last-in first, so rows are removed bottom-up.
                Stack<DataGridViewRow> sr = new Stack<DataGridViewRow>();
                foreach (DataGridViewRow r in dtgvAlarm.Rows)
                {
                    // A row counts as selected only when its id cell is selected.
                    if (r.Cells[0].Selected)
                    {
                        sr.Push(r);
                    }
                }
                if (sr.Count > 0)
                {
                    foreach (DataGridViewRow r in sr)
                    {
                        dtgvAlarm.Rows.Remove(r);
                    }
                }
                // Update the alarm name in tag setting table
                AlmTbToTagTb();
            }
        }
        /// <summary>
        /// The event fired at click cell on alarm table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgvAlarm_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // If it's a gcolor column, below its header.
            if ((e.ColumnIndex == 5 || e.ColumnIndex == 9 || e.ColumnIndex == 13 || e.ColumnIndex == 17) && e.RowIndex >= 0)
            {
                // The clicked column sits directly right of the swatch whose back colour it edits:
                // 5 to 4, 9 to 8, 13 to 12, 17 to 16.
                int i = e.ColumnIndex - 1;
                colorDialog1.Color = dtgvAlarm.Rows[e.RowIndex].Cells[i].Style.BackColor;
                if ((colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                {
                    dtgvAlarm.Rows[e.RowIndex].Cells[i].Style.BackColor = colorDialog1.Color;
                }
            }
        }
        /// <summary>
        /// The event fired when end edit alarm name.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgvAlarm_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column index == 1
            if (e.ColumnIndex == 1)
            {
                // Update alarm name to tag
                TagTbToTagObj();
                // Update alarm value to tag table
                AlmTbToTagTb();
                // Update tag name in alarm track setting.
                TagAlmObjToTagAlmTb(tracks.ToArray());
            }
        }
        #region : View
        /// <summary>
        /// Init view object to user table.
        /// </summary>
        private void InitViewer()
        {
            // Clear Table and Object
            lstvVw.Clear();

            // Update object to Table
            if (viewers.Count > 0)
            {
                foreach (VIEWER vw in viewers)
                {
                    ListViewItem lvi = new ListViewItem(GetViewerTitle(vw));
                    lvi.Tag = vw;
                    lvi.StateImageIndex = 0;
                    lstvVw.Items.Add(lvi);
                }
            }

            // Clear Detail
            ClearDetailViewer();
        }
        private void ClearDetailViewer()
        {
            dtgvXAna.Rows.Clear();
            dtgvXDig.Rows.Clear();
            dtgvYAxis.Rows.Clear();
            txtVwName.Text = "";
        }
        /// <summary>
        /// Show Table or Graph from user selection.
        /// </summary>
        /// <param name="vw"></param>
        /// <param name="showGpTb">If 0 show table, if 1 show graph.</param>
        private void ShowViewer(VIEWER vw, int showGpTb)
        {
            try
            {
                // An empty view never opens a window. The message box is modal, so nothing else
                // runs until it closes.
                if (vw.Tags == null || vw.Tags.Length == 0)
                {
                    frmMsgBox frm = new frmMsgBox("Error",
                        new string[] { "No selected tag.", "Please select at least one tag." });
                    frm.ShowDialog();
                    return;
                }
                else
                {
                    // Update file tag object
                    TagTbToTagObj();
                    // Update selected tags to tag object
                    TagObjToTagObj(vw.Tags, tracks.ToArray());
                    // Update File records column
                    UpdateRecordColumn();
                    // Update data table
                    List<string> cols = new List<string>();
                    // Column names must match those in records: "DateTime" first, then "cD" plus
                    // the name for types 2 and 6 (digital) and "cA" plus the name for the rest. A
                    // missing column makes ToTable throw, which ends in the status bar.
                    cols.Add("DateTime");
                    foreach (TRACK t in vw.Tags)
                    {
                        if (t.ttype == (int)TRACK.TKTYPE.DIGITAL || t.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                        {
                            cols.Add("cD" + t.name);
                        }
                        else
                        {
                            cols.Add("cA" + t.name);
                        }
                    }
                    // Get alarm setting from user.
                    AlmTbToAlmObj(alarms);

                    DataView dv = new DataView(records);
                    // With distinct false every record is kept, projected to the listed columns in
                    // that order.
                    DataTable dt = dv.ToTable(false, cols.ToArray());
                    // DateTime becomes the key. Two records with the same timestamp make this
                    // throw, and the message goes to the status bar.
                    dt.PrimaryKey = new DataColumn[] { dt.Columns[0] };
                    // Any positive value opens the graph. Zero or less opens the table.
                    if (showGpTb > 0)
                    {
                        frmGraph frm = new frmGraph(dt, vw, alarms, initFile.Setting);
                        frm.Show();
                    }
                    else
                    {
                        frmTable frm = new frmTable(dt, vw, alarms, initFile.Setting);
                        frm.Show();
                    }
                }
            }
            catch (Exception e)
            {
                tsslSts.Text = e.Message;
            }
        }
        /// <summary>
        /// When user select different viewers, this function will be called
        /// to update new setting from user.
        /// </summary>
        /// <param name="vw"></param>
        private void ShowInfoViewer(VIEWER vw)
        {
            try
            {
                // If no viewer select, clear tables and disable user edit.
                if (vw == null)
                {
                    dtgvXAna.Rows.Clear();
                    dtgvXDig.Rows.Clear();
                    dtgvYAxis.Rows.Clear();
                    txtVwName.Text = "";
                    spcVw.Enabled = false;
                }
                // If there's any selected, update user setting.
                else
                {
                    // Update selected viewer name.
                    txtVwName.Text = vw.Name;
                    // Enable user edit.
                    spcVw.Enabled = true;
                    DataGridViewRow aRow;
                    // Column 7 of the analog grid lists axis numbers as one-based strings, and a
                    // tag's yxID is the zero-based index into them. For example, yxID 1 shows as
                    // "2".
                    DataGridViewComboBoxColumn ref_yXAna_nm = (DataGridViewComboBoxColumn)dtgvXAna.Columns[7];
                    dtgvYAxis.Rows.Clear();
                    ref_yXAna_nm.Items.Clear();

                    // Add all axis to viewer Y axis.
                    foreach (yAxis y in vw.YAxis)
                    {
                        int i = dtgvYAxis.Rows.Add();
                        aRow = dtgvYAxis.Rows[i];
                        aRow.Cells[0].Value = y.ID + 1;
                        aRow.Cells[1].Value = y.Name;
                        aRow.Cells[2].Value = y.Unit;
                        // Align 0 maps to the first alignment item and any other value to the
                        // second. btnVwApply_Click stores the item index back, so the mapping
                        // round-trips.
                        if (y.Align == 0)
                            aRow.Cells[3].Value = ((DataGridViewComboBoxColumn)dtgvYAxis.Columns[3]).Items[0];
                        else
                            aRow.Cells[3].Value = ((DataGridViewComboBoxColumn)dtgvYAxis.Columns[3]).Items[1];
                        aRow.Cells[4].Value = y.Max;
                        aRow.Cells[5].Value = y.Min;
                        aRow.Cells[6].Value = y.Major;
                        aRow.Cells[7].Value = y.Minor;
                        ref_yXAna_nm.Items.Add((y.ID + 1).ToString());
                    }

                    // Add all tags to Analog / Virtual analog Table
                    ((DataGridViewCheckBoxColumn)dtgvXAna.Columns[0]).TrueValue = true;
                    ((DataGridViewCheckBoxColumn)dtgvXAna.Columns[0]).FalseValue = false;
                    dtgvXAna.Rows.Clear();
                    chkAnaSelAll.Checked = false;
                    foreach (TRACK t in tracks)
                    {
                        // Only enabled tracks are listed. Types 2 and 6 go to the digital grid,
                        // everything else here.
                        if (t.en != 0 && (t.ttype != (int)TRACK.TKTYPE.DIGITAL && t.ttype != (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL))
                        {
                            int i = dtgvXAna.Rows.Add();
                            aRow = dtgvXAna.Rows[i];
                            DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)aRow.Cells[0];
                            // Every row starts unchecked and is checked only if the view already
                            // holds a tag with the same number.
                            cb.Value = cb.FalseValue;
                            aRow.Cells[1].Value = t.no + 1;
                            aRow.Cells[2].Style.BackColor = Color.FromArgb(t.gcolor);
                            aRow.Cells[3].Value = t.name;
                            aRow.Cells[4].Value = t.unit;
                            aRow.Cells[5].Value = t.maxVal;
                            aRow.Cells[6].Value = t.minVal;

                            // Check tags in viewer, if match, check the tag.
                            if (vw.Tags != null && vw.Tags.Length != 0)
                            {
                                foreach (TRACK tg in vw.Tags)
                                {
                                    // Tags are matched by number, not by name or reference.
                                    if (tg.no == t.no)
                                    {
                                        DataGridViewCheckBoxCell cb2 = (DataGridViewCheckBoxCell)aRow.Cells[0];
                                        cb2.Value = cb2.TrueValue;

                                        // A yxID past the current axis list falls back to the
                                        // first axis. Both fallbacks need the view to have at
                                        // least one Y axis, or Items[0] throws and the catch below
                                        // leaves the grids half filled.
                                        if (tg.yxID < ref_yXAna_nm.Items.Count)
                                        {
                                            try
                                            {
                                                aRow.Cells[7].Value = ref_yXAna_nm.Items[tg.yxID];
                                            }
                                            catch
                                            {
                                                aRow.Cells[7].Value = ref_yXAna_nm.Items[0];
                                            }
                                        }
                                        else
                                        {
                                            aRow.Cells[7].Value = ref_yXAna_nm.Items[0];
                                        }
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                aRow.Cells[7].Value = ref_yXAna_nm.Items[0];
                            }
                            // The row keeps its track so later code can reach it without
                            // searching.
                            aRow.Tag = t;
                        }
                    }
                    // Add all tags to Digital / Virtual digital Table
                    ((DataGridViewCheckBoxColumn)dtgvXDig.Columns[0]).TrueValue = true;
                    ((DataGridViewCheckBoxColumn)dtgvXDig.Columns[0]).FalseValue = false;
                    dtgvXDig.Rows.Clear();
                    chkDigSelAll.Checked = false;
                    // A second pass over tracks keeps digital rows in track order, separate from
                    // analog ones.
                    foreach (TRACK t in tracks)
                    {
                        if (t.en != 0)
                        {
                            if (t.ttype == (int)TRACK.TKTYPE.DIGITAL || t.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                            {
                                int i = dtgvXDig.Rows.Add();
                                aRow = dtgvXDig.Rows[i];
                                DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)aRow.Cells[0];
                                cb.Value = cb.FalseValue;
                                aRow.Cells[1].Value = t.no + 1;
                                aRow.Cells[2].Style.BackColor = Color.FromArgb(t.gcolor);
                                aRow.Cells[3].Value = t.name;
                                aRow.Cells[4].Value = t.unit;

                                // Check tags in viewer, if match, check the tag.
                                if (vw.Tags != null && vw.Tags.Length != 0)
                                {
                                    foreach (TRACK tg in vw.Tags)
                                    {
                                        if (tg.no == t.no)
                                        {
                                            DataGridViewCheckBoxCell cb2 = (DataGridViewCheckBoxCell)aRow.Cells[0];
                                            cb2.Value = cb2.TrueValue;
                                            break;
                                        }
                                    }
                                }
                                aRow.Tag = t;
                            }
                        }
                    }
                }
            }
            catch (SystemException e)
            {
                tsslSts.Text = e.Message;
            }
        }
        /// <summary>
        /// Generate the viewer title in user table.
        /// </summary>
        /// <param name="vw"></param>
        /// <returns></returns>
        private string GetViewerTitle(VIEWER vw)
        {
            // nT is set only for a non-empty tag list, so the plural "s" appears only for two or
            // more tags.
            int nT = 0;
            string sTagNo;
            string sYAxisNo;
            if (vw == null)
            {
                sTagNo = "0";
                sYAxisNo = "0";
            }
            else
            {
                if (vw.Tags == null || vw.Tags.Length == 0) sTagNo = "0";
                else { sTagNo = vw.Tags.Length.ToString(); nT = vw.Tags.Length; }
                if (vw.YAxis == null || vw.YAxis.Length == 0) sYAxisNo = "0";
                else { sYAxisNo = vw.YAxis.Length.ToString(); }
            }
            // For example, 3 tags and 2 axes give "Name [3 tags, 2 Yaxis]", and 1 tag gives "Name
            // [1 tag, 2 Yaxis]".
            string counts = " [" + sTagNo + " tag";
            if (nT > 1) counts = counts + "s";
            counts = counts + ", " + sYAxisNo + " Yaxis]";
            return vw.Name + counts;
        }
        /// <summary>
        /// Collect user tag selection from dtgvXA table.
        /// </summary>
        private void dtgvTagACollectSel()
        {
            selARows.Clear();
            foreach (DataGridViewRow r in dtgvXAna.Rows)
            {
                // A row is taken when either its checkbox cell or its number cell is highlighted.
                // This is highlight state, not checkbox state.
                if (r.Cells[0].Selected || r.Cells[1].Selected)
                {
                    selARows.Add(r);
                }
            }
            // Enable save button.
            btnVwApply.Enabled = true;
        }
        /// <summary>
        /// Un-check or Check tag checkbox in dtgvXA table.
        /// </summary>
        /// <param name="stateCheck">
        /// If stateCheck is true, check the tag.
        /// If stateCheck is false, un-check the tag.
        /// </param>
        private void dtgvTagASelUnsel(bool stateCheck)
        {
            DataGridViewCheckBoxCell cb;
            // Works only on rows gathered by the last dtgvTagACollectSel call, so call that first.
            foreach (DataGridViewRow r in selARows)
            {
                cb = (DataGridViewCheckBoxCell)r.Cells[0];
                if (stateCheck) cb.Value = cb.TrueValue;
                else cb.Value = cb.FalseValue;
            }
            // Enable save button.
            btnVwApply.Enabled = true;
        }
        /// <summary>
        /// Collect user tag selection from dtgvXD table.
        /// </summary>
        private void dtgvTagDCollectSel()
        {
            selDRows.Clear();
            foreach (DataGridViewRow r in dtgvXDig.Rows)
            {
                if (r.Cells[0].Selected || r.Cells[1].Selected)
                {
                    selDRows.Add(r);
                }
            }
            // Enable save button.
            btnVwApply.Enabled = true;
        }
        /// <summary>
        /// Un-check or Check tag checkbox in dtgvXD table.
        /// </summary>
        /// <param name="stateCheck">
        /// If stateCheck is true, check the tag.
        /// If stateCheck is false, un-check the tag.
        /// </param>
        private void dtgvTagDSelUnsel(bool stateCheck)
        {
            DataGridViewCheckBoxCell cb;
            // Works only on rows gathered by the last dtgvTagDCollectSel call.
            foreach (DataGridViewRow r in selDRows)
            {
                cb = (DataGridViewCheckBoxCell)r.Cells[0];
                if (stateCheck) cb.Value = cb.TrueValue;
                else cb.Value = cb.FalseValue;
            }
            // Enable save button.
            btnVwApply.Enabled = true;
        }
        /// <summary>
        /// Open viewer in table mode event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwShowTable_Click(object sender, EventArgs e)
        {
            if (lstvVw.SelectedItems.Count > 0)
            {
                ShowViewer((VIEWER)lstvVw.SelectedItems[0].Tag, 0);
            }
        }
        /// <summary>
        /// Open viewer in graph mode event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwShowGraph_Click(object sender, EventArgs e)
        {
            if (lstvVw.SelectedItems.Count > 0)
            {
                ShowViewer((VIEWER)lstvVw.SelectedItems[0].Tag, 1);
            }
        }
        /// <summary>
        /// Doubel click on viewer in list view event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstvVw_DoubleClick(object sender, EventArgs e)
        {
            if (lstvVw.SelectedItems.Count > 0)
            {
                // A double click opens the graph, the same as the graph button.
                ShowViewer((VIEWER)lstvVw.SelectedItems[0].Tag, 1);
            }
        }
        /// <summary>
        /// dummy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstvVw_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The viewer list view select viewer action.
        /// Show the detail to user tables.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstvVw_MouseUp(object sender, MouseEventArgs e)
        {
            if (lstvVw.SelectedItems.Count > 0)
            {
                // Only the first selected item is shown. Apply is disabled because the grids now
                // match the stored view.
                curLstvVw = lstvVw.SelectedItems[0];
                ShowInfoViewer((VIEWER)curLstvVw.Tag);
                btnVwApply.Enabled = false;
            }
            else
            {
                curLstvVw = null;
                ShowInfoViewer(null);
            }
        }
        /// <summary>
        /// Add viewer event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwAdd_Click(object sender, EventArgs e)
        {
            int vwCount;
            if (viewers == null || viewers.Count == 0) vwCount = 0;
            else vwCount = viewers.Count;
            // The number in the default name is the viewer count before adding, so the first is
            // "New Viewer 0". Names are not checked for uniqueness.
            VIEWER vw = new VIEWER("New Viewer " + vwCount.ToString(), maxVal, minVal);
            // Tag objects are refreshed first because ShowInfoViewer builds the channel grids from
            // tracks.
            TagTbToTagObj();
            ShowInfoViewer(vw);
            ListViewItem lvi = new ListViewItem(GetViewerTitle(vw));
            lvi.Tag = vw;
            lvi.StateImageIndex = 0;
            lvi.Selected = true;
            lstvVw.Items.Add(lvi);
            curLstvVw = lvi;
            // The item's Tag and the list entry are the same object, so edits through either are
            // seen by both.
            viewers.Add(vw);
        }
        /// <summary>
        /// Remove view event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwRemove_Click(object sender, EventArgs e)
        {
            if (lstvVw.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lstvVw.SelectedItems)
                {
                    VIEWER vw = (VIEWER)item.Tag;
                    viewers.Remove(vw);
                    lstvVw.Items.Remove(item);
                }

                curLstvVw = null;
                // Clears the detail grids and disables editing, since no view is current after
                // removal.
                ShowInfoViewer(null);
            }
        }
        private void lstvVw_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.btnVwRemove_Click(sender, e);
            }
        }
        /// <summary>
        /// Save viewer setting button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Every edit below writes into this object, which is also the list item's Tag.
                VIEWER curVw = (VIEWER)curLstvVw.Tag;

                // Y Axis
                List<yAxis> yax = new List<yAxis>();
                yAxis y;
                int yAlign;
                int cnt = 0;
                double max, min, major, minor;
                foreach (DataGridViewRow r in dtgvYAxis.Rows)
                {
                    // Each axis cell must parse as a number. The first failure names the axis and
                    // field and stops. Nothing is written yet, because axes are assigned only
                    // after every row passes.
                    if (!double.TryParse(r.Cells[4].Value.ToString(), out max))
                    {
                        tsslSts.Text = "Please Enter Only Numeric. -> Y Axis No." + r.Cells[0].Value.ToString() + " , Top Value";
                        return;
                    }
                    if (!double.TryParse(r.Cells[5].Value.ToString(), out min))
                    {
                        tsslSts.Text = "Please Enter Only Numeric. -> Y Axis No." + r.Cells[0].Value.ToString() + " , Bottom Value";
                        return;
                    }
                    if (!double.TryParse(r.Cells[6].Value.ToString(), out major))
                    {
                        tsslSts.Text = "Please Enter Only Numeric. -> Y Axis No." + r.Cells[0].Value.ToString() + " , Major Value";
                        return;
                    }
                    if (!double.TryParse(r.Cells[7].Value.ToString(), out minor))
                    {
                        tsslSts.Text = "Please Enter Only Numeric. -> Y Axis No." + r.Cells[0].Value.ToString() + " , Minor Value";
                        return;
                    }

                    string name = r.Cells[1].Value.ToString();
                    string unit = r.Cells[2].Value.ToString();
                    // The alignment item index is stored, matching the 0-or-other mapping used
                    // when loading.
                    yAlign = ((DataGridViewComboBoxCell)r.Cells[3]).Items.IndexOf(r.Cells[3].Value);
                   
                    // Ids are reassigned zero-based in row order, so tag axis indices refer to
                    // current row positions.
                    y = new yAxis(cnt, name, unit, max, min, major, minor, yAlign);
                    yax.Add(y);
                    cnt++;
                }
                // Axes are saved here even if the tag check below then fails.
                curVw.YAxis = yax.ToArray();

                // Tags
                List<TRACK> tagLt = new List<TRACK>();
                foreach (DataGridViewRow r in dtgvXAna.Rows)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                    if (Equals(cb.Value, cb.TrueValue))
                    {
                        foreach (TRACK t in tracks)
                        {
                            // The number cell holds the track number plus one, as written when the
                            // grid was filled.
                            if (t.no + 1 == (int)r.Cells[1].Value)
                            {
                                try
                                {
                                    // The index of the chosen axis string is the zero-based axis
                                    // id. An empty cell or a failure here defaults to the first axis.
                                    t.yxID = Math.Max(0, ((DataGridViewComboBoxCell)r.Cells[7]).Items.IndexOf(r.Cells[7].Value));
                                }
                                catch
                                {
                                    t.yxID = 0;
                                }
                                // The TRACK object from tracks is stored itself, so the yxID set
                                // above travels with it.
                                tagLt.Add(t);
                                break;
                            }
                        }
                    }
                }
                foreach (DataGridViewRow r in dtgvXDig.Rows)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                    if (Equals(cb.Value, cb.TrueValue))
                    {
                        foreach (TRACK t in tracks)
                        {
                            if (t.no + 1 == (int)r.Cells[1].Value)
                            {
                                // Digital tags have no axis choice and always use axis 0.
                                t.yxID = 0;
                                tagLt.Add(t);
                                break;
                            }
                        }
                    }
                }
                // Tags and name are applied only when at least one tag is checked. Otherwise the
                // view keeps its old tags and stays marked as unsaved.
                if (tagLt.Count > 0)
                {
                    curVw.Tags = tagLt.ToArray();
                    curVw.Name = txtVwName.Text;
                    // The list text is rebuilt so its tag and axis counts follow the saved values.
                    curLstvVw.Text = GetViewerTitle(curVw);
                    btnVwApply.Enabled = false;
                }
                else
                {
                    tsslSts.Text = "Please select at least one tag.";
                }
            }
            catch (Exception ex)
            {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// Select hilite tags in dtgvXA table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwSel_Click(object sender, EventArgs e)
        {
            dtgvTagACollectSel();
            // Checks every row highlighted in the analog grid.
            dtgvTagASelUnsel(true);
        }
        /// <summary>
        /// Un-select hilite tags in dtgvXA table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwUnSel_Click(object sender, EventArgs e)
        {
            dtgvTagACollectSel();
            // Unchecks every row highlighted in the analog grid.
            dtgvTagASelUnsel(false);
        }
        /// <summary>
        /// Select all tags in dtgvXA table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAnaSelAll_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in code also raises this event. ShowInfoViewer clears it before
            // filling rows, so at that point it only touches an empty grid.
            if (chkAnaSelAll.Checked) // On select all
            {
                foreach (DataGridViewRow r in dtgvXAna.Rows)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                    cb.Value = cb.TrueValue;
                }
            }
            else // On clear select
            {
                foreach (DataGridViewRow r in dtgvXAna.Rows)
                {
                    DataGridViewCheckBoxCell cb = (DataGridViewCheckBoxCell)r.Cells[0];
                    cb.Value = cb.FalseValue;
                }
            }
            // Enable Save button
            btnVwApply.Enabled = true;
        }
        /// <summary>
        /// Add new Y axis to Y axis table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwAddY_Click(object sender, EventArgs e)
        {
            // Get Last Rows Index
            DataGridViewRow lastRow = dtgvYAxis.Rows[dtgvYAxis.Rows.Count - 1];

            int i = dtgvYAxis.Rows.Add();
            DataGridViewRow aRow = dtgvYAxis.Rows[i];
            // The index becomes the one-based axis number used for the id, the default name "Y"
            // plus the number, and the analog axis choice.
            i++;
            aRow.Cells[0].Value = i;
            aRow.Cells[1].Value = "Y" + i.ToString();
            aRow.Cells[2].Value = lastRow.Cells[2].Value;
            aRow.Cells[3].Value = ((DataGridViewComboBoxColumn)dtgvYAxis.Columns[3]).Items[0];
            aRow.Cells[4].Value = lastRow.Cells[4].Value;
            aRow.Cells[5].Value = lastRow.Cells[5].Value;
            aRow.Cells[6].Value = lastRow.Cells[6].Value;
            aRow.Cells[7].Value = lastRow.Cells[7].Value;
            ((DataGridViewComboBoxColumn)dtgvXAna.Columns[7]).Items.Add(i.ToString());
        }
        /// <summary>
        /// Remove selected rows from Y axis table.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnVwRemY_Click(object sender, EventArgs e)
        {
            // Removal is refused while only one axis is left, so the Items[0] fallbacks elsewhere
            // always have an entry.
            if (dtgvYAxis.Rows.Count > 1)
            {
                DataGridViewComboBoxColumn refy_nm = (DataGridViewComboBoxColumn)dtgvXAna.Columns[7];
                // A row counts as selected only when its id cell is selected. The selection is noted
                // first, as removing the current row selects the row before it.
                bool[] sel = new bool[dtgvYAxis.Rows.Count];
                for (int k = 0; k < sel.Length; k++) sel[k] = dtgvYAxis.Rows[k].Cells[0].Selected;
                // Remove Y axis row, from the last so that no row is skipped; the last axis left stays.
                for (int k = dtgvYAxis.Rows.Count - 1; k >= 0; k--)
                {
                    if (sel[k] && dtgvYAxis.Rows.Count > 1)
                    {
                        dtgvYAxis.Rows.RemoveAt(k);
                    }
                }
                // Update Y axis name to dtgvXAna table
                int i = 1;
                // After removal, axes are renumbered from 1 and the analog axis choices are
                // rebuilt to match, so the numbers stay contiguous.
                refy_nm.Items.Clear();
                foreach (DataGridViewRow r in dtgvYAxis.Rows)
                {
                    r.Cells[0].Value = i.ToString();
                    refy_nm.Items.Add(i.ToString());
                    i++;
                }
            }
        }
        #endregion

      
    }
}
