namespace WDAViewer
{
    partial class frmSaveCSV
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.chkVersion = new System.Windows.Forms.CheckBox();
            this.chkDevName = new System.Windows.Forms.CheckBox();
            this.chkFirst = new System.Windows.Forms.CheckBox();
            this.chkMax = new System.Windows.Forms.CheckBox();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.chkDigLabel = new System.Windows.Forms.CheckBox();
            this.chkUnit = new System.Windows.Forms.CheckBox();
            this.chkSepDT = new System.Windows.Forms.CheckBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpHeader.SuspendLayout();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 15);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(42, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "Folder :";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(84, 12);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(250, 20);
            this.txtPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(340, 10);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 44);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(61, 13);
            this.lblName.TabIndex = 3;
            this.lblName.Text = "File name :";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(84, 41);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 4;
            // 
            // grpHeader
            // 
            this.grpHeader.Controls.Add(this.chkVersion);
            this.grpHeader.Controls.Add(this.chkDevName);
            this.grpHeader.Controls.Add(this.chkFirst);
            this.grpHeader.Controls.Add(this.chkMax);
            this.grpHeader.Location = new System.Drawing.Point(12, 72);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(196, 124);
            this.grpHeader.TabIndex = 5;
            this.grpHeader.TabStop = false;
            this.grpHeader.Text = "Extended header";
            // 
            // chkVersion
            // 
            this.chkVersion.AutoSize = true;
            this.chkVersion.Location = new System.Drawing.Point(12, 20);
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.Size = new System.Drawing.Size(80, 17);
            this.chkVersion.TabIndex = 0;
            this.chkVersion.Text = "File version";
            this.chkVersion.UseVisualStyleBackColor = true;
            // 
            // chkDevName
            // 
            this.chkDevName.AutoSize = true;
            this.chkDevName.Location = new System.Drawing.Point(12, 44);
            this.chkDevName.Name = "chkDevName";
            this.chkDevName.Size = new System.Drawing.Size(88, 17);
            this.chkDevName.TabIndex = 1;
            this.chkDevName.Text = "Device name";
            this.chkDevName.UseVisualStyleBackColor = true;
            // 
            // chkFirst
            // 
            this.chkFirst.AutoSize = true;
            this.chkFirst.Location = new System.Drawing.Point(12, 68);
            this.chkFirst.Name = "chkFirst";
            this.chkFirst.Size = new System.Drawing.Size(112, 17);
            this.chkFirst.TabIndex = 2;
            this.chkFirst.Text = "First / last record";
            this.chkFirst.UseVisualStyleBackColor = true;
            // 
            // chkMax
            // 
            this.chkMax.AutoSize = true;
            this.chkMax.Location = new System.Drawing.Point(12, 92);
            this.chkMax.Name = "chkMax";
            this.chkMax.Size = new System.Drawing.Size(103, 17);
            this.chkMax.TabIndex = 3;
            this.chkMax.Text = "Max / min table";
            this.chkMax.UseVisualStyleBackColor = true;
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.chkDigLabel);
            this.grpData.Controls.Add(this.chkUnit);
            this.grpData.Controls.Add(this.chkSepDT);
            this.grpData.Location = new System.Drawing.Point(219, 72);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(196, 124);
            this.grpData.TabIndex = 6;
            this.grpData.TabStop = false;
            this.grpData.Text = "Data";
            // 
            // chkDigLabel
            // 
            this.chkDigLabel.AutoSize = true;
            this.chkDigLabel.Location = new System.Drawing.Point(12, 20);
            this.chkDigLabel.Name = "chkDigLabel";
            this.chkDigLabel.Size = new System.Drawing.Size(141, 17);
            this.chkDigLabel.TabIndex = 0;
            this.chkDigLabel.Text = "Digital ON / OFF labels";
            this.chkDigLabel.UseVisualStyleBackColor = true;
            // 
            // chkUnit
            // 
            this.chkUnit.AutoSize = true;
            this.chkUnit.Location = new System.Drawing.Point(12, 44);
            this.chkUnit.Name = "chkUnit";
            this.chkUnit.Size = new System.Drawing.Size(129, 17);
            this.chkUnit.TabIndex = 1;
            this.chkUnit.Text = "Unit in column names";
            this.chkUnit.UseVisualStyleBackColor = true;
            // 
            // chkSepDT
            // 
            this.chkSepDT.AutoSize = true;
            this.chkSepDT.Location = new System.Drawing.Point(12, 68);
            this.chkSepDT.Name = "chkSepDT";
            this.chkSepDT.Size = new System.Drawing.Size(141, 17);
            this.chkSepDT.TabIndex = 2;
            this.chkSepDT.Text = "Separate date and time";
            this.chkSepDT.UseVisualStyleBackColor = true;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(12, 211);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 13);
            this.lblMsg.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(259, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSaveCSV
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(427, 241);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveCSV";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save to CSV";
            this.Load += new System.EventHandler(this.frmSaveCSV_Load);
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.CheckBox chkVersion;
        private System.Windows.Forms.CheckBox chkDevName;
        private System.Windows.Forms.CheckBox chkFirst;
        private System.Windows.Forms.CheckBox chkMax;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.CheckBox chkDigLabel;
        private System.Windows.Forms.CheckBox chkUnit;
        private System.Windows.Forms.CheckBox chkSepDT;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
