using System;
using System.IO;
using System.Windows.Forms;

namespace WDAViewer
{
    /// <summary>
    /// Asks where to save CSV output and which optional parts to write. The caller sets the en*
    /// fields before ShowDialog and reads them, with svPath and svName, after it when submit is
    /// true. For several files (moreFiles > 0) each output is named after its source file, so the
    /// name box only shows "-".
    /// </summary>
    public partial class frmSaveCSV : Form
    {
        public bool enVersion;      // header: WDA file version
        public bool enDevName;      // header: device name
        public bool enFirst;        // header: first / last record and total records
        public bool enMax;          // header: max / min table
        public bool enDigLabel;     // digital values as ON / OFF labels
        public bool enUnit;         // unit in analog column names
        public bool enSepDT;        // date and time in separate columns

        public bool submit = false;
        public string svPath = "";
        public string svName = "";

        private int nMoreFiles;

        public frmSaveCSV()
        {
            InitializeComponent();
        }

        public frmSaveCSV(string path, string name, int moreFiles)
        {
            InitializeComponent();
            nMoreFiles = moreFiles;
            txtPath.Text = path;
            if (moreFiles > 0)
            {
                txtName.Text = "-";
                txtName.Enabled = false;
            }
            else
            {
                txtName.Text = name;
            }
        }

        private void frmSaveCSV_Load(object sender, EventArgs e)
        {
            // The caller sets the fields after the constructor, so the boxes are filled here.
            chkVersion.Checked = enVersion;
            chkDevName.Checked = enDevName;
            chkFirst.Checked = enFirst;
            chkMax.Checked = enMax;
            chkDigLabel.Checked = enDigLabel;
            chkUnit.Checked = enUnit;
            chkSepDT.Checked = enSepDT;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Select the folder to save the CSV file in.";
                if (Directory.Exists(txtPath.Text.Trim()))
                    fbd.SelectedPath = txtPath.Text.Trim();
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = fbd.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The caller passes svPath to Path.GetFullPath, so an empty folder is not accepted.
            if (txtPath.Text.Trim() == "")
            {
                lblMsg.Text = "Please select a folder.";
                txtPath.Focus();
                return;
            }
            if (nMoreFiles <= 0 && txtName.Text.Trim() == "")
            {
                lblMsg.Text = "Please enter a file name.";
                txtName.Focus();
                return;
            }
            svPath = txtPath.Text.Trim();
            svName = txtName.Text.Trim();
            enVersion = chkVersion.Checked;
            enDevName = chkDevName.Checked;
            enFirst = chkFirst.Checked;
            enMax = chkMax.Checked;
            enDigLabel = chkDigLabel.Checked;
            enUnit = chkUnit.Checked;
            enSepDT = chkSepDT.Checked;
            submit = true;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            submit = false;
            Close();
        }
    }
}
