using System;
using System.IO;
using System.Windows.Forms;

namespace WDAViewer
{
    /// <summary>
    /// Asks for the folder and file name of a WDA file to save. The caller joins svPath and
    /// svName when submit is true; the name is used as typed, so it should include the extension.
    /// </summary>
    public partial class frmSaveWDA : Form
    {
        public bool submit = false;
        public string svPath = "";
        public string svName = "";

        public frmSaveWDA()
        {
            InitializeComponent();
        }

        public frmSaveWDA(string path, string name)
        {
            InitializeComponent();
            txtPath.Text = path;
            txtName.Text = name;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Select the folder to save the WDA file in.";
                if (Directory.Exists(txtPath.Text.Trim()))
                    fbd.SelectedPath = txtPath.Text.Trim();
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = fbd.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPath.Text.Trim() == "")
            {
                lblMsg.Text = "Please select a folder.";
                txtPath.Focus();
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                lblMsg.Text = "Please enter a file name.";
                txtName.Focus();
                return;
            }
            svPath = txtPath.Text.Trim();
            svName = txtName.Text.Trim();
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
