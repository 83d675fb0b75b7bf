/*
 * Maintains invoice declarations through one editor bound to a grid. ClearFunction resets the
 * editor to the session date, reloads the grid and returns to new-record mode; a grid double-click
 * loads a row through FillControlsForEdit and switches to update mode. strDeclarationIdForEdit is
 * the state shared by all of this: SaveOrEdit uses it to choose between add and edit, and
 * DeleteDeclaration uses it to pick the record to remove. Every successful save or delete ends in
 * ClearFunction, so the grid is refreshed after each change.
 */
using System;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Keeps the declaration text printed on invoices for a date range of the session branch.
    /// Ranges of two declarations may not overlap.
    /// </summary>
    internal partial class frmInvoiceDeclaration : Form
    {
        #region Variables
        /// <summary>
        /// Empty means a new record. Otherwise it holds the id loaded by FillControlsForEdit.
        /// ClearFunction resets it to empty.
        /// </summary>
        private string strDeclarationIdForEdit = "";
        private readonly InvoiceDeclarationSP invoiceDeclarationSp = new InvoiceDeclarationSP();
        #endregion

        public frmInvoiceDeclaration()
        {
            InitializeComponent();
        }

        #region Private methods
        private void ClearFunction()
        {
            try
            {
                strDeclarationIdForEdit = "";
                // A session date of DateTime.MinValue is treated as unset and replaced by today.
                // DateTimePicker throws when Value is set below its MinDate, so MinValue cannot be
                // assigned directly.
                dtpFromDate.Value = PublicVariables._currentDate == DateTime.MinValue ? DateTime.Today : PublicVariables._currentDate;
                // The To date starts equal to the From date, so saving without touching the dates
                // stores a one-day range and passes the order check.
                dtpToDate.Value = dtpFromDate.Value;
                txtDeclaration.Clear();
                // Only the designer columns are shown; they are filled by DataPropertyName, and
                // the hidden declarationId column is read back on double-click.
                dgvDeclaration.AutoGenerateColumns = false;
                dgvDeclaration.DataSource = invoiceDeclarationSp.InvoiceDeclarationViewAllByCondition("", false, dtpFromDate.Value.Date);
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                dtpFromDate.Focus();
            }
            catch (Exception ex)
            {
                // Each handler prefixes its message with its own tag (ID1 to ID4), which tells
                // which path raised the error.
                DravitroMessage.Show("ID1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void FillControlsForEdit(string declarationId)
        {
            // There is no try block here, so exceptions from the lookup or from invalid dates
            // reach the catch in dgvDeclaration_CellDoubleClick.
            InvoiceDeclarationInfo invoiceDeclarationInfo = invoiceDeclarationSp.InvoiceDeclarationView(declarationId);
            strDeclarationIdForEdit = invoiceDeclarationInfo.DeclarationId;
            dtpFromDate.Value = invoiceDeclarationInfo.FromDate;
            dtpToDate.Value = invoiceDeclarationInfo.ToDate;
            txtDeclaration.Text = invoiceDeclarationInfo.Declaration;
            btnSave.Text = "Update";
            btnDelete.Enabled = true;
            txtDeclaration.Focus();
        }

        private void SaveOrEdit()
        {
            // Time parts are dropped before comparing. For example, From 10 Mar 15:00 and To 10
            // Mar 09:00 become equal dates and pass the check.
            DateTime fromDate = dtpFromDate.Value.Date;
            DateTime toDate = dtpToDate.Value.Date;
            // The checks run in order and stop at the first failure, moving focus to the control
            // to correct; nothing is written until all of them pass.
            if (fromDate > toDate)
            {
                DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
                return;
            }
            if (txtDeclaration.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter declaration", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtDeclaration.Focus();
                return;
            }
            // The mode argument follows the edit id: "Save" when it is empty and "Edit" when a
            // record is loaded.
            if (invoiceDeclarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(fromDate, toDate, strDeclarationIdForEdit, strDeclarationIdForEdit == "" ? "Save" : "Edit"))
            {
                DravitroMessage.Show("Declaration already exists between these dates", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
                return;
            }
            InvoiceDeclarationInfo invoiceDeclarationInfo = new InvoiceDeclarationInfo();
            invoiceDeclarationInfo.BranchId = PublicVariables._branchId;
            invoiceDeclarationInfo.FromDate = fromDate;
            invoiceDeclarationInfo.ToDate = toDate;
            invoiceDeclarationInfo.Declaration = txtDeclaration.Text.Trim();
            invoiceDeclarationInfo.Extra1 = "";
            invoiceDeclarationInfo.Extra2 = "";
            if (strDeclarationIdForEdit == "")
            {
                invoiceDeclarationSp.InvoiceDeclarationAdd(invoiceDeclarationInfo);
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            else
            {
                invoiceDeclarationInfo.DeclarationId = strDeclarationIdForEdit;
                invoiceDeclarationSp.InvoiceDeclarationEdit(invoiceDeclarationInfo);
                DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            // This returns the form to new-record mode, so a second Save adds a record instead of
            // editing the same one again.
            ClearFunction();
        }

        private void DeleteDeclaration()
        {
            // Nothing is loaded, so there is nothing to delete. The Ctrl+D shortcut is also gated
            // on btnDelete.Enabled, which only FillControlsForEdit turns on.
            if (strDeclarationIdForEdit == "")
            {
                return;
            }
            // The confirmation appears only when this setting is on; otherwise the delete runs
            // without asking.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    return;
                }
            }
            invoiceDeclarationSp.InvoiceDeclarationDelete(strDeclarationIdForEdit);
            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            ClearFunction();
        }
        #endregion

        #region Events
        private void frmInvoiceDeclaration_Load(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // On an exception the editor keeps its values and mode, so the user can retry
                // without re-entering data.
                SaveOrEdit();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ID2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDeclaration();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ID3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvDeclaration_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A RowIndex of -1 is a double-click on the column header, which has no record
                // behind it.
                if (e.RowIndex >= 0)
                {
                    FillControlsForEdit(dgvDeclaration.Rows[e.RowIndex].Cells["declarationId"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("ID4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmInvoiceDeclaration_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these shortcuts fire even while a child control
            // such as the grid or text box has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
        }
        #endregion
    }
}
