using System;
using System.Windows.Forms;

namespace WDAViewer
{
    /// <summary>
    /// Lets the user choose which tag columns the table shows. Item i of the list is vw.Tags[i];
    /// OK writes used = 1 for checked tags and 0 for the others, and Cancel changes nothing.
    /// </summary>
    public partial class frmTableSetting : Form
    {
        public bool submit = false;

        private VIEWER vw;

        public frmTableSetting()
        {
            InitializeComponent();
        }

        public frmTableSetting(VIEWER viewer)
        {
            InitializeComponent();
            vw = viewer;
            foreach (TRACK t in vw.Tags)
            {
                clbTags.Items.Add(t.name, t.used == 1);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < vw.Tags.Length; i++)
            {
                vw.Tags[i].used = clbTags.GetItemChecked(i) ? 1 : 0;
            }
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
