namespace WDAViewer
{
    partial class frmTablePreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTablePreview));
            this.prnPreCtrl = new System.Windows.Forms.PrintPreviewControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPrev = new System.Windows.Forms.ToolStripButton();
            this.tscmbPage = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tslTotalPages = new System.Windows.Forms.ToolStripLabel();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbZmIn = new System.Windows.Forms.ToolStripButton();
            this.tsbZmOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscmbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pgSetDlg = new System.Windows.Forms.PageSetupDialog();
            this.prnDlg = new System.Windows.Forms.PrintDialog();
            this.prnDoc = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // prnPreCtrl
            // 
            this.prnPreCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.prnPreCtrl.AutoZoom = false;
            this.prnPreCtrl.Location = new System.Drawing.Point(0, 28);
            this.prnPreCtrl.Name = "prnPreCtrl";
            this.prnPreCtrl.Size = new System.Drawing.Size(784, 533);
            this.prnPreCtrl.TabIndex = 0;
            this.prnPreCtrl.Zoom = 0.25D;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            this.toolStripSeparator3,
            this.tsbPageSetup,
            this.toolStripSeparator1,
            this.tsbFirst,
            this.tsbPrev,
            this.tscmbPage,
            this.toolStripLabel1,
            this.tslTotalPages,
            this.tsbNext,
            this.tsbLast,
            this.toolStripSeparator4,
            this.tsbPrint,
            this.tsbZmIn,
            this.tsbZmOut,
            this.toolStripLabel2,
            this.tscmbZoom,
            this.toolStripSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 31);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.AutoSize = false;
            this.tsbRefresh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tsbRefresh.Image = global::WDAViewer.Properties.Resources.preview24;
            this.tsbRefresh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(80, 28);
            this.tsbRefresh.Text = "Preview";
            this.tsbRefresh.Click += new System.EventHandler(this.tsbRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPageSetup
            // 
            this.tsbPageSetup.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tsbPageSetup.Image = global::WDAViewer.Properties.Resources.gear24;
            this.tsbPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPageSetup.Name = "tsbPageSetup";
            this.tsbPageSetup.Size = new System.Drawing.Size(86, 28);
            this.tsbPageSetup.Text = "Page Setup";
            this.tsbPageSetup.Click += new System.EventHandler(this.tsbPageSetup_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbFirst
            // 
            this.tsbFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFirst.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbFirst.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsbFirst.Image")));
            this.tsbFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Size = new System.Drawing.Size(25, 28);
            this.tsbFirst.Text = "|<";
            this.tsbFirst.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPrev
            // 
            this.tsbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrev.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbPrev.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbPrev.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrev.Image")));
            this.tsbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrev.Name = "tsbPrev";
            this.tsbPrev.Size = new System.Drawing.Size(23, 28);
            this.tsbPrev.Text = "<";
            this.tsbPrev.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbPrev.Click += new System.EventHandler(this.tsbPrev_Click);
            // 
            // tscmbPage
            // 
            this.tscmbPage.AutoSize = false;
            this.tscmbPage.Name = "tscmbPage";
            this.tscmbPage.Size = new System.Drawing.Size(40, 23);
            this.tscmbPage.Text = "1";
            this.tscmbPage.SelectedIndexChanged += new System.EventHandler(this.tscmbPage_SelectedIndexChanged);
            this.tscmbPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tscmbPage_KeyPress);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(12, 28);
            this.toolStripLabel1.Text = "/";
            // 
            // tslTotalPages
            // 
            this.tslTotalPages.AutoSize = false;
            this.tslTotalPages.Name = "tslTotalPages";
            this.tslTotalPages.Size = new System.Drawing.Size(30, 22);
            this.tslTotalPages.Text = "1";
            // 
            // tsbNext
            // 
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNext.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbNext.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbNext.Image")));
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 28);
            this.tsbNext.Text = ">";
            this.tsbNext.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbLast.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbLast.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbLast.Image")));
            this.tsbLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Size = new System.Drawing.Size(25, 28);
            this.tsbLast.Text = ">|";
            this.tsbLast.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.AutoSize = false;
            this.tsbPrint.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tsbPrint.Image = global::WDAViewer.Properties.Resources.printer242;
            this.tsbPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(60, 28);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbZmIn
            // 
            this.tsbZmIn.AutoSize = false;
            this.tsbZmIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZmIn.Image = global::WDAViewer.Properties.Resources.zoomIn241;
            this.tsbZmIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbZmIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZmIn.Name = "tsbZmIn";
            this.tsbZmIn.Size = new System.Drawing.Size(32, 28);
            this.tsbZmIn.Text = "zIn";
            this.tsbZmIn.Click += new System.EventHandler(this.tsbZmIn_Click);
            // 
            // tsbZmOut
            // 
            this.tsbZmOut.AutoSize = false;
            this.tsbZmOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZmOut.Image = global::WDAViewer.Properties.Resources.zoomOut241;
            this.tsbZmOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbZmOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZmOut.Name = "tsbZmOut";
            this.tsbZmOut.Size = new System.Drawing.Size(32, 28);
            this.tsbZmOut.Text = "zOut";
            this.tsbZmOut.Click += new System.EventHandler(this.tsbZmOut_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(39, 28);
            this.toolStripLabel2.Text = "Zoom";
            // 
            // tscmbZoom
            // 
            this.tscmbZoom.AutoSize = false;
            this.tscmbZoom.Items.AddRange(new object[] {
            "500%",
            "250%",
            "100%",
            "75%",
            "50%",
            "25%",
            "10%"});
            this.tscmbZoom.Name = "tscmbZoom";
            this.tscmbZoom.Size = new System.Drawing.Size(80, 23);
            this.tscmbZoom.TextChanged += new System.EventHandler(this.tscmbZoom_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // pgSetDlg
            // 
            this.pgSetDlg.EnableMetric = true;
            // 
            // prnDlg
            // 
            this.prnDlg.AllowSomePages = true;
            this.prnDlg.UseEXDialog = true;
            // 
            // prnDoc
            // 
            this.prnDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_BeginPrint);
            this.prnDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDoc_EndPrint);
            this.prnDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prnDoc_PrintPage);
            // 
            // frmTablePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.prnPreCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTablePreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Preview";
            this.Load += new System.EventHandler(this.frmTablePreview_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PrintPreviewControl prnPreCtrl;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPageSetup;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbPrev;
        private System.Windows.Forms.ToolStripComboBox tscmbPage;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel tslTotalPages;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.PageSetupDialog pgSetDlg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.PrintDialog prnDlg;
        private System.Drawing.Printing.PrintDocument prnDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbZmIn;
        private System.Windows.Forms.ToolStripButton tsbZmOut;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscmbZoom;
    }
}
