/*
 * Keeps one numbering setting per voucher type, using a grid and an entry panel that switch
 * between a new mode and an edit mode. The field strSuffixPrefixIdForEdit carries the mode.
 * ClearFunction empties it and reloads the grid, and a double-click on a grid row loads a record
 * and sets it. SaveOrEdit and DeleteSuffixPrefix branch on it, then return to new mode through
 * ClearFunction. Errors are caught and shown with codes SP1 to SP4.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sets, per voucher type, the prefix, suffix and first number of voucher numbers of the
    /// session branch and financial year. One setting a voucher type; a setting already used by a
    /// voucher cannot be deleted.
    /// </summary>
    internal partial class frmSuffixPreffix : Form
    {
        #region Variables
        /// <summary>
        /// Empty while a new setting is being entered. In edit mode it holds the loaded record's
        /// id, which decides add versus update in SaveOrEdit and lets DeleteSuffixPrefix run.
        /// </summary>
        private string strSuffixPrefixIdForEdit = "";
        private readonly SuffixPrefixSP suffixPrefixSp = new SuffixPrefixSP();
        #endregion

        public frmSuffixPreffix()
        {
            InitializeComponent();
        }

        #region Private methods
        private void FillVoucherTypeCombo()
        {
            cmbVoucherType.Items.Clear();
            // Each entry's text is stored as VoucherType and used for the duplicate check, so
            // renaming an entry here no longer matches settings saved under the old text.
            cmbVoucherType.Items.AddRange(new object[] { "Advance Payment", "Contra Voucher", "Damage Stock", "Delivery Note",
                "Interest Payable", "Interest Receivable", "Journal Voucher", "Manufacturing Journal", "Material Receipt",
                "PDC Payable", "PDC Receivable", "Payment Voucher", "Petty Sales", "Physical Stock", "Purchase Invoice",
                "Purchase Return", "Receipt Voucher", "Rejction In", "Rejection Out", "Salary Voucher", "Sales Invoice",
                "Sales Return", "Stock Transfer", "Vat Journal" });
        }

        private void ClearFunction()
        {
            try
            {
                strSuffixPrefixIdForEdit = "";
                // Re-enables the type list that FillControlsForEdit locked. SelectedIndex -1
                // leaves no type chosen, so SaveOrEdit refuses to save until one is picked.
                cmbVoucherType.Enabled = true;
                cmbVoucherType.SelectedIndex = -1;
                txtPrefix.Clear();
                txtSuffix.Clear();
                // The start index defaults to 1, the lowest value SaveOrEdit accepts.
                txtStartIndex.Text = "1";
                // With generated columns off, only the columns defined on the grid are shown, and
                // the double-click handler reads the id from the suffixPrefixId cell.
                dgvSuffixPrefix.AutoGenerateColumns = false;
                // Reloaded on each clear, which refreshes the grid after every save, update and
                // delete.
                dgvSuffixPrefix.DataSource = suffixPrefixSp.SuffixPrefixViewAllByBranch();
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                cmbVoucherType.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// There is no try block here; the grid double-click handler catches failures and reports
        /// them as SP4.
        /// </summary>
        private void FillControlsForEdit(string suffixPrefixId)
        {
            SuffixPrefixInfo suffixPrefixInfo = suffixPrefixSp.SuffixPrefixView(suffixPrefixId);
            strSuffixPrefixIdForEdit = suffixPrefixInfo.SuffixPrefixId;
            cmbVoucherType.Text = suffixPrefixInfo.VoucherType;
            // The type is locked while editing because the duplicate-type check in SaveOrEdit runs
            // only for new settings, so changing the type on update would bypass it.
            cmbVoucherType.Enabled = false;
            txtPrefix.Text = suffixPrefixInfo.Prefix;
            txtSuffix.Text = suffixPrefixInfo.Suffix;
            txtStartIndex.Text = suffixPrefixInfo.StartIndex.ToString();
            btnSave.Text = "Update";
            btnDelete.Enabled = true;
            txtPrefix.Focus();
        }

        private void SaveOrEdit()
        {
            int startIndex;
            if (cmbVoucherType.Text == "")
            {
                DravitroMessage.Show("Select voucher type", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbVoucherType.Focus();
                return;
            }
            // Parses the trimmed text and requires at least 1. " 5 " gives 5, while "0", "-3" or
            // "abc" stop here with the fields left as typed.
            if (!int.TryParse(txtStartIndex.Text.Trim(), out startIndex) || startIndex < 1)
            {
                DravitroMessage.Show("Enter a valid start index", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtStartIndex.Focus();
                return;
            }
            SuffixPrefixInfo suffixPrefixInfo = new SuffixPrefixInfo();
            // Branch and year come from the session values rather than the form, so each saved
            // setting belongs to the current branch and financial year.
            suffixPrefixInfo.BranchId = PublicVariables._branchId;
            suffixPrefixInfo.Prefix = txtPrefix.Text.Trim();
            suffixPrefixInfo.Suffix = txtSuffix.Text.Trim();
            suffixPrefixInfo.StartIndex = startIndex;
            suffixPrefixInfo.VoucherType = cmbVoucherType.Text;
            suffixPrefixInfo.YearId = PublicVariables._yearId;
            suffixPrefixInfo.Extra1 = "";
            suffixPrefixInfo.Extra2 = "";
            if (strSuffixPrefixIdForEdit == "")
            {
                // Any existing row for this type blocks the add. Updates skip this check, since
                // the type cannot change in edit mode.
                if (suffixPrefixSp.SuffixPrefixViewAllByVoucherType(cmbVoucherType.Text).Rows.Count > 0)
                {
                    DravitroMessage.Show("Settings already exist for this voucher type", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbVoucherType.Focus();
                    return;
                }
                suffixPrefixSp.SuffixPrefixAdd(suffixPrefixInfo);
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            else
            {
                suffixPrefixInfo.SuffixPrefixId = strSuffixPrefixIdForEdit;
                suffixPrefixSp.SuffixPrefixEdit(suffixPrefixInfo);
                DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            // Both paths return to new mode and reload the grid. The early returns above skip
            // this, so the user's entries stay for correction.
            ClearFunction();
        }

        private void DeleteSuffixPrefix()
        {
            // With nothing loaded there is nothing to delete; the button and the Ctrl+D shortcut
            // are enabled only in edit mode anyway.
            if (strSuffixPrefixIdForEdit == "")
            {
                return;
            }
            // The confirmation is shown only when the message-box setting is on; otherwise
            // deletion goes ahead without asking.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    return;
                }
            }
            // A setting that is referenced is kept, and the form stays in edit mode on it.
            if (suffixPrefixSp.SuffixPrefixCheckReference(strSuffixPrefixIdForEdit))
            {
                DravitroMessage.Show("Cannot delete, the setting is in use", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return;
            }
            suffixPrefixSp.SuffixPrefixDelete(strSuffixPrefixIdForEdit);
            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            ClearFunction();
        }
        #endregion

        #region Events
        private void frmSuffixPreffix_Load(object sender, EventArgs e)
        {
            // Fills the type list, then ClearFunction resets the entry fields and loads the grid.
            FillVoucherTypeCombo();
            ClearFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOrEdit();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteSuffixPrefix();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SP3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

        private void dgvSuffixPrefix_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Row index -1 is the header row, which carries no record.
                if (e.RowIndex >= 0)
                {
                    FillControlsForEdit(dgvSuffixPrefix.Rows[e.RowIndex].Cells["suffixPrefixId"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SP4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmSuffixPreffix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Goes through the click handler so that errors are caught and shown as SP2.
                btnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                // Reached only while the Delete button is enabled, that is, after a record was
                // loaded for edit.
                btnDelete_Click(sender, e);
            }
        }
        #endregion
    }
}
