/*
 * Maintains product batches through one BatchSP instance, with a filtered register grid and an
 * entry panel for name, manufacturing date and expiry date. The fields strBatchIdToEdit and
 * isInEditMode hold the state every action shares: FillControlsForEdit sets them when a register
 * row is double-clicked, and ClearFunction resets them. SaveOrEdit validates the entry, then
 * inserts or updates depending on that state. DeleteFunction runs a reference check before
 * removing anything. After each successful save or delete the form calls ClearFunction and then
 * FillRegister, and any exception is reported with its own code prefix, BT01 to BT04.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Batches with their manufacturing and expiry dates. Vouchers also create batches as they
    /// enter them; the batch NA and batches with stock cannot be deleted.
    /// </summary>
    partial class frmProductBatch : Form
    {
        BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Id of the batch loaded for editing, or empty for a new entry; SaveOrEdit sends it as
        /// BatchId and DeleteFunction uses it for the reference check and the delete.
        /// </summary>
        string strBatchIdToEdit = "";
        /// <summary>
        /// Picks update over insert in SaveOrEdit; only FillControlsForEdit sets it and only
        /// ClearFunction clears it.
        /// </summary>
        bool isInEditMode = false;

        public frmProductBatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reloads every batch and filters in the DataView rather than in the query, hiding the row
        /// with id '1' and, when the search box has text, keeping names that start with it.
        /// </summary>
        public void FillRegister()
        {
            try
            {
                DataTable dtbl = SPBatch.BatchViewAll();
                // Quotes are doubled so a search of a'b becomes batchName LIKE 'a''b%', a valid
                // RowFilter literal; the trailing % makes it a prefix match.
                dtbl.DefaultView.RowFilter = "batchId <> '1'" + (txtSearch.Text.Trim() == "" ? "" : " AND batchName LIKE '" + txtSearch.Text.Trim().Replace("'", "''") + "%'");
                dgvRegister.DataSource = dtbl.DefaultView;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BT01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Both dates reset to PublicVariables._currentDate, and Delete stays disabled until a row
        /// is loaded for editing.
        /// </summary>
        public void ClearFunction()
        {
            isInEditMode = false;
            strBatchIdToEdit = "";
            txtBatchName.Text = "";
            dtpMfd.Value = PublicVariables._currentDate;
            dtpExpd.Value = PublicVariables._currentDate;
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            txtBatchName.Focus();
        }

        /// <summary>
        /// The batch is looked up by name, so the grid's batchName cell is the key; the id returned
        /// becomes strBatchIdToEdit.
        /// </summary>
        public void FillControlsForEdit(string strBatchName)
        {
            try
            {
                BatchInfo infoBatch = SPBatch.BatchViewByName(strBatchName);
                strBatchIdToEdit = infoBatch.BatchId;
                txtBatchName.Text = infoBatch.BatchName;
                dtpMfd.Value = infoBatch.Mfd;
                dtpExpd.Value = infoBatch.Expd;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtBatchName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BT02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                string strName = txtBatchName.Text.Trim();
                if (strName == "")
                {
                    DravitroMessage.Show("Enter batch name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtBatchName.Focus();
                    return;
                }
                // Only the date parts are compared, so equal manufacturing and expiry days pass.
                if (dtpMfd.Value.Date > dtpExpd.Value.Date)
                {
                    DravitroMessage.Show("Expiry date should be after manufacturing date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpExpd.Focus();
                    return;
                }
                BatchInfo infoExisting = SPBatch.BatchViewByName(strName);
                // A name match conflicts unless it is the batch being edited, so an update that
                // keeps its own name passes; in new mode strBatchIdToEdit is empty, so any
                // existing id blocks the save.
                if (infoExisting.BatchId != null && infoExisting.BatchId != "" && infoExisting.BatchId != strBatchIdToEdit)
                {
                    DravitroMessage.Show("Batch name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtBatchName.Focus();
                    return;
                }
                BatchInfo infoBatch = new BatchInfo();
                infoBatch.BatchId = strBatchIdToEdit;
                infoBatch.BatchName = strName;
                infoBatch.Mfd = dtpMfd.Value.Date;
                infoBatch.Expd = dtpExpd.Value.Date;
                infoBatch.Extra1 = "";
                infoBatch.Extra2 = "";
                if (!isInEditMode)
                {
                    // The success message shows only when a non-empty id comes back, but the form
                    // is cleared and refreshed either way.
                    if (SPBatch.BatchSaveorEditandGetId(infoBatch) != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // No result is checked here; only an exception stops the success message.
                    SPBatch.BatchEdit(infoBatch);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // Clearing first drops edit mode, so the next save starts a new batch.
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BT03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // When references exist the method returns with the batch still loaded, so the
                    // user stays in edit mode.
                    if (SPBatch.BatchReferenceCheck(strBatchIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPBatch.BatchDelete(strBatchIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BT04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// ClearFunction runs before FillRegister so the entry panel starts in new mode with
        /// today's dates.
        /// </summary>
        private void frmProductBatch_Load(object sender, EventArgs e)
        {
            ClearFunction();
            FillRegister();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke reloads all batches from BatchSP before the filter is applied.
            FillRegister();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOrEdit();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row and is ignored.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["batchName"].Value.ToString());
            }
        }

        private void frmProductBatch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Ctrl+S runs the same validation and save path as the Save button.
                SaveOrEdit();
            }
        }
    }
}
