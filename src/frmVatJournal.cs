/*
 * Builds, saves, edits and deletes a VAT journal voucher that clears the tax ledgers for a date
 * period. ClearFunction resets the screen for a new voucher, and FillGrid loads the period's
 * tax-ledger lines from VatRefundableOrPayable. CalculateTotal turns those grid lines into input
 * and output totals shown in labels. Saving reads the label texts back and writes the master, then
 * one detail and one ledger posting per grid row, then one more detail for the difference to the
 * chosen VAT account. The Call methods open a saved voucher in edit mode and remember the opening
 * form, which FormClosing re-enables and refreshes; edit state is shared through isInEditMode,
 * strMasterIdForEdit and lstRemoved.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Screen for the VAT journal: for a period (from the day after the last VAT journal), the
    /// balances of the tax ledgers are cleared by one journal. VatRefundableOrPayable gives the
    /// clearing line of each tax ledger; input tax comes back as credits, output tax as debits.
    /// The difference, VAT payable (output above input) or refundable, goes to the VAT account
    /// chosen. Every line is posted under the voucher type "Vat Journal".
    /// </summary>
    internal partial class frmVatJournal : Form
    {
        public frmVatJournal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forms that opened this one for editing, one field per kind of caller; each is set only
        /// by its own Call method, closed and forgotten by ClearFunction in edit mode, and
        /// re-enabled by FormClosing.
        /// </summary>
        private frmVatJournalRegister frmregister;
        private frmVoucherSearch frmsearch;
        private rptProfitAndLossDetails objrptDetailed = null;
        private rptDayBook objRptDayBook = null;
        private rptCashFlow objRptCashFlow = null;
        /// <summary>
        /// Id of the voucher being edited, empty in new mode; btnSave_Click asks for the Edit
        /// privilege instead of Add whenever it is not empty.
        /// </summary>
        private string strMasterIdForEdit = "";
        /// <summary>
        /// Ids of saved detail lines that FillGrid dropped from the grid; SaveOrEdit deletes them
        /// on update, and ClearFunction and LoadForEdit empty the list.
        /// </summary>
        private System.Collections.Generic.List<string> lstRemoved = new System.Collections.Generic.List<string>();
        /// <summary>
        /// True from LoadForEdit until ClearFunction; it decides whether saving adds or edits a
        /// master, whether Delete acts, and whether closing returns to a caller.
        /// </summary>
        private bool isInEditMode = false;
        private General objGeneral = new General();
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();

        #region current form methods

        /// <summary>
        /// Resets the screen for a new voucher but leaves the grid empty; Load and btnClear_Click
        /// call FillGrid after it, while a successful save does not, so the grid stays empty until
        /// Show is pressed.
        /// </summary>
        public void ClearFunction()
        {
            // The voucher date is limited to the financial year before the current date is put
            // into it.
            dtpDate.MinDate = PublicVariables._fromDate;
            dtpDate.MaxDate = PublicVariables._toDate;
            dtpDate.Value = PublicVariables._currentDate;
            // In edit mode the form that opened this voucher is closed and forgotten, so a later
            // FormClosing finds no caller to restore.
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
            isInEditMode = false;
            strMasterIdForEdit = "";
            lstRemoved.Clear();
            // A new period starts the day after the last VAT journal's end, else with the year.
            object objLastDate = new VatJournalMasterSP().VatJounralGetLastDate();
            // Anything other than a DateTime from the lookup keeps the year start; a last journal
            // ending on the 31st of a month makes the new period start on the 1st of the next.
            DateTime dtFrom = PublicVariables._fromDate;
            if (objLastDate is DateTime)
            {
                dtFrom = ((DateTime)objLastDate).AddDays(1);
            }
            dtpFromDate.Value = dtFrom;
            // The period always ends on the current date; the user can widen or narrow it and
            // press Show.
            dtpToDate.Value = PublicVariables._currentDate;
            FillVatAccountCombo();
            // Only a proposed number; the save may assign another, which SaveOrEdit reports to the
            // user.
            objGeneral.GenerateVoucherNumber(txtVoucherNo, "Vat Journal");
            dgvVoucher.Rows.Clear();
            btnClear.Text = "Clear";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            cbxOptional.Checked = false;
            txtNarration.Clear();
            // Recomputing on the empty grid sets the labels to 0.00 and the status to Vat Payable
            // : 0.00.
            CalculateTotal();
            dtpDate.Focus();
        }
        /// <summary>
        /// Binds every ledger with no row selected, so a voucher whose totals differ cannot pass
        /// EverythingOk until an account is picked.
        /// </summary>
        public void FillVatAccountCombo()
        {
            try
            {
                cmbVatAccount.DataSource = SpAccountLedger.AccountLedgerViewAll();
                cmbVatAccount.DisplayMember = "ledgerName";
                cmbVatAccount.ValueMember = "ledgerId";
                cmbVatAccount.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJ1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Lines of the tax ledgers for the period. Saved lines of a voucher being edited are
        /// replaced: their ids wait in lstRemoved for the next save.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Before the grid is cleared, ids of lines already saved are collected so the next
                // update deletes them; rows without an id, put in by an earlier FillGrid, are just
                // dropped. A second FillGrid in edit mode adds no id twice, since it finds only
                // rows without ids.
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    if (row.Cells["details1Id"].Value != null && row.Cells["details1Id"].Value.ToString() != "")
                    {
                        lstRemoved.Add(row.Cells["details1Id"].Value.ToString());
                    }
                }
                dgvVoucher.Rows.Clear();
                // Each returned row becomes one grid row holding its ledger and its debit and
                // credit as text; CellAmount parses them back when totalling and saving.
                DataTable dtbl = new VatJournalMasterSP().VatRefundableOrPayable(dtpFromDate.Value, dtpToDate.Value);
                foreach (DataRow dr in dtbl.Rows)
                {
                    int inIndex = dgvVoucher.Rows.Add();
                    dgvVoucher.Rows[inIndex].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                    dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Value = dr["ledgerName"].ToString();
                    dgvVoucher.Rows[inIndex].Cells["Debit"].Value = dr["debit"].ToString();
                    dgvVoucher.Rows[inIndex].Cells["Credit"].Value = dr["credit"].ToString();
                }
                CalculateTotal();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJ2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Reads a cell as a decimal; a null cell or text that does not parse gives 0, so blank or
        /// bad cells add nothing to the totals or the saved lines.
        /// </summary>
        public decimal CellAmount(DataGridViewRow row, string strColumn)
        {
            decimal dcAmount = 0;
            if (row.Cells[strColumn].Value != null)
            {
                decimal.TryParse(row.Cells[strColumn].Value.ToString(), out dcAmount);
            }
            return dcAmount;
        }
        /// <summary>
        /// Input total = credits of the lines, output total = debits. Their difference is the VAT
        /// payable (output above input) or refundable.
        /// </summary>
        public void CalculateTotal()
        {
            // Example: lines crediting 300 and debiting 500 give input 300.00, output 500.00 and
            // Vat Payable : 200.00; credits of 500 and debits of 300 give Vat Refundable : 200.00.
            decimal dcInput = 0, dcOutput = 0;
            foreach (DataGridViewRow row in dgvVoucher.Rows)
            {
                dcInput += CellAmount(row, "Credit");
                dcOutput += CellAmount(row, "Debit");
            }
            // The labels hold the totals rounded to two places, and EverythingOk and SaveOrEdit
            // read these texts rather than the grid.
            lblInputTotal.Text = dcInput.ToString("0.00");
            lblOutputTotal.Text = dcOutput.ToString("0.00");
            // Equal totals count as payable and show Vat Payable : 0.00.
            if (dcOutput >= dcInput)
            {
                lblVatPayable.Text = "Vat Payable : " + (dcOutput - dcInput).ToString("0.00");
            }
            else
            {
                lblVatPayable.Text = "Vat Refundable : " + (dcInput - dcOutput).ToString("0.00");
            }
        }
        public bool EverythingOk()
        {
            // Checks run in order and stop at the first failure, putting focus on the control to
            // change.
            if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
            {
                DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
                return false;
            }
            // An empty grid, as after a save or for a period with no tax lines, has nothing to
            // post.
            if (dgvVoucher.Rows.Count == 0)
            {
                DravitroMessage.Show("No tax to post for this period", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                dtpFromDate.Focus();
                return false;
            }
            // A VAT account is needed only when the totals differ as shown to two places; when
            // they match, SaveOrEdit writes no difference line.
            if (lblInputTotal.Text != lblOutputTotal.Text && cmbVatAccount.SelectedValue == null)
            {
                DravitroMessage.Show("Select vat account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbVatAccount.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds one posting dated with the voucher date and carrying the optional flag; the voucher
        /// number passed in is the master id, the same key SaveOrEdit and DeleteVatJournal use to
        /// remove this voucher's postings.
        /// </summary>
        public void DoLedgerPosting(string strLedgerId, decimal dcDebit, decimal dcCredit, string strVoucherNo)
        {
            LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
            LedgerPostingInfo InfLedgerPosting = new LedgerPostingInfo();
            InfLedgerPosting.VoucherType = "Vat Journal";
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
        public void SaveDetail(VatJournalDetailsSP SpDetails, VatJournalDetailsInfo InfDetails, string strDetailsId)
        {
            // A line with a saved id is edited and any other is added; either way a fresh posting
            // follows, since an update has already removed the voucher's old postings.
            if (strDetailsId != "")
            {
                // The id is written onto the info object, which SaveOrEdit reuses for the lines
                // that follow.
                InfDetails.VatJournalDetailsId = strDetailsId;
                SpDetails.VatJournalDetailsEdit(InfDetails);
            }
            else
            {
                SpDetails.VatJournalDetailsAdd(InfDetails);
            }
            DoLedgerPosting(InfDetails.LedgerId, InfDetails.Debit, InfDetails.Credit, InfDetails.VatJournalMasterId);
        }
        /// <summary>
        /// Saves the master with the period and totals, each line, and the line of the difference
        /// to the VAT account (a debit when refundable, a credit when payable).
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                VatJournalMasterSP SpMaster = new VatJournalMasterSP();
                VatJournalMasterInfo InfMaster = new VatJournalMasterInfo();
                InfMaster.VatJournalNo = txtVoucherNo.Text;
                InfMaster.Date = dtpDate.Value;
                InfMaster.FromDate = dtpFromDate.Value;
                InfMaster.ToDate = dtpToDate.Value;
                // Totals are parsed from the label texts, so they carry the two-place rounding of
                // CalculateTotal.
                InfMaster.InputTotal = decimal.Parse(lblInputTotal.Text);
                InfMaster.OutputTotal = decimal.Parse(lblOutputTotal.Text);
                InfMaster.Narration = txtNarration.Text;
                InfMaster.Optional = cbxOptional.Checked;
                InfMaster.UserId = PublicVariables._currentUserId;
                InfMaster.BranchId = PublicVariables._branchId;
                InfMaster.Extra1 = "";
                InfMaster.Extra2 = "";
                DataTable dt = new DataTable();
                string strMasterId;
                // Adding a master returns a table whose first row holds the new id in column 0 and
                // the voucher number actually used in column 1.
                if (!isInEditMode)
                {
                    dt = SpMaster.VatJournalMasterAdd(InfMaster);
                    strMasterId = dt.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On update the master is edited first, then lines dropped by FillGrid are
                    // deleted and every posting of the voucher is removed, so each line below
                    // posts again without doubling.
                    InfMaster.VatJournalMasterId = strMasterIdForEdit;
                    SpMaster.VatJournalMasterEdit(InfMaster);
                    strMasterId = strMasterIdForEdit;
                    foreach (string strId in lstRemoved)
                    {
                        new VatJournalDetailsSP().VatJournalDetailsDelete(strId);
                    }
                    new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterId, "Vat Journal");
                }
                // One info object carries the master id for every line; ledger, debit and credit
                // are overwritten for each row.
                VatJournalDetailsSP SpDetails = new VatJournalDetailsSP();
                VatJournalDetailsInfo InfDetails = new VatJournalDetailsInfo();
                InfDetails.VatJournalMasterId = strMasterId;
                InfDetails.Extra1 = "";
                InfDetails.Extra2 = "";
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    // Each row must hold a ledgerId; a row without one throws here and the catch
                    // shows VJ3.
                    InfDetails.LedgerId = row.Cells["ledgerId"].Value.ToString();
                    InfDetails.Debit = CellAmount(row, "Debit");
                    InfDetails.Credit = CellAmount(row, "Credit");
                    SaveDetail(SpDetails, InfDetails, row.Cells["details1Id"].Value == null ? "" : row.Cells["details1Id"].Value.ToString());
                }
                // Output above input credits the VAT account and input above output debits it.
                // Example: output 500 and input 300 give 200, written as a credit of 200, so
                // debits of 500 meet credits of 300 plus 200.
                decimal dcDifference = InfMaster.OutputTotal - InfMaster.InputTotal;
                if (dcDifference != 0)
                {
                    InfDetails.LedgerId = cmbVatAccount.SelectedValue.ToString();
                    InfDetails.Debit = dcDifference < 0 ? -dcDifference : 0;
                    InfDetails.Credit = dcDifference > 0 ? dcDifference : 0;
                    SaveDetail(SpDetails, InfDetails, "");
                }
                // A new voucher reports a changed number, then clears for the next one; an update
                // closes the form so FormClosing can refresh the caller.
                if (!isInEditMode)
                {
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
                DravitroMessage.Show("VJ3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Deletes the master, its lines and its postings.
        /// </summary>
        public void DeleteVatJournal()
        {
            try
            {
                // Nothing is deleted unless the user answers Yes and holds the Delete privilege
                // for Vat Journal.
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    if (cuser.CheckPrivilage("Vat Journal", "Delete"))
                    {
                        VatJournalDetailsSP SpDetails = new VatJournalDetailsSP();
                        // Detail lines are deleted first, then the master, then the postings
                        // stored under the master id.
                        foreach (DataRow dr in SpDetails.VatJournalDetailsViewAll(strMasterIdForEdit).Rows)
                        {
                            SpDetails.VatJournalDetailsDelete(dr["vatJournalDetailsId"].ToString());
                        }
                        new VatJournalMasterSP().VatJournalMasterDelete(strMasterIdForEdit);
                        new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterIdForEdit, "Vat Journal");
                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        // Closing lets FormClosing refresh and re-enable the form that opened the
                        // voucher.
                        Close();
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJ4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion current form methods

        #region call this form methods

        /// <summary>
        /// Loads the saved master and its lines; each row keeps its detail id in details1Id, which
        /// makes the save edit that line rather than add it, and makes FillGrid queue it for
        /// deletion if the lines are reloaded.
        /// </summary>
        public void FillVatJournalDetails()
        {
            VatJournalMasterInfo InfMaster = new VatJournalMasterSP().VatJournalMasterView(strMasterIdForEdit);
            txtVoucherNo.Text = InfMaster.VatJournalNo;
            dtpDate.Value = InfMaster.Date;
            dtpFromDate.Value = InfMaster.FromDate;
            dtpToDate.Value = InfMaster.ToDate;
            txtNarration.Text = InfMaster.Narration;
            cbxOptional.Checked = InfMaster.Optional;
            dgvVoucher.Rows.Clear();
            DataTable dtbl = new VatJournalDetailsSP().VatJournalDetailsViewAll(strMasterIdForEdit);
            foreach (DataRow dr in dtbl.Rows)
            {
                int inIndex = dgvVoucher.Rows.Add();
                dgvVoucher.Rows[inIndex].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Value = dr["ledgerName"].ToString();
                dgvVoucher.Rows[inIndex].Cells["Debit"].Value = dr["debit"].ToString();
                dgvVoucher.Rows[inIndex].Cells["Credit"].Value = dr["credit"].ToString();
                dgvVoucher.Rows[inIndex].Cells["details1Id"].Value = dr["vatJournalDetailsId"].ToString();
            }
            CalculateTotal();
        }
        /// <summary>
        /// Enters edit mode before the lines load; any failure is shown with the caller's own code
        /// prefix, VJ5 to VJ9 below.
        /// </summary>
        public void LoadForEdit(string strid, string strErrorCode)
        {
            try
            {
                strMasterIdForEdit = strid;
                isInEditMode = true;
                // Ids queued from an earlier voucher must not be deleted along with this one.
                lstRemoved.Clear();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillVatJournalDetails();
                Activate();
                BringToFront();
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Each Call method records its caller for FormClosing and loads the voucher with its own
        /// error code.
        /// </summary>
        public void CallThisFormFromRegister(frmVatJournalRegister frm, string strid)
        {
            frmregister = frm;
            LoadForEdit(strid, "VJ5:");
        }
        public void CallFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            frmsearch = frm;
            LoadForEdit(strid, "VJ6:");
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            objrptDetailed = frm;
            LoadForEdit(strid, "VJ7:");
        }
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            objRptDayBook = frm;
            LoadForEdit(strid, "VJ8:");
        }
        public void CallFromCashFlow(rptCashFlow frm, string strid)
        {
            objRptCashFlow = frm;
            LoadForEdit(strid, "VJ9:");
        }

        #endregion call this form methods

        #region control events

        /// <summary>
        /// A new voucher opens already showing the tax lines of the period from the day after the
        /// last journal to today.
        /// </summary>
        private void frmVatJournal_Load(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJ10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Reloads the tax lines after the period dates change; in edit mode the replaced saved
        /// lines are queued for deletion.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// The 30-voucher cap of the demo blocks new vouchers only.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                txtNarration.Text = txtNarration.Text.Trim();
                // Counts every saved VAT journal through VatJournalMasterViewAll; at 30 or more,
                // no new one is saved.
                if (!isInEditMode && new VatJournalMasterSP().VatJournalMasterViewAll().Rows.Count >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                bool isTrue = true;
                // A closed year stops the save unless the user agrees to reopen it, and the
                // reopening happens before validation runs.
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
                    // The confirmation is asked only when the message-box setting is on; answering
                    // No ends the save.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show(isInEditMode ? "Do you want to update?" : "Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            return;
                        }
                    }
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    // Add is the privilege checked while no voucher id is held, Edit otherwise.
                    if (cuser.CheckPrivilage("Vat Journal", (strMasterIdForEdit == "" ? "Add" : "Edit")))
                    {
                        SaveOrEdit();
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("VJ11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Labelled New in edit mode: it leaves edit mode, closes the caller, and refills the grid
        /// for a fresh period.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
            FillGrid();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete acts only on a saved voucher loaded for editing.
            if (isInEditMode)
            {
                DeleteVatJournal();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void frmVatJournal_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only the first caller found, in the order below, is re-enabled and brought
                // forward; all but the cash flow report also refresh their grid.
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
                DravitroMessage.Show("VJ12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmVatJournal_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+S saves, Ctrl+D deletes only while the Delete button is enabled, and Escape
            // closes the form.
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
