using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bank reconciliation: the postings of one bank ledger up to a date, each with the date it
    /// appeared on the bank statement. Saving stores, changes or (when the date is cleared)
    /// removes each posting's reconciliation. New payment, receipt and contra vouchers can be
    /// entered from here; they refresh this grid when they close.
    /// </summary>
    internal partial class frmBankReconciliation : CallerForm
    {
        public frmBankReconciliation()
        {
            InitializeComponent();
        }

        private BankReconciliationSP SpBankReconciliation = new BankReconciliationSP();

        #region current form methods

        public void ClearFunction()
        {
            dtpDate.Value = PublicVariables._currentDate;
            FillBankCombo();
            dgvReconciliation.Rows.Clear();
            lblCompanyBalance.Text = "0.00";
            lblUnreconciled.Text = "0.00";
            lblBankBalance.Text = "0.00";
            cmbBank.Focus();
        }
        public void FillBankCombo()
        {
            try
            {
                cmbBank.DataSource = new AccountLedgerSP().AccountLedgerGetBankWithBalance(PublicVariables._branchId);
                cmbBank.DisplayMember = "ledgerName";
                cmbBank.ValueMember = "ledgerId";
                // Starts with no bank chosen. Show and Save both refuse to continue until one is
                // picked.
                cmbBank.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Postings of the selected bank up to the date, with the statement date of those already
        /// reconciled.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Cleared before the bank check, so no rows from an earlier bank remain when none
                // is selected. The balances then show zero.
                dgvReconciliation.Rows.Clear();
                if (cmbBank.SelectedValue != null)
                {
                    DataTable dtbl = SpBankReconciliation.BankReconciliationFill(cmbBank.SelectedValue.ToString(), dtpDate.Value);
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        int inIndex = dgvReconciliation.Rows.Add();
                        DataGridViewRow row = dgvReconciliation.Rows[inIndex];
                        row.Cells["ledgerPostingId"].Value = dr["ledgerPostingId"].ToString();
                        // Dates are shown as dd-MMM-yyyy and later read back with DateTime.Parse
                        // when validating, so this format has to stay parseable under the current
                        // culture.
                        row.Cells["Date"].Value = DateTime.Parse(dr["date"].ToString()).ToString("dd-MMM-yyyy");
                        row.Cells["VoucherType"].Value = dr["voucherType"].ToString();
                        row.Cells["VoucherNo"].Value = dr["voucherNo"].ToString();
                        row.Cells["Debit"].Value = dr["debit"].ToString();
                        row.Cells["Credit"].Value = dr["credit"].ToString();
                        // A missing statement date becomes an empty string, which the balance,
                        // validation and save code all read as not reconciled.
                        row.Cells["StatementDate"].Value = dr["statementDate"] == DBNull.Value ? "" : DateTime.Parse(dr["statementDate"].ToString()).ToString("dd-MMM-yyyy");
                    }
                }
                CalculateBalance();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public decimal CellAmount(DataGridViewRow row, string strColumn)
        {
            decimal dcAmount = 0;
            if (row.Cells[strColumn].Value != null)
            {
                // A value that does not parse as a number counts as zero.
                decimal.TryParse(row.Cells[strColumn].Value.ToString(), out dcAmount);
            }
            return dcAmount;
        }
        /// <summary>
        /// Balance as per company books = debits - credits of the listed postings; the amount not
        /// reflected in the bank is that of postings without a statement date; the balance as per
        /// bank is the first less the second.
        /// </summary>
        public void CalculateBalance()
        {
            decimal dcBooks = 0, dcUnreconciled = 0;
            foreach (DataGridViewRow row in dgvReconciliation.Rows)
            {
                // Debit counts positive and credit negative. Take a reconciled debit of 500 and an
                // unreconciled credit of 200: the books show 300, the amount not yet reflected is
                // -200, and the bank shows 300 - (-200) = 500.
                decimal dcAmount = CellAmount(row, "Debit") - CellAmount(row, "Credit");
                dcBooks += dcAmount;
                // A blank or whitespace-only statement date means the posting is not yet
                // reconciled.
                if (row.Cells["StatementDate"].Value == null || row.Cells["StatementDate"].Value.ToString().Trim() == "")
                {
                    dcUnreconciled += dcAmount;
                }
            }
            lblCompanyBalance.Text = dcBooks.ToString("0.00");
            lblUnreconciled.Text = dcUnreconciled.ToString("0.00");
            lblBankBalance.Text = (dcBooks - dcUnreconciled).ToString("0.00");
        }
        /// <summary>
        /// Statement dates must be dates and not before the posting's own date.
        /// </summary>
        public bool EverythingOk()
        {
            foreach (DataGridViewRow row in dgvReconciliation.Rows)
            {
                string strDate = row.Cells["StatementDate"].Value == null ? "" : row.Cells["StatementDate"].Value.ToString().Trim();
                DateTime dtStatement;
                if (strDate != "")
                {
                    // Only the date parts are compared, so a statement date on the same day as the
                    // posting passes.
                    if (!DateTime.TryParse(strDate, out dtStatement) || dtStatement.Date < DateTime.Parse(row.Cells["Date"].Value.ToString()).Date)
                    {
                        DravitroMessage.Show("Row " + (row.Index + 1) + " has an invalid statement date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvReconciliation.Focus();
                        row.Cells["StatementDate"].Selected = true;
                        // Stops at the first bad row and selects its cell, so nothing is saved
                        // while any date is invalid.
                        return false;
                    }
                }
            }
            return true;
        }
        public void SaveFunction()
        {
            try
            {
                // One info object serves every row. Each row overwrites the posting id and
                // statement date before its own write.
                BankReconciliationInfo InfBankReconciliation = new BankReconciliationInfo();
                InfBankReconciliation.BranchId = PublicVariables._branchId;
                InfBankReconciliation.Extra1 = "";
                InfBankReconciliation.Extra2 = "";
                foreach (DataGridViewRow row in dgvReconciliation.Rows)
                {
                    string strPostingId = row.Cells["ledgerPostingId"].Value.ToString();
                    // An empty string means this posting has no stored reconciliation yet. The
                    // result picks the action: with a date and no record, add; with a date and a
                    // record, edit; with no date but a record, delete; with neither, nothing.
                    string strReconcilId = SpBankReconciliation.PostingIdExistanceInBankReconciliation(strPostingId);
                    string strDate = row.Cells["StatementDate"].Value == null ? "" : row.Cells["StatementDate"].Value.ToString().Trim();
                    if (strDate != "")
                    {
                        InfBankReconciliation.LedgerPostingId = strPostingId;
                        InfBankReconciliation.StatementDate = DateTime.Parse(strDate);
                        if (strReconcilId == "")
                        {
                            SpBankReconciliation.BankReconciliationAdd(InfBankReconciliation);
                        }
                        else
                        {
                            InfBankReconciliation.ReconcilId = strReconcilId;
                            SpBankReconciliation.BankReconciliationEdit(InfBankReconciliation);
                        }
                    }
                    else if (strReconcilId != "")
                    {
                        SpBankReconciliation.BankReconciliationDelete(strReconcilId);
                    }
                }
                // Rows are written one at a time. If one fails, the rows before it stay saved and
                // the catch shows the error instead of this message.
                DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Reloads from the store so each posting's statement date shows as it now stands
                // after the adds, edits and deletes.
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion current form methods

        #region control events

        private void frmBankReconciliation_Load(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (cmbBank.SelectedValue == null)
            {
                DravitroMessage.Show("Select bank account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbBank.Focus();
            }
            else
            {
                FillGrid();
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited, so a statement date typed just before
                // saving reaches the grid before it is validated and written.
                dgvReconciliation.EndEdit();
                if (cmbBank.SelectedValue == null)
                {
                    DravitroMessage.Show("Select bank account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBank.Focus();
                }
                else if (EverythingOk())
                {
                    // Asks for confirmation only when that setting is on.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            return;
                        }
                    }
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    // Privilege is checked after confirmation and before any row is written.
                    if (cuser.CheckPrivilage("Bank Reconciliation", ""))
                    {
                        SaveFunction();
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Opens a new payment voucher (one such screen at a time) tied to this form, which stays
        /// disabled until it closes.
        /// </summary>
        private void btnPayment_Click(object sender, EventArgs e)
        {
            try
            {
                // An already open payment screen is reused rather than a second one being opened.
                frmPayment frm = Application.OpenForms["frmPayment"] as frmPayment;
                if (frm == null)
                {
                    frm = new frmPayment();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    frm.ClearFunction();
                }
                // Ties the voucher screen to this form before disabling it. This form stays
                // disabled until that screen closes.
                frm.CallThisFormBankReconciliation(this);
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnReceipt_Click(object sender, EventArgs e)
        {
            try
            {
                frmReceipt frm = Application.OpenForms["frmReceipt"] as frmReceipt;
                if (frm == null)
                {
                    frm = new frmReceipt();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    frm.ClearFunction();
                }
                frm.CallThisFormBankReconciliation(this);
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnContra_Click(object sender, EventArgs e)
        {
            try
            {
                frmContraVoucher frm = Application.OpenForms["frmContraVoucher"] as frmContraVoucher;
                if (frm == null)
                {
                    frm = new frmContraVoucher();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    frm.ClearFunction();
                }
                frm.CallThisFormBankReconciliation(this);
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BR8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvReconciliation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the three balance labels in step with each statement date as it is typed or
            // cleared.
            CalculateBalance();
        }
        private void frmBankReconciliation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                // Ctrl+S takes the same path as the Save button, including the edit commit,
                // validation and privilege check.
                btnSave_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion control events
    }
}
