/*
 * Previews and prints the records of a DataTable as a grid that copies the visible columns of a
 * DataGridView. The PrintDocument events drive everything: BeginPrint resets the pass state and
 * sums the column widths, and each PrintPage calls DrawTable, which resumes at iRow and fills the
 * page's margin area. vrPrint tells a preview pass, which rebuilds the page list and draws every
 * page, from a real print, which keeps to the chosen page range. The toolbar handlers move the
 * preview's start page and zoom, and they rely on the page list built by the last preview pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;

namespace WDAViewer
{
    public partial class frmTablePreview : Form
    {
        /// <summary>
        /// Centred, ellipsis-trimmed layout for header and cell text, built anew in each
        /// BeginPrint.
        /// </summary>
        private StringFormat strFormat;
        /// <summary>
        /// Stays true until the first page break; while true, DrawTable lays out the columns and
        /// draws the title.
        /// </summary>
        private bool bFirstPage;
        /// <summary>
        /// Set at each page break so that the next row drawn is preceded by a header row.
        /// </summary>
        private bool bNewPage;
   
        /// <summary>
        /// Pages handled so far in the current pass, counted up in PrintPage; the print dialog
        /// takes it as the highest page.
        /// </summary>
        private int iPage;
        /// <summary>
        /// Index of the next record to draw, carried from one PrintPage call to the next.
        /// </summary>
        private int iRow;
        private int iHeaderHeight;
        /// <summary>
        /// Sum of the visible column widths after the minimums are applied, set in BeginPrint and
        /// used to scale columns to the margin width.
        /// </summary>
        private int iTotalWidth;
        /// <summary>
        /// Row height used on paper: the grid's first row height plus 5.
        /// </summary>
        private int iCellHeight;

        /// <summary>
        /// Set by the caller before the form loads, and handed to the document and the page-setup
        /// dialog on Load.
        /// </summary>
        public PageSettings pgSet;
        public PrinterSettings prnSet;
        public DataGridView dtgvRecords;
        public DataTable records;
        public List<ALARM> alarms;
        /// <summary>
        /// Added to the row number printed in the first column.
        /// </summary>
        public int recOffset;
        /// <summary>
        /// Supplies the title drawn on the first page and the Tags list that holds each field's
        /// display rules.
        /// </summary>
        public VIEWER vw;

        /// <summary>
        /// True for preview passes, false for a real print; Print and Refresh set it before the
        /// pages are generated.
        /// </summary>
        private bool vrPrint = true;  

        private void frmTablePreview_Load(object sender, EventArgs e)
        {
            // Index 4 is "50%", so TextChanged sets the preview zoom to 0.5.
            tscmbZoom.SelectedIndex = 4;

            // The settings are assigned before the document is attached, so the first preview pass
            // lays out pages with them.
            prnDoc.PrinterSettings = pgSetDlg.PrinterSettings = prnSet;
            prnDoc.DefaultPageSettings = pgSetDlg.PageSettings = pgSet;
            vrPrint = true;
            prnPreCtrl.Document = prnDoc;
        }

        /// <summary>
        /// X position and width of each visible column in print units, filled on the first page of
        /// a pass and cleared in BeginPrint.
        /// </summary>
        private List<int> arrColumnLefts = new List<int>();         
        private List<int> arrColumnWidths = new List<int>();         
                   
        public frmTablePreview()
        {
            InitializeComponent();
        }

        private void tscmbPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page items are the numbers 1 to n, so the one-based text minus one gives the
            // zero-based StartPage.
            prnPreCtrl.StartPage = int.Parse(tscmbPage.Text) - 1;
        }

        private void tsbFirst_Click(object sender, EventArgs e)
        {
            tscmbPage.Text = "1";
            prnPreCtrl.StartPage = int.Parse(tscmbPage.Text) - 1;
        }

        /// <summary>
        /// Steps back one page and clamps at the first; the combo index and the zero-based page
        /// number are the same, because the items start at 1. For example, text "3" gives 2, then
        /// 1, so the preview shows page 2 and the combo selects item 2. Any exception, such as from
        /// text that is not a number, is ignored.
        /// </summary>
        private void tsbPrev_Click(object sender, EventArgs e)
        {
            try
            {
                if (tscmbPage.Text == "")
                {
                    tscmbPage.SelectedIndex = 0;
                }
                else
                {
                    int currentPage = int.Parse(tscmbPage.Text) - 1;
                    if (currentPage > 0)
                    {
                        currentPage--;
                    }

                    prnPreCtrl.StartPage = currentPage;
                    tscmbPage.SelectedIndex = currentPage;
                }
            }
            catch { }
        }

        /// <summary>
        /// Steps forward one page and stops at the last item. With 5 pages, text "5" gives index 4,
        /// which is not below 4, so it stays there. Exceptions are ignored as in the Prev button.
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (tscmbPage.Text == "")
                {
                    tscmbPage.SelectedIndex = 0;
                }
                else
                {
                    int currentPage = int.Parse(tscmbPage.Text) - 1;
                    if (currentPage < tscmbPage.Items.Count - 1)
                    {
                        currentPage++;
                    }

                    prnPreCtrl.StartPage = currentPage; // PrintPreview start point - 1;
                    tscmbPage.SelectedIndex = currentPage;
                }
            }
            catch { }
        }

        private void tsbLast_Click(object sender, EventArgs e)
        {
            // The item count is the page count from the last preview pass, so this text is that
            // count.
            tscmbPage.Text = tscmbPage.Items.Count.ToString();
            prnPreCtrl.StartPage = int.Parse(tscmbPage.Text) - 1;
        }

        private void tscmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter jumps; text that is not a number is ignored.
            if (e.KeyChar == (char)0xD)
            {
                int pg;
                if (int.TryParse(tscmbPage.Text, out pg))
                    prnPreCtrl.StartPage = pg - 1;
            }
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // vrPrint makes BeginPrint clear the page list and PrintPage refill it during the new
            // pass.
            tscmbPage.Text = "";
            vrPrint = true;            
            // Assigning the document again and invalidating the preview makes the preview control
            // regenerate its pages, which runs BeginPrint and PrintPage again.
            prnPreCtrl.Document = prnDoc;
            prnPreCtrl.InvalidatePreview();
        }

        private void tsbPageSetup_Click(object sender, EventArgs e)
        {
            // On OK the chosen settings are written back to the public pgSet and prnSet, then the
            // preview is rebuilt and returned to page 1.
            if (pgSetDlg.ShowDialog() == DialogResult.OK)
            {
                prnDoc.PrinterSettings = prnSet = pgSetDlg.PrinterSettings;
                prnDoc.DefaultPageSettings = pgSet = pgSetDlg.PageSettings;
                tscmbPage.Text = "";
                vrPrint = true;                
                prnPreCtrl.Document = prnDoc;
                prnPreCtrl.InvalidatePreview();
                prnPreCtrl.StartPage = 0;
                tscmbPage.Text = "1";
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            prnDlg.Document = prnDoc;
            prnDlg.PrinterSettings = prnSet;
            // The range bounds come from the page count of the last pass, and the default range is
            // page 1 only.
            prnDlg.PrinterSettings.MaximumPage = iPage;
            prnDlg.PrinterSettings.MinimumPage = 1;
            prnDlg.PrinterSettings.FromPage = 1;
            prnDlg.PrinterSettings.ToPage = 1;

            if (prnDlg.ShowDialog() == DialogResult.OK)
            {                
                prnDoc.PrinterSettings = prnDlg.PrinterSettings;
                prnDoc.DefaultPageSettings = pgSetDlg.PageSettings;
                // With vrPrint false, PrintPage keeps to the printer's page range and leaves the
                // page list alone.
                vrPrint = false;
                // Under Mono the preview leaves its own controller on the document, which
                // prints nothing: print through the standard one.
                prnDoc.PrintController = new StandardPrintController();
                prnDoc.Print();
            }
        }

        /// <summary>
        /// Returns the ARGB colour for a value under the alarm whose Id matches. Points 1 to 4 are
        /// tested in order, where condition 1 means greater than, 2 means less than, 3 means equal
        /// and 0 means unused, and the first point that matches wins. For example, if point1 is
        /// condition 1 at 80, then 85 gets point1's colour and 70 goes on to point2. When no alarms
        /// exist or none match, the result is white.
        /// </summary>
        private int GetColorAlarm(int ID, Double val)
        {
            if (alarms == null || alarms.Count == 0) return Color.White.ToArgb();
            foreach(ALARM alm in alarms)
            {
                if (alm.Id == ID)
                {
                    if (alm.point1.condition != 0)
                    {
                        if (alm.point1.condition == 1 && val > alm.point1.value) return alm.point1.gColor;
                        if (alm.point1.condition == 2 && val < alm.point1.value) return alm.point1.gColor;
                        if (alm.point1.condition == 3 && val == alm.point1.value) return alm.point1.gColor;
                    }
                    if (alm.point2.condition != 0)
                    {
                        if (alm.point2.condition == 1 && val > alm.point2.value) return alm.point2.gColor;
                        if (alm.point2.condition == 2 && val < alm.point2.value) return alm.point2.gColor;
                        if (alm.point2.condition == 3 && val == alm.point2.value) return alm.point2.gColor;
                    }
                    if (alm.point3.condition != 0)
                    {
                        if (alm.point3.condition == 1 && val > alm.point3.value) return alm.point3.gColor;
                        if (alm.point3.condition == 2 && val < alm.point3.value) return alm.point3.gColor;
                        if (alm.point3.condition == 3 && val == alm.point3.value) return alm.point3.gColor;
                    }
                    if (alm.point4.condition != 0)
                    {
                        if (alm.point4.condition == 1 && val > alm.point4.value) return alm.point4.gColor;
                        if (alm.point4.condition == 2 && val < alm.point4.value) return alm.point4.gColor;
                        if (alm.point4.condition == 3 && val == alm.point4.value) return alm.point4.gColor;
                    }
                }
            }
            return Color.White.ToArgb();
        }

        /// <summary>
        /// Draws records from iRow into margin rectangle m until the next row would not fit, and
        /// returns true when rows remain. If vprn is true it only lays out and advances, which is
        /// how pages before the print range are skipped. All progress is kept in fields so that the
        /// next call resumes there.
        /// </summary>
        private bool DrawTable(Graphics g, Rectangle m, bool vprn)
        {
            bool isMorePage = false;
            int iLeft = m.Left ;
            int iTop = m.Top ;
            int iCellWidth = 0;

            if (bFirstPage == true)
            {
                foreach (DataGridViewColumn GridCol in dtgvRecords.Columns)
                {
                    if (GridCol.Visible == true)
                    {
                        double tcw = iTotalWidth;
                        double cw;
                        if (GridCol.HeaderText == "ID.")
                        {
                            // The same minimums as in BeginPrint, so the scaled widths add up to
                            // at most the margin width.
                            if (GridCol.Width < 50) cw = 50;
                            else cw = GridCol.Width;
                        }
                        else if (GridCol.HeaderText == "DateTime")
                        {
                            if (GridCol.Width < 150) cw = 150;
                            else cw = GridCol.Width;
                        }
                        else cw = GridCol.Width;
                        // The width is scaled by margin width over total width and then floored.
                        // For example, a total of 500, a margin of 750 and a column of 100 give
                        // 150.
                        iCellWidth = (int)Math.Floor(cw * (m.Width / tcw));
                        // This is overwritten for every visible column, so the header height
                        // follows the last visible column's text. Mono leaves the inherited font
                        // null, so the grid's font stands in.
                        iHeaderHeight = (int)(g.MeasureString(GridCol.HeaderText, GridCol.InheritedStyle.Font ?? dtgvRecords.Font, iCellWidth).Height) + 11;
                        arrColumnLefts.Add(iLeft);
                        arrColumnWidths.Add(iCellWidth);
                        iLeft += iCellWidth;
                    }
                }
                // The title takes its room on the first page also when that page is only laid out.
                using (Font vFont = new Font(dtgvRecords.Font, FontStyle.Bold))
                {
                    // The title is measured wrapped to the margin width, and the rows start 5
                    // units below it.
                    SizeF sz = g.MeasureString(vw.Name, vFont, m.Width);
                    int ht = (int)Math.Ceiling(sz.Height);
                    if (!vprn) g.DrawString(vw.Name, vFont, Brushes.Black, m.Left, m.Top);
                    iTop = m.Top + ht + 5;
                }
                // This needs at least one row in the grid.
                iCellHeight = dtgvRecords.Rows[0].Height + 5;
            }

            while (iRow <= records.Rows.Count - 1)
            {
                DataRow record = records.Rows[iRow];
                int j = 0;
                // If the row's bottom would reach the bottom margin, the loop stops here, flags a
                // header and more pages, and leaves first-page layout mode.
                if (iTop + iCellHeight >= m.Height + m.Top)
                {
                    bNewPage = true;
                    bFirstPage = false;
                    isMorePage = true;
                    break;
                }

                if (bNewPage == true)
                {                    
                    // j counts visible columns only, so it indexes the layout lists.
                    foreach (DataGridViewColumn GridCol in dtgvRecords.Columns)
                    {
                        if (GridCol.Visible == true)
                        {
                            if (!vprn)
                            {
                                g.FillRectangle(Brushes.Gray, new Rectangle(arrColumnLefts[j], iTop, arrColumnWidths[j], iHeaderHeight));
                                g.DrawRectangle(Pens.Black, new Rectangle(arrColumnLefts[j], iTop, arrColumnWidths[j], iHeaderHeight));
                                g.DrawString(GridCol.HeaderText, dtgvRecords.Font, Brushes.White, new RectangleF(arrColumnLefts[j], iTop, arrColumnWidths[j], iHeaderHeight), strFormat);
                            }
                            j = j + 1;
                        }
                    }
                    bNewPage = false;
                    iTop += iHeaderHeight;
                }
                j = -1;
                int v = 0;
                foreach (DataGridViewColumn GridCol in dtgvRecords.Columns)
                {
                    if (GridCol.Visible == true)
                    {
                        int cl, cw;
                        string sRow = "";
                        Color sBkgrCol = Color.White;
                        // j starts at -1 so the first column shows the running row number, and
                        // column n+1 shows record field n. The layout lists hold the visible
                        // columns only, so they are read at v, the visible column count so far.
                        if (j == -1)
                        {
                            // For example, recOffset 100 and iRow 0 print "101".
                            sRow = (recOffset + iRow + 1).ToString();
                            cl = arrColumnLefts[0];
                            cw = arrColumnWidths[0];
                        }
                        else
                        {
                            try {
                                sRow = record[j].ToString();                               
                            }
                            catch {
                                // A field that cannot be read prints as an empty cell.
                                sRow = "";                                
                            }
                            if (j > 0)
                            {
                                // Field 0 has no track; field n uses vw.Tags[n - 1].
                                TRACK track = vw.Tags[j - 1];
                                // The alarm colour comes from the raw numeric text, before any
                                // on/off label replaces it below.
                                // An empty or non-numeric field keeps a white cell.
                                double dv;
                                int clr = double.TryParse(sRow, out dv) ? GetColorAlarm(track.alarmID, dv) : Color.White.ToArgb();
                                if (track.ttype == (int)TRACK.TKTYPE.DIGITAL || track.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                                {
                                    // Digital tracks print their off and on labels in place of 0
                                    // and 1.
                                    if (sRow == "0") sRow = track.unitOFF;
                                    else if (sRow == "1") sRow = track.unitON;
                                }
                                // Only tracks with an alarm ID other than -1 get a coloured cell.
                                if(track.alarmID != -1) sBkgrCol = System.Drawing.Color.FromArgb(clr);
                            }
                            cl = arrColumnLefts[v];
                            cw = arrColumnWidths[v];
                        }
                        v++;
                        // In skip mode nothing is drawn, but iTop and iRow still advance by the
                        // same amounts, so page breaks fall where they do when printing.
                        if (!vprn)
                        {
                            // The fill comes first, then the text, then the border, so the outline
                            // sits on top.
                            using (SolidBrush br = new SolidBrush(sBkgrCol))
                                g.FillRectangle(br, new Rectangle(cl, iTop, cw, iCellHeight));
                            g.DrawString(sRow, dtgvRecords.Font, Brushes.Black, new RectangleF(cl, iTop, cw, iCellHeight), strFormat);
                            g.DrawRectangle(Pens.Black, new Rectangle(cl, iTop, cw, iCellHeight));
                        }
                    }
                    j = j + 1;
                }
                this.iRow += 1;
                iTop += iCellHeight;
            }
            return isMorePage;
        }

        /// <summary>
        /// Resets all pass state, so every preview or print starts again from row 0 with a fresh
        /// layout. The page list is cleared only for a preview pass.
        /// </summary>
        private void prnDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;

            arrColumnLefts.Clear();
            arrColumnWidths.Clear();
            iCellHeight = 0;
            iRow = 0;
            iPage = 0;
            bFirstPage = true;
            bNewPage = true;
            if (vrPrint) tscmbPage.Items.Clear();
            iTotalWidth = 0;
            foreach (DataGridViewColumn GridCol in dtgvRecords.Columns)
            {
                if(GridCol.Visible == true){
                    int cw;
                    // The minimums must match the ones in DrawTable, or the scaled columns would
                    // not fill the margin width.
                    if (GridCol.HeaderText == "ID.")
                    {
                        if (GridCol.Width < 50) cw = 50;
                        else cw = GridCol.Width;
                    }
                    else if (GridCol.HeaderText == "DateTime")
                    {
                        if (GridCol.Width < 150) cw = 150;
                        else cw = GridCol.Width;
                    }
                    else cw = GridCol.Width;
                    iTotalWidth += cw;
                }
            }                       
        }

        /// <summary>
        /// Runs once per sheet. A preview adds the page number to the list and updates the total
        /// before drawing. A print of all pages just draws. A print of some pages skips ahead on
        /// the first sheet and stops after ToPage. Other range kinds draw nothing and end the job.
        /// Errors are shown in a message box.
        /// </summary>
        private void prnDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool isMorePage = false;
            try
            {
                iPage++;
                if (vrPrint)
                {
                    tscmbPage.Items.Add(iPage);
                    tslTotalPages.Text = iPage.ToString();
                    isMorePage = DrawTable(e.Graphics, e.MarginBounds, false);
                }
                else
                {
                    PrintRange pr = ((PrintDocument)sender).PrinterSettings.PrintRange;
                    int fromPage = ((PrintDocument)sender).PrinterSettings.FromPage;
                    int toPage = ((PrintDocument)sender).PrinterSettings.ToPage;

                    if (pr == PrintRange.AllPages)
                    {
                        isMorePage = DrawTable(e.Graphics, e.MarginBounds, false);
                    }
                    else if (pr == PrintRange.SomePages)
                    {

                        // For example, with From 3 and To 4: on the first sheet, pages 1 and 2 are
                        // laid out unseen and page 3 is drawn, and 3 + 1 > 4 is false, so another
                        // sheet follows. On that sheet page 4 is drawn and the job ends.
                        if (iPage < fromPage)
                        {
                            while (iPage < fromPage)
                            {
                                isMorePage = DrawTable(e.Graphics, e.MarginBounds, true);
                                iPage++;
                            }
                        }
                        if (iPage <= toPage)
                        {
                            isMorePage = DrawTable(e.Graphics, e.MarginBounds, false);
                            if (iPage + 1 > toPage) isMorePage = false;
                        }
                    }
                }

                if (isMorePage == true) e.HasMorePages = true;
                else e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void prnDoc_EndPrint(object sender, PrintEventArgs e)
        {
        }

        /// <summary>
        /// The items run from largest to smallest, so a lower index zooms in; the selection change
        /// raises TextChanged, which applies it. With no item selected (index -1), nothing happens.
        /// </summary>
        private void tsbZmIn_Click(object sender, EventArgs e)
        {
            if (tscmbZoom.SelectedIndex > 0)
                tscmbZoom.SelectedIndex--;
        }

        private void tsbZmOut_Click(object sender, EventArgs e)
        {
            // When nothing is selected (index -1), this moves to index 0, which is 500%.
            if (tscmbZoom.SelectedIndex + 1 < tscmbZoom.Items.Count)
                tscmbZoom.SelectedIndex++;
        }

        private void tscmbZoom_TextChanged(object sender, EventArgs e)
        {
            string sVal;
            if (tscmbZoom.Text.EndsWith("%"))
                sVal = tscmbZoom.Text.TrimEnd(new char[] { '%' });
            else sVal = tscmbZoom.Text;
            // Accepts text with or without a trailing %, clamps it to 10..500 and turns it into a
            // fraction. For example, "75%" gives 0.75. Text that is not a number leaves the zoom.
            int zm;
            if (!int.TryParse(sVal, out zm)) return;
            float fZoomVal = zm;
            // For example, "5" is clamped to 10 and gives a zoom of 0.1.
            if (fZoomVal > 500) fZoomVal = 500;
            else if (fZoomVal < 10) fZoomVal = 10;

            prnPreCtrl.Zoom = fZoomVal / 100;
        }
   
    }
}
