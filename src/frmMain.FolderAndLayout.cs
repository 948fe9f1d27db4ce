/*
 * Lets the user browse folders of WDA recordings, load one, and save or reopen a layout of tags,
 * alarms and viewers. Load reads the settings file (window size and data folder) and lists that
 * folder; closing writes them back. ListFolder opens each WDA file and keeps its WDAFile in the
 * item's Tag. OpenFile reads that Tag to fill the shared records, curWdaFl, tracks and range
 * fields. The layout handlers move tags, alarms and viewers between the tables and a
 * ConfigFileXML, writing tables back to objects before saving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WDAViewer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The panel shown under the toolbar: the file list or the tags, alarms and viewers.
        /// </summary>
        enum PN_MODE
        {
            FILE,
            CHART
        };

        /// <summary>
        /// Settings read in frmMain_Load and written in frmMain_FormClosing, including the window
        /// size, data folder and most recent layout file.
        /// </summary>
        InitFileXML initFile = new InitFileXML();
        /// <summary>
        /// The settings file sits beside the executable, not in the data folder.
        /// </summary>
        string iniFileName = Path.Combine(Application.StartupPath, "WDAViewer.xml");
        /// <summary>
        /// Folder being listed; UpFolder and EnterFolder only change it, so ListFolder must run
        /// afterwards to refresh the list.
        /// </summary>
        string wdaPath;
        DataTable records;
        WDAFile curWdaFl;
        List<TRACK> tracks = new List<TRACK>();
        List<ALARM> alarms = new List<ALARM>();
        List<VIEWER> viewers = new List<VIEWER>();
        ListViewItem curLstvVw;
        List<DataGridViewRow> selARows = new List<DataGridViewRow>();
        List<DataGridViewRow> selDRows = new List<DataGridViewRow>();
        List<listCSV> lstFilToCSV = new List<listCSV>();
        CONVRESP convResult;
        bool respSvWDA;
        bool MergeSuccess;
        string nameMerge;
        double maxVal;
        double minVal;

        // Graph colours handed out in track order.
        static readonly Color[] graphColors =
        {
            Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown,
            Color.Magenta, Color.Teal, Color.Olive, Color.Navy, Color.DarkCyan, Color.Maroon
        };

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // A missing or broken settings file leaves the defaults.
            initFile.OpenConfigFileXML(iniFileName);
            Size = new Size(initFile.Setting.wWin, initFile.Setting.hWin);
            wdaPath = initFile.Setting.currDataPath;
            // With no saved folder, the list starts in the process's current directory.
            if (wdaPath == null || wdaPath == "") wdaPath = Directory.GetCurrentDirectory();
            // alarms is still empty here, so the tag table starts with no alarms.
            AlmObjToTagTb(alarms);
            EnableTabNav(false);
            ShowPanel(PN_MODE.FILE);
            ListFolder();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A maximized or minimized size is not stored, so the next start keeps the last normal
            // size.
            if (WindowState == FormWindowState.Normal)
            {
                initFile.Setting.wWin = Width;
                initFile.Setting.hWin = Height;
            }
            initFile.Setting.currDataPath = wdaPath;
            initFile.SaveConfigFileXML(iniFileName);
        }

        /// <summary>
        /// Lists wdaPath: ".." (image 0), the sub folders (image 1) and every WDA file that opens
        /// (image 2, its WDAFile in Tag). Files that fail are named in the status bar.
        /// </summary>
        void ListFolder()
        {
            txtCurrDataPath.Text = wdaPath;
            // BeginUpdate stops a repaint for each item; EndUpdate sits outside the try so it
            // still runs after a caught exception.
            lstvFile.BeginUpdate();
            lstvFile.Items.Clear();
            List<string> errs = new List<string>();
            try
            {
                DirectoryInfo di = new DirectoryInfo(wdaPath);
                // A drive root has no parent, so no ".." item is added there.
                if (di.Parent != null) AddFileItem(0, "..", null);
                foreach (DirectoryInfo sub in di.GetDirectories()) AddFileItem(1, sub.Name, null);
                foreach (FileInfo fi in di.GetFiles())
                {
                    // ToLower makes the match case-insensitive, so "DATA.WDA" is listed too.
                    if (fi.Extension.ToLower() != ".wda") continue;
                    WDAFile w = new WDAFile();
                    // Every file is opened while listing; one that fails is left out and named
                    // with its fileErr instead.
                    if (w.OpenFile(fi.FullName)) AddFileItem(2, fi.Name, w);
                    else errs.Add(fi.Name + " : " + w.fileErr.ToString());
                }
            }
            catch (SystemException ex)
            {
                // An error such as a missing folder stops the listing; items added before it stay
                // in the list.
                errs.Add(ex.Message);
            }
            lstvFile.EndUpdate();
            // With no errors the join is empty, which clears the status bar.
            tsslSts.Text = string.Join(", ", errs.ToArray());
        }
        void AddFileItem(int image, string name, WDAFile w)
        {
            // The first column only carries the image: 0 for "..", 1 for a folder, 2 for a file.
            // OpenFile reads the name from the second column.
            ListViewItem item = new ListViewItem("", image);
            item.SubItems.Add(name);
            if (w != null)
            {
                item.SubItems.Add(w.devName);
                item.SubItems.Add(w.FirstRec.ToString("dd/MM/yyyy HH:mm:ss"));
                item.SubItems.Add(w.LastRec.ToString("dd/MM/yyyy HH:mm:ss"));
                item.SubItems.Add(w.Nr.ToString());
            }
            // Folders get a null Tag, so only items with image 2 hold a WDAFile.
            item.Tag = w;
            lstvFile.Items.Add(item);
        }
        void UpFolder()
        {
            DirectoryInfo di = Directory.GetParent(wdaPath);
            // At a root GetParent returns null and the path stays as it is.
            if (di != null) wdaPath = di.FullName;
        }
        void EnterFolder(string name)
        {
            wdaPath = Path.Combine(wdaPath, name);
        }

        /// <summary>
        /// Loads the item's recording behind the loading box and shows its tags.
        /// </summary>
        void OpenFile(ListViewItem item)
        {
            // Folder and ".." items are ignored here.
            if (item == null || item.ImageIndex != 2) return;
            WDAFile w = (WDAFile)item.Tag;
            frmMsgBox msgBox = new frmMsgBox(new string[] { "Loading " + item.SubItems[1].Text, "" });
            msgBox.ShowAniBox(Location, 1);
            msgBox.Show(this);
            // Refresh paints the box before the load blocks the UI thread.
            msgBox.Refresh();
            try
            {
                DataTable dt = null;
                // If the load fails, records, curWdaFl and tracks keep the previous file's data,
                // and finally still closes the box.
                if (!w.LoadRecords(w.fileName, ref dt))
                {
                    tsslSts.Text = w.ErrResp;
                    return;
                }
                records = dt;
                curWdaFl = w;
                // This is a reference assignment, so edits to tracks also change the WDAFile's own
                // list.
                tracks = w.tracks;
                maxVal = w.maxVal;
                minVal = w.minVal;
                btnMergeOpen_Click(this, EventArgs.Empty);
            }
            finally
            {
                msgBox.Close();
                msgBox.Dispose();
            }
        }

        /// <summary>
        /// Runs on the CSV worker: loads the file's records and writes them to csvFile.
        /// </summary>
        CONVRESP ConvertToCSV(WDAFile w, string name, string csvFile)
        {
            DataTable rec = null;
            if (!w.LoadRecords(w.fileName, ref rec))
            {
                SetFileProgress(name, w.ErrResp);
                return CONVRESP.failed;
            }
            // The maximum is the row count plus 20; for example, 500 rows give 520.
            SetMaxProgress(rec.Rows.Count + 20, 0);
            return SaveRecordToCSV(w, csvFile, rec);
        }

        void ShowPanel(PN_MODE mode)
        {
            // Each button's check state follows its panel, so exactly one panel is visible.
            pnFile.Visible = tsbFile.Checked = (mode == PN_MODE.FILE);
            pnChart.Visible = tsbChart.Checked = (mode == PN_MODE.CHART);
        }
        void EnableTabNav(bool en)
        {
            tsbChart.Enabled = tsbOpenCfg.Enabled = tsbSaveCfg.Enabled = en;
        }
        void AssignColor(List<TRACK> tk)
        {
            // Colours repeat every 12 tracks: track 12 gets Red again because 12 % 12 = 0.
            for (int i = 0; i < tk.Count; i++) tk[i].gcolor = graphColors[i % graphColors.Length].ToArgb();
        }
        void ShowMergeFile()
        {
            pnMerge.Visible = chkShowMerge.Checked;
        }

        private void tsbFile_Click(object sender, EventArgs e)
        {
            ShowPanel(PN_MODE.FILE);
        }
        private void tsbChart_Click(object sender, EventArgs e)
        {
            ShowPanel(PN_MODE.CHART);
        }

        /// <summary>
        /// Saves the tags, alarms and viewers as a layout file (CFG).
        /// </summary>
        private void tsbSaveCfg_Click(object sender, EventArgs e)
        {
            // The dialog starts at the layout file last saved or opened.
            saveFileDialog1.FileName = initFile.Setting.recentCfgFile;
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The tables are written back to the objects first so the arrays hold the user's
            // edits.
            TagTbToTagObj();
            AlmTbToAlmObj(alarms);
            ConfigFileXML cfg = new ConfigFileXML();
            cfg.Setting.Tags = tracks.ToArray();
            cfg.Setting.Alarms = alarms.ToArray();
            cfg.Setting.Viewers = viewers.ToArray();
            string res = cfg.SaveConfigFileXML(saveFileDialog1.FileName);
            // recentCfgFile changes only when the save reports "OK".
            if (res == "OK") initFile.Setting.recentCfgFile = saveFileDialog1.FileName;
            tsslSts.Text = res;
        }

        /// <summary>
        /// Opens a layout file: its alarms, the tags' colours, alarms and Y axes, and its viewers.
        /// </summary>
        private void tsbOpenCfg_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = initFile.Setting.recentCfgFile;
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            ConfigFileXML cfg = new ConfigFileXML();
            string res = cfg.OpenConfigFileXML(openFileDialog1.FileName);
            tsslSts.Text = res;
            if (res != "OK") return;
            initFile.Setting.recentCfgFile = openFileDialog1.FileName;
            // A layout without alarms gives an empty list instead of null.
            alarms = new List<ALARM>(cfg.Setting.Alarms ?? new ALARM[0]);
            AlmObjToAlmTb(alarms);
            AlmObjToTagTb(alarms);
            btnAlmRemove.Enabled = alarms.Count > 0;
            // Old alarm values are cleared before the layout's tag alarms are applied, so none
            // carry over.
            ResetTagAlmValue();
            TagAlmObjToTagAlmTb(cfg.Setting.Tags);
            // The tags' Y axes go straight to the file's tracks, which ShowViewer copies to the viewers.
            foreach (TRACK t in cfg.Setting.Tags ?? new TRACK[0])
            {
                // Tags are matched by no; tags that the loaded file lacks are skipped.
                TRACK tk = tracks.Find(k => k.no == t.no);
                if (tk != null) tk.yxID = t.yxID;
            }
            // The layout's viewers replace the current ones before InitViewer rebuilds them.
            viewers = new List<VIEWER>(cfg.Setting.Viewers ?? new VIEWER[0]);
            InitViewer();
        }
    }
}
