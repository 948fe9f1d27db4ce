/*
 * Prints the caller's analog and/or digital graph controls onto a single page, with an optional
 * colour legend under the analog graph. The caller fills the public fields before showing the
 * form. Load sets the toggle buttons from mode and the prn flags, and puts prnSet and pgSet on
 * both the document and the page setup dialog. Each preview or print raises PrintPage, which calls
 * DrawPicture. DrawPicture first measures the legend with printLabel, then splits the margin area
 * and redraws each graph into a bitmap of its share.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using RtGraphControl;
using WDAViewer.Properties;



namespace WDAViewer
{
    public partial class frmGraphPreview : Form
    {
        /// <summary>
        /// Filled by the caller before the form is shown and put on the document at Load; after an
        /// OK in Page Setup they hold the newly chosen objects.
        /// </summary>
        public PageSettings pgSet;
        public PrinterSettings prnSet;

        /// <summary>
        /// Graph controls to print; DrawPicture swaps each one's image for a page-sized bitmap and
        /// then restores the one it had.
        /// </summary>
        public RtGpAnalog rtgAna;
        public RtGpDigital rtgDgt;

        /// <summary>
        /// Legend entries: only tracks with used == 1 are listed, each in its gcolor (read as an
        /// ARGB value) followed by its name.
        /// </summary>
        public List<TRACK> tgA;

        /// <summary>
        /// Read only in Load, to set the starting state of the matching toggle buttons.
        /// </summary>
        public bool prnDigital = true;
        public bool prnAnalog = true;
        public bool prnLabel = true;

        /// <summary>
        /// Fixed modes 1 and 2 lock their graph on and hide the other toggles; any other value lets
        /// the user choose both.
        /// </summary>
        public int mode;           //1:analog, 2:digital, other
        /// <summary>
        /// When both graphs print, the digital graph gets pn1H/totalH of the height left after the
        /// legend, so totalH must be nonzero in that case.
        /// </summary>
        public int totalH;
        public int pn1H;
        public int pn2H;

        /// <summary>
        /// Shown as "[ name ]" before the legend entries, and its width is where the legend starts.
        /// </summary>
        public string name;

        private const int spaceD_A = 10;            //Spcae between Digital and Analog

        private const int spaceA_L = 10;            //Spcae between Analog and Label;


        // constructor
        public frmGraphPreview()
        {
            InitializeComponent();
        }

        //------------------------------------------------------------------
        private void frmGraphPreview_Load(object sender, EventArgs e)
        {
            // Each visible toggle button shows ledg_on when checked and ledgr_off when not; in the
            // fixed modes the forced graph's button is also disabled so it can't be turned off.
            if (mode == 1)
            {
                tsbDigital.Visible = false;
                tsbAnalog.Checked = true;
                tsbAnalog.Image = Resources.ledg_on;
                tsbAnalog.Enabled = false;

                if (prnLabel)
                {
                    tsbShowLabel.Checked = true;
                    tsbShowLabel.Image = Resources.ledg_on;
                }
                else
                {
                    tsbShowLabel.Checked = false;
                    tsbShowLabel.Image = Resources.ledgr_off;
                }
            }
            else if (mode == 2)
            {
                // In digital-only mode the analog and legend toggles are hidden, because there is
                // no analog graph and the legend is drawn only with it.
                tsbDigital.Checked = true;
                tsbDigital.Image = Resources.ledg_on;
                tsbDigital.Enabled = false;

                tsbAnalog.Visible = false;
                tsbShowLabel.Visible = false;
            }
            else
            {
                if (prnDigital)
                {
                    tsbDigital.Checked = true;
                    tsbDigital.Image = Resources.ledg_on;
                }
                else
                {
                    tsbDigital.Checked = false;
                    tsbDigital.Image = Resources.ledgr_off;
                }

                if (prnAnalog)
                {
                    tsbAnalog.Checked = true;
                    tsbAnalog.Image = Resources.ledg_on;
                }
                else
                {
                    tsbAnalog.Checked = false;
                    tsbAnalog.Image = Resources.ledgr_off;
                }

                if (prnLabel)
                {
                    tsbShowLabel.Checked = true;
                    tsbShowLabel.Image = Resources.ledg_on;
                }
                else
                {
                    tsbShowLabel.Checked = false;
                    tsbShowLabel.Image = Resources.ledgr_off;
                }
            }
    

            



            // The chained assignments give the document and the page setup dialog the same
            // settings objects, so changes made in the dialog reach the document.
            prnDoc.PrinterSettings = pgSetDlg.PrinterSettings = prnSet;
            prnDoc.DefaultPageSettings = pgSetDlg.PageSettings = pgSet;

            // Replaces the designer's 0.25 starting zoom; the zoom combo stays empty until the
            // user picks a value.
            prnPreCtrl.Zoom = 0.75;                 // 75 %
            prnPreCtrl.Document = prnDoc;
        }


        //------------------------------------------------------------------
        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            // Re-assigning the document and invalidating the preview makes the preview control run
            // PrintPage again, so toggle changes appear.
            prnPreCtrl.Document = prnDoc;
            prnPreCtrl.InvalidatePreview();
        }


        //------------------------------------------------------------------
        private void tsbPageSetup_Click(object sender, EventArgs e)
        {
            // On Cancel nothing changes and the preview is not redrawn.
            if (pgSetDlg.ShowDialog() == DialogResult.OK)
            {
                prnDoc.PrinterSettings = prnSet = pgSetDlg.PrinterSettings;
                prnDoc.DefaultPageSettings = pgSet = pgSetDlg.PageSettings;
                prnPreCtrl.Document = prnDoc;
                prnPreCtrl.InvalidatePreview();
            }
        }


        //------------------------------------------------------------------
        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // The dialog works on prnSet, so these page limits are set on the caller's settings
            // object.
            prnDlg.Document = prnDoc;
            prnDlg.PrinterSettings = prnSet;
            // Only one page is ever produced, so the selectable page range is fixed to 1 to 1.
            prnDlg.PrinterSettings.MaximumPage = 1;
            prnDlg.PrinterSettings.MinimumPage = 1;
            prnDlg.PrinterSettings.FromPage = 1;
            prnDlg.PrinterSettings.ToPage = 1;


            if (prnDlg.ShowDialog() == DialogResult.OK)
            {
                prnDoc.PrinterSettings = prnDlg.PrinterSettings;
                prnDoc.DefaultPageSettings = pgSetDlg.PageSettings;
                // Under Mono the preview leaves its own controller on the document, which
                // prints nothing: print through the standard one.
                prnDoc.PrintController = new StandardPrintController();
                prnDoc.Print();
            }
        }

        //------------------------------------------------------------------
        private int printLabel(Graphics g, int lf, int tp, int wt, bool prn)
        {
            // One routine serves two passes: with prn false it only advances the x position, with
            // prn true it draws. Both passes advance the same 25 + text width per entry, so they
            // wrap at the same entries and the measured height matches the drawn height.
            int left = lf;
            // Starts at one 20-unit row; each wrap adds another, so three rows return 60.
            int labelH = 20;

            Font lfont = new Font(this.Font, FontStyle.Bold);

            foreach (TRACK tr in tgA)
            {
                if (tr.used == 1)
                {
                    int s2 = g.MeasureString(tr.name, lfont).ToSize().Width;

                    // Wraps when the swatch and text no longer fit before wt, which is compared
                    // with the running x position. For example, with lf 100, wt 600 and a name 80
                    // wide, the first entry needs 200, fits, and moves left to 205.
                    if (left + 5 + 10 + 5 + s2 > wt)
                    {
                        left = lf;
                        labelH += 20;
                        tp += 20;
                    }

                    // 10 gap, 10-unit colour square, 5 gap, then the name; the square sits 2 below
                    // the row top to line up with the text.
                    if (prn)
                    {
                        left += 10;
                        using (SolidBrush br = new SolidBrush(Color.FromArgb(tr.gcolor)))
                            g.FillRectangle(br, left, tp + 2, 10, 10);

                        left += 15;
                        g.DrawString(tr.name, lfont, Brushes.Black, left, tp);

                        left += s2;
                    }
                    else
                    {
                        left += 25 + s2;
                    }

                }
            }
            lfont.Dispose();

            return labelH;
        }

        //------------------------------------------------------------------
        private bool DrawPicture(Graphics g, PageSettings ps, Rectangle mb)
        {
            // This local shadows the mode field: bit 1 is analog and bit 2 is digital, so 3 means
            // both.
            int mode;

            int lbl_height = 0;

            int dgt_tp = 0;
            int ana_tp = 0;
            int lbl_tp = 0;

            int dgt_height = 0;
            int ana_height = 0;

            int left = mb.Left;
            int wd = mb.Width;

            // This is a measuring pass with prn false, so nothing is drawn. It only returns the
            // legend height, 20 per wrapped row, so that space can be reserved before the graphs
            // are sized. It starts where the drawing pass does, after the name.
            if (tsbShowLabel.Checked == true)
            {
                // This is a measuring pass with prn false, so nothing is drawn. It only returns
                // the legend height, 20 per wrapped row, so that space can be reserved before the
                // graphs are sized. It starts where the drawing pass does, after the name.
                using (Font lfont = new Font(this.Font, FontStyle.Bold))
                    lbl_height = printLabel(g, left + g.MeasureString("[ " + name + " ]", lfont).ToSize().Width, 0, wd, false);
            }
            
            // Both graphs start at the top margin; with both shown the analog top is moved below
            // the digital share.
            ana_tp = dgt_tp = mb.Top;

            if (this.mode == 1)             //analog
            {
                mode = 1;
            }
            else if (this.mode == 2)        //digital
            {
                mode = 2;
            }
            else
            {
                // In free mode, both toggles off gives 0, so no layout branch runs and nothing is
                // drawn.
                mode = 0;

                if (tsbDigital.Checked)
                {
                    mode |= 2;
                }

                if (tsbAnalog.Checked)
                {
                    mode |= 1;
                }
            }

            // Analog alone takes the full margin height, less the legend and its gap when the
            // legend is on.
            if (mode == 1)              //analog only
            {
                ana_height = mb.Height;

                if (tsbShowLabel.Checked == true)
                {
                    ana_height -= spaceA_L;
                    ana_height -= lbl_height;

                    lbl_tp = ana_tp + ana_height + spaceA_L;
                }
            }
            else if (mode == 2)         //digital only
            {
                dgt_height = mb.Height;

            }
            else if (mode == 3)         //digital + analog
            {
                // Example: margin height 900 and a legend of 20 leave 880. With pn1H 200 and
                // totalH 800, digital gets 220 and analog 660. Analog starts 220 below the top,
                // and the legend 660 below that.
                int tmp = mb.Height;

                tmp -= lbl_height;

                dgt_height = pn1H * tmp / totalH;

                ana_height = tmp - dgt_height;

                ana_tp = dgt_tp + dgt_height;

                lbl_tp = ana_tp + ana_height;

                // The 10-unit gap between the graphs is cut from the bottom of the digital share,
                // so the analog top does not move.
                dgt_height -= spaceD_A;

                if (tsbShowLabel.Checked == true)
                {
                    ana_height -= spaceA_L;
                }
            }

            //-------------------------------------
            if (tsbDigital.Checked)
            {
                Image oldImg, newImg;

                // A width or height of zero or less makes the Bitmap constructor throw; PrintPage
                // catches it and shows the message.
                newImg = new Bitmap(wd, dgt_height);

                oldImg = rtgDgt.GetGraphImage();

                // The control redraws into the new bitmap on RefreshGraph. That bitmap is then
                // drawn at the same size as its target rectangle, so it is not stretched.
                rtgDgt.OverRideImage(newImg);
                rtgDgt.RefreshGraph();
                g.DrawImage(newImg, new Rectangle(left, dgt_tp, wd, dgt_height));

                // Handing back the saved image and refreshing again puts the on-screen graph back
                // the way it was; this has to come after DrawImage.
                rtgDgt.OverRideImage(oldImg);
                rtgDgt.RefreshGraph();
                newImg.Dispose();
            }

            if (tsbAnalog.Checked)
            {
                Image oldImg, newImg;

                newImg = new Bitmap(wd, ana_height);

                oldImg = rtgAna.GetGraphImage();

                rtgAna.OverRideImage(newImg);
                rtgAna.RefreshGraph();
                g.DrawImage(newImg, new Rectangle(left, ana_tp, wd, ana_height));

                rtgAna.OverRideImage(oldImg);
                rtgAna.RefreshGraph();
                newImg.Dispose();


                // The legend is drawn only inside the analog block, so it needs analog to be
                // checked as well as Show Label.
                if (tsbShowLabel.Checked == true)
                {
                    int lb_left;

                    Font lfont = new Font(this.Font, FontStyle.Bold);

                    g.DrawString("[ " + name + " ]", lfont, 
                        Brushes.Black, left, lbl_tp);

                    int s1 = g.MeasureString("[ " + name + " ]", lfont).ToSize().Width;

                    lb_left = left + s1;

                    printLabel(g, lb_left, lbl_tp, wd, true);
                    lfont.Dispose();
                }
            }

            return true;
        }

        //------------------------------------------------------------------
        private void prnDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            
        }

        //------------------------------------------------------------------
        private void prnDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // moreP is never set true, so each run produces exactly one page.
            bool moreP = false;

            // Drawing errors are shown in a message box instead of thrown, and the page keeps
            // whatever was drawn before the error.
            try
            {
                DrawPicture(e.Graphics, e.PageSettings, e.MarginBounds);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



            if (moreP)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }




        //------------------------------------------------------------------
        private void tsbZmIn_Click(object sender, EventArgs e)
        {
            // The list runs from 500% at index 0 down to 10% at index 6, so zooming in moves to a
            // lower index.
            if (tscmbZoom.SelectedIndex > 0)
            {
                tscmbZoom.SelectedIndex--;
            }
            else
            {
                // Reached with nothing selected (-1) or already at 500% (index 0); either way it
                // jumps to 75%.
                tscmbZoom.SelectedIndex = 3;
            }
        }

        //------------------------------------------------------------------
        private void tsbDigital_CheckedChanged(object sender, EventArgs e)
        {
            if (tsbDigital.Checked)
            {
                tsbDigital.Image = Resources.ledg_on;
            }
            else
            {
                tsbDigital.Image = Resources.ledgr_off;
            }
        }

        //------------------------------------------------------------------
        private void tsbAnalog_CheckedChanged(object sender, EventArgs e)
        {
            if (tsbAnalog.Checked)
            {
                tsbAnalog.Image = Resources.ledg_on;
                tsbShowLabel.Enabled = true;
            }
            else
            {
                tsbAnalog.Image = Resources.ledgr_off;
                tsbShowLabel.Enabled = false;
            }
        }

        //------------------------------------------------------------------
        private void tsbShowLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (((ToolStripButton)sender).Checked)
            {
                ((ToolStripButton)sender).Image = Resources.ledg_on;
            }
            else
            {
                ((ToolStripButton)sender).Image = Resources.ledgr_off;
            }
            
        }


        //------------------------------------------------------------------
        private void tsbZmOut_Click(object sender, EventArgs e)
        {
            // With nothing selected (-1) this selects index 0, which is 500%.
            if ((tscmbZoom.SelectedIndex + 1) < tscmbZoom.Items.Count)
            {
                tscmbZoom.SelectedIndex++;
            }
        }

        //------------------------------------------------------------------
        private void tscmbZoom_TextChanged(object sender, EventArgs e)
        {
            string s1;

            // Handles typed text as well as picked items, with or without a trailing %; for
            // example "250%" becomes 2.5.
            if (tscmbZoom.Text.EndsWith("%"))
            {
                s1 = tscmbZoom.Text.TrimEnd(new char[] { '%' });
            }
            else
            {
                s1 = tscmbZoom.Text;
            }

            int zm;
            // Text that isn't a whole number is ignored and leaves the zoom as it was.
            if (!int.TryParse(s1, out zm)) return;

            float f1 = zm;

            // Clamped to the list's own range, so "1000" gives 5.0 and "3" gives 0.1.
            if (f1 > 500) f1 = 500;
            if (f1 < 10) f1 = 10;

            prnPreCtrl.Zoom = f1 / 100f;

            
        }


    }
}
