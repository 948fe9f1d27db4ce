/*
 * Exports WDA records to CSV, merges several WDA files into one record table, and keeps the file
 * list, merge list and tag grid in step with the shared state they edit. A conversion runs in this
 * order: `GetCSVSetting` updates `initFile.Setting`, `lstFilToCSV` is filled, `ShowCSVProgress`
 * prepares the bars, and `bgwkSaveToCSV` does the writing, reporting increments that
 * `bgwkSaveToCSV_ProgressChanged` adds to the bars on the UI thread. A merge runs in this order:
 * `btnAdd_Click` fills `lstvMergeFile`, `btnMergeTest_Click` builds the merged `tracks` list and
 * starts `bgwkMerge`, and `MergeFile` fills `records` and `curWdaFl`, which `btnSaveFile_Click`
 * later writes as WDA or CSV. The fields `records`, `tracks`, `curWdaFl`, `convResult` and
 * `lstFilToCSV` are shared between the UI handlers and the background workers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
namespace WDAViewer {
    public partial class frmMain : Form {
        /// <summary>
        /// Writes the optional header blocks chosen in `initFile.Setting`, then a column title
        /// line, then one line per row of `rec`. It returns `success`, `aborted` on cancellation,
        /// or `failed` if anything throws. Progress goes out as increments: 0 resets the CSV bar,
        /// the header adds 10*prgFactor, each row adds 1, and the end adds 10*prgFactor. For a
        /// merge of 8000 rows, prgFactor is 100, so 1000+8000+1000 exactly fills a bar whose
        /// maximum is 10000.
        /// </summary>
        CONVRESP SaveRecordToCSV(WDAFile wda, string csvName, DataTable rec, int prgFactor = 1) {
            CONVRESP resp = CONVRESP.failed;
            StreamWriter sw = null;
            try {
                sw = File.CreateText(csvName);
                bgwkSaveToCSV.ReportProgress(0);

                // save header
                string hdLine = "";
                // Each header string already ends in "\r\n" and `WriteLine` adds another line
                // break, so every block is followed by a blank line.
                if (initFile.Setting.xhdrVersion) {   // check extended header
                    hdLine = "WDA File Version :," + wda.GetFileVersion + "\r\n";
                    sw.WriteLine(hdLine);
                }
                if (initFile.Setting.xhdrDevName) {
                    hdLine = "Device Name :," + wda.devName + "\r\n";
                    sw.WriteLine(hdLine);
                }
                if (initFile.Setting.xhdrFirst) {
                    // The format with a comma between date and time puts them in two CSV cells,
                    // for example "05/03/2021,14:02:09". The format with a space keeps them in one
                    // cell.
                    if (initFile.Setting.seperateDT) {
                        hdLine = "First Record :," + wda.FirstRec.ToString("dd/MM/yyyy,HH:mm:ss") + "\r\n";
                        hdLine += "Last Record :," + wda.LastRec.ToString("dd/MM/yyyy,HH:mm:ss") + "\r\n";
                    } else {
                        hdLine = "First Record :," + wda.FirstRec.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";
                        hdLine += "Last Record :," + wda.LastRec.ToString("dd/MM/yyyy HH:mm:ss") + "\r\n";
                    }
                    hdLine += "Total Record :," + wda.Nr.ToString() + "\r\n";
                    sw.WriteLine(hdLine);
                }

                // create new header and max-min
                string newHdLine;
                string maxHdLine;
                string minHdLine;
                // The column titles must match the row layout written below: two time columns when
                // date and time are separated, otherwise one.
                if (initFile.Setting.seperateDT) newHdLine = "No.,Date,Time,";
                else newHdLine = "No.,Date-Time,";
                // One pass over the tracks builds three strings. `newHdLine` gets the column
                // titles, `maxHdLine` collects the [Analog] summary rows and `minHdLine` collects
                // the [Digital] summary rows, despite their names. Only tracks with `en` equal to
                // 1 take part.
                maxHdLine = "[Analog]\r\n";
                minHdLine = "[Digital]\r\n";
                foreach (TRACK tk in wda.tracks) {
                    if (tk.en == 1) {
                        if (tk.ttype == TAG_TYPE.TAG_DIGITAL || tk.ttype == TAG_TYPE.TAG_BATTERY) {
                            newHdLine += tk.name + ",";
                            minHdLine += tk.name + "," + tk.unit + ",";
                            minHdLine += Math.Round(tk.maxVal, tk.decp).ToString() + "," + tk.maxValCnt.ToString() + ",";
                            minHdLine += Math.Round(tk.minVal, tk.decp).ToString() + "," + tk.minValCnt.ToString() + "\r\n";
                        } else {    // Analog
                            // The unit is appended only to analog column titles; digital and
                            // battery titles are always the bare name.
                            if (initFile.Setting.showUnit) newHdLine += tk.name + "(" + tk.unit + "),";
                            else newHdLine += tk.name + ",";
                            maxHdLine += tk.name + "," + tk.unit + ",";
                            maxHdLine += Math.Round(tk.maxVal, tk.decp).ToString() + "," + tk.maxValCnt.ToString() + ",";
                            maxHdLine += Math.Round(tk.minVal, tk.decp).ToString() + "," + tk.minValCnt.ToString() + "\r\n";
                        }
                    }
                }
                if (initFile.Setting.xhdrMax) {
                    hdLine = "Amount of Tag/CH :," + wda.nTk.ToString() + "\r\n";
                    hdLine += "Tag/CH,Unit,Max,Max Count,Min,Min Count\r\n";
                    hdLine += maxHdLine + minHdLine;
                    sw.WriteLine(hdLine);
                }
                // save new header
                sw.WriteLine(newHdLine);
                // The second argument adds 10 to the overall bar, whose share per file is 100, as
                // set in `ShowCSVProgress`.
                bgwkSaveToCSV.ReportProgress(10 * prgFactor, 10);

                string colName;
                int n = 1;
                // The two row loops differ only for bit tracks. With `showOnOffLabel` set, a cell
                // holding "1" is written as `unitON`, and any other value as `unitOFF`.
                if (initFile.Setting.showOnOffLabel) {
                    foreach (DataRow r in rec.Rows) {
                        // Each line starts with a 1-based sequence number `n` and the timestamp.
                        // Every value is followed by a comma, so data lines end with a trailing
                        // comma, as the title line does.
                        if (initFile.Setting.seperateDT) hdLine = n.ToString() + "," + ((DateTime)r["DateTime"]).ToString("dd/MM/yyyy,HH:mm:ss") + ",";
                        else hdLine = n.ToString() + "," + ((DateTime)r["DateTime"]).ToString("dd/MM/yyyy HH:mm:ss") + ",";
                        foreach (TRACK tk in wda.tracks) {
                            if (tk.en == 1) {
                                if (tk.dtype == (int)TRACK.DTYPE.BIT) {
                                    // Bit tracks are read from column "cD"+name and other tracks
                                    // from "cA"+name. A row without such a column throws, and the
                                    // catch turns that into `failed`.
                                    colName = "cD" + tk.name;
                                    if ((string)r[colName] == "1") hdLine += tk.unitON + ",";
                                    else hdLine += tk.unitOFF + ",";
                                } else {
                                    colName = "cA" + tk.name;
                                    hdLine += r[colName].ToString() + ",";
                                }
                            }
                        }
                        sw.WriteLine(hdLine);
                        n = n + 1;

                        // Each written row advances the CSV bar by one step.
                        bgwkSaveToCSV.ReportProgress(1);
                        // check abort
                        if (bgwkSaveToCSV.CancellationPending) {
                            bgwkSaveToCSV.ReportProgress(-1);
                            resp = CONVRESP.aborted;
                            break;
                        }
                    }
                } else {
                    foreach (DataRow r in rec.Rows) {
                        if (initFile.Setting.seperateDT) hdLine = n.ToString() + "," + ((DateTime)r["DateTime"]).ToString("dd/MM/yyyy,HH:mm:ss") + ",";
                        else hdLine = n.ToString() + "," + ((DateTime)r["DateTime"]).ToString("dd/MM/yyyy HH:mm:ss") + ",";
                        foreach (TRACK tk in wda.tracks) {
                            if (tk.en == 1) {
                                if (tk.dtype == (int)TRACK.DTYPE.BIT) colName = "cD" + tk.name;
                                else colName = "cA" + tk.name;
                                hdLine += r[colName].ToString() + ",";
                            }
                        }
                        sw.WriteLine(hdLine);
                        n = n + 1;

                        bgwkSaveToCSV.ReportProgress(1);
                        // check abort
                        if (bgwkSaveToCSV.CancellationPending) {
                            bgwkSaveToCSV.ReportProgress(-1);
                            resp = CONVRESP.aborted;
                            break;
                        }
                    }

                }
                // Only a run that finished all rows adds the closing step: 10*prgFactor on the CSV
                // bar and 90 on the overall bar, which completes this file's 100.
                if (resp != CONVRESP.aborted) {
                    bgwkSaveToCSV.ReportProgress(10 * prgFactor, 90);
                    resp = CONVRESP.success;
                }
                // The writer is flushed and disposed only on this path; any exception earlier goes
                // to the catch instead.
                sw.Flush();
                sw.Dispose();
            } catch (Exception e) {
                // A file that could not be written whole is a failure, and its writer is let go.
                resp = CONVRESP.failed;
                if (sw != null) sw.Dispose();
                MessageBox.Show(e.Message);
            }
            return (resp);
        }
        /// <summary>
        /// Enables or disables these controls as one group. It is called with false just before a
        /// conversion starts and with true when the progress panel is closed.
        /// </summary>
        void ShowHideCSVButton(bool show) {
            toolStrip1.Enabled = chkShowMerge.Enabled = btnAdd.Enabled = btnRemove.Enabled = btnClear.Enabled
                = btnFileOpen.Enabled = btnFileDelete.Enabled = btnFileConv.Enabled = btnMergeTest.Enabled 
                = btnMergeOpen.Enabled = grpMergeSave.Enabled = show;
        }
        /// <summary>
        /// When called from a worker thread, it re-invokes itself on the UI thread through `Invoke`
        /// and returns. An empty `fname` leaves the file label as it was and updates only the
        /// status.
        /// </summary>
        void SetFileProgress(string fname, string status) {
            if (this.InvokeRequired) {
                InvokeSetFnProgress inv = new InvokeSetFnProgress(SetFileProgress);
                this.Invoke(inv, fname, status);
                return;
            }
            if (fname != "") lblPrgFileName.Text = fname;
            lblPrgStatus.Text = status;
        }
        /// <summary>
        /// Marshals to the UI thread in the same way. A value of zero or less leaves that bar's
        /// maximum unchanged.
        /// </summary>
        void SetMaxProgress(int csv, int all) {
            if (this.InvokeRequired) {
                InvokeSetProgress inv = new InvokeSetProgress(SetMaxProgress);
                this.Invoke(inv, csv, all);
                return;
            }
            if (csv > 0) prgConvCSV.Maximum = csv;
            if (all > 0) prgConvAll.Maximum = all;
        }
        /// <summary>
        /// The overall bar gets 100 units per file, which `SaveRecordToCSV` fills as 10 plus 90 per
        /// finished file. For example, 3 files give a maximum of 300, and both 0 and 1 give 100.
        /// </summary>
        void ShowCSVProgress(int nFile) {
            pnPrgConvCSV.Visible = true;
            if (nFile > 1) prgConvAll.Maximum = 100 * nFile;
            else prgConvAll.Maximum = 100;
            prgConvAll.Value = prgConvCSV.Value = 0;
            lblPrgFileName.Text = "-";
            lblPrgStatus.Text = "Converting...( 1/" + nFile.ToString() + " )";
            btnPrgClose.Text = "Abort";

        }
        /// <summary>
        /// Loads the current CSV options into the dialog and shows it modally. Only on submit are
        /// the options, the save path and the save name copied back into `initFile.Setting`. It
        /// returns false, leaving the settings untouched, if the dialog is not submitted.
        /// </summary>
        bool GetCSVSetting(int nFile, string csvName) {
            frmSaveCSV saveCSV = new frmSaveCSV(initFile.Setting.csvSavePath, csvName, nFile - 1);
            saveCSV.enVersion = initFile.Setting.xhdrVersion;
            saveCSV.enDevName = initFile.Setting.xhdrDevName;
            saveCSV.enFirst = initFile.Setting.xhdrFirst;
            saveCSV.enMax = initFile.Setting.xhdrMax;
            saveCSV.enDigLabel = initFile.Setting.showOnOffLabel;
            saveCSV.enUnit = initFile.Setting.showUnit;
            saveCSV.enSepDT = initFile.Setting.seperateDT;

            saveCSV.ShowDialog();

            if (!saveCSV.submit) {
                saveCSV.Dispose();
                return (false);
            }
            initFile.Setting.xhdrVersion = saveCSV.enVersion;
            initFile.Setting.xhdrDevName = saveCSV.enDevName;
            initFile.Setting.xhdrFirst = saveCSV.enFirst;
            initFile.Setting.xhdrMax = saveCSV.enMax;
            initFile.Setting.showOnOffLabel = saveCSV.enDigLabel;
            initFile.Setting.showUnit = saveCSV.enUnit;
            initFile.Setting.seperateDT = saveCSV.enSepDT;

            // `GetFullPath` turns a relative folder into an absolute one, which
            // `bgwkSaveToCSV_DoWork` then joins with a backslash and the file name.
            initFile.Setting.csvSavePath = System.IO.Path.GetFullPath(saveCSV.svPath);
            initFile.Setting.csvSaveName = saveCSV.svName;
            saveCSV.Dispose();
            return (true);
        }
        /// <summary>
        /// Runs on the worker thread. The argument "Merge" (from `btnSaveFile_Click`) writes the
        /// merged `records` through `SaveRecordToCSV`. A null argument (from `btnConvCSV_Click`)
        /// converts each entry of `lstFilToCSV` through `ConvertToCSV`. An empty list throws at
        /// index 0, and the catch records `failed`.
        /// </summary>
        private void bgwkSaveToCSV_DoWork(object sender, DoWorkEventArgs e) {
            try {
                string csvPath = initFile.Setting.csvSavePath;
                // `convResult` starts as `success` and is read by
                // `bgwkSaveToCSV_RunWorkerCompleted` after this method ends.
                convResult = CONVRESP.success;
                if ((string)e.Argument != "Merge") {
                    if (lstFilToCSV.Count > 1) {
                        int nCurConvert = 1;
                        string sAmountFile = lstFilToCSV.Count.ToString();

                        foreach (listCSV csv in lstFilToCSV) {
                            // loop convert
                            string saveCsv = Path.GetFileNameWithoutExtension(csv.dispName);
                            // check abort
                            if (bgwkSaveToCSV.CancellationPending) {
                                bgwkSaveToCSV.ReportProgress(-1);
                                convResult = CONVRESP.aborted;
                                break;
                            }
                            SetFileProgress(saveCsv, "Converting...( " + nCurConvert.ToString() + "/" + sAmountFile + " )");
                            convResult = ConvertToCSV(csv.wdaFile, csv.dispName, csvPath + @"\" + saveCsv + ".csv");
                            if (convResult != CONVRESP.success) break;

                            nCurConvert = nCurConvert + 1;
                        }
                    } else {    // only one file.
                        listCSV csv = lstFilToCSV[0];
                        string saveCsv = Path.GetFileNameWithoutExtension(csv.csvnm);
                        SetFileProgress(saveCsv, "Converting...( 1/1 )");
                        convResult = ConvertToCSV(csv.wdaFile, csv.dispName, csvPath + @"\" + saveCsv + ".csv");
                    }
                } else {
                    listCSV csv = lstFilToCSV[0];
                    string saveCsv = Path.GetFileNameWithoutExtension(csv.csvnm);
                    SetFileProgress(saveCsv, "Converting...( 1/1 )");
                    convResult = SaveRecordToCSV(curWdaFl, csvPath + @"\" + saveCsv + ".csv", records, csv.prgFac);
                }
            } catch (Exception err) {
                // Any exception outside the per-file conversions ends the run as `failed`, with
                // its message shown in the status strip.
                tsslSts.Text = err.Message;
                convResult = CONVRESP.failed;
            }
        }
        /// <summary>
        /// Progress values are increments, not positions. A negative value zeroes both bars, zero
        /// zeroes the CSV bar, and a positive value is added to the CSV bar and clamped at its
        /// maximum. For example, a value of 95 on a bar with maximum 100 plus a step of 10 gives
        /// 100. An int in `UserState` is added to the overall bar with the same clamp.
        /// </summary>
        private void bgwkSaveToCSV_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            if (e.ProgressPercentage < 0) prgConvCSV.Value = prgConvAll.Value = 0;
            else if (e.ProgressPercentage == 0) prgConvCSV.Value = e.ProgressPercentage;
            else {
                if (prgConvCSV.Value + e.ProgressPercentage > prgConvCSV.Maximum) prgConvCSV.Value = prgConvCSV.Maximum;
                else prgConvCSV.Value = prgConvCSV.Value + e.ProgressPercentage;
            }
            if (e.UserState != null) {
                int upg = (int)e.UserState;
                if (prgConvAll.Value + upg > prgConvAll.Maximum) prgConvAll.Value = prgConvAll.Maximum;
                else prgConvAll.Value = prgConvAll.Value + upg;
            }
        }
        /// <summary>
        /// Maps the final `convResult` to the status text, and returns the button to "Close" so the
        /// next click hides the panel.
        /// </summary>
        private void bgwkSaveToCSV_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (convResult == CONVRESP.failed) lblPrgStatus.Text = "Failed to converting csv file.";
            else if (convResult == CONVRESP.aborted) lblPrgStatus.Text = "Converting aborted by user.";
            else lblPrgStatus.Text = "Converting to csv file have compelted.";
            btnPrgClose.Text = "Close";
        }

        /// <summary>
        /// The button's text holds its mode. "Abort" requests cancellation and switches the text to
        /// "Close"; a second click hides the panel and re-enables the controls.
        /// `bgwkSaveToCSV_RunWorkerCompleted` later overwrites the status text set here.
        /// </summary>
        private void btnClosePrg_Click(object sender, EventArgs e) {
            if (btnPrgClose.Text == "Abort") {
                if (bgwkSaveToCSV.IsBusy) bgwkSaveToCSV.CancelAsync();
                lblPrgStatus.Text = "Aborted by user.";
                btnPrgClose.Text = "Close";
                return;
            }
            pnPrgConvCSV.Visible = false;
            ShowHideCSVButton(true);
        }

        /// <summary>
        /// The typed path becomes `wdaPath` before the folder is listed, so the list always
        /// reflects the text box.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e) {
            wdaPath = txtCurrDataPath.Text;
            ListFolder();
        }
        /// <summary>
        /// The dialog opens at the current `wdaPath`; a chosen folder goes into the text box and is
        /// listed through `btnRefresh_Click`.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e) {
            folderBrowserDialog1.SelectedPath = wdaPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
                txtCurrDataPath.Text = folderBrowserDialog1.SelectedPath;
                btnRefresh_Click(sender, e);
            }
        }
        /// <summary>
        /// The prompt is built with the plural text and switched to the singular one for a single
        /// selection. Files are deleted from the folder in the text box, using the name shown in
        /// the second column.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e) {
            frmMsgBox msgBox = new frmMsgBox("Confirmation", MessageBoxButtons.YesNo, new string[] { "Do you want to delete these selected files ?" });
            if (lstvFile.SelectedItems.Count > 0) {
                if (lstvFile.SelectedItems.Count == 1) msgBox.SetMsg(new string[] { "Do you want to delete the selected file ?" });
                msgBox.ShowDialog();
                if (msgBox.res != DialogResult.Yes) return;
                foreach (ListViewItem item in lstvFile.SelectedItems) {
                    File.Delete(txtCurrDataPath.Text + "\\" + item.SubItems[1].Text);
                    item.Remove();
                }
            }
        }
        /// <summary>
        /// With several files the suggested CSV name is "-", and each entry is created without a
        /// save name. With one file it is the file name with ".csv", and its entry also receives
        /// `csvSaveName` from the dialog.
        /// </summary>
        private void btnConvCSV_Click(object sender, EventArgs e) {
            if (lstvFile.SelectedItems.Count == 0) return;

            string csvName;
            if (lstvFile.SelectedItems.Count > 1) csvName = "-";
            else csvName = Path.GetFileNameWithoutExtension(lstvFile.SelectedItems[0].SubItems[1].Text) + ".csv";

            // select destination
            if (!GetCSVSetting(lstvFile.SelectedItems.Count, csvName)) return;

            lstFilToCSV.Clear();
            if (lstvFile.SelectedItems.Count > 1) {
                foreach (ListViewItem item in lstvFile.SelectedItems) {
                    lstFilToCSV.Add(new listCSV((WDAFile)item.Tag, item.SubItems[1].Text));
                }
            } else {
                ListViewItem item = lstvFile.SelectedItems[0];
                lstFilToCSV.Add(new listCSV((WDAFile)item.Tag, item.SubItems[1].Text, initFile.Setting.csvSaveName));
            }

            ShowCSVProgress(lstFilToCSV.Count);
            ShowHideCSVButton(false);
            bgwkSaveToCSV.RunWorkerAsync();
        }

        /// <summary>
        /// A selected file is skipped if the merge list already has an item with the same name in
        /// the second column. Each added clone enables `btnMergeTest` and disables the open/save
        /// panel, so the merge must be run again before saving.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            try {
                if (lstvFile.SelectedItems.Count >= 1) {
                    bool pass;
                    foreach (ListViewItem l in lstvFile.SelectedItems) {
                        pass = true;
                        if (lstvMergeFile.Items.Count > 0) {
                            foreach (ListViewItem j in lstvMergeFile.Items) {
                                if (j.SubItems[1].Text == l.SubItems[1].Text) {
                                    pass = false;
                                    break;
                                }
                            }
                        }
                        if (pass) {
                            lstvMergeFile.Items.Add((ListViewItem)l.Clone());
                            btnMergeTest.Enabled = true;
                            pnMergeOpenSave.Enabled = false;
                        }
                    }
                }
            } catch (SystemException ex) {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// Any removal also calls for a new merge test. Emptying the list disables `btnMergeTest`
        /// and clears the merged tag list.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {
            if (lstvMergeFile.SelectedItems.Count > 0) {
                foreach (ListViewItem l in lstvMergeFile.SelectedItems) {
                    l.Remove();
                    btnMergeTest.Enabled = true;
                    pnMergeOpenSave.Enabled = false;
                }
                if (lstvMergeFile.Items.Count > 0) btnMergeTest.Enabled = true;
                else {
                    btnMergeTest.Enabled = false;
                    lstvMergeTags.Items.Clear();
                }
            }
        }
        /// <summary>
        /// Resets the merge area to its empty state: no files, no tags, and neither testing nor
        /// saving possible.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e) {
            lstvMergeFile.Items.Clear();
            btnMergeTest.Enabled = false;
            pnMergeOpenSave.Enabled = false;
            lstvMergeTags.Items.Clear();
        }

        /// <summary>
        /// Items with image index 0 or 1 are folder entries, which `lstvFile_MouseDoubleClick`
        /// treats as "up" and "enter folder". Deselecting them keeps file actions limited to data
        /// files.
        /// </summary>
        private void lstvFile_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
            if (e.Item.ImageIndex < 2) e.Item.Selected = false;
        }
        /// <summary>
        /// A double click with exactly one selection opens that file. Otherwise the clicked item's
        /// image index decides: 0 goes up one folder, 1 enters the named folder, and either case
        /// relists. Exceptions end up in the status strip.
        /// </summary>
        private void lstvFile_MouseDoubleClick(object sender, MouseEventArgs e) {
            ListViewItem item = lstvFile.HitTest(e.Location).Item;
            try {
                if (lstvFile.SelectedItems.Count == 1) OpenFile(item);
                else {
                    if (item.ImageIndex == 0) {
                        UpFolder();
                        ListFolder();
                    } else if (item.ImageIndex == 1) {
                        EnterFolder(item.SubItems[1].Text);
                        ListFolder();
                    }
                }
            } catch (SystemException ex) {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// On a right click with a selection, the merge menu is shown when the merge view is
        /// checked, otherwise the file menu. The clicked item is kept in the menu's `Tag` for
        /// `openToolStripMenuItem_Click` to use.
        /// </summary>
        private void lstvFile_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                ListViewItem item = lstvFile.HitTest(e.Location).Item;
                if (lstvFile.SelectedItems.Count > 0) {
                    if (chkShowMerge.Checked) {
                        cMenuMerge.Tag = item;
                        cMenuMerge.Show(sender as Control, e.Location);
                    } else {
                        cMenuLstvFile.Tag = item;
                        cMenuLstvFile.Show(sender as Control, e.Location);
                    }
                }
            }
        }

        private void btnFileOpen_Click(object sender, EventArgs e) {
            if (lstvFile.SelectedItems.Count > 0) {
                OpenFile(lstvFile.SelectedItems[0]);
            }
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenFile((ListViewItem)cMenuLstvFile.Tag);
        }
        private void addToolStripMenuItem_Click(object sender, EventArgs e) {
            btnAdd_Click(sender, e);
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e) {
            btnDelete_Click(sender, e);
        }
        private void convertToCSVToolStripMenuItem_Click(object sender, EventArgs e) {
            btnConvCSV_Click(sender, e);
        }

        /// <summary>
        /// Returns the chosen folder and name joined by a backslash, or the text "FALSE" when the
        /// dialog is not submitted; `btnSaveFile_Click` checks for that text.
        /// </summary>
        string GetWDASaveSetting() {
            frmSaveWDA saveWDA = new frmSaveWDA(initFile.Setting.wdaSavePath, initFile.Setting.wdaSaveName);
            saveWDA.ShowDialog();
            if (saveWDA.submit) {
                initFile.Setting.wdaSavePath = saveWDA.svPath;
                initFile.Setting.wdaSaveName = saveWDA.svName;
                saveWDA.Dispose();
                return (saveWDA.svPath + "\\" + saveWDA.svName);
            }
            saveWDA.Dispose();
            return ("FALSE");
        }
        /// <summary>
        /// Runs on the `bgwkMerge` thread. `maxVal` and `minVal` start at opposite extremes, so the
        /// first loaded file always replaces them. Each file is loaded into an empty copy of the
        /// `records` schema and merged in. A failed load puts the file's error in the status strip
        /// and returns false, leaving `records` partly filled.
        /// </summary>
        bool MergeFile(List<WDAFile> lstWDA) {
            maxVal = double.MinValue;
            minVal = double.MaxValue;
            records = new DataTable("MultiFile");
            WDAFile.ResetTrackMaxMin(tracks);
            WDAFile.LoadColumn(records, tracks);
            foreach (WDAFile wf in lstWDA) {
                wf.ResetTrackMaxMin();
                FileStream fs = File.OpenRead(wf.fileName);
                DataTable dt = records.Clone();
                bool ret = wf.LoadData(fs, dt, tracks);
                fs.Close();
                if (ret) {
                    records.Merge(dt);
                    if (wf.maxVal > maxVal) maxVal = wf.maxVal;
                    if (wf.minVal < minVal) minVal = wf.minVal;
                }
                else {
                    tsslSts.Text = wf.ErrResp;
                    return (false);
                }
            }
            // Rows arrive grouped by file. Sorting on DateTime puts them in time order, and
            // ToTable replaces records with the sorted copy, whose first and last rows give the
            // merged range.
            DataView dv = records.DefaultView;
            dv.Sort = "DateTime ASC";
            records = dv.ToTable();
            // `curWdaFl` becomes a new file built from the merged data, which `bgwkSaveWDA_DoWork`
            // and the CSV export later use. Column 0 is read as the timestamp. With no rows at
            // all, `Rows[0]` throws, and the exception reaches `bgwkMerge_RunWorkerCompleted` as
            // `e.Error`.
            curWdaFl = new WDAFile();
            curWdaFl.devName = nameMerge;
            curWdaFl.tracks = tracks;
            curWdaFl.FirstRec = (DateTime)records.Rows[0][0];
            curWdaFl.LastRec = (DateTime)records.Rows[records.Rows.Count-1][0];
            curWdaFl.Nr = records.Rows.Count;
            curWdaFl.nTk = tracks.Count;
            return(true);
        }
        private void chkShowMerge_CheckedChanged(object sender, EventArgs e) {
            ShowMergeFile();
        }
        /// <summary>
        /// Prepares the chart view from the merged `tracks`: colors are assigned, the tag grid is
        /// rebuilt, and the chart panel is shown.
        /// </summary>
        private void btnMergeOpen_Click(object sender, EventArgs e) {
            try {
                AssignColor(tracks);
                TagObjToTagTb(tracks);
                ShowPanel(PN_MODE.CHART);
                EnableTabNav(true);
            } catch (SystemException ex) {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// Builds the merged tag list from every enabled track of every file in the merge list. A
        /// track whose name is already listed adds to that row's amount instead of making a new
        /// row. With `mergeSameDevice` set, only a row from the same device counts; a same-named
        /// track from another device is renamed device_name on the file's own TRACK object, and
        /// matching continues under the new name. For example, "Temp" from devices A and B gives
        /// rows "Temp" and "B_Temp".
        /// </summary>
        private void btnMergeTest_Click(object sender, EventArgs e) {
            try {
                List<string> sName = new List<string>();
                bool is_same;
                List<WDAFile> arrWDA = new List<WDAFile>();
                if (lstvMergeFile.Items.Count > 0) {
                    nameMerge = "";
                    lstvMergeTags.Items.Clear();
                    List<TRACK> vtk = new List<TRACK>();
                    int _no;
                    foreach (ListViewItem lstItem in lstvMergeFile.Items) {
                        var wdaFile = (WDAFile)lstItem.Tag;
                        arrWDA.Add(wdaFile);
                        if (sName.IndexOf(wdaFile.devName) == -1) sName.Add(wdaFile.devName);
                        foreach (TRACK tk in wdaFile.tracks) {
                            if (tk.en != 0) {
                                is_same = false;
                                if (lstvMergeTags.Items.Count > 0) {
                                    foreach (ListViewItem lstChItem in lstvMergeTags.Items) {
                                        if (lstChItem.SubItems[2].Text == tk.name) {
                                            _no = int.Parse(lstChItem.SubItems[4].Text) + 1;    // amount
                                            if (initFile.Setting.mergeSameDevice) {
                                                if (lstChItem.SubItems[1].Text == wdaFile.devName) {
                                                    // found
                                                    lstChItem.SubItems[4].Text = _no.ToString();    // amount
                                                    is_same = true;
                                                    break;
                                                } else {
                                                    tk.name = wdaFile.devName + "_" + tk.name;
                                                }
                                            } else {
                                                // found
                                                lstChItem.SubItems[4].Text = _no.ToString();    // amount
                                                is_same = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (!is_same) {
                                    // add to merge tags
                                    ListViewItem newCh = new ListViewItem("");
                                    // `no` is the track's 0-based row index, and the grid shows it
                                    // plus one; `TagTbToTagObj` and `TagAlmObjToTagAlmTb` rely on
                                    // that offset.
                                    tk.no = lstvMergeTags.Items.Count;
                                    newCh.SubItems[0].Text = (lstvMergeTags.Items.Count + 1).ToString();  // no.
                                    newCh.SubItems.Add(wdaFile.devName);    // device
                                    newCh.SubItems.Add(tk.name);    // name
                                    newCh.SubItems.Add(tk.unit);    // unit
                                    newCh.SubItems.Add("1");    // amount
                                    lstvMergeTags.Items.Add(newCh);
                                    vtk.Add(tk.ShallowCopy());
                                }
                            }
                        }
                    }

                    // Distinct device names, in first-seen order, are joined with "+", for example
                    // "DevA+DevB", and the result becomes the merged file's device name.
                    for (int i = 0; i < sName.Count; i++) {
                        if (i > 0) nameMerge += "+";
                        nameMerge += sName[i];
                    }
                    // `tracks` must be replaced before the worker starts, because `MergeFile`
                    // builds the record columns from it.
                    tracks = vtk;
                    bgwkMerge.RunWorkerAsync(arrWDA);

                }
            } catch (Exception ex) {
                tsslSts.Text = ex.Message;
            }
        }
        private void btnSaveFile_Click(object sender, EventArgs e) {
            try {
                if (rdoSaveWDA.Checked) {
                    string fl = GetWDASaveSetting();
                    if (fl == "FALSE") return;
                    bgwkSaveWDA.RunWorkerAsync(fl);
                } else {    // csv
                    // select destination
                    if (!GetCSVSetting(1, "")) return;

                    ShowCSVProgress(1);
                    float num = records.Rows.Count / 80f;
                    prgConvCSV.Maximum = ((int)num) * 100;

                    lstFilToCSV.Clear();
                    lstFilToCSV.Add(new listCSV(curWdaFl, "Merging file", initFile.Setting.csvSaveName, (int)num));
                    ShowHideCSVButton(false);
                    bgwkSaveToCSV.RunWorkerAsync("Merge");
                }
            } catch (Exception ex) {
                tsslSts.Text = ex.Message;
            }
        }
        /// <summary>
        /// Marshals to the UI thread when needed. `showBtn` enables the open/save panel and
        /// `showPn` shows the merge status panel.
        /// </summary>
        void SetPNMerge(bool showBtn, bool showPn) {
            if (this.InvokeRequired) {
                InvokeSetPNMerge inv = new InvokeSetPNMerge(SetPNMerge);
                this.Invoke(inv, showBtn, showPn);
                return;
            }
            pnMergeOpenSave.Enabled = showBtn;
            pnMergeStatus.Visible = showPn;
        }
        /// <summary>
        /// Disables saving and shows the status panel while `MergeFile` runs. Its result is kept in
        /// `MergeSuccess` for the completion handler.
        /// </summary>
        private void bgwkMerge_DoWork(object sender, DoWorkEventArgs e) {
            SetPNMerge(false, true);
            MergeSuccess = MergeFile((List<WDAFile>)e.Argument);
        }
        private void bgwkMerge_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // A merge that threw leaves MergeSuccess from the run before, so the error decides first.
            if (e.Error == null && MergeSuccess) {
                // Only a finished, successful merge enables open and save and hides the status
                // panel.
                SetPNMerge(true, false);
            } else {
                SetPNMerge(false, false);
                if (e.Error != null) tsslSts.Text = e.Error.Message;
                MessageBox.Show("Merging file Failed.");
            }
        }
        /// <summary>
        /// The save result is kept in `respSvWDA`, which `bgwkSaveWDA_RunWorkerCompleted` reads to
        /// choose its message. Any file error is written to the status strip with its code and
        /// text.
        /// </summary>
        private void bgwkSaveWDA_DoWork(object sender, DoWorkEventArgs e) {
            respSvWDA = curWdaFl.SaveFile((string)e.Argument, records);
            if (curWdaFl.fileErr != WDAFile.FILEERR.No_Error) tsslSts.Text = curWdaFl.fileErr.ToString() + " : " + curWdaFl.ErrResp;
        }
        private void bgwkSaveWDA_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (respSvWDA) MessageBox.Show("Completed.", "Save To WDA");
            else MessageBox.Show("Failed", "Save To WDA");
        }
        /// <summary>
        /// Column 0 of `records` (the timestamp) is skipped; column i takes its caption from the
        /// name cell of grid row i-1. For example, columns DateTime, cAT1, cDD1 take their captions
        /// from rows 0 and 1.
        /// </summary>
        void UpdateRecordColumn() {
            int i = 1, j = 0;

            while (i < records.Columns.Count) {
                DataColumn col = records.Columns[i];
                DataGridViewRow row = dtgvTag.Rows[j];
                col.Caption = row.Cells[1].Value.ToString();
                i++;
                j++;
            }
        }
        /// <summary>
        /// Each grid row is matched to the track whose `no` equals the row number minus one, and
        /// its name, unit, color and alarm are copied back. Combo index 0 means no alarm (-1), and
        /// index k from 1 up gives `alarmID` k-1, so the third entry gives 1. Any error reading the
        /// combo also gives -1.
        /// </summary>
        void TagTbToTagObj() {
            foreach (DataGridViewRow row in dtgvTag.Rows) {
                int _no = int.Parse(row.Cells[0].Value.ToString()) - 1;
                foreach (TRACK tk in tracks) {
                    if (tk.no == _no) {
                        tk.name = (string)row.Cells[1].Value;
                        tk.Unit = (string)row.Cells[2].Value;
                        tk.gcolor = row.Cells[6].Style.BackColor.ToArgb();
                        try {
                            int alid = ((DataGridViewComboBoxCell)row.Cells[8]).Items.IndexOf(row.Cells[8].Value);
                            if (alid < 1) tk.alarmID = -1;
                            else tk.alarmID = alid-1;
                        } catch {
                            tk.alarmID = -1;
                        }
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Each source track replaces, with a copy, the destination entry with the same `no`.
        /// Destination entries without a match are left as they are.
        /// </summary>
        void TagObjToTagObj(TRACK[] desTk, TRACK[] srcTk) {
            foreach (TRACK tk in srcTk) {
                for (int i = 0; i < desTk.Length; i++) {
                    if (desTk[i].no == tk.no) {
                        desTk[i] = tk.ShallowCopy();
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid from the tracks whose `en` is 1, numbered 1, 2, 3 in list order. The
        /// numbers match `tk.no + 1` when `no` is the track's position among those tracks, as
        /// `btnMergeTest_Click` assigns it. Digital and battery tags are labelled "Digital" and all
        /// others "Analog".
        /// </summary>
        void TagObjToTagTb(List<TRACK> rctk) {
            DataGridViewRow row;
            int _no = 1;
            dtgvTag.Rows.Clear();
            int added;
            foreach (TRACK tk in rctk) {
                if (tk.en == 1) {
                    added = dtgvTag.Rows.Add();
                    row = dtgvTag.Rows[added];
                    row.Cells[0].Value = _no++;
                    row.Cells[1].Value = tk.name;
                    row.Cells[2].Value = tk.unit;
                    if (tk.ttype == TAG_TYPE.TAG_DIGITAL || tk.ttype == TAG_TYPE.TAG_BATTERY) {
                        row.Cells[3].Value = "Digital";
                    } else {
                        row.Cells[3].Value = "Analog";
                    }
                    row.Cells[4].Value = tk.maxVal;
                    row.Cells[5].Value = tk.minVal;
                    row.Cells[6].Style.BackColor = Color.FromArgb(tk.gcolor);
                }
            }
            dtgvTag.Refresh();
        }
        /// <summary>
        /// The reverse of the alarm mapping in `TagTbToTagObj`: `alarmID` below 0 selects combo
        /// item 0, and otherwise item `alarmID`+1. Rows are matched by `no`+1, and any error for a
        /// row leaves that row's cells as they were. It returns early on an empty grid or an empty
        /// or null track array.
        /// </summary>
        void TagAlmObjToTagAlmTb(TRACK[] tk) {
            if (dtgvTag.Rows.Count == 0) return;
            if (tk == null || tk.Length == 0) return;
            foreach (DataGridViewRow row in dtgvTag.Rows) {
                foreach (TRACK track in tk) {
                    if (track.no + 1 == (int)row.Cells[0].Value) {
                        try {
                            row.Cells[6].Style.BackColor = Color.FromArgb(track.gcolor);
                            if (track.alarmID < 0) row.Cells[8].Value = ((DataGridViewComboBoxColumn)dtgvTag.Columns[8]).Items[0];
                            else row.Cells[8].Value = ((DataGridViewComboBoxColumn)dtgvTag.Columns[8]).Items[track.alarmID+1];
                        } catch {
                        }
                    }
                }
            }
        }
    }
}
