/*
 * Handles events for two checkbox grids, dtgvXAna and dtgvXDig, and for a few view-editing
 * controls on the main form. Clicking the checkbox in column 0 of either grid toggles it. When
 * more than one row is listed in that grid's selection list (selARows or selDRows) and the clicked
 * row is one of them, every listed row takes the new state. Mouse-up on an editable grid calls the
 * matching collect routine, and the select and unselect buttons call dtgvTagDCollectSel before
 * dtgvTagDSelUnsel. Edits to the y-axis grid, the name box or the select-all box enable
 * btnVwApply.
 */
using System;
using System.Windows.Forms;

namespace WDAViewer
{
    public partial class frmMain : Form
    {
        private void dtgvXAna_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The whole body sits in a try with an empty catch, so any failure is silently
            // swallowed, such as a failed cast on a non-checkbox cell or a header-row index.
            try
            {
                // Only column 0 holds the checkbox; clicks in any other column are ignored.
                if (0 != e.ColumnIndex)
                {
                    return;
                }
                if (dtgvXAna.ReadOnly)
                {
                    return;
                }
                // Multi-row path, used when two or more rows are in selARows. The new state is the
                // opposite of the clicked cell: FalseValue gives setCheck true, and any other
                // value, null included, gives false. Example: three rows are listed, the clicked
                // one is among them and is unchecked, so all three become TrueValue.
                if (1 < selARows.Count)
                {
                    bool inSel = false;
                    bool setCheck = false;
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)dtgvXAna.Rows[e.RowIndex].Cells[0];
                    if (Equals(cCell.Value, cCell.FalseValue))
                    {
                        setCheck = true;
                    }
                    foreach (DataGridViewRow r in selARows)
                    {
                        if (r.Index == e.RowIndex)
                        {
                            inSel = true;
                            break;
                        }
                    }
                    // If the clicked row is outside the list, only that cell changes, and it
                    // receives the bool setCheck rather than TrueValue or FalseValue.
                    if (inSel)
                    {
                        foreach (DataGridViewRow r in selARows)
                        {
                            cCell = (DataGridViewCheckBoxCell)r.Cells[0];
                            if (setCheck)
                            {
                                cCell.Value = cCell.TrueValue;
                            }
                            else
                            {
                                cCell.Value = cCell.FalseValue;
                            }
                        }
                    }
                    else
                    {
                        cCell.Value = setCheck;
                    }
                }
                else
                {
                    // Single-row path: null counts as unchecked, so a cell that was never set
                    // becomes TrueValue on its first click.
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)dtgvXAna.Rows[e.RowIndex].Cells[0];
                    if (Equals(cCell.Value, cCell.FalseValue) || null == cCell.Value)
                    {
                        cCell.Value = cCell.TrueValue;
                    }
                    else
                    {
                        cCell.Value = cCell.FalseValue;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// On each mouse-up over an editable grid, dtgvTagACollectSel is called. A read-only grid
        /// skips it, matching the click handler's early return.
        /// </summary>
        private void dtgvXAna_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dtgvXAna.ReadOnly)
            {
                return;
            }
            dtgvTagACollectSel();
        }
        private void dtgvXAna_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only an exception whose HRESULT equals this exact code is handled, by clearing the
            // offending cell to null. Nothing is done here for any other data error.
            if (e.Exception != null && System.Runtime.InteropServices.Marshal.GetHRForException(e.Exception) == -2147024809)
            {
                dtgvXAna.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            }
        }

        /// <summary>
        /// dtgvTagDCollectSel runs before dtgvTagDSelUnsel(true); the unselect button below follows
        /// the same order with false.
        /// </summary>
        private void btnVwDSel_Click(object sender, EventArgs e)
        {
            dtgvTagDCollectSel();
            dtgvTagDSelUnsel(true);
        }

        private void btnVwDUnSel_Click(object sender, EventArgs e)
        {
            dtgvTagDCollectSel();
            dtgvTagDSelUnsel(false);
        }

        /// <summary>
        /// Finishing any edit in the y-axis grid, or any key release in the name box below, enables
        /// the apply button.
        /// </summary>
        private void dtgvYAxis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            btnVwApply.Enabled = true;
        }

        private void txtVwName_KeyUp(object sender, KeyEventArgs e)
        {
            btnVwApply.Enabled = true;
        }

        /// <summary>
        /// Sets every row of dtgvXDig to TrueValue or FalseValue to match the box, then enables
        /// apply. This runs on every change of Checked, including one made in code.
        /// </summary>
        private void chkDigSelAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDigSelAll.Checked)
            {
                foreach (DataGridViewRow r in dtgvXDig.Rows)
                {
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)r.Cells[0];
                    cCell.Value = cCell.TrueValue;
                }
            }
            else
            {
                foreach (DataGridViewRow r in dtgvXDig.Rows)
                {
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)r.Cells[0];
                    cCell.Value = cCell.FalseValue;
                }
            }
            btnVwApply.Enabled = true;
        }

        /// <summary>
        /// Uses the same toggle logic as the dtgvXAna click handler, applied to dtgvXDig with
        /// selDRows as the selection list.
        /// </summary>
        private void dtgvXDig_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (0 != e.ColumnIndex)
                {
                    return;
                }
                if (dtgvXDig.ReadOnly)
                {
                    return;
                }
                if (1 < selDRows.Count)
                {
                    bool inSel = false;
                    bool setCheck = false;
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)dtgvXDig.Rows[e.RowIndex].Cells[0];
                    if (Equals(cCell.Value, cCell.FalseValue))
                    {
                        setCheck = true;
                    }
                    foreach (DataGridViewRow r in selDRows)
                    {
                        if (r.Index == e.RowIndex)
                        {
                            inSel = true;
                            break;
                        }
                    }
                    if (inSel)
                    {
                        foreach (DataGridViewRow r in selDRows)
                        {
                            cCell = (DataGridViewCheckBoxCell)r.Cells[0];
                            if (setCheck)
                            {
                                cCell.Value = cCell.TrueValue;
                            }
                            else
                            {
                                cCell.Value = cCell.FalseValue;
                            }
                        }
                    }
                    else
                    {
                        cCell.Value = setCheck;
                    }
                }
                else
                {
                    DataGridViewCheckBoxCell cCell = (DataGridViewCheckBoxCell)dtgvXDig.Rows[e.RowIndex].Cells[0];
                    if (Equals(cCell.Value, cCell.FalseValue) || null == cCell.Value)
                    {
                        cCell.Value = cCell.TrueValue;
                    }
                    else
                    {
                        cCell.Value = cCell.FalseValue;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// As with the analog grid, a read-only grid skips the call to dtgvTagDCollectSel.
        /// </summary>
        private void dtgvXDig_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dtgvXDig.ReadOnly)
            {
                return;
            }
            dtgvTagDCollectSel();
        }
        private void dtgvXDig_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Uses the same HRESULT test as the dtgvXAna handler: a matching error clears the cell
            // to null.
            if (e.Exception != null && System.Runtime.InteropServices.Marshal.GetHRForException(e.Exception) == -2147024809)
            {
                dtgvXDig.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base.Dispose runs after the
            // check in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
