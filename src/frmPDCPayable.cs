/*
 * Holds one post-dated cheque voucher on screen and writes it through overridable store and
 * posting hooks, so a derived screen reuses the whole flow with other procedures. Load and Clear
 * reset the fields for a new voucher, while the Call* methods load a saved voucher and remember
 * the form that opened it, which FormClosing re-enables and refreshes. btnSave_Click runs its
 * checks (demo cap, closed year, EverythingOk, confirmation, privilege, reference check) before
 * SaveOrEdit stores the voucher and posts two ledger lines. isInEditMode and strMasterIdForEdit
 * decide add or edit, which privilege is checked, whether Delete works and whether callers are
 * touched on close.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Screen for entering, editing and deleting PDC Payable vouchers: one post-dated cheque
    /// issued to a party. A saved cheque stands as "Pending" until PDC clearance marks it
    /// cleared or bounced. On save the party ledger is debited and the "P D C Payable" ledger
    /// credited with the amount, voucher type "PDC Payable", the master id as voucher number.
    /// frmPDCReceivable is this screen for received cheques: it gives its own voucher type, message
    /// code, procedures and postings through the protected members here.
    /// </summary>
    internal partial class frmPDCPayable : Form
    {
        public frmPDCPayable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caller kept when opened from a register. It is typed as the base register so
        /// frmPDCReceivable can store its own register here.
        /// </summary>
        protected VoucherRegister frmregister;
        /// <summary>
        /// Voucher type used for ledger postings, the number generator and privilege checks.
        /// frmPDCReceivable's constructor replaces it.
        /// </summary>
        protected string strVoucherType = "PDC Payable";
        /// <summary>
        /// Prefix of error-message codes. A message reads as this code, a number and the exception
        /// text, e.g. "PDCP2:" for a failed save.
        /// </summary>
        protected string strCode = "PDCP";
        private frmVoucherSearch frmsearch;
        private rptProfitAndLossDetails objrptDetailed = null;
        private rptDayBook objRptDayBook = null;
        private rptCashFlow objRptCashFlow = null;
        /// <summary>
        /// Master id of the voucher being edited, empty for a new one. btnSave_Click uses it to
        /// choose the "Add" or "Edit" privilege.
        /// </summary>
        private string strMasterIdForEdit = "";
        /// <summary>
        /// True from LoadForEdit until ClearFunction. It governs save versus update, Delete, the
        /// demo cap and the caller refresh on close.
        /// </summary>
        private bool isInEditMode = false;
        private General objGeneral = new General();
        /// <summary>
        /// Shared with frmPDCReceivable's PostPdc, which looks up its own PDC ledger through it.
        /// </summary>
        protected AccountLedgerSP SpAccountLedger = new AccountLedgerSP();

        #region current form methods

        public void ClearFunction()
        {
            // The voucher date is bounded to the current financial year. The limits are set before
            // Value because a DateTimePicker throws on a value outside MinDate..MaxDate, which
            // Load's catch would report as code 9.
            dtpDate.MinDate = PublicVariables._fromDate;
            dtpDate.MaxDate = PublicVariables._toDate;
            dtpDate.Value = PublicVariables._currentDate;
            dtpChequeDate.Value = PublicVariables._currentDate;
            // Leaving edit mode via New closes and forgets the form that opened this one, so
            // FormClosing later has no caller to refresh.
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
            FillCombos();
            // Fills txtVoucherNo with the next number for this voucher type. The store may save a
            // different number, which SaveOrEdit reports.
            objGeneral.GenerateVoucherNumber(txtVoucherNo, strVoucherType);
            btnClear.Text = "Clear";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            cbxOptional.Checked = false;
            txtAmount.Clear();
            txtChequeNo.Clear();
            txtNarration.Clear();
            dtpDate.Focus();
        }
        /// <summary>
        /// The party list holds every ledger; the bank list the cash and bank ledgers.
        /// </summary>
        public void FillCombos()
        {
            try
            {
                cmbAccountLedger.DataSource = SpAccountLedger.AccountLedgerViewAll();
                cmbAccountLedger.DisplayMember = "ledgerName";
                cmbAccountLedger.ValueMember = "ledgerId";
                // SelectedIndex -1 leaves both lists unselected, so EverythingOk demands a party
                // while the bank stays optional and is saved as an empty id.
                cmbAccountLedger.SelectedIndex = -1;
                // The bank list holds only the current branch's cash and bank ledgers.
                cmbBank.DataSource = SpAccountLedger.AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
                cmbBank.DisplayMember = "ledgerName";
                cmbBank.ValueMember = "ledgerId";
                cmbBank.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // Any binding failure is shown with code 1.
                DravitroMessage.Show(strCode + "1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Returns false at the first failing rule, after showing a message and focusing that
        /// control. The amount must parse as a decimal above zero: "250.50" passes, while "0", "-5"
        /// and "abc" fail. The cheque number must not be blank after trimming.
        /// </summary>
        public bool EverythingOk()
        {
            decimal dcAmount = 0;
            if (cmbAccountLedger.SelectedValue == null)
            {
                DravitroMessage.Show("Select account ledger", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                cmbAccountLedger.Focus();
                return false;
            }
            if (!decimal.TryParse(txtAmount.Text, out dcAmount) || dcAmount <= 0)
            {
                DravitroMessage.Show("Enter amount", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtAmount.Focus();
                return false;
            }
            if (txtChequeNo.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter cheque number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtChequeNo.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes one ledger row for this voucher type. The voucher number passed in is the PDC
        /// master id, not the displayed number. The row takes the screen's voucher date, optional
        /// flag and the current branch at the time of the call.
        /// </summary>
        public void DoLedgerPosting(string strLedgerId, decimal dcDebit, decimal dcCredit, string strVoucherNo)
        {
            LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
            LedgerPostingInfo InfLedgerPosting = new LedgerPostingInfo();
            InfLedgerPosting.VoucherType = strVoucherType;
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
        /// The party ledger debited, the "P D C Payable" ledger credited.
        /// </summary>
        protected virtual void PostPdc(string strPartyId, decimal dcAmount, string strMasterId)
        {
            // The PDC ledger is found by its exact name on every save. For an amount of 1,000, the
            // party gets Dr 1,000 and P D C Payable gets Cr 1,000, so the two rows balance.
            AccountLedgerInfo InfPdcLedger = SpAccountLedger.AccountLedgerViewByName("P D C Payable");
            DoLedgerPosting(strPartyId, dcAmount, 0, strMasterId);
            DoLedgerPosting(InfPdcLedger.LedgerId, 0, dcAmount, strMasterId);
        }
        /// <summary>
        /// Store hooks: each base version calls the payable procedures, and frmPDCReceivable
        /// overrides all six to use the receivable ones.
        /// </summary>
        protected virtual DataTable PdcAdd(PDCPayableInfo InfPdc)
        {
            return new PDCPayableSP().PDCPayableAdd(InfPdc);
        }
        protected virtual void PdcEdit(PDCPayableInfo InfPdc)
        {
            new PDCPayableSP().PDCPayableEdit(InfPdc);
        }
        protected virtual PDCPayableInfo PdcView(string strMasterId)
        {
            return new PDCPayableSP().PDCPayableView(strMasterId);
        }
        protected virtual bool PdcReferenceCheck(string strMasterId)
        {
            return new PDCPayableSP().PDCPayableReferenceCheck(strMasterId);
        }
        protected virtual void PdcDelete(string strMasterId)
        {
            new PDCPayableSP().PDCPayableDeleteDetails(strMasterId);
        }
        /// <summary>
        /// The vouchers saved so far, for the demo's cap.
        /// </summary>
        protected virtual int PdcCount()
        {
            // Counts every row the view-all procedure returns.
            return new PDCPayableSP().PDCPayableViewAll().Rows.Count;
        }
        /// <summary>
        /// Runs only after btnSave_Click's checks, so SelectedValue is set and decimal.Parse gets
        /// text that EverythingOk already accepted.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                PDCPayableInfo InfPdc = new PDCPayableInfo();
                InfPdc.PdcPayableNo = txtVoucherNo.Text;
                InfPdc.Date = dtpDate.Value;
                InfPdc.LedgerId = cmbAccountLedger.SelectedValue.ToString();
                InfPdc.Amount = decimal.Parse(txtAmount.Text);
                InfPdc.ChequeNo = txtChequeNo.Text.Trim();
                InfPdc.ChequeDate = dtpChequeDate.Value;
                InfPdc.Narration = txtNarration.Text;
                InfPdc.Optional = cbxOptional.Checked;
                // Every add or edit writes the status as Pending.
                InfPdc.Status = "Pending";
                InfPdc.UserId = PublicVariables._currentUserId;
                InfPdc.BranchId = PublicVariables._branchId;
                // No bank chosen is stored as an empty id, which FillPdcDetails skips when
                // reloading.
                InfPdc.BankId = cmbBank.SelectedValue == null ? "" : cmbBank.SelectedValue.ToString();
                InfPdc.Extra1 = "";
                InfPdc.Extra2 = "";
                DataTable dt = new DataTable();
                string strMasterId;
                if (!isInEditMode)
                {
                    dt = PdcAdd(InfPdc);
                    // The add procedure returns one row: column 0 is the new master id and column
                    // 1 is the voucher number actually stored.
                    strMasterId = dt.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    InfPdc.PdcPayableMasterId = strMasterIdForEdit;
                    PdcEdit(InfPdc);
                    strMasterId = strMasterIdForEdit;
                    // Postings of the old amount are removed by master id and voucher type before
                    // PostPdc writes the new ones. Without this step, an edit from 500 to 700
                    // would leave both pairs, 1,200 on each side.
                    new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterId, strVoucherType);
                }
                PostPdc(InfPdc.LedgerId, InfPdc.Amount, strMasterId);
                if (!isInEditMode)
                {
                    // When the stored number differs from the one on screen, the user is shown
                    // both numbers.
                    if (dt.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dt.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // A new voucher clears the form for the next entry.
                    ClearFunction();
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // An update closes the form. FormClosing then refreshes the caller, because
                    // edit mode is still set.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure while storing or posting is shown as code 2.
                DravitroMessage.Show(strCode + "2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// A cheque that clearance has already marked cannot be deleted.
        /// </summary>
        public void DeletePdc()
        {
            try
            {
                // The order is confirmation, then the "Delete" privilege, then the reference
                // check. Details are deleted only when all three pass.
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    if (cuser.CheckPrivilage(strVoucherType, "Delete"))
                    {
                        if (PdcReferenceCheck(strMasterIdForEdit))
                        {
                            DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        else
                        {
                            PdcDelete(strMasterIdForEdit);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            // Closing while still in edit mode lets FormClosing refresh the list
                            // that opened this voucher.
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
                DravitroMessage.Show(strCode + "3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion current form methods

        #region call this form methods

        public void FillPdcDetails()
        {
            // Loads by strMasterIdForEdit, so LoadForEdit must set that field first.
            PDCPayableInfo InfPdc = PdcView(strMasterIdForEdit);
            txtVoucherNo.Text = InfPdc.PdcPayableNo;
            // A saved date outside the limits set in ClearFunction throws here, and LoadForEdit
            // reports it with the caller's code.
            dtpDate.Value = InfPdc.Date;
            // Selecting by value needs FillCombos to have bound the lists first.
            cmbAccountLedger.SelectedValue = InfPdc.LedgerId;
            txtAmount.Text = InfPdc.Amount.ToString();
            txtChequeNo.Text = InfPdc.ChequeNo;
            dtpChequeDate.Value = InfPdc.ChequeDate;
            txtNarration.Text = InfPdc.Narration;
            cbxOptional.Checked = InfPdc.Optional;
            // An empty bank id leaves the bank list as it was.
            if (InfPdc.BankId != null && InfPdc.BankId != "")
            {
                cmbBank.SelectedValue = InfPdc.BankId;
            }
        }
        /// <summary>
        /// Loads a saved voucher for editing. The Call* entry points differ only in the form they
        /// keep, to refresh when this one closes.
        /// </summary>
        public void LoadForEdit(string strid, string strErrorCode)
        {
            try
            {
                // State is set before filling, so FillPdcDetails reads the right id and the
                // buttons show New, Update and an enabled Delete.
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPdcDetails();
                Activate();
                BringToFront();
                dtpDate.Focus();
            }
            catch (Exception ex)
            {
                // strErrorCode is the caller-specific prefix, codes 4 to 8.
                DravitroMessage.Show(strErrorCode + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Each entry point stores one caller and passes its own code. For example, a failing load
        /// from the day book shows "PDCP7:" followed by the message.
        /// </summary>
        public void CallThisFormFromRegister(frmPDCPayableRegister frm, string strid)
        {
            frmregister = frm;
            LoadForEdit(strid, strCode + "4:");
        }
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            frmsearch = frm;
            LoadForEdit(strid, strCode + "5:");
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            objrptDetailed = frm;
            LoadForEdit(strid, strCode + "6:");
        }
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            objRptDayBook = frm;
            LoadForEdit(strid, strCode + "7:");
        }
        public void CallFromCashFlow(rptCashFlow frm, string strid)
        {
            objRptCashFlow = frm;
            LoadForEdit(strid, strCode + "8:");
        }

        #endregion call this form methods

        #region control events

        private void frmPDCPayable_Load(object sender, EventArgs e)
        {
            try
            {
                // The form starts in add mode with limited dates, bound lists and the next voucher
                // number.
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The 30-voucher cap of the demo blocks new vouchers only.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed narration is written back, so the saved text matches the box.
                txtNarration.Text = txtNarration.Text.Trim();
                // Only new vouchers are capped. With 30 saved, adding is refused while editing
                // still works.
                if (!isInEditMode && PdcCount() >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                bool isTrue = true;
                // A closed financial year must be reopened first. Yes reopens it through
                // FinancialYearchangeStatus(false), and No stops before any validation.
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
                    // The save or update question appears only when the message-box setting is on.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show(isInEditMode ? "Do you want to update?" : "Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            return;
                        }
                    }
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    // The privilege checked is "Add" while no master id is held and "Edit"
                    // otherwise.
                    if (cuser.CheckPrivilage(strVoucherType, (strMasterIdForEdit == "" ? "Add" : "Edit")))
                    {
                        // An update is refused when the reference check reports the voucher as
                        // referenced. A new voucher is not checked.
                        if (isInEditMode && PdcReferenceCheck(strMasterIdForEdit))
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
                DravitroMessage.Show(strCode + "10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete works only on a loaded voucher.
            if (isInEditMode)
            {
                DeletePdc();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void frmPDCPayable_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Callers are touched only after an edit load. They are checked in this order, and
                // only the first one found is re-enabled, refilled and brought forward.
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
                DravitroMessage.Show(strCode + "11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// KeyPreview is set: Ctrl+S saves, Ctrl+D deletes (when enabled), Escape closes.
        /// </summary>
        private void frmPDCPayable_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D acts only while Delete is enabled, which means edit mode. Escape closes the
            // form like the Close button.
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
