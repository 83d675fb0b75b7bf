/*
 * Builds journal vouchers in a grid and stores them as one master record, one detail record per
 * line and one ledger posting per line. Grid rows count only when IsCompleteRow accepts them, and
 * totals, validation and saving all use that same filter. A save goes through btnSave_Click, then
 * EverythingOk, a privilege check and SaveOrEdit. LoadForEdit switches the form into edit mode,
 * which is kept in isInEditMode, strMasterIdForEdit and lstRemoved and cleared again by
 * ClearFunction. Each Call* entry point stores the form that opened this one; when this form
 * closes in edit mode, that caller is re-enabled and brought forward.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Screen for entering, editing and deleting journal vouchers: lines of ledgers, each with a
    /// debit or a credit, whose debit and credit totals must agree. Every line is posted to its
    /// ledger under the voucher type "Journal Voucher" with the master id as voucher number.
    /// </summary>
    internal partial class frmJournalVoucher : Form
    {
        public frmJournalVoucher()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each Call* entry point sets one of these caller fields. FormClosing acts on the first
        /// non-null one in this order, and ClearFunction in edit mode closes and nulls every one
        /// that is set.
        /// </summary>
        private frmJournalRegister frmregister;
        private frmVoucherSearch frmsearch;
        private rptProfitAndLossDetails objrptDetailed = null;
        private rptDayBook objRptDayBook = null;
        private rptCashFlow objRptCashFlow = null;
        /// <summary>
        /// An empty value means a new voucher. btnSave_Click picks the "Add" or "Edit" privilege
        /// from whether this is empty. DeleteJournalVoucher and FillJournalDetails use it as the
        /// master id.
        /// </summary>
        private string strMasterIdForEdit = "";
        /// <summary>
        /// Detail ids of saved lines removed from the grid, deleted on the next save.
        /// </summary>
        private System.Collections.Generic.List<string> lstRemoved = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Set only by LoadForEdit and cleared only by ClearFunction. It decides whether the master
        /// is added or edited, whether Delete works, and whether a successful save clears the form
        /// or closes it.
        /// </summary>
        private bool isInEditMode = false;
        private General objGeneral = new General();
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();

        #region current form methods

        /// <summary>
        /// Resets the form for a new voucher. In edit mode the form it was opened from is closed.
        /// </summary>
        public void ClearFunction()
        {
            // The range is set before Value because a DateTimePicker throws when Value falls
            // outside MinDate and MaxDate.
            dtpDate.MinDate = PublicVariables._fromDate;
            dtpDate.MaxDate = PublicVariables._toDate;
            dtpDate.Value = PublicVariables._currentDate;
            // Pressing New during an edit closes the caller form instead of returning to it. Each
            // field is nulled so that a later FormClosing does not touch a closed form.
            if (isInEditMode)
            {
                if (frmregister != null)
                {
                    frmregister.Close();
                    frmregister = null;
                }
                if (frmsearch != null)
                {
                    frmsearch.Close();
                    frmsearch = null;
                }
                if (objrptDetailed != null)
                {
                    objrptDetailed.Close();
                    objrptDetailed = null;
                }
                if (objRptDayBook != null)
                {
                    objRptDayBook.Close();
                    objRptDayBook = null;
                }
                if (objRptCashFlow != null)
                {
                    objRptCashFlow.Close();
                    objRptCashFlow = null;
                }
            }
            // The edit flags are reset only after the callers have been handled, so a later close
            // treats the form as a new voucher.
            isInEditMode = false;
            strMasterIdForEdit = "";
            lstRemoved.Clear();
            // The ledger list is read from the database again on every clear.
            FillLedgerColumn();
            // The number shown here is the one proposed for the voucher. SaveOrEdit reports it if
            // the stored number turns out to be different.
            objGeneral.GenerateVoucherNumber(txtVoucherNo, "Journal Voucher");
            // The grid is emptied before CalculateTotal, so both totals then read 0.00.
            dgvVoucher.Rows.Clear();
            btnClear.Text = "Clear";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            cbxOptional.Checked = false;
            txtNarration.Clear();
            CalculateTotal();
            dtpDate.Focus();
        }
        public void FillLedgerColumn()
        {
            try
            {
                // With ledgerId as ValueMember, each ledger cell holds the ledger id, not the
                // name. IsCompleteRow and SaveOrEdit both read that id as a string.
                DataTable dtbl = SpAccountLedger.AccountLedgerViewAll();
                AccountLedger.DataSource = dtbl;
                AccountLedger.DisplayMember = "ledgerName";
                AccountLedger.ValueMember = "ledgerId";
                dgv.ComboCells(dgvVoucher);
            }
            catch (Exception ex)
            {
                // Every handler in this form prefixes its error text with a distinct JV code, so a
                // message can be traced to the method that raised it.
                DravitroMessage.Show("JV1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The amount in a cell, 0 when blank or not a number.
        /// </summary>
        public decimal CellAmount(DataGridViewRow row, string strColumn)
        {
            // TryParse leaves dcAmount at 0 when parsing fails. For example, "12.50" gives 12.50,
            // while "" or "abc" gives 0. Parsing follows the current culture.
            decimal dcAmount = 0;
            if (row.Cells[strColumn].Value != null)
            {
                decimal.TryParse(row.Cells[strColumn].Value.ToString(), out dcAmount);
            }
            return dcAmount;
        }
        /// <summary>
        /// A line counts when it has a ledger and either a debit or a credit.
        /// </summary>
        public bool IsCompleteRow(DataGridViewRow row)
        {
            // The grid's uncommitted new row never counts. A line with a ledger but both amounts
            // at 0, or with amounts but no ledger, is left out of the totals and is not saved.
            return !row.IsNewRow && row.Cells["AccountLedger"].Value != null && row.Cells["AccountLedger"].Value.ToString() != ""
                && (CellAmount(row, "Debit") != 0 || CellAmount(row, "Credit") != 0);
        }
        public void CalculateTotal()
        {
            // Only complete rows are summed, so the totals match exactly the lines SaveOrEdit will
            // store.
            decimal dcDebit = 0, dcCredit = 0;
            foreach (DataGridViewRow row in dgvVoucher.Rows)
            {
                if (IsCompleteRow(row))
                {
                    dcDebit += CellAmount(row, "Debit");
                    dcCredit += CellAmount(row, "Credit");
                }
            }
            // EverythingOk compares these label texts, so totals are matched after rounding to two
            // places. For example, a debit of 100.004 and a credit of 100.001 both show 100.00 and
            // pass as equal.
            lblDebitTotal.Text = dcDebit.ToString("0.00");
            lblCreditTotal.Text = dcCredit.ToString("0.00");
        }
        public bool EverythingOk()
        {
            // The totals check reads the labels, so they must be current before this runs.
            // btnSave_Click calls CalculateTotal first for that reason.
            bool isTrue = true;
            int inCount = 0;
            foreach (DataGridViewRow row in dgvVoucher.Rows)
            {
                if (IsCompleteRow(row))
                {
                    // Validation stops at the first line that has both a debit and a credit. The
                    // message gives its 1-based row number, so grid index 0 is reported as row 1.
                    if (CellAmount(row, "Debit") != 0 && CellAmount(row, "Credit") != 0)
                    {
                        DravitroMessage.Show("Row " + (row.Index + 1) + " has both debit and credit", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvVoucher.Focus();
                        return false;
                    }
                    inCount++;
                }
            }
            // Fewer than two complete lines fails before the totals are compared. With no lines
            // both totals read 0.00, so the totals check alone would let an empty voucher through.
            if (inCount < 2)
            {
                isTrue = false;
                DravitroMessage.Show("Can't save journal voucher without atleast two ledgers with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dgvVoucher.Focus();
            }
            else if (lblDebitTotal.Text != lblCreditTotal.Text)
            {
                isTrue = false;
                DravitroMessage.Show("Debit and credit totals are not equal", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dgvVoucher.Focus();
            }
            return isTrue;
        }
        public void DoLedgerPosting(string strLedgerId, decimal dcDebit, decimal dcCredit, string strVoucherNo)
        {
            // Date, Optional and branch are read from the form and the globals at the moment of
            // the call, so every line posted in one save shares them.
            LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
            LedgerPostingInfo InfLedgerPosting = new LedgerPostingInfo();
            InfLedgerPosting.VoucherType = "Journal Voucher";
            InfLedgerPosting.VoucherNo = strVoucherNo;
            InfLedgerPosting.LedgerId = strLedgerId;
            InfLedgerPosting.Debit = dcDebit;
            InfLedgerPosting.Credit = dcCredit;
            InfLedgerPosting.Date = dtpDate.Value;
            InfLedgerPosting.Optional = cbxOptional.Checked;
            InfLedgerPosting.BranchId = PublicVariables._branchId;
            InfLedgerPosting.Extra1 = "";
            InfLedgerPosting.Extra2 = "";
            SpLedgerPosting.LedgerPostingAdd(InfLedgerPosting);
        }
        /// <summary>
        /// Saves the master, then each line (edit for loaded lines, add for new ones), and posts
        /// every line again after the voucher's old postings are removed.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                JournelMasterSP SpJournalMaster = new JournelMasterSP();
                JournelMasterInfo InfJournalMaster = new JournelMasterInfo();
                InfJournalMaster.JournalNo = txtVoucherNo.Text;
                InfJournalMaster.Date = dtpDate.Value;
                InfJournalMaster.Narration = txtNarration.Text;
                InfJournalMaster.Optional = cbxOptional.Checked;
                InfJournalMaster.UserId = PublicVariables._currentUserId;
                InfJournalMaster.BranchId = PublicVariables._branchId;
                InfJournalMaster.Extra1 = "";
                InfJournalMaster.Extra2 = "";
                // In edit mode dt stays empty. It is read only in the new-voucher branch after the
                // lines are saved.
                DataTable dt = new DataTable();
                string strMasterId;
                if (!isInEditMode)
                {
                    dt = SpJournalMaster.JournelMasterAdd(InfJournalMaster);
                    // The first column of the row returned by the add is taken as the new master
                    // id. Details and postings are then keyed by this id.
                    strMasterId = dt.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    InfJournalMaster.JournalMasterId = strMasterIdForEdit;
                    SpJournalMaster.JournelMasterEdit(InfJournalMaster);
                    strMasterId = strMasterIdForEdit;
                    // Lines removed in the grid are deleted before the remaining lines are saved.
                    foreach (string strId in lstRemoved)
                    {
                        new JournelDetailsSP().JournelDetailsDelete(strId);
                    }
                    // All existing postings of this voucher are deleted before the loop posts
                    // every line again. Without this step, an edited line would end up posted
                    // twice, and a removed line would keep its old posting.
                    new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterId, "Journal Voucher");
                }
                JournelDetailsSP SpJournalDetails = new JournelDetailsSP();
                // One info object is reused for every row. Only LedgerId, Debit, Credit and, for
                // loaded rows, JournalDetailsId change from one row to the next.
                JournelDetailsInfo InfJournalDetails = new JournelDetailsInfo();
                CurrencyConversionSP SpCurConver = new CurrencyConversionSP();
                InfJournalDetails.JournalMasterId = strMasterId;
                InfJournalDetails.Extra1 = "";
                InfJournalDetails.Extra2 = "";
                // The currency conversion id is looked up once, for the voucher date, currency and
                // branch, and every line shares it.
                InfJournalDetails.CurrencyConversionId = SpCurConver.CurrencyConversionRateIdViewByCurrencyId(PublicVariables._currencyId, dtpDate.Value, PublicVariables._branchId);
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    if (IsCompleteRow(row))
                    {
                        InfJournalDetails.LedgerId = row.Cells["AccountLedger"].Value.ToString();
                        InfJournalDetails.Debit = CellAmount(row, "Debit");
                        InfJournalDetails.Credit = CellAmount(row, "Credit");
                        // Only FillJournalDetails fills details1Id. A non-blank value marks a line
                        // that already exists in the database, so it is edited; any other line is
                        // added.
                        if (row.Cells["details1Id"].Value != null && row.Cells["details1Id"].Value.ToString() != "")
                        {
                            InfJournalDetails.JournalDetailsId = row.Cells["details1Id"].Value.ToString();
                            SpJournalDetails.JournelDetailsEdit(InfJournalDetails);
                        }
                        else
                        {
                            SpJournalDetails.JournelDetailsAdd(InfJournalDetails);
                        }
                        // Each saved line gets one posting, with the same debit and credit that
                        // were stored in its detail record.
                        DoLedgerPosting(InfJournalDetails.LedgerId, InfJournalDetails.Debit, InfJournalDetails.Credit, strMasterId);
                    }
                }
                // A new voucher is cleared so the next one can be entered. An edited voucher
                // closes the form, which makes FormClosing refresh the caller.
                if (!isInEditMode)
                {
                    // Column 1 of the returned row is the journal number actually stored.
                    if (dt.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dt.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Reached only through btnDelete_Click in edit mode. Confirmation is asked before the
        /// privilege check, and a voucher with references is refused. Deleting works on
        /// strMasterIdForEdit, and the Close that follows returns control to the caller.
        /// </summary>
        public void DeleteJournalVoucher()
        {
            try
            {
                JournelMasterSP SpJournalMaster = new JournelMasterSP();
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    if (cuser.CheckPrivilage("Journal Voucher", "Delete"))
                    {
                        if (SpJournalMaster.JournalVoucherCheckRreference(strMasterIdForEdit))
                        {
                            DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        else
                        {
                            SpJournalMaster.JournalVoucherDeleteDetails(strMasterIdForEdit);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            Close();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion current form methods

        #region call this form methods

        /// <summary>
        /// Reads strMasterIdForEdit, so that field must be set before this runs, as LoadForEdit
        /// does.
        /// </summary>
        public void FillJournalDetails()
        {
            JournelMasterInfo InfJournalMaster = new JournelMasterSP().JournelMasterView(strMasterIdForEdit);
            txtVoucherNo.Text = InfJournalMaster.JournalNo;
            // A stored date outside the range ClearFunction gave the picker throws here, and
            // LoadForEdit reports it with its JV code.
            dtpDate.Value = InfJournalMaster.Date;
            txtNarration.Text = InfJournalMaster.Narration;
            cbxOptional.Checked = InfJournalMaster.Optional;
            DataTable dtbl = new JournelDetailsSP().JournelDetailsViewAll(strMasterIdForEdit);
            dgvVoucher.Rows.Clear();
            foreach (DataRow dr in dtbl.Rows)
            {
                int inIndex = dgvVoucher.Rows.Add();
                // The ledger id string is placed in the cell to match the combo column's
                // ValueMember, so the ledger name is displayed.
                dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Value = dr["ledgerId"].ToString();
                // A zero amount is shown blank, so each line shows only its debit or its credit.
                // For example, a debit of 0.00 shows "" while 250.00 shows "250.00". A value that
                // is not a number makes decimal.Parse throw.
                dgvVoucher.Rows[inIndex].Cells["Debit"].Value = decimal.Parse(dr["debit"].ToString()) == 0 ? "" : dr["debit"].ToString();
                dgvVoucher.Rows[inIndex].Cells["Credit"].Value = decimal.Parse(dr["credit"].ToString()) == 0 ? "" : dr["credit"].ToString();
                // Keeping the detail id lets SaveOrEdit edit this line instead of adding it, and
                // lets the remove link queue it for deletion.
                dgvVoucher.Rows[inIndex].Cells["details1Id"].Value = dr["journalDetailsId"].ToString();
            }
            CalculateTotal();
        }
        /// <summary>
        /// Loads a saved voucher for editing. The Call* entry points differ only in the form they
        /// keep, to refresh when this one closes.
        /// </summary>
        public void LoadForEdit(string strid, string strErrorCode)
        {
            try
            {
                // The id and the mode are set before FillJournalDetails because it reads the id.
                // lstRemoved is cleared so that ids removed during an earlier load are not deleted
                // by this voucher's save.
                strMasterIdForEdit = strid;
                isInEditMode = true;
                lstRemoved.Clear();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillJournalDetails();
                // Activate and BringToFront bring forward a form that is already open behind its
                // caller.
                Activate();
                BringToFront();
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallThisFormFromRegister(frmJournalRegister frm, string strid)
        {
            frmregister = frm;
            LoadForEdit(strid, "JV4:");
        }
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            frmsearch = frm;
            LoadForEdit(strid, "JV5:");
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            objrptDetailed = frm;
            LoadForEdit(strid, "JV6:");
        }
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            objRptDayBook = frm;
            LoadForEdit(strid, "JV7:");
        }
        public void CallFromCashFlow(rptCashFlow frm, string strid)
        {
            objRptCashFlow = frm;
            LoadForEdit(strid, "JV8:");
        }

        #endregion call this form methods

        #region control events

        /// <summary>
        /// Load runs ClearFunction, which resets the edit state. A Call* entry point therefore
        /// keeps its effect only when it is called after the form has been shown.
        /// </summary>
        private void frmJournalVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The 30-voucher cap of the demo blocks new vouchers only.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a cell that is still being typed in, so the cell counts in the
                // totals and validation. CalculateTotal then refreshes the labels that
                // EverythingOk compares.
                dgvVoucher.EndEdit();
                CalculateTotal();
                txtNarration.Text = txtNarration.Text.Trim();
                JournelMasterSP SpJournalMaster = new JournelMasterSP();
                if (!isInEditMode && SpJournalMaster.JournelMasterViewAll().Rows.Count >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                bool isTrue = true;
                // For a closed financial year, answering Yes reopens it and the save continues;
                // answering No stops the save.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        new FinancialYearSP().FinancialYearchangeStatus(false);
                    }
                    else
                    {
                        isTrue = false;
                    }
                }
                if (isTrue && EverythingOk())
                {
                    // The save or update confirmation appears only when the message-box setting is
                    // on.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show(isInEditMode ? "Do you want to update?" : "Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            return;
                        }
                    }
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    // ClearFunction and LoadForEdit always change strMasterIdForEdit together with
                    // isInEditMode, so "Add" goes with a new voucher and "Edit" with a loaded one.
                    if (cuser.CheckPrivilage("Journal Voucher", (strMasterIdForEdit == "" ? "Add" : "Edit")))
                    {
                        // An edit is refused by the same reference check that blocks deletion.
                        if (isInEditMode && SpJournalMaster.JournalVoucherCheckRreference(strMasterIdForEdit))
                        {
                            DravitroMessage.Show("Can't update,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        else
                        {
                            SaveOrEdit();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Ctrl+D also checks btnDelete.Enabled, and this guard still stops a delete when no
            // voucher is loaded.
            if (isInEditMode)
            {
                DeleteJournalVoucher();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Removes the current line; a saved line's id waits in lstRemoved for the next save.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The grid's uncommitted new row is skipped, because a DataGridView throws when
                // asked to remove it.
                if (dgvVoucher.CurrentRow != null && !dgvVoucher.CurrentRow.IsNewRow)
                {
                    if (dgvVoucher.CurrentRow.Cells["details1Id"].Value != null && dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString() != "")
                    {
                        // The saved line stays in the database until the next successful save.
                        // Closing without saving keeps it.
                        lstRemoved.Add(dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString());
                    }
                    dgvVoucher.Rows.Remove(dgvVoucher.CurrentRow);
                    CalculateTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are recalculated after every cell edit, so the labels stay current.
            CalculateTotal();
        }
        private void dgvVoucher_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors, such as a ledger cell whose value is not in the ledger list, are
            // swallowed instead of thrown.
            e.ThrowException = false;
        }
        private void frmJournalVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only edit mode has a caller to return to, and only the first non-null caller is
                // handled. The day book, detailed report, register and search forms refresh their
                // grids, while the cash flow report is only re-enabled and brought forward.
                if (isInEditMode)
                {
                    if (frmregister != null)
                    {
                        frmregister.Enabled = true;
                        frmregister.FillGrid();
                        frmregister.Activate();
                        frmregister.BringToFront();
                    }
                    else if (frmsearch != null)
                    {
                        frmsearch.Enabled = true;
                        frmsearch.FillGrid();
                        frmsearch.Activate();
                        frmsearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        objrptDetailed.Enabled = true;
                        objrptDetailed.FillGrid();
                        objrptDetailed.Activate();
                        objrptDetailed.BringToFront();
                    }
                    else if (objRptDayBook != null)
                    {
                        objRptDayBook.Enabled = true;
                        objRptDayBook.FillGrid();
                        objRptDayBook.Activate();
                        objRptDayBook.BringToFront();
                    }
                    else if (objRptCashFlow != null)
                    {
                        objRptCashFlow.Enabled = true;
                        objRptCashFlow.Activate();
                        objRptCashFlow.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("JV12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// KeyPreview is set: Ctrl+S saves, Ctrl+D deletes (when enabled), Escape closes.
        /// </summary>
        private void frmJournalVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S goes through btnSave_Click, so it runs every check the button does. Ctrl+D
            // works only while Delete is enabled, which is only in edit mode.
            if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion control events
    }
}
