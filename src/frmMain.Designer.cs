namespace WDAViewer
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFile = new System.Windows.Forms.ToolStripButton();
            this.tsbChart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOpenCfg = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveCfg = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslSts = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnFile = new System.Windows.Forms.Panel();
            this.lstvFile = new System.Windows.Forms.ListView();
            this.colFileIcon = new System.Windows.Forms.ColumnHeader();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colFileDevice = new System.Windows.Forms.ColumnHeader();
            this.colFileFirst = new System.Windows.Forms.ColumnHeader();
            this.colFileLast = new System.Windows.Forms.ColumnHeader();
            this.colFileRecords = new System.Windows.Forms.ColumnHeader();
            this.imlFile = new System.Windows.Forms.ImageList(this.components);
            this.pnMerge = new System.Windows.Forms.Panel();
            this.lblMergeFile = new System.Windows.Forms.Label();
            this.lstvMergeFile = new System.Windows.Forms.ListView();
            this.colMergeIcon = new System.Windows.Forms.ColumnHeader();
            this.colMergeName = new System.Windows.Forms.ColumnHeader();
            this.colMergeDevice = new System.Windows.Forms.ColumnHeader();
            this.colMergeFirst = new System.Windows.Forms.ColumnHeader();
            this.colMergeLast = new System.Windows.Forms.ColumnHeader();
            this.colMergeRecords = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnMergeTest = new System.Windows.Forms.Button();
            this.lstvMergeTags = new System.Windows.Forms.ListView();
            this.colMTagNo = new System.Windows.Forms.ColumnHeader();
            this.colMTagDevice = new System.Windows.Forms.ColumnHeader();
            this.colMTagName = new System.Windows.Forms.ColumnHeader();
            this.colMTagUnit = new System.Windows.Forms.ColumnHeader();
            this.colMTagAmount = new System.Windows.Forms.ColumnHeader();
            this.pnMergeStatus = new System.Windows.Forms.Panel();
            this.lblMergeStatus = new System.Windows.Forms.Label();
            this.pnMergeOpenSave = new System.Windows.Forms.Panel();
            this.btnMergeOpen = new System.Windows.Forms.Button();
            this.grpMergeSave = new System.Windows.Forms.GroupBox();
            this.rdoSaveWDA = new System.Windows.Forms.RadioButton();
            this.rdoSaveCSV = new System.Windows.Forms.RadioButton();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.pnPrgConvCSV = new System.Windows.Forms.Panel();
            this.lblPrgFileName = new System.Windows.Forms.Label();
            this.lblPrgStatus = new System.Windows.Forms.Label();
            this.prgConvCSV = new System.Windows.Forms.ProgressBar();
            this.prgConvAll = new System.Windows.Forms.ProgressBar();
            this.btnPrgClose = new System.Windows.Forms.Button();
            this.pnFileBtn = new System.Windows.Forms.Panel();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.btnFileDelete = new System.Windows.Forms.Button();
            this.btnFileConv = new System.Windows.Forms.Button();
            this.chkShowMerge = new System.Windows.Forms.CheckBox();
            this.pnPath = new System.Windows.Forms.Panel();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtCurrDataPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnChart = new System.Windows.Forms.Panel();
            this.tabChart = new System.Windows.Forms.TabControl();
            this.tpTag = new System.Windows.Forms.TabPage();
            this.dtgvTag = new System.Windows.Forms.DataGridView();
            this.colTagNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTagColorBtn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colTagAlarm = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tpAlarm = new System.Windows.Forms.TabPage();
            this.dtgvAlarm = new System.Windows.Forms.DataGridView();
            this.colAlmNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmCond1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAlmValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColor1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColorBtn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colAlmCond2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAlmValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColor2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColorBtn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colAlmCond3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAlmValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColor3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColorBtn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colAlmCond4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colAlmValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColor4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlmColorBtn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.pnAlmBtn = new System.Windows.Forms.Panel();
            this.btnAlmAdd = new System.Windows.Forms.Button();
            this.btnAlmRemove = new System.Windows.Forms.Button();
            this.tpViewer = new System.Windows.Forms.TabPage();
            this.spcVw = new System.Windows.Forms.SplitContainer();
            this.lblVwName = new System.Windows.Forms.Label();
            this.txtVwName = new System.Windows.Forms.TextBox();
            this.btnVwApply = new System.Windows.Forms.Button();
            this.dtgvYAxis = new System.Windows.Forms.DataGridView();
            this.colYNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYAlign = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colYTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYMajor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colYMinor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnVwAddY = new System.Windows.Forms.Button();
            this.btnVwRemY = new System.Windows.Forms.Button();
            this.spcVwTag = new System.Windows.Forms.SplitContainer();
            this.chkAnaSelAll = new System.Windows.Forms.CheckBox();
            this.btnVwSel = new System.Windows.Forms.Button();
            this.btnVwUnSel = new System.Windows.Forms.Button();
            this.dtgvXAna = new System.Windows.Forms.DataGridView();
            this.colAnaSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAnaNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnaYAxis = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.chkDigSelAll = new System.Windows.Forms.CheckBox();
            this.btnVwDSel = new System.Windows.Forms.Button();
            this.btnVwDUnSel = new System.Windows.Forms.Button();
            this.dtgvXDig = new System.Windows.Forms.DataGridView();
            this.colDigSel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDigNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDigColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDigName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDigUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnVwList = new System.Windows.Forms.Panel();
            this.lstvVw = new System.Windows.Forms.ListView();
            this.btnVwAdd = new System.Windows.Forms.Button();
            this.btnVwRemove = new System.Windows.Forms.Button();
            this.btnVwShowTable = new System.Windows.Forms.Button();
            this.btnVwShowGraph = new System.Windows.Forms.Button();
            this.cMenuLstvFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuMerge = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToMergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bgwkSaveToCSV = new System.ComponentModel.BackgroundWorker();
            this.bgwkMerge = new System.ComponentModel.BackgroundWorker();
            this.bgwkSaveWDA = new System.ComponentModel.BackgroundWorker();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnFile.SuspendLayout();
            this.pnMerge.SuspendLayout();
            this.pnMergeStatus.SuspendLayout();
            this.pnMergeOpenSave.SuspendLayout();
            this.grpMergeSave.SuspendLayout();
            this.pnPrgConvCSV.SuspendLayout();
            this.pnFileBtn.SuspendLayout();
            this.pnPath.SuspendLayout();
            this.pnChart.SuspendLayout();
            this.tabChart.SuspendLayout();
            this.tpTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvTag)).BeginInit();
            this.tpAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvAlarm)).BeginInit();
            this.pnAlmBtn.SuspendLayout();
            this.tpViewer.SuspendLayout();
            this.spcVw.Panel1.SuspendLayout();
            this.spcVw.Panel2.SuspendLayout();
            this.spcVw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvYAxis)).BeginInit();
            this.spcVwTag.Panel1.SuspendLayout();
            this.spcVwTag.Panel2.SuspendLayout();
            this.spcVwTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvXAna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvXDig)).BeginInit();
            this.pnVwList.SuspendLayout();
            this.cMenuLstvFile.SuspendLayout();
            this.cMenuMerge.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFile,
            this.tsbChart,
            this.toolStripSeparator1,
            this.tsbOpenCfg,
            this.tsbSaveCfg});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFile
            // 
            this.tsbFile.Image = global::WDAViewer.Properties.Resources.files;
            this.tsbFile.Name = "tsbFile";
            this.tsbFile.Size = new System.Drawing.Size(50, 22);
            this.tsbFile.Text = "Files";
            this.tsbFile.Click += new System.EventHandler(this.tsbFile_Click);
            // 
            // tsbChart
            // 
            this.tsbChart.Image = global::WDAViewer.Properties.Resources.graph24;
            this.tsbChart.Name = "tsbChart";
            this.tsbChart.Size = new System.Drawing.Size(56, 22);
            this.tsbChart.Text = "Chart";
            this.tsbChart.Click += new System.EventHandler(this.tsbChart_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbOpenCfg
            // 
            this.tsbOpenCfg.Image = global::WDAViewer.Properties.Resources.read3;
            this.tsbOpenCfg.Name = "tsbOpenCfg";
            this.tsbOpenCfg.Size = new System.Drawing.Size(92, 22);
            this.tsbOpenCfg.Text = "Open Layout";
            this.tsbOpenCfg.Click += new System.EventHandler(this.tsbOpenCfg_Click);
            // 
            // tsbSaveCfg
            // 
            this.tsbSaveCfg.Image = global::WDAViewer.Properties.Resources.save;
            this.tsbSaveCfg.Name = "tsbSaveCfg";
            this.tsbSaveCfg.Size = new System.Drawing.Size(90, 22);
            this.tsbSaveCfg.Text = "Save Layout";
            this.tsbSaveCfg.Click += new System.EventHandler(this.tsbSaveCfg_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslSts});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 3;
            // 
            // tsslSts
            // 
            this.tsslSts.Name = "tsslSts";
            this.tsslSts.Size = new System.Drawing.Size(769, 17);
            this.tsslSts.Spring = true;
            this.tsslSts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnFile
            // 
            this.pnFile.Controls.Add(this.lstvFile);
            this.pnFile.Controls.Add(this.pnMerge);
            this.pnFile.Controls.Add(this.pnPrgConvCSV);
            this.pnFile.Controls.Add(this.pnFileBtn);
            this.pnFile.Controls.Add(this.pnPath);
            this.pnFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFile.Location = new System.Drawing.Point(0, 25);
            this.pnFile.Name = "pnFile";
            this.pnFile.Size = new System.Drawing.Size(784, 514);
            this.pnFile.TabIndex = 1;
            // 
            // lstvFile
            // 
            this.lstvFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileIcon,
            this.colFileName,
            this.colFileDevice,
            this.colFileFirst,
            this.colFileLast,
            this.colFileRecords});
            this.lstvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstvFile.FullRowSelect = true;
            this.lstvFile.HideSelection = false;
            this.lstvFile.Location = new System.Drawing.Point(0, 36);
            this.lstvFile.Name = "lstvFile";
            this.lstvFile.Size = new System.Drawing.Size(784, 442);
            this.lstvFile.SmallImageList = this.imlFile;
            this.lstvFile.TabIndex = 1;
            this.lstvFile.UseCompatibleStateImageBehavior = false;
            this.lstvFile.View = System.Windows.Forms.View.Details;
            this.lstvFile.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstvFile_ItemSelectionChanged);
            this.lstvFile.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstvFile_MouseDoubleClick);
            this.lstvFile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstvFile_MouseUp);
            // 
            // colFileIcon
            // 
            this.colFileIcon.Text = "";
            this.colFileIcon.Width = 24;
            // 
            // colFileName
            // 
            this.colFileName.Text = "Name";
            this.colFileName.Width = 200;
            // 
            // colFileDevice
            // 
            this.colFileDevice.Text = "Device";
            this.colFileDevice.Width = 120;
            // 
            // colFileFirst
            // 
            this.colFileFirst.Text = "First Record";
            this.colFileFirst.Width = 130;
            // 
            // colFileLast
            // 
            this.colFileLast.Text = "Last Record";
            this.colFileLast.Width = 130;
            // 
            // colFileRecords
            // 
            this.colFileRecords.Text = "Records";
            this.colFileRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colFileRecords.Width = 70;
            // 
            // imlFile
            // 
            this.imlFile.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlFile.ImageSize = new System.Drawing.Size(16, 16);
            this.imlFile.TransparentColor = System.Drawing.Color.Transparent;
            this.imlFile.Images.Add(global::WDAViewer.Properties.Resources.upFolder2);
            this.imlFile.Images.Add(global::WDAViewer.Properties.Resources.files1);
            this.imlFile.Images.Add(global::WDAViewer.Properties.Resources.file4);
            // 
            // pnMerge
            // 
            this.pnMerge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMerge.Controls.Add(this.lblMergeFile);
            this.pnMerge.Controls.Add(this.lstvMergeFile);
            this.pnMerge.Controls.Add(this.btnAdd);
            this.pnMerge.Controls.Add(this.btnRemove);
            this.pnMerge.Controls.Add(this.btnClear);
            this.pnMerge.Controls.Add(this.btnMergeTest);
            this.pnMerge.Controls.Add(this.lstvMergeTags);
            this.pnMerge.Controls.Add(this.pnMergeStatus);
            this.pnMerge.Controls.Add(this.pnMergeOpenSave);
            this.pnMerge.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnMerge.Location = new System.Drawing.Point(424, 36);
            this.pnMerge.Name = "pnMerge";
            this.pnMerge.Size = new System.Drawing.Size(360, 442);
            this.pnMerge.TabIndex = 2;
            this.pnMerge.Visible = false;
            // 
            // lblMergeFile
            // 
            this.lblMergeFile.AutoSize = true;
            this.lblMergeFile.Location = new System.Drawing.Point(6, 4);
            this.lblMergeFile.Name = "lblMergeFile";
            this.lblMergeFile.Text = "Files to merge";
            // 
            // lstvMergeFile
            // 
            this.lstvMergeFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvMergeFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMergeIcon,
            this.colMergeName,
            this.colMergeDevice,
            this.colMergeFirst,
            this.colMergeLast,
            this.colMergeRecords});
            this.lstvMergeFile.FullRowSelect = true;
            this.lstvMergeFile.HideSelection = false;
            this.lstvMergeFile.Location = new System.Drawing.Point(6, 22);
            this.lstvMergeFile.Name = "lstvMergeFile";
            this.lstvMergeFile.Size = new System.Drawing.Size(346, 140);
            this.lstvMergeFile.SmallImageList = this.imlFile;
            this.lstvMergeFile.TabIndex = 0;
            this.lstvMergeFile.UseCompatibleStateImageBehavior = false;
            this.lstvMergeFile.View = System.Windows.Forms.View.Details;
            // 
            // colMergeIcon
            // 
            this.colMergeIcon.Text = "";
            this.colMergeIcon.Width = 24;
            // 
            // colMergeName
            // 
            this.colMergeName.Text = "Name";
            this.colMergeName.Width = 120;
            // 
            // colMergeDevice
            // 
            this.colMergeDevice.Text = "Device";
            this.colMergeDevice.Width = 80;
            // 
            // colMergeFirst
            // 
            this.colMergeFirst.Text = "First Record";
            this.colMergeFirst.Width = 120;
            // 
            // colMergeLast
            // 
            this.colMergeLast.Text = "Last Record";
            this.colMergeLast.Width = 120;
            // 
            // colMergeRecords
            // 
            this.colMergeRecords.Text = "Records";
            this.colMergeRecords.Width = 60;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(6, 168);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(90, 168);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 25);
            this.btnRemove.TabIndex = 2;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(174, 168);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 25);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnMergeTest
            // 
            this.btnMergeTest.Enabled = false;
            this.btnMergeTest.Location = new System.Drawing.Point(258, 168);
            this.btnMergeTest.Name = "btnMergeTest";
            this.btnMergeTest.Size = new System.Drawing.Size(94, 25);
            this.btnMergeTest.TabIndex = 4;
            this.btnMergeTest.Text = "Merge";
            this.btnMergeTest.UseVisualStyleBackColor = true;
            this.btnMergeTest.Click += new System.EventHandler(this.btnMergeTest_Click);
            // 
            // lstvMergeTags
            // 
            this.lstvMergeTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvMergeTags.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMTagNo,
            this.colMTagDevice,
            this.colMTagName,
            this.colMTagUnit,
            this.colMTagAmount});
            this.lstvMergeTags.FullRowSelect = true;
            this.lstvMergeTags.Location = new System.Drawing.Point(6, 199);
            this.lstvMergeTags.Name = "lstvMergeTags";
            this.lstvMergeTags.Size = new System.Drawing.Size(346, 151);
            this.lstvMergeTags.TabIndex = 5;
            this.lstvMergeTags.UseCompatibleStateImageBehavior = false;
            this.lstvMergeTags.View = System.Windows.Forms.View.Details;
            // 
            // colMTagNo
            // 
            this.colMTagNo.Text = "No.";
            this.colMTagNo.Width = 40;
            // 
            // colMTagDevice
            // 
            this.colMTagDevice.Text = "Device";
            this.colMTagDevice.Width = 90;
            // 
            // colMTagName
            // 
            this.colMTagName.Text = "Name";
            this.colMTagName.Width = 100;
            // 
            // colMTagUnit
            // 
            this.colMTagUnit.Text = "Unit";
            this.colMTagUnit.Width = 60;
            // 
            // colMTagAmount
            // 
            this.colMTagAmount.Text = "Amount";
            this.colMTagAmount.Width = 50;
            // 
            // pnMergeStatus
            // 
            this.pnMergeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnMergeStatus.BackColor = System.Drawing.Color.LightYellow;
            this.pnMergeStatus.Controls.Add(this.lblMergeStatus);
            this.pnMergeStatus.Location = new System.Drawing.Point(6, 354);
            this.pnMergeStatus.Name = "pnMergeStatus";
            this.pnMergeStatus.Size = new System.Drawing.Size(346, 22);
            this.pnMergeStatus.TabIndex = 6;
            this.pnMergeStatus.Visible = false;
            // 
            // lblMergeStatus
            // 
            this.lblMergeStatus.AutoSize = true;
            this.lblMergeStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.lblMergeStatus.Location = new System.Drawing.Point(4, 4);
            this.lblMergeStatus.Name = "lblMergeStatus";
            this.lblMergeStatus.Text = "Merging files, please wait...";
            // 
            // pnMergeOpenSave
            // 
            this.pnMergeOpenSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnMergeOpenSave.Controls.Add(this.btnMergeOpen);
            this.pnMergeOpenSave.Controls.Add(this.grpMergeSave);
            this.pnMergeOpenSave.Enabled = false;
            this.pnMergeOpenSave.Location = new System.Drawing.Point(6, 380);
            this.pnMergeOpenSave.Name = "pnMergeOpenSave";
            this.pnMergeOpenSave.Size = new System.Drawing.Size(346, 56);
            this.pnMergeOpenSave.TabIndex = 7;
            // 
            // btnMergeOpen
            // 
            this.btnMergeOpen.Location = new System.Drawing.Point(0, 18);
            this.btnMergeOpen.Name = "btnMergeOpen";
            this.btnMergeOpen.Size = new System.Drawing.Size(80, 30);
            this.btnMergeOpen.TabIndex = 0;
            this.btnMergeOpen.Text = "Open";
            this.btnMergeOpen.UseVisualStyleBackColor = true;
            this.btnMergeOpen.Click += new System.EventHandler(this.btnMergeOpen_Click);
            // 
            // grpMergeSave
            // 
            this.grpMergeSave.Controls.Add(this.rdoSaveWDA);
            this.grpMergeSave.Controls.Add(this.rdoSaveCSV);
            this.grpMergeSave.Controls.Add(this.btnSaveFile);
            this.grpMergeSave.Location = new System.Drawing.Point(90, 0);
            this.grpMergeSave.Name = "grpMergeSave";
            this.grpMergeSave.Size = new System.Drawing.Size(256, 54);
            this.grpMergeSave.TabIndex = 1;
            this.grpMergeSave.TabStop = false;
            this.grpMergeSave.Text = "Save as";
            // 
            // rdoSaveWDA
            // 
            this.rdoSaveWDA.Checked = true;
            this.rdoSaveWDA.Location = new System.Drawing.Point(10, 22);
            this.rdoSaveWDA.Name = "rdoSaveWDA";
            this.rdoSaveWDA.Size = new System.Drawing.Size(60, 20);
            this.rdoSaveWDA.TabIndex = 0;
            this.rdoSaveWDA.TabStop = true;
            this.rdoSaveWDA.Text = "WDA";
            this.rdoSaveWDA.UseVisualStyleBackColor = true;
            // 
            // rdoSaveCSV
            // 
            this.rdoSaveCSV.Location = new System.Drawing.Point(76, 22);
            this.rdoSaveCSV.Name = "rdoSaveCSV";
            this.rdoSaveCSV.Size = new System.Drawing.Size(60, 20);
            this.rdoSaveCSV.TabIndex = 1;
            this.rdoSaveCSV.Text = "CSV";
            this.rdoSaveCSV.UseVisualStyleBackColor = true;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Location = new System.Drawing.Point(150, 17);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(96, 28);
            this.btnSaveFile.TabIndex = 2;
            this.btnSaveFile.Text = "Save...";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // pnPrgConvCSV
            // 
            this.pnPrgConvCSV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPrgConvCSV.Controls.Add(this.lblPrgFileName);
            this.pnPrgConvCSV.Controls.Add(this.lblPrgStatus);
            this.pnPrgConvCSV.Controls.Add(this.prgConvCSV);
            this.pnPrgConvCSV.Controls.Add(this.prgConvAll);
            this.pnPrgConvCSV.Controls.Add(this.btnPrgClose);
            this.pnPrgConvCSV.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnPrgConvCSV.Location = new System.Drawing.Point(0, 378);
            this.pnPrgConvCSV.Name = "pnPrgConvCSV";
            this.pnPrgConvCSV.Size = new System.Drawing.Size(784, 100);
            this.pnPrgConvCSV.TabIndex = 3;
            this.pnPrgConvCSV.Visible = false;
            // 
            // lblPrgFileName
            // 
            this.lblPrgFileName.AutoSize = true;
            this.lblPrgFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPrgFileName.Location = new System.Drawing.Point(8, 8);
            this.lblPrgFileName.Name = "lblPrgFileName";
            this.lblPrgFileName.Text = "-";
            // 
            // lblPrgStatus
            // 
            this.lblPrgStatus.AutoSize = true;
            this.lblPrgStatus.Location = new System.Drawing.Point(8, 28);
            this.lblPrgStatus.Name = "lblPrgStatus";
            this.lblPrgStatus.Text = "Converting...";
            // 
            // prgConvCSV
            // 
            this.prgConvCSV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.prgConvCSV.Location = new System.Drawing.Point(8, 48);
            this.prgConvCSV.Name = "prgConvCSV";
            this.prgConvCSV.Size = new System.Drawing.Size(670, 18);
            this.prgConvCSV.TabIndex = 0;
            // 
            // prgConvAll
            // 
            this.prgConvAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.prgConvAll.Location = new System.Drawing.Point(8, 72);
            this.prgConvAll.Name = "prgConvAll";
            this.prgConvAll.Size = new System.Drawing.Size(670, 18);
            this.prgConvAll.TabIndex = 1;
            // 
            // btnPrgClose
            // 
            this.btnPrgClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrgClose.Location = new System.Drawing.Point(690, 56);
            this.btnPrgClose.Name = "btnPrgClose";
            this.btnPrgClose.Size = new System.Drawing.Size(80, 30);
            this.btnPrgClose.TabIndex = 2;
            this.btnPrgClose.Text = "Abort";
            this.btnPrgClose.UseVisualStyleBackColor = true;
            this.btnPrgClose.Click += new System.EventHandler(this.btnClosePrg_Click);
            // 
            // pnFileBtn
            // 
            this.pnFileBtn.Controls.Add(this.btnFileOpen);
            this.pnFileBtn.Controls.Add(this.btnFileDelete);
            this.pnFileBtn.Controls.Add(this.btnFileConv);
            this.pnFileBtn.Controls.Add(this.chkShowMerge);
            this.pnFileBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnFileBtn.Location = new System.Drawing.Point(0, 478);
            this.pnFileBtn.Name = "pnFileBtn";
            this.pnFileBtn.Size = new System.Drawing.Size(784, 36);
            this.pnFileBtn.TabIndex = 4;
            // 
            // btnFileOpen
            // 
            this.btnFileOpen.Location = new System.Drawing.Point(6, 5);
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.Size = new System.Drawing.Size(90, 26);
            this.btnFileOpen.TabIndex = 0;
            this.btnFileOpen.Text = "Open";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.btnFileOpen_Click);
            // 
            // btnFileDelete
            // 
            this.btnFileDelete.Location = new System.Drawing.Point(102, 5);
            this.btnFileDelete.Name = "btnFileDelete";
            this.btnFileDelete.Size = new System.Drawing.Size(90, 26);
            this.btnFileDelete.TabIndex = 1;
            this.btnFileDelete.Text = "Delete";
            this.btnFileDelete.UseVisualStyleBackColor = true;
            this.btnFileDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnFileConv
            // 
            this.btnFileConv.Location = new System.Drawing.Point(198, 5);
            this.btnFileConv.Name = "btnFileConv";
            this.btnFileConv.Size = new System.Drawing.Size(110, 26);
            this.btnFileConv.TabIndex = 2;
            this.btnFileConv.Text = "Convert to CSV";
            this.btnFileConv.UseVisualStyleBackColor = true;
            this.btnFileConv.Click += new System.EventHandler(this.btnConvCSV_Click);
            // 
            // chkShowMerge
            // 
            this.chkShowMerge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowMerge.AutoSize = true;
            this.chkShowMerge.Location = new System.Drawing.Point(660, 10);
            this.chkShowMerge.Name = "chkShowMerge";
            this.chkShowMerge.TabIndex = 3;
            this.chkShowMerge.Text = "Merge files";
            this.chkShowMerge.UseVisualStyleBackColor = true;
            this.chkShowMerge.CheckedChanged += new System.EventHandler(this.chkShowMerge_CheckedChanged);
            // 
            // pnPath
            // 
            this.pnPath.Controls.Add(this.lblPath);
            this.pnPath.Controls.Add(this.txtCurrDataPath);
            this.pnPath.Controls.Add(this.btnBrowse);
            this.pnPath.Controls.Add(this.btnRefresh);
            this.pnPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPath.Location = new System.Drawing.Point(0, 0);
            this.pnPath.Name = "pnPath";
            this.pnPath.Size = new System.Drawing.Size(784, 36);
            this.pnPath.TabIndex = 0;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(6, 11);
            this.lblPath.Name = "lblPath";
            this.lblPath.Text = "Folder :";
            // 
            // txtCurrDataPath
            // 
            this.txtCurrDataPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCurrDataPath.Location = new System.Drawing.Point(56, 8);
            this.txtCurrDataPath.Name = "txtCurrDataPath";
            this.txtCurrDataPath.Size = new System.Drawing.Size(546, 20);
            this.txtCurrDataPath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(608, 6);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(694, 6);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnChart
            // 
            this.pnChart.Controls.Add(this.tabChart);
            this.pnChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnChart.Location = new System.Drawing.Point(0, 25);
            this.pnChart.Name = "pnChart";
            this.pnChart.Size = new System.Drawing.Size(784, 514);
            this.pnChart.TabIndex = 2;
            this.pnChart.Visible = false;
            // 
            // tabChart
            // 
            this.tabChart.Controls.Add(this.tpTag);
            this.tabChart.Controls.Add(this.tpAlarm);
            this.tabChart.Controls.Add(this.tpViewer);
            this.tabChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabChart.Location = new System.Drawing.Point(0, 0);
            this.tabChart.Name = "tabChart";
            this.tabChart.SelectedIndex = 0;
            this.tabChart.Size = new System.Drawing.Size(784, 514);
            this.tabChart.TabIndex = 0;
            // 
            // tpTag
            // 
            this.tpTag.Controls.Add(this.dtgvTag);
            this.tpTag.Location = new System.Drawing.Point(4, 22);
            this.tpTag.Name = "tpTag";
            this.tpTag.Padding = new System.Windows.Forms.Padding(3);
            this.tpTag.Size = new System.Drawing.Size(776, 488);
            this.tpTag.TabIndex = 0;
            this.tpTag.Text = "Tags";
            this.tpTag.UseVisualStyleBackColor = true;
            // 
            // dtgvTag
            // 
            this.dtgvTag.AllowUserToAddRows = false;
            this.dtgvTag.AllowUserToDeleteRows = false;
            this.dtgvTag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvTag.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTagNo,
            this.colTagName,
            this.colTagUnit,
            this.colTagType,
            this.colTagMax,
            this.colTagMin,
            this.colTagColor,
            this.colTagColorBtn,
            this.colTagAlarm});
            this.dtgvTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgvTag.Location = new System.Drawing.Point(3, 3);
            this.dtgvTag.Name = "dtgvTag";
            this.dtgvTag.RowHeadersWidth = 24;
            this.dtgvTag.Size = new System.Drawing.Size(770, 482);
            this.dtgvTag.TabIndex = 0;
            this.dtgvTag.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvTag_CellClick);
            this.dtgvTag.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtgvTag_DataError);
            // 
            // colTagNo
            // 
            this.colTagNo.HeaderText = "No.";
            this.colTagNo.Name = "colTagNo";
            this.colTagNo.ReadOnly = true;
            this.colTagNo.Width = 40;
            // 
            // colTagName
            // 
            this.colTagName.HeaderText = "Name";
            this.colTagName.Name = "colTagName";
            this.colTagName.ReadOnly = true;
            this.colTagName.Width = 140;
            // 
            // colTagUnit
            // 
            this.colTagUnit.HeaderText = "Unit";
            this.colTagUnit.Name = "colTagUnit";
            this.colTagUnit.Width = 80;
            // 
            // colTagType
            // 
            this.colTagType.HeaderText = "Type";
            this.colTagType.Name = "colTagType";
            this.colTagType.ReadOnly = true;
            this.colTagType.Width = 60;
            // 
            // colTagMax
            // 
            this.colTagMax.HeaderText = "Max";
            this.colTagMax.Name = "colTagMax";
            this.colTagMax.ReadOnly = true;
            this.colTagMax.Width = 80;
            // 
            // colTagMin
            // 
            this.colTagMin.HeaderText = "Min";
            this.colTagMin.Name = "colTagMin";
            this.colTagMin.ReadOnly = true;
            this.colTagMin.Width = 80;
            // 
            // colTagColor
            // 
            this.colTagColor.HeaderText = "Color";
            this.colTagColor.Name = "colTagColor";
            this.colTagColor.ReadOnly = true;
            this.colTagColor.Width = 50;
            // 
            // colTagColorBtn
            // 
            this.colTagColorBtn.HeaderText = "";
            this.colTagColorBtn.Name = "colTagColorBtn";
            this.colTagColorBtn.Text = "...";
            this.colTagColorBtn.UseColumnTextForButtonValue = true;
            this.colTagColorBtn.Width = 30;
            // 
            // colTagAlarm
            // 
            this.colTagAlarm.HeaderText = "Alarm";
            this.colTagAlarm.Items.AddRange(new object[] {
            "None"});
            this.colTagAlarm.Name = "colTagAlarm";
            this.colTagAlarm.Width = 120;
            // 
            // tpAlarm
            // 
            this.tpAlarm.Controls.Add(this.dtgvAlarm);
            this.tpAlarm.Controls.Add(this.pnAlmBtn);
            this.tpAlarm.Location = new System.Drawing.Point(4, 22);
            this.tpAlarm.Name = "tpAlarm";
            this.tpAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tpAlarm.Size = new System.Drawing.Size(776, 488);
            this.tpAlarm.TabIndex = 1;
            this.tpAlarm.Text = "Alarms";
            this.tpAlarm.UseVisualStyleBackColor = true;
            // 
            // dtgvAlarm
            // 
            this.dtgvAlarm.AllowUserToAddRows = false;
            this.dtgvAlarm.AllowUserToDeleteRows = false;
            this.dtgvAlarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvAlarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAlmNo,
            this.colAlmName,
            this.colAlmCond1,
            this.colAlmValue1,
            this.colAlmColor1,
            this.colAlmColorBtn1,
            this.colAlmCond2,
            this.colAlmValue2,
            this.colAlmColor2,
            this.colAlmColorBtn2,
            this.colAlmCond3,
            this.colAlmValue3,
            this.colAlmColor3,
            this.colAlmColorBtn3,
            this.colAlmCond4,
            this.colAlmValue4,
            this.colAlmColor4,
            this.colAlmColorBtn4});
            this.dtgvAlarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtgvAlarm.Location = new System.Drawing.Point(3, 35);
            this.dtgvAlarm.Name = "dtgvAlarm";
            this.dtgvAlarm.RowHeadersWidth = 24;
            this.dtgvAlarm.Size = new System.Drawing.Size(770, 450);
            this.dtgvAlarm.TabIndex = 1;
            this.dtgvAlarm.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvAlarm_CellClick);
            this.dtgvAlarm.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvAlarm_CellEndEdit);
            // 
            // colAlmNo
            // 
            this.colAlmNo.HeaderText = "No.";
            this.colAlmNo.Name = "colAlmNo";
            this.colAlmNo.ReadOnly = true;
            this.colAlmNo.Width = 36;
            // 
            // colAlmName
            // 
            this.colAlmName.HeaderText = "Name";
            this.colAlmName.Name = "colAlmName";
            this.colAlmName.Width = 90;
            // 
            // colAlmCond1
            // 
            this.colAlmCond1.HeaderText = "Point 1";
            this.colAlmCond1.Items.AddRange(new object[] {
            "None",
            ">",
            "<",
            "="});
            this.colAlmCond1.Name = "colAlmCond1";
            this.colAlmCond1.Width = 56;
            // 
            // colAlmValue1
            // 
            this.colAlmValue1.HeaderText = "Value 1";
            this.colAlmValue1.Name = "colAlmValue1";
            this.colAlmValue1.Width = 50;
            // 
            // colAlmColor1
            // 
            this.colAlmColor1.HeaderText = "Color 1";
            this.colAlmColor1.Name = "colAlmColor1";
            this.colAlmColor1.ReadOnly = true;
            this.colAlmColor1.Width = 40;
            // 
            // colAlmColorBtn1
            // 
            this.colAlmColorBtn1.HeaderText = "";
            this.colAlmColorBtn1.Name = "colAlmColorBtn1";
            this.colAlmColorBtn1.Text = "...";
            this.colAlmColorBtn1.UseColumnTextForButtonValue = true;
            this.colAlmColorBtn1.Width = 24;
            // 
            // colAlmCond2
            // 
            this.colAlmCond2.HeaderText = "Point 2";
            this.colAlmCond2.Items.AddRange(new object[] {
            "None",
            ">",
            "<",
            "="});
            this.colAlmCond2.Name = "colAlmCond2";
            this.colAlmCond2.Width = 56;
            // 
            // colAlmValue2
            // 
            this.colAlmValue2.HeaderText = "Value 2";
            this.colAlmValue2.Name = "colAlmValue2";
            this.colAlmValue2.Width = 50;
            // 
            // colAlmColor2
            // 
            this.colAlmColor2.HeaderText = "Color 2";
            this.colAlmColor2.Name = "colAlmColor2";
            this.colAlmColor2.ReadOnly = true;
            this.colAlmColor2.Width = 40;
            // 
            // colAlmColorBtn2
            // 
            this.colAlmColorBtn2.HeaderText = "";
            this.colAlmColorBtn2.Name = "colAlmColorBtn2";
            this.colAlmColorBtn2.Text = "...";
            this.colAlmColorBtn2.UseColumnTextForButtonValue = true;
            this.colAlmColorBtn2.Width = 24;
            // 
            // colAlmCond3
            // 
            this.colAlmCond3.HeaderText = "Point 3";
            this.colAlmCond3.Items.AddRange(new object[] {
            "None",
            ">",
            "<",
            "="});
            this.colAlmCond3.Name = "colAlmCond3";
            this.colAlmCond3.Width = 56;
            // 
            // colAlmValue3
            // 
            this.colAlmValue3.HeaderText = "Value 3";
            this.colAlmValue3.Name = "colAlmValue3";
            this.colAlmValue3.Width = 50;
            // 
            // colAlmColor3
            // 
            this.colAlmColor3.HeaderText = "Color 3";
            this.colAlmColor3.Name = "colAlmColor3";
            this.colAlmColor3.ReadOnly = true;
            this.colAlmColor3.Width = 40;
            // 
            // colAlmColorBtn3
            // 
            this.colAlmColorBtn3.HeaderText = "";
            this.colAlmColorBtn3.Name = "colAlmColorBtn3";
            this.colAlmColorBtn3.Text = "...";
            this.colAlmColorBtn3.UseColumnTextForButtonValue = true;
            this.colAlmColorBtn3.Width = 24;
            // 
            // colAlmCond4
            // 
            this.colAlmCond4.HeaderText = "Point 4";
            this.colAlmCond4.Items.AddRange(new object[] {
            "None",
            ">",
            "<",
            "="});
            this.colAlmCond4.Name = "colAlmCond4";
            this.colAlmCond4.Width = 56;
            // 
            // colAlmValue4
            // 
            this.colAlmValue4.HeaderText = "Value 4";
            this.colAlmValue4.Name = "colAlmValue4";
            this.colAlmValue4.Width = 50;
            // 
            // colAlmColor4
            // 
            this.colAlmColor4.HeaderText = "Color 4";
            this.colAlmColor4.Name = "colAlmColor4";
            this.colAlmColor4.ReadOnly = true;
            this.colAlmColor4.Width = 40;
            // 
            // colAlmColorBtn4
            // 
            this.colAlmColorBtn4.HeaderText = "";
            this.colAlmColorBtn4.Name = "colAlmColorBtn4";
            this.colAlmColorBtn4.Text = "...";
            this.colAlmColorBtn4.UseColumnTextForButtonValue = true;
            this.colAlmColorBtn4.Width = 24;
            // 
            // pnAlmBtn
            // 
            this.pnAlmBtn.Controls.Add(this.btnAlmAdd);
            this.pnAlmBtn.Controls.Add(this.btnAlmRemove);
            this.pnAlmBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnAlmBtn.Location = new System.Drawing.Point(3, 3);
            this.pnAlmBtn.Name = "pnAlmBtn";
            this.pnAlmBtn.Size = new System.Drawing.Size(770, 32);
            this.pnAlmBtn.TabIndex = 0;
            // 
            // btnAlmAdd
            // 
            this.btnAlmAdd.Location = new System.Drawing.Point(0, 3);
            this.btnAlmAdd.Name = "btnAlmAdd";
            this.btnAlmAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAlmAdd.TabIndex = 0;
            this.btnAlmAdd.Text = "Add";
            this.btnAlmAdd.UseVisualStyleBackColor = true;
            this.btnAlmAdd.Click += new System.EventHandler(this.btnAlmAdd_Click);
            // 
            // btnAlmRemove
            // 
            this.btnAlmRemove.Enabled = false;
            this.btnAlmRemove.Location = new System.Drawing.Point(86, 3);
            this.btnAlmRemove.Name = "btnAlmRemove";
            this.btnAlmRemove.Size = new System.Drawing.Size(80, 25);
            this.btnAlmRemove.TabIndex = 1;
            this.btnAlmRemove.Text = "Remove";
            this.btnAlmRemove.UseVisualStyleBackColor = true;
            this.btnAlmRemove.Click += new System.EventHandler(this.btnAlmRemove_Click);
            // 
            // tpViewer
            // 
            this.tpViewer.Controls.Add(this.spcVw);
            this.tpViewer.Controls.Add(this.pnVwList);
            this.tpViewer.Location = new System.Drawing.Point(4, 22);
            this.tpViewer.Name = "tpViewer";
            this.tpViewer.Padding = new System.Windows.Forms.Padding(3);
            this.tpViewer.Size = new System.Drawing.Size(776, 488);
            this.tpViewer.TabIndex = 2;
            this.tpViewer.Text = "Viewers";
            this.tpViewer.UseVisualStyleBackColor = true;
            // 
            // spcVw
            // 
            this.spcVw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcVw.Enabled = false;
            this.spcVw.Location = new System.Drawing.Point(203, 3);
            this.spcVw.Name = "spcVw";
            this.spcVw.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spcVw.Panel1
            // 
            this.spcVw.Panel1.Controls.Add(this.lblVwName);
            this.spcVw.Panel1.Controls.Add(this.txtVwName);
            this.spcVw.Panel1.Controls.Add(this.btnVwApply);
            this.spcVw.Panel1.Controls.Add(this.dtgvYAxis);
            this.spcVw.Panel1.Controls.Add(this.btnVwAddY);
            this.spcVw.Panel1.Controls.Add(this.btnVwRemY);
            // 
            // spcVw.Panel2
            // 
            this.spcVw.Panel2.Controls.Add(this.spcVwTag);
            this.spcVw.Size = new System.Drawing.Size(570, 482);
            this.spcVw.SplitterDistance = 170;
            this.spcVw.TabIndex = 1;
            // 
            // lblVwName
            // 
            this.lblVwName.AutoSize = true;
            this.lblVwName.Location = new System.Drawing.Point(4, 9);
            this.lblVwName.Name = "lblVwName";
            this.lblVwName.Text = "Name :";
            // 
            // txtVwName
            // 
            this.txtVwName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVwName.Location = new System.Drawing.Point(52, 6);
            this.txtVwName.Name = "txtVwName";
            this.txtVwName.Size = new System.Drawing.Size(426, 20);
            this.txtVwName.TabIndex = 0;
            this.txtVwName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtVwName_KeyUp);
            // 
            // btnVwApply
            // 
            this.btnVwApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVwApply.Enabled = false;
            this.btnVwApply.Location = new System.Drawing.Point(486, 3);
            this.btnVwApply.Name = "btnVwApply";
            this.btnVwApply.Size = new System.Drawing.Size(80, 25);
            this.btnVwApply.TabIndex = 1;
            this.btnVwApply.Text = "Apply";
            this.btnVwApply.UseVisualStyleBackColor = true;
            this.btnVwApply.Click += new System.EventHandler(this.btnVwApply_Click);
            // 
            // dtgvYAxis
            // 
            this.dtgvYAxis.AllowUserToAddRows = false;
            this.dtgvYAxis.AllowUserToDeleteRows = false;
            this.dtgvYAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvYAxis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvYAxis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colYNo,
            this.colYName,
            this.colYUnit,
            this.colYAlign,
            this.colYTop,
            this.colYBottom,
            this.colYMajor,
            this.colYMinor});
            this.dtgvYAxis.Location = new System.Drawing.Point(4, 32);
            this.dtgvYAxis.Name = "dtgvYAxis";
            this.dtgvYAxis.RowHeadersWidth = 24;
            this.dtgvYAxis.Size = new System.Drawing.Size(474, 134);
            this.dtgvYAxis.TabIndex = 2;
            this.dtgvYAxis.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvYAxis_CellEndEdit);
            // 
            // colYNo
            // 
            this.colYNo.HeaderText = "No.";
            this.colYNo.Name = "colYNo";
            this.colYNo.ReadOnly = true;
            this.colYNo.Width = 36;
            // 
            // colYName
            // 
            this.colYName.HeaderText = "Name";
            this.colYName.Name = "colYName";
            this.colYName.Width = 70;
            // 
            // colYUnit
            // 
            this.colYUnit.HeaderText = "Unit";
            this.colYUnit.Name = "colYUnit";
            this.colYUnit.Width = 50;
            // 
            // colYAlign
            // 
            this.colYAlign.HeaderText = "Align";
            this.colYAlign.Items.AddRange(new object[] {
            "Left",
            "Right"});
            this.colYAlign.Name = "colYAlign";
            this.colYAlign.Width = 60;
            // 
            // colYTop
            // 
            this.colYTop.HeaderText = "Top";
            this.colYTop.Name = "colYTop";
            this.colYTop.Width = 56;
            // 
            // colYBottom
            // 
            this.colYBottom.HeaderText = "Bottom";
            this.colYBottom.Name = "colYBottom";
            this.colYBottom.Width = 56;
            // 
            // colYMajor
            // 
            this.colYMajor.HeaderText = "Major";
            this.colYMajor.Name = "colYMajor";
            this.colYMajor.Width = 50;
            // 
            // colYMinor
            // 
            this.colYMinor.HeaderText = "Minor";
            this.colYMinor.Name = "colYMinor";
            this.colYMinor.Width = 50;
            // 
            // btnVwAddY
            // 
            this.btnVwAddY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVwAddY.Location = new System.Drawing.Point(486, 32);
            this.btnVwAddY.Name = "btnVwAddY";
            this.btnVwAddY.Size = new System.Drawing.Size(80, 25);
            this.btnVwAddY.TabIndex = 3;
            this.btnVwAddY.Text = "Add Y";
            this.btnVwAddY.UseVisualStyleBackColor = true;
            this.btnVwAddY.Click += new System.EventHandler(this.btnVwAddY_Click);
            // 
            // btnVwRemY
            // 
            this.btnVwRemY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVwRemY.Location = new System.Drawing.Point(486, 62);
            this.btnVwRemY.Name = "btnVwRemY";
            this.btnVwRemY.Size = new System.Drawing.Size(80, 25);
            this.btnVwRemY.TabIndex = 4;
            this.btnVwRemY.Text = "Remove Y";
            this.btnVwRemY.UseVisualStyleBackColor = true;
            this.btnVwRemY.Click += new System.EventHandler(this.btnVwRemY_Click);
            // 
            // spcVwTag
            // 
            this.spcVwTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcVwTag.Location = new System.Drawing.Point(0, 0);
            this.spcVwTag.Name = "spcVwTag";
            // 
            // spcVwTag.Panel1
            // 
            this.spcVwTag.Panel1.Controls.Add(this.chkAnaSelAll);
            this.spcVwTag.Panel1.Controls.Add(this.btnVwSel);
            this.spcVwTag.Panel1.Controls.Add(this.btnVwUnSel);
            this.spcVwTag.Panel1.Controls.Add(this.dtgvXAna);
            // 
            // spcVwTag.Panel2
            // 
            this.spcVwTag.Panel2.Controls.Add(this.chkDigSelAll);
            this.spcVwTag.Panel2.Controls.Add(this.btnVwDSel);
            this.spcVwTag.Panel2.Controls.Add(this.btnVwDUnSel);
            this.spcVwTag.Panel2.Controls.Add(this.dtgvXDig);
            this.spcVwTag.Size = new System.Drawing.Size(570, 308);
            this.spcVwTag.SplitterDistance = 340;
            this.spcVwTag.TabIndex = 0;
            // 
            // chkAnaSelAll
            // 
            this.chkAnaSelAll.AutoSize = true;
            this.chkAnaSelAll.Location = new System.Drawing.Point(4, 6);
            this.chkAnaSelAll.Name = "chkAnaSelAll";
            this.chkAnaSelAll.TabIndex = 0;
            this.chkAnaSelAll.Text = "Analog: all";
            this.chkAnaSelAll.UseVisualStyleBackColor = true;
            this.chkAnaSelAll.CheckedChanged += new System.EventHandler(this.chkAnaSelAll_CheckedChanged);
            // 
            // btnVwSel
            // 
            this.btnVwSel.Location = new System.Drawing.Point(110, 2);
            this.btnVwSel.Name = "btnVwSel";
            this.btnVwSel.Size = new System.Drawing.Size(70, 24);
            this.btnVwSel.TabIndex = 1;
            this.btnVwSel.Text = "Select";
            this.btnVwSel.UseVisualStyleBackColor = true;
            this.btnVwSel.Click += new System.EventHandler(this.btnVwSel_Click);
            // 
            // btnVwUnSel
            // 
            this.btnVwUnSel.Location = new System.Drawing.Point(184, 2);
            this.btnVwUnSel.Name = "btnVwUnSel";
            this.btnVwUnSel.Size = new System.Drawing.Size(70, 24);
            this.btnVwUnSel.TabIndex = 2;
            this.btnVwUnSel.Text = "Unselect";
            this.btnVwUnSel.UseVisualStyleBackColor = true;
            this.btnVwUnSel.Click += new System.EventHandler(this.btnVwUnSel_Click);
            // 
            // dtgvXAna
            // 
            this.dtgvXAna.AllowUserToAddRows = false;
            this.dtgvXAna.AllowUserToDeleteRows = false;
            this.dtgvXAna.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvXAna.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvXAna.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAnaSel,
            this.colAnaNo,
            this.colAnaColor,
            this.colAnaName,
            this.colAnaUnit,
            this.colAnaMax,
            this.colAnaMin,
            this.colAnaYAxis});
            this.dtgvXAna.Location = new System.Drawing.Point(4, 30);
            this.dtgvXAna.Name = "dtgvXAna";
            this.dtgvXAna.RowHeadersVisible = false;
            this.dtgvXAna.Size = new System.Drawing.Size(332, 274);
            this.dtgvXAna.TabIndex = 3;
            this.dtgvXAna.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvXAna_CellContentClick);
            this.dtgvXAna.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgvXAna_CellMouseUp);
            this.dtgvXAna.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtgvXAna_DataError);
            // 
            // colAnaSel
            // 
            this.colAnaSel.HeaderText = "";
            this.colAnaSel.Name = "colAnaSel";
            this.colAnaSel.ReadOnly = true;
            this.colAnaSel.Width = 24;
            // 
            // colAnaNo
            // 
            this.colAnaNo.HeaderText = "No.";
            this.colAnaNo.Name = "colAnaNo";
            this.colAnaNo.ReadOnly = true;
            this.colAnaNo.Width = 36;
            // 
            // colAnaColor
            // 
            this.colAnaColor.HeaderText = "";
            this.colAnaColor.Name = "colAnaColor";
            this.colAnaColor.ReadOnly = true;
            this.colAnaColor.Width = 20;
            // 
            // colAnaName
            // 
            this.colAnaName.HeaderText = "Name";
            this.colAnaName.Name = "colAnaName";
            this.colAnaName.ReadOnly = true;
            this.colAnaName.Width = 80;
            // 
            // colAnaUnit
            // 
            this.colAnaUnit.HeaderText = "Unit";
            this.colAnaUnit.Name = "colAnaUnit";
            this.colAnaUnit.ReadOnly = true;
            this.colAnaUnit.Width = 40;
            // 
            // colAnaMax
            // 
            this.colAnaMax.HeaderText = "Max";
            this.colAnaMax.Name = "colAnaMax";
            this.colAnaMax.ReadOnly = true;
            this.colAnaMax.Width = 50;
            // 
            // colAnaMin
            // 
            this.colAnaMin.HeaderText = "Min";
            this.colAnaMin.Name = "colAnaMin";
            this.colAnaMin.ReadOnly = true;
            this.colAnaMin.Width = 50;
            // 
            // colAnaYAxis
            // 
            this.colAnaYAxis.HeaderText = "Y Axis";
            this.colAnaYAxis.Name = "colAnaYAxis";
            this.colAnaYAxis.Width = 50;
            // 
            // chkDigSelAll
            // 
            this.chkDigSelAll.AutoSize = true;
            this.chkDigSelAll.Location = new System.Drawing.Point(4, 6);
            this.chkDigSelAll.Name = "chkDigSelAll";
            this.chkDigSelAll.TabIndex = 0;
            this.chkDigSelAll.Text = "Digital: all";
            this.chkDigSelAll.UseVisualStyleBackColor = true;
            this.chkDigSelAll.CheckedChanged += new System.EventHandler(this.chkDigSelAll_CheckedChanged);
            // 
            // btnVwDSel
            // 
            this.btnVwDSel.Location = new System.Drawing.Point(100, 2);
            this.btnVwDSel.Name = "btnVwDSel";
            this.btnVwDSel.Size = new System.Drawing.Size(56, 24);
            this.btnVwDSel.TabIndex = 1;
            this.btnVwDSel.Text = "Select";
            this.btnVwDSel.UseVisualStyleBackColor = true;
            this.btnVwDSel.Click += new System.EventHandler(this.btnVwDSel_Click);
            // 
            // btnVwDUnSel
            // 
            this.btnVwDUnSel.Location = new System.Drawing.Point(158, 2);
            this.btnVwDUnSel.Name = "btnVwDUnSel";
            this.btnVwDUnSel.Size = new System.Drawing.Size(60, 24);
            this.btnVwDUnSel.TabIndex = 2;
            this.btnVwDUnSel.Text = "Unselect";
            this.btnVwDUnSel.UseVisualStyleBackColor = true;
            this.btnVwDUnSel.Click += new System.EventHandler(this.btnVwDUnSel_Click);
            // 
            // dtgvXDig
            // 
            this.dtgvXDig.AllowUserToAddRows = false;
            this.dtgvXDig.AllowUserToDeleteRows = false;
            this.dtgvXDig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgvXDig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtgvXDig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDigSel,
            this.colDigNo,
            this.colDigColor,
            this.colDigName,
            this.colDigUnit});
            this.dtgvXDig.Location = new System.Drawing.Point(4, 30);
            this.dtgvXDig.Name = "dtgvXDig";
            this.dtgvXDig.RowHeadersVisible = false;
            this.dtgvXDig.Size = new System.Drawing.Size(218, 274);
            this.dtgvXDig.TabIndex = 3;
            this.dtgvXDig.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtgvXDig_CellContentClick);
            this.dtgvXDig.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dtgvXDig_CellMouseUp);
            this.dtgvXDig.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dtgvXDig_DataError);
            // 
            // colDigSel
            // 
            this.colDigSel.HeaderText = "";
            this.colDigSel.Name = "colDigSel";
            this.colDigSel.ReadOnly = true;
            this.colDigSel.Width = 24;
            // 
            // colDigNo
            // 
            this.colDigNo.HeaderText = "No.";
            this.colDigNo.Name = "colDigNo";
            this.colDigNo.ReadOnly = true;
            this.colDigNo.Width = 36;
            // 
            // colDigColor
            // 
            this.colDigColor.HeaderText = "";
            this.colDigColor.Name = "colDigColor";
            this.colDigColor.ReadOnly = true;
            this.colDigColor.Width = 20;
            // 
            // colDigName
            // 
            this.colDigName.HeaderText = "Name";
            this.colDigName.Name = "colDigName";
            this.colDigName.ReadOnly = true;
            this.colDigName.Width = 80;
            // 
            // colDigUnit
            // 
            this.colDigUnit.HeaderText = "Unit";
            this.colDigUnit.Name = "colDigUnit";
            this.colDigUnit.ReadOnly = true;
            this.colDigUnit.Width = 50;
            // 
            // pnVwList
            // 
            this.pnVwList.Controls.Add(this.lstvVw);
            this.pnVwList.Controls.Add(this.btnVwAdd);
            this.pnVwList.Controls.Add(this.btnVwRemove);
            this.pnVwList.Controls.Add(this.btnVwShowTable);
            this.pnVwList.Controls.Add(this.btnVwShowGraph);
            this.pnVwList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnVwList.Location = new System.Drawing.Point(3, 3);
            this.pnVwList.Name = "pnVwList";
            this.pnVwList.Size = new System.Drawing.Size(200, 482);
            this.pnVwList.TabIndex = 0;
            // 
            // lstvVw
            // 
            this.lstvVw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lstvVw.HideSelection = false;
            this.lstvVw.Location = new System.Drawing.Point(0, 0);
            this.lstvVw.MultiSelect = false;
            this.lstvVw.Name = "lstvVw";
            this.lstvVw.Size = new System.Drawing.Size(196, 400);
            this.lstvVw.TabIndex = 0;
            this.lstvVw.UseCompatibleStateImageBehavior = false;
            this.lstvVw.View = System.Windows.Forms.View.List;
            this.lstvVw.SelectedIndexChanged += new System.EventHandler(this.lstvVw_SelectedIndexChanged);
            this.lstvVw.DoubleClick += new System.EventHandler(this.lstvVw_DoubleClick);
            this.lstvVw.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstvVw_KeyUp);
            this.lstvVw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstvVw_MouseUp);
            // 
            // btnVwAdd
            // 
            this.btnVwAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVwAdd.Location = new System.Drawing.Point(0, 406);
            this.btnVwAdd.Name = "btnVwAdd";
            this.btnVwAdd.Size = new System.Drawing.Size(96, 34);
            this.btnVwAdd.TabIndex = 1;
            this.btnVwAdd.Text = "Add";
            this.btnVwAdd.UseVisualStyleBackColor = true;
            this.btnVwAdd.Click += new System.EventHandler(this.btnVwAdd_Click);
            // 
            // btnVwRemove
            // 
            this.btnVwRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVwRemove.Location = new System.Drawing.Point(100, 406);
            this.btnVwRemove.Name = "btnVwRemove";
            this.btnVwRemove.Size = new System.Drawing.Size(96, 34);
            this.btnVwRemove.TabIndex = 2;
            this.btnVwRemove.Text = "Remove";
            this.btnVwRemove.UseVisualStyleBackColor = true;
            this.btnVwRemove.Click += new System.EventHandler(this.btnVwRemove_Click);
            // 
            // btnVwShowTable
            // 
            this.btnVwShowTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVwShowTable.Location = new System.Drawing.Point(0, 444);
            this.btnVwShowTable.Name = "btnVwShowTable";
            this.btnVwShowTable.Size = new System.Drawing.Size(96, 34);
            this.btnVwShowTable.TabIndex = 3;
            this.btnVwShowTable.Text = "Table";
            this.btnVwShowTable.UseVisualStyleBackColor = true;
            this.btnVwShowTable.Click += new System.EventHandler(this.btnVwShowTable_Click);
            // 
            // btnVwShowGraph
            // 
            this.btnVwShowGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVwShowGraph.Location = new System.Drawing.Point(100, 444);
            this.btnVwShowGraph.Name = "btnVwShowGraph";
            this.btnVwShowGraph.Size = new System.Drawing.Size(96, 34);
            this.btnVwShowGraph.TabIndex = 4;
            this.btnVwShowGraph.Text = "Graph";
            this.btnVwShowGraph.UseVisualStyleBackColor = true;
            this.btnVwShowGraph.Click += new System.EventHandler(this.btnVwShowGraph_Click);
            // 
            // cMenuLstvFile
            // 
            this.cMenuLstvFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.convertToCSVToolStripMenuItem});
            this.cMenuLstvFile.Name = "cMenuLstvFile";
            this.cMenuLstvFile.Size = new System.Drawing.Size(160, 92);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.addToolStripMenuItem.Text = "Add to merge";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // convertToCSVToolStripMenuItem
            // 
            this.convertToCSVToolStripMenuItem.Name = "convertToCSVToolStripMenuItem";
            this.convertToCSVToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.convertToCSVToolStripMenuItem.Text = "Convert to CSV";
            this.convertToCSVToolStripMenuItem.Click += new System.EventHandler(this.convertToCSVToolStripMenuItem_Click);
            // 
            // cMenuMerge
            // 
            this.cMenuMerge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToMergeToolStripMenuItem});
            this.cMenuMerge.Name = "cMenuMerge";
            this.cMenuMerge.Size = new System.Drawing.Size(150, 26);
            // 
            // addToMergeToolStripMenuItem
            // 
            this.addToMergeToolStripMenuItem.Name = "addToMergeToolStripMenuItem";
            this.addToMergeToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.addToMergeToolStripMenuItem.Text = "Add to merge";
            this.addToMergeToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Layout file (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xml";
            this.saveFileDialog1.Filter = "Layout file (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // bgwkSaveToCSV
            // 
            this.bgwkSaveToCSV.WorkerReportsProgress = true;
            this.bgwkSaveToCSV.WorkerSupportsCancellation = true;
            this.bgwkSaveToCSV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwkSaveToCSV_DoWork);
            this.bgwkSaveToCSV.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwkSaveToCSV_ProgressChanged);
            this.bgwkSaveToCSV.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwkSaveToCSV_RunWorkerCompleted);
            // 
            // bgwkMerge
            // 
            this.bgwkMerge.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwkMerge_DoWork);
            this.bgwkMerge.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwkMerge_RunWorkerCompleted);
            // 
            // bgwkSaveWDA
            // 
            this.bgwkSaveWDA.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwkSaveWDA_DoWork);
            this.bgwkSaveWDA.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwkSaveWDA_RunWorkerCompleted);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.pnChart);
            this.Controls.Add(this.pnFile);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WDA Viewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnFile.ResumeLayout(false);
            this.pnMerge.ResumeLayout(false);
            this.pnMerge.PerformLayout();
            this.pnMergeStatus.ResumeLayout(false);
            this.pnMergeStatus.PerformLayout();
            this.pnMergeOpenSave.ResumeLayout(false);
            this.grpMergeSave.ResumeLayout(false);
            this.grpMergeSave.PerformLayout();
            this.pnPrgConvCSV.ResumeLayout(false);
            this.pnPrgConvCSV.PerformLayout();
            this.pnFileBtn.ResumeLayout(false);
            this.pnFileBtn.PerformLayout();
            this.pnPath.ResumeLayout(false);
            this.pnPath.PerformLayout();
            this.pnChart.ResumeLayout(false);
            this.tabChart.ResumeLayout(false);
            this.tpTag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvTag)).EndInit();
            this.tpAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvAlarm)).EndInit();
            this.pnAlmBtn.ResumeLayout(false);
            this.tpViewer.ResumeLayout(false);
            this.spcVw.Panel1.ResumeLayout(false);
            this.spcVw.Panel1.PerformLayout();
            this.spcVw.Panel2.ResumeLayout(false);
            this.spcVw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvYAxis)).EndInit();
            this.spcVwTag.Panel1.ResumeLayout(false);
            this.spcVwTag.Panel1.PerformLayout();
            this.spcVwTag.Panel2.ResumeLayout(false);
            this.spcVwTag.Panel2.PerformLayout();
            this.spcVwTag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtgvXAna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtgvXDig)).EndInit();
            this.pnVwList.ResumeLayout(false);
            this.cMenuLstvFile.ResumeLayout(false);
            this.cMenuMerge.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFile;
        private System.Windows.Forms.ToolStripButton tsbChart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbOpenCfg;
        private System.Windows.Forms.ToolStripButton tsbSaveCfg;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslSts;
        private System.Windows.Forms.Panel pnFile;
        private System.Windows.Forms.ListView lstvFile;
        private System.Windows.Forms.ColumnHeader colFileIcon;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colFileDevice;
        private System.Windows.Forms.ColumnHeader colFileFirst;
        private System.Windows.Forms.ColumnHeader colFileLast;
        private System.Windows.Forms.ColumnHeader colFileRecords;
        private System.Windows.Forms.ImageList imlFile;
        private System.Windows.Forms.Panel pnMerge;
        private System.Windows.Forms.Label lblMergeFile;
        private System.Windows.Forms.ListView lstvMergeFile;
        private System.Windows.Forms.ColumnHeader colMergeIcon;
        private System.Windows.Forms.ColumnHeader colMergeName;
        private System.Windows.Forms.ColumnHeader colMergeDevice;
        private System.Windows.Forms.ColumnHeader colMergeFirst;
        private System.Windows.Forms.ColumnHeader colMergeLast;
        private System.Windows.Forms.ColumnHeader colMergeRecords;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMergeTest;
        private System.Windows.Forms.ListView lstvMergeTags;
        private System.Windows.Forms.ColumnHeader colMTagNo;
        private System.Windows.Forms.ColumnHeader colMTagDevice;
        private System.Windows.Forms.ColumnHeader colMTagName;
        private System.Windows.Forms.ColumnHeader colMTagUnit;
        private System.Windows.Forms.ColumnHeader colMTagAmount;
        private System.Windows.Forms.Panel pnMergeStatus;
        private System.Windows.Forms.Label lblMergeStatus;
        private System.Windows.Forms.Panel pnMergeOpenSave;
        private System.Windows.Forms.Button btnMergeOpen;
        private System.Windows.Forms.GroupBox grpMergeSave;
        private System.Windows.Forms.RadioButton rdoSaveWDA;
        private System.Windows.Forms.RadioButton rdoSaveCSV;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.Panel pnPrgConvCSV;
        private System.Windows.Forms.Label lblPrgFileName;
        private System.Windows.Forms.Label lblPrgStatus;
        private System.Windows.Forms.ProgressBar prgConvCSV;
        private System.Windows.Forms.ProgressBar prgConvAll;
        private System.Windows.Forms.Button btnPrgClose;
        private System.Windows.Forms.Panel pnFileBtn;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Button btnFileDelete;
        private System.Windows.Forms.Button btnFileConv;
        private System.Windows.Forms.CheckBox chkShowMerge;
        private System.Windows.Forms.Panel pnPath;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtCurrDataPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Panel pnChart;
        private System.Windows.Forms.TabControl tabChart;
        private System.Windows.Forms.TabPage tpTag;
        private System.Windows.Forms.DataGridView dtgvTag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTagColor;
        private System.Windows.Forms.DataGridViewButtonColumn colTagColorBtn;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTagAlarm;
        private System.Windows.Forms.TabPage tpAlarm;
        private System.Windows.Forms.DataGridView dtgvAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAlmCond1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmValue1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmColor1;
        private System.Windows.Forms.DataGridViewButtonColumn colAlmColorBtn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAlmCond2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmValue2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmColor2;
        private System.Windows.Forms.DataGridViewButtonColumn colAlmColorBtn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAlmCond3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmValue3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmColor3;
        private System.Windows.Forms.DataGridViewButtonColumn colAlmColorBtn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAlmCond4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmValue4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlmColor4;
        private System.Windows.Forms.DataGridViewButtonColumn colAlmColorBtn4;
        private System.Windows.Forms.Panel pnAlmBtn;
        private System.Windows.Forms.Button btnAlmAdd;
        private System.Windows.Forms.Button btnAlmRemove;
        private System.Windows.Forms.TabPage tpViewer;
        private System.Windows.Forms.SplitContainer spcVw;
        private System.Windows.Forms.Label lblVwName;
        private System.Windows.Forms.TextBox txtVwName;
        private System.Windows.Forms.Button btnVwApply;
        private System.Windows.Forms.DataGridView dtgvYAxis;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYUnit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colYAlign;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYMajor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colYMinor;
        private System.Windows.Forms.Button btnVwAddY;
        private System.Windows.Forms.Button btnVwRemY;
        private System.Windows.Forms.SplitContainer spcVwTag;
        private System.Windows.Forms.CheckBox chkAnaSelAll;
        private System.Windows.Forms.Button btnVwSel;
        private System.Windows.Forms.Button btnVwUnSel;
        private System.Windows.Forms.DataGridView dtgvXAna;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colAnaSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnaMin;
        private System.Windows.Forms.DataGridViewComboBoxColumn colAnaYAxis;
        private System.Windows.Forms.CheckBox chkDigSelAll;
        private System.Windows.Forms.Button btnVwDSel;
        private System.Windows.Forms.Button btnVwDUnSel;
        private System.Windows.Forms.DataGridView dtgvXDig;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDigSel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDigNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDigColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDigName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDigUnit;
        private System.Windows.Forms.Panel pnVwList;
        private System.Windows.Forms.ListView lstvVw;
        private System.Windows.Forms.Button btnVwAdd;
        private System.Windows.Forms.Button btnVwRemove;
        private System.Windows.Forms.Button btnVwShowTable;
        private System.Windows.Forms.Button btnVwShowGraph;
        private System.Windows.Forms.ContextMenuStrip cMenuLstvFile;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToCSVToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cMenuMerge;
        private System.Windows.Forms.ToolStripMenuItem addToMergeToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.ComponentModel.BackgroundWorker bgwkSaveToCSV;
        private System.ComponentModel.BackgroundWorker bgwkMerge;
        private System.ComponentModel.BackgroundWorker bgwkSaveWDA;
    }
}
