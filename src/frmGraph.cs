/*
 * Shows one viewer's data as two stacked graphs: DIGITAL and TAG_FLEX_DIGITAL tags as lanes in the
 * top pane, and every other tag as a trace on the viewer's Y axes in the bottom pane. The
 * constructor splits each tag's column out of the DataTable, skips empty cells and adds a colored
 * legend label per tag. Load then restores page settings and sizes the splitter from the tag
 * counts. Printing passes both graph controls, the analog tag list and the visible pane heights to
 * frmGraphPreview, then keeps and saves the page settings it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WDAViewer
{
    public partial class frmGraph : Form
    {
        AppSetting appEnv;
        VIEWER vw;

        /// <summary>
        /// These start at Load from frmTable.loadPageSetting and are replaced by the preview's
        /// copies after each print.
        /// </summary>
        PrinterSettings prnSet;
        PageSettings pgSet;

        private List<TRACK> tagD = new List<TRACK>();   // digital tags (lanes of rtgDgt)
        private List<TRACK> tagA = new List<TRACK>();   // analog tags (traces of rtgAna)

        public frmGraph()
        {
            InitializeComponent();
        }

        public frmGraph(DataTable datTab, VIEWER viewer, List<ALARM> alarm, AppSetting apEnv)
        {
            InitializeComponent();
            appEnv = apEnv;
            vw = viewer;
            vw.fvw = this;
            this.Text = viewer.Name;

            // Axes are added before any trace, so the axis index given to AddTrace below names an
            // axis already present.
            foreach (yAxis ax in vw.YAxis)
            {
                rtgAna.AddYAxis(ax.Name, ax.Unit, ax.Min, ax.Max, ax.Major, ax.Minor, ax.Align);
            }

            // datTab holds the time in column 0, then one column per tag in vw.Tags order.
            DateTime[] times = new DateTime[datTab.Rows.Count];
            for (int r = 0; r < datTab.Rows.Count; r++)
            {
                // An empty (DBNull) time cell makes Convert.ToDateTime throw, so column 0 must be
                // filled in every row.
                times[r] = Convert.ToDateTime(datTab.Rows[r][0]);
            }

            for (int i = 0; i < vw.Tags.Length; i++)
            {
                TRACK t = vw.Tags[i];
                // Every tag is drawn; frmGraphPreview prints legend entries only for used == 1.
                t.used = 1;

                // The tag's column is i + 1, because column 0 holds the time.
                List<DateTime> tl = new List<DateTime>();
                List<double> vl = new List<double>();
                for (int r = 0; r < datTab.Rows.Count; r++)
                {
                    object v = datTab.Rows[r][i + 1];
                    // Empty cells are skipped, keeping tl and vl the same length; e.g. 5 rows with
                    // row 2 empty give 4 points.
                    if (v != null && v != DBNull.Value)
                    {
                        tl.Add(times[r]);
                        vl.Add(Convert.ToDouble(v));
                    }
                }

                // FromArgb(int) also takes the alpha from the top byte of gcolor.
                Color col = Color.FromArgb(t.gcolor);
                if (t.ttype == (int)TRACK.TKTYPE.DIGITAL || t.ttype == (int)TRACK.TKTYPE.TAG_FLEX_DIGITAL)
                {
                    tagD.Add(t);
                    rtgDgt.AddTrace(tl.ToArray(), vl.ToArray(), col);
                }
                else
                {
                    tagA.Add(t);
                    // An out-of-range axis index falls back to axis 0; e.g. yxID 3 with two axes
                    // plots on axis 0.
                    rtgAna.AddTrace(tl.ToArray(), vl.ToArray(), col, (t.yxID >= 0 && t.yxID < vw.YAxis.Length) ? t.yxID : 0);
                }

                // Legend labels follow vw.Tags order, not the digital/analog split.
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.Font = new Font(this.Font, FontStyle.Bold);
                lbl.ForeColor = col;
                lbl.Text = t.name;
                flpLegend.Controls.Add(lbl);
            }

            // With only one kind of tag, only its graph shows.
            if (tagD.Count == 0)
            {
                spcGraph.Panel1Collapsed = true;
            }
            else if (tagA.Count == 0)
            {
                spcGraph.Panel2Collapsed = true;
            }
        }

        private void frmGraph_Load(object sender, EventArgs e)
        {
            pgSet = new PageSettings();
            prnSet = new PrinterSettings();
            try
            {
                frmTable.loadPageSetting(pgSet, prnSet, appEnv);
            }
            catch
            {
                // A saved setup that this printer does not take leaves its defaults, as in frmTable.
            }

            // tagD and tagA are filled by the constructor, so this sizing is only right after it
            // has run.
            if (tagD.Count > 0 && tagA.Count > 0)
            {
                // Digital lanes get about 30 pixels each, but at most half of the height.
                int h = Math.Min(tagD.Count * 30 + 30, spcGraph.Height / 2);
                spcGraph.SplitterDistance = Math.Max(h, spcGraph.Panel1MinSize);
            }

            rtgDgt.RefreshGraph();
            rtgAna.RefreshGraph();
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            frmGraphPreview gpPreview = new frmGraphPreview();
            gpPreview.pgSet = pgSet;
            gpPreview.prnSet = prnSet;
            gpPreview.rtgAna = rtgAna;
            gpPreview.rtgDgt = rtgDgt;
            gpPreview.tgA = tagA;
            if (tagD.Count == 0)
            {
                gpPreview.mode = 1;         // analog only
            }
            else if (tagA.Count == 0)
            {
                gpPreview.mode = 2;         // digital only
            }
            else
            {
                gpPreview.mode = 0;         // both
            }
            // A collapsed pane counts as 0, so totalH covers only visible graphs; e.g. 150 + 355 =
            // 505.
            gpPreview.pn1H = spcGraph.Panel1Collapsed ? 0 : spcGraph.Panel1.Height;
            gpPreview.pn2H = spcGraph.Panel2Collapsed ? 0 : spcGraph.Panel2.Height;
            gpPreview.totalH = gpPreview.pn1H + gpPreview.pn2H;
            gpPreview.name = vw.Name;
            gpPreview.ShowDialog();
            // ShowDialog blocks until the preview closes; its settings are then copied back and
            // saved whatever the dialog result.
            this.pgSet = gpPreview.pgSet;
            this.prnSet = gpPreview.prnSet;
            frmTable.savePageSetting(pgSet, appEnv);
            gpPreview.Dispose();
        }
    }
}
