namespace WDAViewer
{
    partial class frmTable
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTable));
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtgvRecords = new System.Windows.Forms.DataGridView();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tslFirstRec = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tslLastRec = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tslTotalRec = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tslFilter = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
            this.tsbSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel13 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel14 = new System.Windows.Forms.ToolStripLabel();
            this.tsbApply = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel9 = new System.Windows.Forms.ToolStripLabel();
            this.tsCmbRecPerPage = new System.Windows.Forms.ToolStripComboBox();
            this.tsbRecFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbRecPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tslTotalPage = new System.Windows.Forms.ToolStripLabel();
            this.tsbRecNext = new System.Windows.Forms.ToolStripButton();
            this.tsbRecLast = new System.Windows.Forms.ToolStripButton();
            this.prnDocTable = new System.Drawing.Printing.PrintDocument();
            this.tsCmbRecPage = new System.Windows.Forms.ToolStripComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRecords)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtpStart
            // 
            this.dtpStart.CalendarFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpStart.CalendarForeColor = System.Drawing.Color.RoyalBlue;
            this.dtpStart.CalendarTitleForeColor = System.Drawing.Color.RoyalBlue;
            this.dtpStart.CustomFormat = "d/M/yyyy HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(56, 38);
            this.dtpStart.MaxDate = new System.DateTime(2057, 12, 31, 0, 0, 0, 0);
            this.dtpStart.MinDate = new System.DateTime(1957, 1, 1, 0, 0, 0, 0);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowUpDown = true;
            this.dtpStart.Size = new System.Drawing.Size(136, 20);
            this.dtpStart.TabIndex = 73;
            // 
            // dtgvRecords
            // 
            this.dtgvRecords.AllowUserToAddRows = false;
            this.dtgvRecords.AllowUserToDeleteRows = false;
            this.dtgvRecords.AllowUserToResizeRows = false;
            this.dtgvRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtgvRecords.DefaultCellStyle = dataGridViewCellStyle1;
            this.dtgvRecords.Location = new System.Drawing.Point(0, 64);
            this.dtgvRecords.Name = "dtgvRecords";
            this.dtgvRecords.Size = new System.Drawing.Size(784, 498);
            this.dtgvRecords.TabIndex = 55;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CalendarFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpEnd.CustomFormat = "d/M/yyyy HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(233, 37);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowUpDown = true;
            this.dtpEnd.Size = new System.Drawing.Size(136, 20);
            this.dtpEnd.TabIndex = 76;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.toolStripLabel1,
            this.tslFirstRec,
            this.toolStripLabel3,
            this.tslLastRec,
            this.toolStripSeparator1,
            this.toolStripLabel5,
            this.tslTotalRec,
            this.toolStripLabel7,
            this.tslFilter,
            this.toolStripLabel15,
            this.tsbSetting,
            this.toolStripSeparator4,
            this.tsbPrint,
            this.toolStripSeparator3});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 32);
            this.toolStrip1.TabIndex = 79;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(54, 29);
            this.toolStripLabel4.Text = "Record ";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(37, 29);
            this.toolStripLabel1.Text = "First :";
            // 
            // tslFirstRec
            // 
            this.tslFirstRec.AutoSize = false;
            this.tslFirstRec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFirstRec.ForeColor = System.Drawing.Color.DarkRed;
            this.tslFirstRec.Name = "tslFirstRec";
            this.tslFirstRec.Size = new System.Drawing.Size(120, 29);
            this.tslFirstRec.Text = "01/01/2001 01:01:01";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(35, 29);
            this.toolStripLabel3.Text = "Last :";
            // 
            // tslLastRec
            // 
            this.tslLastRec.AutoSize = false;
            this.tslLastRec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslLastRec.ForeColor = System.Drawing.Color.DarkRed;
            this.tslLastRec.Name = "tslLastRec";
            this.tslLastRec.Size = new System.Drawing.Size(120, 29);
            this.tslLastRec.Text = "31/12/2099 23:59:59";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(40, 29);
            this.toolStripLabel5.Text = "Total :";
            // 
            // tslTotalRec
            // 
            this.tslTotalRec.AutoSize = false;
            this.tslTotalRec.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTotalRec.ForeColor = System.Drawing.Color.DarkRed;
            this.tslTotalRec.Name = "tslTotalRec";
            this.tslTotalRec.Size = new System.Drawing.Size(60, 29);
            this.tslTotalRec.Text = "123456789";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(56, 29);
            this.toolStripLabel7.Text = "Filtered :";
            // 
            // tslFilter
            // 
            this.tslFilter.AutoSize = false;
            this.tslFilter.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFilter.ForeColor = System.Drawing.Color.DarkRed;
            this.tslFilter.Name = "tslFilter";
            this.tslFilter.Size = new System.Drawing.Size(60, 29);
            this.tslFilter.Text = "123456";
            // 
            // toolStripLabel15
            // 
            this.toolStripLabel15.AutoSize = false;
            this.toolStripLabel15.Name = "toolStripLabel15";
            this.toolStripLabel15.Size = new System.Drawing.Size(10, 29);
            // 
            // tsbSetting
            // 
            this.tsbSetting.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbSetting.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tsbSetting.Image = global::WDAViewer.Properties.Resources.gear24;
            this.tsbSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetting.Name = "tsbSetting";
            this.tsbSetting.Size = new System.Drawing.Size(72, 29);
            this.tsbSetting.Text = "Setting";
            this.tsbSetting.Click += new System.EventHandler(this.tsbSetting_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 32);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrint.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tsbPrint.Image = global::WDAViewer.Properties.Resources.printer242;
            this.tsbPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(60, 29);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.ToolTipText = "Print Ctrl+P";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 32);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel11,
            this.toolStripLabel12,
            this.toolStripLabel13,
            this.toolStripLabel14,
            this.tsbApply,
            this.toolStripSeparator2,
            this.toolStripLabel9,
            this.tsCmbRecPerPage,
            this.tsbRecFirst,
            this.tsbRecPrev,
            this.tsCmbRecPage,
            this.toolStripLabel2,
            this.tslTotalPage,
            this.tsbRecNext,
            this.tsbRecLast});
            this.toolStrip2.Location = new System.Drawing.Point(0, 32);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(784, 31);
            this.toolStrip2.TabIndex = 80;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.AutoSize = false;
            this.toolStripLabel11.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(45, 28);
            this.toolStripLabel11.Text = "Start :";
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.AutoSize = false;
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(140, 28);
            this.toolStripLabel12.Text = "-";
            // 
            // toolStripLabel13
            // 
            this.toolStripLabel13.AutoSize = false;
            this.toolStripLabel13.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel13.Name = "toolStripLabel13";
            this.toolStripLabel13.Size = new System.Drawing.Size(35, 28);
            this.toolStripLabel13.Text = "To :";
            // 
            // toolStripLabel14
            // 
            this.toolStripLabel14.AutoSize = false;
            this.toolStripLabel14.Name = "toolStripLabel14";
            this.toolStripLabel14.Size = new System.Drawing.Size(140, 28);
            this.toolStripLabel14.Text = "-";
            // 
            // tsbApply
            // 
            this.tsbApply.AutoSize = false;
            this.tsbApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbApply.Image = global::WDAViewer.Properties.Resources.apply24;
            this.tsbApply.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbApply.Name = "tsbApply";
            this.tsbApply.Size = new System.Drawing.Size(32, 28);
            this.tsbApply.Text = "toolStripButton5";
            this.tsbApply.Click += new System.EventHandler(this.tsbApply_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.AutoSize = false;
            this.toolStripLabel9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(92, 28);
            this.toolStripLabel9.Text = "Records / Page :";
            // 
            // tsCmbRecPerPage
            // 
            this.tsCmbRecPerPage.AutoSize = false;
            this.tsCmbRecPerPage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tsCmbRecPerPage.Items.AddRange(new object[] {
            "25",
            "50",
            "100",
            "250",
            "500",
            "1000"});
            this.tsCmbRecPerPage.Name = "tsCmbRecPerPage";
            this.tsCmbRecPerPage.Size = new System.Drawing.Size(50, 23);
            this.tsCmbRecPerPage.Text = "100";
            this.tsCmbRecPerPage.SelectedIndexChanged += new System.EventHandler(this.tsCmbRecPerPage_SelectedIndexChanged);
            this.tsCmbRecPerPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsCmbRecPerPage_KeyPress);
            // 
            // tsbRecFirst
            // 
            this.tsbRecFirst.AutoSize = false;
            this.tsbRecFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRecFirst.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbRecFirst.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbRecFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecFirst.Image")));
            this.tsbRecFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecFirst.Name = "tsbRecFirst";
            this.tsbRecFirst.Size = new System.Drawing.Size(35, 22);
            this.tsbRecFirst.Text = "|<<";
            this.tsbRecFirst.ToolTipText = "First Page";
            this.tsbRecFirst.Click += new System.EventHandler(this.tsbRecFirst_Click);
            // 
            // tsbRecPrev
            // 
            this.tsbRecPrev.AutoSize = false;
            this.tsbRecPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRecPrev.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbRecPrev.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbRecPrev.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecPrev.Image")));
            this.tsbRecPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecPrev.Name = "tsbRecPrev";
            this.tsbRecPrev.Size = new System.Drawing.Size(23, 22);
            this.tsbRecPrev.Text = "<";
            this.tsbRecPrev.ToolTipText = "Previous Page";
            this.tsbRecPrev.Click += new System.EventHandler(this.tsbRecPrev_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(12, 28);
            this.toolStripLabel2.Text = "/";
            // 
            // tslTotalPage
            // 
            this.tslTotalPage.AutoSize = false;
            this.tslTotalPage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tslTotalPage.Name = "tslTotalPage";
            this.tslTotalPage.Size = new System.Drawing.Size(40, 28);
            this.tslTotalPage.Text = "128";
            this.tslTotalPage.ToolTipText = "Total Page";
            // 
            // tsbRecNext
            // 
            this.tsbRecNext.AutoSize = false;
            this.tsbRecNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRecNext.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbRecNext.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbRecNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecNext.Image")));
            this.tsbRecNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecNext.Name = "tsbRecNext";
            this.tsbRecNext.Size = new System.Drawing.Size(23, 22);
            this.tsbRecNext.Text = ">";
            this.tsbRecNext.ToolTipText = "Next Page";
            this.tsbRecNext.Click += new System.EventHandler(this.tsbRecNext_Click);
            // 
            // tsbRecLast
            // 
            this.tsbRecLast.AutoSize = false;
            this.tsbRecLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRecLast.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbRecLast.ForeColor = System.Drawing.Color.DodgerBlue;
            this.tsbRecLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbRecLast.Image")));
            this.tsbRecLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRecLast.Name = "tsbRecLast";
            this.tsbRecLast.Size = new System.Drawing.Size(35, 22);
            this.tsbRecLast.Text = ">>|";
            this.tsbRecLast.ToolTipText = "Last Page";
            this.tsbRecLast.Click += new System.EventHandler(this.tsbRecLast_Click);
            // 
            // prnDocTable
            // 
            this.prnDocTable.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.prnDocTable_BeginPrint);
            this.prnDocTable.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.prnDocTable_PrintPage);
            // 
            // tsCmbRecPage
            // 
            this.tsCmbRecPage.AutoSize = false;
            this.tsCmbRecPage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.tsCmbRecPage.Name = "tsCmbRecPage";
            this.tsCmbRecPage.Size = new System.Drawing.Size(50, 25);
            this.tsCmbRecPage.Text = "1";
            this.tsCmbRecPage.ToolTipText = "Goto Page";
            this.tsCmbRecPage.SelectedIndexChanged += new System.EventHandler(this.tsCmbRecPage_SelectedIndexChanged);
            this.tsCmbRecPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tsCmbRecPage_KeyPress);
            // 
            // frmTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.dtgvRecords);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(470, 240);
            this.Name = "frmTable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmTable";
            this.Load += new System.EventHandler(this.frmTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvRecords)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DataGridView dtgvRecords;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel tslFirstRec;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel tslLastRec;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel tslTotalRec;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel tslFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel15;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel9;
        private System.Windows.Forms.ToolStripComboBox tsCmbRecPerPage;
        private System.Windows.Forms.ToolStripButton tsbRecFirst;
        private System.Windows.Forms.ToolStripButton tsbRecPrev;
        private System.Windows.Forms.ToolStripLabel tslTotalPage;
        private System.Windows.Forms.ToolStripButton tsbRecNext;
        private System.Windows.Forms.ToolStripButton tsbRecLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel11;
        private System.Windows.Forms.ToolStripLabel toolStripLabel12;
        private System.Windows.Forms.ToolStripLabel toolStripLabel13;
        private System.Windows.Forms.ToolStripLabel toolStripLabel14;
        private System.Windows.Forms.ToolStripButton tsbApply;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Drawing.Printing.PrintDocument prnDocTable;
        private System.Windows.Forms.ToolStripButton tsbSetting;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox tsCmbRecPage;
    }
}
