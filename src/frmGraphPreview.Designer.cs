namespace WDAViewer
{
    partial class frmGraphPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGraphPreview));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPageSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbZmIn = new System.Windows.Forms.ToolStripButton();
            this.tsbZmOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tscmbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbDigital = new System.Windows.Forms.ToolStripButton();
            this.tsbAnalog = new System.Windows.Forms.ToolStripButton();
            this.tsbShowLabel = new System.Windows.Forms.ToolStripButton();
            this.prnPreCtrl = new System.Windows.Forms.PrintPreviewControl();
            this.pgSetDlg = new System.Windows.Forms.PageSetupDialog();
            this.prnDlg = new System.Windows.Forms.PrintDialog();
            this.prnDoc = new System.Drawing.Printing.PrintDocument();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            this.toolStripSeparator3,
            this.tsbPageSetup,
            this.toolStripSeparator1,
            this.tsbPrint,
            this.tsbZmIn,
            this.tsbZmOut,
            this.toolStripLabel2,
            this.tscmbZoom,
            this.toolStripSeparator2,
            this.tsbDigital,
            this.tsbAnalog,
            this.tsbShowLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 31);
            this.toolStrip1.TabIndex = 10;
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
            // tsbDigital
            // 
            this.tsbDigital.CheckOnClick = true;
            this.tsbDigital.Image = global::WDAViewer.Properties.Resources.ledgr_off;
            this.tsbDigital.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDigital.Name = "tsbDigital";
            this.tsbDigital.Size = new System.Drawing.Size(61, 28);
            this.tsbDigital.Text = "Digital";
            this.tsbDigital.CheckedChanged += new System.EventHandler(this.tsbDigital_CheckedChanged);
            // 
            // tsbAnalog
            // 
            this.tsbAnalog.CheckOnClick = true;
            this.tsbAnalog.Image = global::WDAViewer.Properties.Resources.ledgr_off;
            this.tsbAnalog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAnalog.Name = "tsbAnalog";
            this.tsbAnalog.Size = new System.Drawing.Size(65, 28);
            this.tsbAnalog.Text = "Analog";
            this.tsbAnalog.CheckedChanged += new System.EventHandler(this.tsbAnalog_CheckedChanged);
            // 
            // tsbShowLabel
            // 
            this.tsbShowLabel.CheckOnClick = true;
            this.tsbShowLabel.Image = global::WDAViewer.Properties.Resources.ledgr_off;
            this.tsbShowLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowLabel.Name = "tsbShowLabel";
            this.tsbShowLabel.Size = new System.Drawing.Size(87, 28);
            this.tsbShowLabel.Text = "Show Label";
            this.tsbShowLabel.CheckedChanged += new System.EventHandler(this.tsbShowLabel_CheckedChanged);
            // 
            // prnPreCtrl
            // 
            this.prnPreCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.prnPreCtrl.AutoZoom = false;
            this.prnPreCtrl.Location = new System.Drawing.Point(0, 34);
            this.prnPreCtrl.Name = "prnPreCtrl";
            this.prnPreCtrl.Size = new System.Drawing.Size(884, 626);
            this.prnPreCtrl.TabIndex = 11;
            this.prnPreCtrl.Zoom = 0.25;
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
            this.prnDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prnDoc_PrintPage);
            // 
            // frmGraphPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.prnPreCtrl);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGraphPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Preview";
            this.Load += new System.EventHandler(this.frmGraphPreview_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbPageSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbZmIn;
        private System.Windows.Forms.ToolStripButton tsbZmOut;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox tscmbZoom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PrintPreviewControl prnPreCtrl;

        private System.Windows.Forms.PageSetupDialog pgSetDlg;
        private System.Windows.Forms.PrintDialog prnDlg;

        private System.Drawing.Printing.PrintDocument prnDoc;
        private System.Windows.Forms.ToolStripButton tsbDigital;
        private System.Windows.Forms.ToolStripButton tsbAnalog;
        private System.Windows.Forms.ToolStripButton tsbShowLabel;
    }
}
