/*
 * Lets the user enter, edit and delete contra vouchers, in which one bank ledger chosen in cmbBank
 * is set against one or more cash/bank lines in dgvVoucher. Each grid row is validated as its
 * cells change, and invalid rows are marked with "x" in the check column; only rows that passed
 * are totalled and saved. Saving runs the checks in btnSave_Click, then EverythingOk, then
 * SaveOrEdit. SaveOrEdit writes the master and the detail rows and reposts ledger entries through
 * DoLedgerPosting. Other forms open a saved voucher through the CallThisForm/CallFrom methods,
 * which store the opener and switch to edit mode, and FormClosing hands focus and a grid refresh
 * back to that opener.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;

using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing;
using static ValtaTra.dgv;

namespace ValtaTra
{
    /// <summary>
    /// Voucher state lives in instance fields. isInEditMode and strMasterIdForEdit decide whether
    /// saving inserts a new master or edits the stored one. Only the register, search and report
    /// entry methods switch them to edit mode, and ClearFunction resets them.
    /// </summary>
    internal class frmContraVoucher : System.Windows.Forms.Form
    {
        /// <summary>
        /// Counts consecutive Enter presses in the narration box. The second one moves focus to
        /// Save, and any other key, or entering the box, sets it back to 0.
        /// </summary>
        private int inKeyPrsCou = 0;
        public frmContraVoucher()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opener forms kept so control can return to them: in edit mode FormClosing re-enables and
        /// refreshes the first non-null one, and ClearFunction closes them when leaving edit mode.
        /// </summary>
        private frmcontraRegister frmregister;
        private frmVoucherSearch frmsearch;
        /// <summary>
        /// Set by CallThisFormBankReconciliation. While it is non-null, a newly saved voucher does
        /// not clear the form, and closing this form refreshes it; ClearFunction closes it and sets
        /// it back to null.
        /// </summary>
        private frmBankReconciliation frmBankReconciliation;
        /// <summary>
        /// Next free slot in strArrOfRemove, advanced each time the id of a saved detail row is
        /// recorded.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Bank ledger id remembered when the new-ledger form is opened, so the bank can be
        /// reselected when no new ledger id comes back.
        /// </summary>
        string stroldBankId = "";
        /// <summary>
        /// Id of the contra master being edited. It is empty for a new voucher, which also makes
        /// btnSave_Click ask for the Add privilege rather than Edit.
        /// </summary>
        string strMasterIdForEdit = "";
        /// <summary>
        /// Ids of saved detail rows removed from the grid, with room for 100. In edit mode
        /// SaveOrEdit deletes them and stops at the first null slot, so the recorded ids must stay
        /// contiguous from index 0.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        bool isInEditMode = false;
        General objGeneral = new General();
        /// <summary>
        /// Floating combo box laid over a CashBank cell while it is edited. It is null until
        /// ClearFunction creates a hidden one and adds it to the grid's controls.
        /// </summary>
        private MultiColumnComboBox mcmbObj = null;
        ComboValidation objComboValidation = new ComboValidation();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Report forms that can open a voucher for editing; each is stored by its own CallFrom
        /// method and checked by FormClosing and ClearFunction.
        /// </summary>
        rptProfitAndLossDetails objrptDetailed = null;
        rptContraVoucher objRptContra = null;
        rptDayBook objRptDayBook = null;
        /// <summary>
        /// When true, CellValueChanged skips its row validation but still recalculates the total;
        /// RemoveRow sets it while blanking the trailing new row.
        /// </summary>
        bool isDontExecuteValueChanged = false;
        /// <summary>
        /// Editing control of the text cell now in edit, kept so the amount key filter can read and
        /// rewrite its text.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl = null;

        private System.ComponentModel.IContainer components = null;
        private Panel panel8;
        private Panel panel2;
        private Button btnSave;
        private Panel panel5;
        private Button btnDelete;
        private Panel panel6;
        private Button btnClear;
        private Panel panel3;
        private Button btnClose;
        private Panel panel1;
        private CheckBox cbxPrint;
        private Label lblNarration;
        private TextBox txtNarration;
        private LinkLabel lnklblRemove;
        private DateTimePicker dtpDate;
        private TextBox txtDate;
        private Label lblBankAccount;
        private TextBox txtVoucherNo;
        private Label lblDate;
        private RadioButton rbtnDeposit;
        private Label lblVoucherNo;
        private RadioButton rbtnWithdraw;
        private MultiColumnComboBox cmbBank;
        private CheckBox cbxOptional;
        private Label lblBalance;
        private Label lblCurrentBalance;
        private Button btnNewLedger;
        private Label label8;
        private Label label2;
        private DataGridViewEnter dgvVoucher;
        private Label lblTotal;
        private Label label7;
        private DataGridViewTextBoxColumn check;
        private DataGridViewComboBoxColumn CashBank;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn ChequeNo;
        private DataGridViewTextBoxColumn ChequeDate;
        private DataGridViewTextBoxColumn details1Id;


        #region current form methods

        /// <summary>
        /// Resets the form to a blank new voucher. The date picker is bounded to the financial year
        /// and set to the current date, and opener forms are closed when leaving edit mode. The
        /// bank list and voucher number are refreshed, the grid is emptied and a fresh hidden combo
        /// is attached to it. Load, the Clear button, deleting while not in edit mode, and saving a
        /// new voucher outside bank reconciliation all end here.
        /// </summary>
        public void ClearFunction()
        {
            // The minimum and maximum are set before Value, so the current date is checked against
            // the current financial year's bounds.
            dtpDate.MinDate = PublicVariables._fromDate;
            dtpDate.MaxDate = PublicVariables._toDate;
            dtpDate.Value = PublicVariables._currentDate;
            txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
            // Opener forms are closed and their fields nulled only when leaving edit mode, so
            // FormClosing finds none to refresh afterwards.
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
                if (objRptContra != null)
                {
                    objRptContra.Close();
                    objRptContra = null;
                }
            }
            // The reconciliation form is closed when one is set, and the field is nulled in every
            // case, so a later save of a new voucher clears the form again.
            if (frmBankReconciliation != null)
                this.frmBankReconciliation.Close();
            this.frmBankReconciliation = null;
            isInEditMode = false;
            strMasterIdForEdit = "";
            FillBankCombo();
            // The next contra voucher number goes into txtVoucherNo; the insert in SaveOrEdit may
            // still store another number, and the user is then told about the change.
            objGeneral.GenerateVoucherNumber(txtVoucherNo, "Contra Voucher");
            dgvVoucher.Rows.Clear();
            stroldBankId = "";
            btnClear.Text = "Clear";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            lblBalance.Text = "0.00";
            lblBalance.ForeColor = Color.Black;
            lblBalance.BackColor = Color.Transparent;
            txtNarration.Clear();
            // Each clear builds a new floating combo and adds it to the grid's controls, hidden
            // until CellBeginEdit shows it over a CashBank cell.
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            rbtnDeposit.Checked = true;
            cbxOptional.Checked = false;
            this.dgvVoucher.Controls.Add(this.mcmbObj);
            // The total is recalculated from the emptied grid, so the label shows 0 followed by
            // the currency symbol.
            CalculateTotalAmount();
            txtDate.Focus();
            BringToFront();
        }
        /// <summary>
        /// Reloads cmbBank with the branch's bank ledgers from AccountLedgerGetBankWithBalance,
        /// showing ledgerName and returning ledgerId, and leaves nothing selected. The data source
        /// is cleared before the new table is bound. Errors are shown in a message prefixed C1
        /// rather than thrown.
        /// </summary>
        public void FillBankCombo()
        {
            try
            {
                cmbBank.DataSource = null;
                DataTable dtbl = SpAccountLedger.AccountLedgerGetBankWithBalance(PublicVariables._branchId);
                cmbBank.DataSource = dtbl;
                cmbBank.DisplayMember = "ledgerName";
                cmbBank.ValueMember = "ledgerId";
                cmbBank.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Decides whether the voucher may be saved. A date and a bank are required first. At least
        /// one non-new row must have a check value other than "x", which means CellValueChanged
        /// validated it and found it complete; rows never validated have a null check and are not
        /// counted. If rows are marked "x", the user chooses whether to drop them or fix them. Any
        /// exception returns false.
        /// </summary>
        public bool EverythingOk()
        {
            bool isTrue = true;
            try
            {
                if (txtDate.Text == "")
                {
                    isTrue = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbBank.SelectedValue == null)
                {
                    isTrue = false;
                    DravitroMessage.Show("Select bank account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBank.Focus();
                }
                else
                {
                    // cou counts rows that passed validation; when it is 0 the voucher cannot be
                    // saved.
                    int cou = 0;
                    foreach (DataGridViewRow row in dgvVoucher.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                        {
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!(row.IsNewRow))
                                {
                                    cou++;
                                }
                            }
                        }
                    }
                    if (cou > 0)
                    {
                        // Builds a list of 1-based row numbers marked "x". For bad rows at indexes
                        // 1 and 3 the message reads "Rows 2, 4 contains invalid entries...", and
                        // indx keeps 1, the first bad row.
                        string message = "Rows ";
                        int cou1 = 0;
                        int indx = 0;
                        foreach (DataGridViewRow row in dgvVoucher.Rows)
                        {
                            if (row.Cells["check"].Value != null)
                            {
                                if (row.Cells["check"].Value.ToString() == "x")
                                {
                                    isTrue = false;
                                    if (cou1 == 0)
                                    {
                                        message += Convert.ToString(row.Index + 1);
                                        indx = row.Index;
                                        cou1++;
                                    }
                                    else
                                    {
                                        message = message + ", " + Convert.ToString(row.Index + 1);
                                    }
                                }
                            }
                        }
                        if (!isTrue)
                        {
                            message += " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(message, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // On yes, each marked row is dropped. A saved row's details1Id is
                                // queued in strArrOfRemove for deletion on save, and an ordinary
                                // row is removed. The trailing new row cannot be removed, so only
                                // its cells are blanked.
                                isTrue = true;
                                for (int i = 0; i < dgvVoucher.Rows.Count; i++)
                                {
                                    if (dgvVoucher.Rows[i].Cells["check"].Value != null)
                                    {
                                        if (dgvVoucher.Rows[i].Cells["check"].Value.ToString() == "x")
                                        {
                                            if (!(dgvVoucher.Rows[i].IsNewRow))
                                            {
                                                if (dgvVoucher.Rows[i].Cells["details1Id"].Value != null && dgvVoucher.Rows[i].Cells["details1Id"].Value.ToString() != "")
                                                {
                                                    strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[i].Cells["details1Id"].Value.ToString();
                                                    inArrOfRemoveIndex++;
                                                }
                                                dgvVoucher.Rows.RemoveAt(i);
                                            }
                                            else
                                            {
                                                dgvVoucher.Rows[i].Cells["CashBank"].Value = "";
                                                dgvVoucher.Rows[i].Cells["amount"].Value = "";
                                                dgvVoucher.Rows[i].Cells["ChequeNo"].Value = "";
                                                dgvVoucher.Rows[i].Cells["ChequeDate"].Value = "";
                                                dgvVoucher.Rows[i].Cells["check"].Value = "";
                                            }
                                            // i steps back after each hit, so the row that slid
                                            // into index i after RemoveAt is examined too. The
                                            // blanked new row now has an empty check, so the next
                                            // pass moves on.
                                            i--;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On no, focus goes to the first bad row and the first missing
                                // field is selected, in this order: cash/bank, a non-zero amount,
                                // cheque number, cheque date.
                                dgvVoucher.Focus();
                                if ((dgvVoucher.Rows[indx].Cells["CashBank"].Value == null ? "" : dgvVoucher.Rows[indx].Cells["CashBank"].Value.ToString()) == "")
                                    dgvVoucher.Rows[indx].Cells["CashBank"].Selected = true;
                                else if (decimal.Parse(((dgvVoucher.Rows[indx].Cells["amount"].Value != null && dgvVoucher.Rows[indx].Cells["amount"].Value.ToString() != "") ? dgvVoucher.Rows[indx].Cells["amount"].Value.ToString() : "0")) == 0)
                                    dgvVoucher.Rows[indx].Cells["amount"].Selected = true;
                                else if (dgvVoucher.Rows[indx].Cells["chequeNo"].Value == null || dgvVoucher.Rows[indx].Cells["chequeNo"].Value.ToString().Trim() == "")
                                    dgvVoucher.Rows[indx].Cells["chequeNo"].Selected = true;
                                else if (dgvVoucher.Rows[indx].Cells["chequeDate"].Value == null || dgvVoucher.Rows[indx].Cells["chequeDate"].Value.ToString().Trim() == "")
                                    dgvVoucher.Rows[indx].Cells["chequeDate"].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // With no valid row the save stops and row 0's CashBank cell is selected
                        // for entry.
                        DravitroMessage.Show("Can't save contra voucher without atleast one ledger with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        isTrue = false;
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[0].Cells["CashBank"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                isTrue = false;
                DravitroMessage.Show("C2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isTrue;
        }
        /// <summary>
        /// Removes the grid's current row. In edit mode nothing is removed while
        /// ContraVoucherCheckRreference reports a reference to the voucher. A saved row's
        /// details1Id goes into strArrOfRemove so SaveOrEdit deletes it from the database on the
        /// next save. The trailing new row cannot be removed, so its cells are blanked instead.
        /// </summary>
        public void RemoveRow()
        {
            ContraMasterSP SpContraMaster = new ContraMasterSP();
            if (isInEditMode && SpContraMaster.ContraVoucherCheckRreference(strMasterIdForEdit))
            {
                DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            else
            {
                if (!dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].IsNewRow)
                {
                    if ((dgvVoucher.CurrentRow.Cells["details1Id"].Value != null && dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString() != ""))
                    {
                        strArrOfRemove[inArrOfRemoveIndex] = (dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value.ToString());
                        inArrOfRemoveIndex++;
                    }
                    dgvVoucher.Rows.RemoveAt(dgvVoucher.CurrentRow.Index);
                }
                else
                {
                    // The flag keeps CellValueChanged from validating while the cells are blanked,
                    // so the emptied new row is not marked "x"; that handler still recalculates
                    // the total.
                    isDontExecuteValueChanged = true;
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["CashBank"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["amount"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["ChequeNo"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["ChequeDate"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["check"].Value = "";
                    isDontExecuteValueChanged = false;
                }
            }
        }
        /// <summary>
        /// Deletes the voucher held in strMasterIdForEdit. A closed financial year must first be
        /// reopened, with the user's consent, through FinancialYearchangeStatus(false). The Delete
        /// privilege is then checked, and deletion is refused while a reference exists. After
        /// ContraVoucherDeleteDetails the form closes in edit mode, which hands control back to its
        /// opener through FormClosing, and clears otherwise.
        /// </summary>
        public void DeleteContraVoucher()
        {
            bool isTrue = true;
            if (PublicVariables._closed)
            {
                if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                {
                    FinancialYearSP SpFinancialYear = new FinancialYearSP();
                    SpFinancialYear.FinancialYearchangeStatus(false);
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
            }
            if (isTrue)
            {
                ContraMasterSP SpContraMaster = new ContraMasterSP();
                // Both branches run the same privilege, reference and delete steps; they differ
                // only in whether a confirmation question comes first.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        CheckUserPrivilege cuser = new CheckUserPrivilege();
                        if (cuser.CheckPrivilage("Contra Voucher", "Delete"))
                        {
                            if (SpContraMaster.ContraVoucherCheckRreference(strMasterIdForEdit))
                            {
                                DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            else
                            {
                                SpContraMaster.ContraVoucherDeleteDetails(strMasterIdForEdit);
                                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                if (isInEditMode)
                                    Close();
                                else
                                    ClearFunction();
                            }
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
                else
                {
                    CheckUserPrivilege cuser = new CheckUserPrivilege();
                    if (cuser.CheckPrivilage("Contra Voucher", "Delete"))
                    {
                        if (SpContraMaster.ContraVoucherCheckRreference(strMasterIdForEdit))
                        {
                            DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        else
                        {
                            SpContraMaster.ContraVoucherDeleteDetails(strMasterIdForEdit);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            if (isInEditMode)
                                Close();
                            else
                                ClearFunction();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
        }
        /// <summary>
        /// Loads the ledgers allowed on a contra line into the given combo through
        /// FillAccountLedgerInGrid, passing the CashBank column index and the row index; failures
        /// are shown with code C3.
        /// </summary>
        public void FillCashBankComboForGrid(MultiColumnComboBox cmb, int inrowindex)
        {
            try
            {
                objTransactionsGeneralFill.FillAccountLedgerInGrid(cmb, "Contra Voucher", dgvVoucher.Columns["CashBank"].Index, inrowindex, dgvVoucher, PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Re-enables the form that btnNewLedger_Click disabled and reloads the bank list. It
        /// selects the given ledger id when one is passed, else the bank remembered in
        /// stroldBankId, else nothing. If no item ends up selected and a bank was remembered, that
        /// bank is selected again. The window is then restored and brought to the front with focus
        /// on the bank combo.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                FillBankCombo();
                if (strLederId != "")
                {
                    cmbBank.SelectedValue = strLederId;
                }
                else if (stroldBankId != "")
                {
                    cmbBank.SelectedValue = stroldBankId;
                }
                else
                {
                    cmbBank.SelectedIndex = -1;
                }
                if (cmbBank.SelectedValue == null && stroldBankId != "")
                {
                    cmbBank.SelectedValue = stroldBankId;
                }
                cmbBank.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Adds one ledger posting for this voucher, dated from txtDate. The side depends on the
        /// Deposit/Withdrawal choice and on isMaster: a deposit debits the bank (isMaster true) and
        /// credits each line ledger, and a withdrawal does the reverse. For a deposit with lines of
        /// 500 and 300, the line ledgers get credits of 500 and 300 and the bank one debit of 800.
        /// SaveOrEdit passes the master id as voucherNo.
        /// </summary>
        public void DoLedgerPosting(string strLedgerId, decimal dcAmount, string voucherNo, bool isMaster)
        {
            LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
            LedgerPostingInfo InfLedgerPosting = new LedgerPostingInfo();
            InfLedgerPosting.VoucherType = "Contra Voucher";
            if (rbtnDeposit.Checked)
            {
                if (isMaster)
                {
                    InfLedgerPosting.Debit = dcAmount;
                    InfLedgerPosting.Credit = 0;
                }
                else
                {
                    InfLedgerPosting.Debit = 0;
                    InfLedgerPosting.Credit = dcAmount;
                }
            }
            else
            {
                if (isMaster)
                {
                    InfLedgerPosting.Debit = 0;
                    InfLedgerPosting.Credit = dcAmount;
                }
                else
                {
                    InfLedgerPosting.Debit = dcAmount;
                    InfLedgerPosting.Credit = 0;
                }
            }
            InfLedgerPosting.Extra1 = "";
            InfLedgerPosting.Extra2 = "";
            InfLedgerPosting.Optional = cbxOptional.Checked;
            InfLedgerPosting.VoucherNo = voucherNo;
            InfLedgerPosting.LedgerId = strLedgerId;
            // txtDate holds dd-MMM-yyyy text; if it cannot be parsed the exception reaches the
            // catch in SaveOrEdit and is reported with code C5.
            InfLedgerPosting.Date = DateTime.Parse(txtDate.Text);
            SpLedgerPosting.LedgerPostingAdd(InfLedgerPosting);
        }
        /// <summary>
        /// Writes the voucher once btnSave_Click has passed its checks. A new voucher gets its
        /// master from ContraMasterAdd; an edit updates the existing master, deletes the detail
        /// rows queued in strArrOfRemove and removes the voucher's old ledger postings. Every row
        /// whose check is set and not "x" is then added or edited and posted, and the bank gets one
        /// posting for the summed amount. Any exception is reported with code C5.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                DataTable dt = new DataTable();
                ContraMasterSP SpContraMaster = new ContraMasterSP();
                ContraMasterInfo InfContraMaster = new ContraMasterInfo();
                InfContraMaster.ContraNo = txtVoucherNo.Text;
                InfContraMaster.Date = DateTime.Parse(txtDate.Text);
                // SelectedValue is non-null on this path because EverythingOk refuses to pass
                // without a selected bank.
                InfContraMaster.LedgerId = cmbBank.SelectedValue.ToString();
                if (rbtnDeposit.Checked)
                    InfContraMaster.Type = "Deposit";
                else
                    InfContraMaster.Type = "Withdraw";
                InfContraMaster.Narration = txtNarration.Text;
                InfContraMaster.Optional = cbxOptional.Checked;
                InfContraMaster.UserId = PublicVariables._currentUserId;
                InfContraMaster.BranchId = PublicVariables._branchId;
                InfContraMaster.Extra1 = "";
                InfContraMaster.Extra2 = "";
                if (!isInEditMode)
                {
                    // The returned table's first row holds the new master id in column 0 and the
                    // stored voucher number in column 1; both are read further down.
                    dt = SpContraMaster.ContraMasterAdd(InfContraMaster);
                }
                else
                {
                    InfContraMaster.ContraMasterId = strMasterIdForEdit;
                    SpContraMaster.ContraMasterEdit(InfContraMaster);
                }
                ContraDetailsInfo InfContraChild = new ContraDetailsInfo();
                ContraDetailsSP SpContraChild = new ContraDetailsSP();
                if (isInEditMode)
                {
                    InfContraChild.ContraMasterId = strMasterIdForEdit;
                    // Walks the removed detail ids until the first empty slot. Ids reach this
                    // array through RemoveRow and the invalid rows dropped on save, which record
                    // only lines that were already saved.
                    for (int j = 0; strArrOfRemove[j] != null; j++)
                    {
                        SpContraChild.ContraDetailsDelete(strArrOfRemove[j]);
                    }
                }
                else
                {
                    // For a new voucher, every detail row and posting is tied to the master id
                    // returned by the insert.
                    InfContraChild.ContraMasterId = dt.Rows[0].ItemArray[0].ToString();
                }
                // Old postings are deleted before the rows below post again, so an edit replaces
                // its postings instead of adding to them.
                if (isInEditMode)
                {
                    LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
                    SpLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(InfContraChild.ContraMasterId, "Contra Voucher");
                }
                InfContraChild.Extra1 = "";
                InfContraChild.Extra2 = "";
                // amount sums the saved lines; after the loop it becomes the bank's single
                // posting.
                decimal amount = 0;
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    // Only rows validated by CellValueChanged, with a check that is set and not
                    // "x", are written; the trailing new row is skipped.
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            if (!(row.IsNewRow))
                            {
                                DataGridViewComboBoxCell cmbCashBank = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["CashBank"].Index, row.Index];
                                InfContraChild.LedgerId = cmbCashBank.Value.ToString();
                                InfContraChild.Amount = decimal.Parse(row.Cells["amount"].Value.ToString());
                                // A read-only cheque number marks a line without a cheque, so an
                                // empty number and today's date are stored. Otherwise both cheque
                                // cells are parsed from their text.
                                if (!(row.Cells["ChequeNo"].ReadOnly))
                                {
                                    InfContraChild.ChequeNo = row.Cells["ChequeNo"].Value.ToString();
                                    InfContraChild.ChequeDate = DateTime.Parse(row.Cells["ChequeDate"].Value.ToString());
                                }
                                else
                                {
                                    InfContraChild.ChequeNo = "";
                                    InfContraChild.ChequeDate = DateTime.Today;
                                }
                                // A row loaded from the database keeps its details1Id and is
                                // edited; a row added in this session has none and is inserted.
                                if ((row.Cells["details1Id"].Value != null && row.Cells["details1Id"].Value.ToString() != ""))
                                {
                                    InfContraChild.ContraDetailsId = (row.Cells["details1Id"].Value.ToString());
                                    SpContraChild.ContraDetailsEdit(InfContraChild);
                                }
                                else
                                {
                                    SpContraChild.ContraDetailsAdd(InfContraChild);
                                }
                                amount += InfContraChild.Amount;
                                DoLedgerPosting(InfContraChild.LedgerId, InfContraChild.Amount, InfContraChild.ContraMasterId,false);
                            }
                        }
                }
                // The bank posting takes the summed amount on the opposite side: lines of 250 and
                // 150 give one bank posting of 400.
                DoLedgerPosting(InfContraMaster.LedgerId, amount, InfContraChild.ContraMasterId,true);
                if (!isInEditMode)
                {
                    // If the insert stored a different number from the one shown, the message
                    // names both numbers.
                    if (dt.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dt.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // With print-after-save checked, an edited voucher closes the form. A new one
                // always clears it unless the form came from bank reconciliation.
                if (isInEditMode)
                {
                    if (cbxPrint.Checked)
                        Close();
                }
                else
                {
                    if (frmBankReconciliation == null)
                        ClearFunction();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void Print()
        {
            try
            {
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C100:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Writes a plain-text copy of a voucher with RawPrinterHelper and then sends a text file
        /// to a printer. The grid details table sets the line width, and each left/right pair gets
        /// half of it. Only the first row of the company and other-details tables is read. Company
        /// columns 2 to 4 form the heading. Other-details columns 0, 1, 2 and 6 give voucher
        /// number, account, date and type, and column 4 gives the total.
        /// </summary>
        public void WriteToTextFile(DataTable dtblCompanyDetails, DataTable dtblGridDetails, DataTable dtblOtherDetails, string filePath)
        {

            // The dialog is never shown here; only PrinterSettings.PrinterName is read, which for
            // a new dialog is the default printer.
            PrintDialog result = new PrintDialog();
            StreamWriter sw = null;
            int length = 0;
            try
            {
                sw = new StreamWriter(filePath, false);
                length = RawPrinterHelper.GetLength(dtblGridDetails);
                // Each of these loops reads only the first row, since every pass ends with break.
                foreach (DataRow row in dtblCompanyDetails.Rows)
                {
                    RawPrinterHelper.Headder(sw, row.ItemArray[2].ToString(), length); sw.WriteLine();
                    RawPrinterHelper.Headder1(sw, row.ItemArray[3].ToString(), length); sw.WriteLine();
                    RawPrinterHelper.Headder1(sw, row.ItemArray[4].ToString(), length); sw.WriteLine();
                    break;
                }
                foreach (DataRow row in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.LeftText(sw, "Voucher No :" + row.ItemArray[0].ToString(), length / 2);
                    RawPrinterHelper.RightText(sw, "Date :" + row.ItemArray[2].ToString(), length / 2);
                    sw.WriteLine();
                    RawPrinterHelper.LeftText(sw, "Account :" + row.ItemArray[1].ToString(), length / 2);
                    RawPrinterHelper.RightText(sw, "Type :" + row.ItemArray[6].ToString(), length / 2);
                    sw.WriteLine();
                    break;
                }
                RawPrinterHelper.Headder1(sw, "Contra Voucher", length); sw.WriteLine();
                RawPrinterHelper.WriteLine(sw, "=", length); sw.WriteLine();
                RawPrinterHelper.WriteColumnHedr(sw, dtblGridDetails);
                sw.WriteLine();
                RawPrinterHelper.WriteLine(sw, "-", length); sw.WriteLine();
                RawPrinterHelper.WriteTableData(sw, dtblGridDetails, "", "");
                sw.WriteLine();
                RawPrinterHelper.WriteLine(sw, "=", length); sw.WriteLine();
                foreach (DataRow row in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.RightText(sw, "Total :" + row.ItemArray[4].ToString(), length);
                    sw.WriteLine();
                    RawPrinterHelper.WriteLine(sw, "=", length); sw.WriteLine();
                    break;
                }
                // The writer is closed here on success and in the catch on failure, so the file is
                // released before the print call below.
                sw.Close();
            }
            catch (Exception ex)
            {
                if (sw != null)
                    sw.Close();
                DravitroMessage.Show("C100:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            // Sends print.txt from the application's startup folder to the chosen printer.
            RawPrinterHelper.SendFileToPrinter(result.PrinterSettings.PrinterName, (Application.StartupPath + "\\print.txt"));
        }
        #endregion current form methods

        #region methods when data coming from datagrid

        /// <summary>
        /// Loads the master and detail rows of strMasterIdForEdit into the form. Header fields come
        /// from ContraMasterView. Each detail row from ContraDetailsViewAll becomes one grid row,
        /// with its contraDetailsId in the hidden details1Id column so saving edits it instead of
        /// adding. The current cell is cleared at the end, so no edit is left open.
        /// </summary>
        public void FillContraDetails()
        {
            ContraMasterSP SpContraMaster = new ContraMasterSP();
            ContraDetailsSP SpContraChild = new ContraDetailsSP();
            ContraMasterInfo InfContraMaster = new ContraMasterInfo();
            InfContraMaster = SpContraMaster.ContraMasterView(strMasterIdForEdit);
            txtVoucherNo.Text = InfContraMaster.ContraNo;
            dtpDate.Value = InfContraMaster.Date;
            txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
            txtNarration.Text = InfContraMaster.Narration;
            cmbBank.SelectedValue = InfContraMaster.LedgerId;
            cbxOptional.Checked = InfContraMaster.Optional;
            if (InfContraMaster.Type == "Deposit")
                rbtnDeposit.Checked = true;
            else
                rbtnWithdraw.Checked = true;
            DataTable dtbl = new DataTable();
            dtbl = SpContraChild.ContraDetailsViewAll(strMasterIdForEdit);
            int inrowind = 0;
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Rows.Add inserts before the grid's trailing new row, so Rows.Count - 2 is the
                // added row's index. For example, after the first add Count is 2 and the row sits
                // at index 0.
                dgvVoucher.Rows.Add();
                // Row height and column width follow the floating combo, as in CellBeginEdit. The
                // added row's CashBank cell becomes current, and its ledger list is filled before
                // the ledger id is written into it.
                dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                dgvVoucher.Columns["CashBank"].Width = mcmbObj.Width;
                dgvVoucher.CurrentCell = dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["CashBank"];
                FillCashBankComboForGrid(mcmbObj, i);
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["CashBank"].Value = dtbl.Rows[i]["ledgerId"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["amount"].Value = dtbl.Rows[i]["amount"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeNo"].Value = dtbl.Rows[i]["chequeNo"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeDate"].Value = DateTime.Parse(dtbl.Rows[i]["chequeDate"].ToString()).ToString("dd-MMM-yyy");
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["details1Id"].Value = dtbl.Rows[i]["contraDetailsId"].ToString();
                // An empty cheque number marks a line without a cheque. Both cheque cells are
                // emptied and locked, which hides the date stored for such lines; SaveOrEdit again
                // stores an empty number for them.
                if (dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeNo"].Value == null || dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeNo"].Value.ToString() == "")
                {
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeNo"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeDate"].Value = "";
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeNo"].ReadOnly = true;
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["ChequeDate"].ReadOnly = true;
                }
                inrowind++;
            }
            if (dgvVoucher.CurrentCell != null)
                dgvVoucher.CurrentCell = null;
        }

        #endregion methods when data coming from datagrid

        #region call this form methods

        /// <summary>
        /// Opens a saved voucher from the register. The register is stored for FormClosing, edit
        /// mode is set with Update/New captions and Delete enabled, and FillContraDetails loads the
        /// data before focus goes to the date. The other CallFrom and CallThisForm entry methods
        /// repeat these steps and differ only in the opener field they fill.
        /// </summary>
        public void CallThisFormFromREgister(frmcontraRegister frm, string strid)
        {
            try
            {
                frmregister = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillContraDetails();
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Entry from the detailed report; objrptDetailed is third in FormClosing's order after the
        /// register and search forms.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            try
            {
                objrptDetailed = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillContraDetails();
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Entry from the contra voucher report; objRptContra is checked last when the form closes.
        /// </summary>
        public void CallFromReport(rptContraVoucher frm, string strid)
        {
            try
            {
                objRptContra = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillContraDetails();
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Entry from the day book; objRptDayBook comes fourth in FormClosing's order.
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            try
            {
                objRptDayBook = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillContraDetails();
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Entry from voucher search; frmsearch is refreshed on close only when no register form is
        /// set.
        /// </summary>
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            try
            {
                frmsearch = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillContraDetails();
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Starts a new voucher for the bank reconciliation form. Edit mode is off and Delete is
        /// disabled. Keeping the form reference stops SaveOrEdit from clearing after a save, and
        /// FormClosing refreshes that form. The voucher fields are not reset here.
        /// </summary>
        public void CallThisFormBankReconciliation(frmBankReconciliation frm)
        {
            try
            {
                this.frmBankReconciliation = frm;
                isInEditMode = false;
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                Activate();
                this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion call this form methods

        #region check when quiting

        /// <summary>
        /// In edit mode, re-enables, activates, refreshes and raises the register form through
        /// frmregister; errors are shown with code C8.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isInEditMode)
                {
                    frmregister.Enabled = true;
                    frmregister.Activate();
                    frmregister.FillGrid();
                    frmregister.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion check when quiting

        #region calculate total amount

        /// <summary>
        /// Sums the amount of every row whose check is set and not "x", skipping empty or
        /// unparsable amounts. It then rounds to the currency's NoOfDecimalPlace and shows the
        /// result with the currency symbol. Math.Round on a decimal rounds halves to the even
        /// digit: lines of 120.5 and 30.125 give 150.625, shown as 150.62 with two places.
        /// </summary>
        public void CalculateTotalAmount()
        {
            decimal total = 0;
            foreach (DataGridViewRow row in dgvVoucher.Rows)
            {
                // Rows never validated have a null check and, like rows marked "x", add nothing to
                // the total.
                if (row.Cells["check"].Value != null && row.Cells["check"].Value.ToString() != "x")
                {
                    if (row.Cells["amount"].Value != null)
                        if (row.Cells["amount"].Value.ToString() != "")
                        {
                            try
                            {
                                total += decimal.Parse(row.Cells["amount"].Value.ToString());
                            }
                            catch
                            {
                            }
                        }
                }
            }
            // The currency is read on every call, so the decimal places and symbol follow
            // PublicVariables._currencyId as it is at that moment.
            CurrencyInfo InfCurrency = new CurrencyInfo();
            CurrencySP SpCurrency = new CurrencySP();
            InfCurrency = SpCurrency.CurrencyView(PublicVariables._currencyId);
            total = Math.Round(total, InfCurrency.NoOfDecimalPlace);
            lblTotal.Text = total.ToString() + " " + InfCurrency.CurrencySymbol;
        }

        #endregion calculate total amount

        #region control events

        /// <summary>
        /// Enter in the date box moves on to the bank combo.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    cmbBank.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Keyboard flow for the bank combo. Enter jumps to row 0's CashBank cell, Backspace
        /// returns to the date, Space opens the list, and Alt+C opens the new-ledger form.
        /// </summary>
        private void cmbBank_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    dgvVoucher.Focus();
                    dgvVoucher.Rows[0].Cells["CashBank"].Selected = true;
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[0].Cells["CashBank"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace goes back only when the combo is empty or the caret is at its
                    // start, so deleting inside the text still works.
                    if (cmbBank.Text.Trim() == "" || cmbBank.SelectionStart == 0)
                    {
                        txtDate.Focus();
                        txtDate.SelectionStart = 0;
                        txtDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // F4 drops down a combo box list in Windows, so Space opens the bank list.
                    SendKeys.Send("{F4}");
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Lets Enter leave the grid for the narration box from the trailing new row, but only when
        /// another row exists. It fires when the amount cell is current, or when the CashBank cell
        /// is current with no amount typed. Because &amp;&amp; binds before ||, the amount-cell
        /// case applies whatever the amount holds. e.Handled keeps the grid from also acting on the
        /// key.
        /// </summary>
        private void dgvVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (dgvVoucher.CurrentRow != null)
                    {
                        if (dgvVoucher.CurrentRow.IsNewRow && dgvVoucher.Rows.Count > 1 && dgvVoucher.CurrentRow.Index == (dgvVoucher.Rows.Count - 1))
                        {
                            if ((dgvVoucher.CurrentRow.Cells["amount"].Value == null ? "" : dgvVoucher.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvVoucher.CurrentCell == dgvVoucher.CurrentRow.Cells["CashBank"] || dgvVoucher.CurrentCell == dgvVoucher.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvVoucher.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Backspace at the start of the narration, or in an empty narration, returns to the grid's
        /// last row.
        /// </summary>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvVoucher.Focus();
                        // RowCount - 1 is the trailing new row; its cheque date is selected when
                        // editable, otherwise its amount.
                        if (!dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["ChequeDate"].ReadOnly)
                        {
                            dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["ChequeDate"].Selected = true;
                        }
                        else
                        {
                            dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["amount"].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Backspace walks back through the buttons, Close to Delete (or Clear when Delete is
        /// disabled) to Clear to Save, and from Save to the start of the narration.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Counts Enter keystrokes in the narration. The second Enter in a row moves focus to Save,
        /// and any other character resets the count. Enter, a, Enter stays in the box; Enter, Enter
        /// moves on.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        btnSave.Focus();
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Entry for saving, also reached through Ctrl+S. It commits any edit in progress, checks
        /// the trial limit, a closed year, the date, EverythingOk, an optional confirmation, the
        /// Add or Edit privilege and, for an edit, existing references. Only then does it call
        /// SaveOrEdit.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit commits a cell still being edited, and clearing CurrentCell leaves it,
                // so the last typed value is in the grid before the total and the checks read it.
                dgvVoucher.EndEdit();
                dgvVoucher.CurrentCell = null;
                CalculateTotalAmount();
                bool isTrue = true;
                txtNarration.Text = txtNarration.Text.Trim();
                DataTable dtbl = new DataTable();
                ContraMasterSP SpContraMaster = new ContraMasterSP();
                dtbl = SpContraMaster.ContraMasterViewAll();
                // A new voucher is refused once the contra master table already holds 30 or more
                // vouchers; edits are not limited by this.
                if (!isInEditMode && dtbl.Rows.Count >= 30)
                {
                    isTrue = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (isTrue)
                {
                    // A closed financial year is reopened only if the user agrees; otherwise
                    // isTrue is false and nothing is saved.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SpFinancialYear = new FinancialYearSP();
                            SpFinancialYear.FinancialYearchangeStatus(false);
                            isTrue = true;
                        }
                        else
                        {
                            isTrue = false;
                        }
                    }
                    // DateValidationFunction runs on txtDate before EverythingOk tests the text
                    // for being empty.
                    DateValidation date = new DateValidation();
                    date.DateValidationFunction(txtDate);
                    if (isTrue && EverythingOk())
                    {
                        if (SettingsInfo._messageBox)
                        {
                            if (!isInEditMode)
                            {
                                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    isTrue = false;
                                }
                            }
                            else
                            {
                                if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    isTrue = false;
                                }
                            }
                        }
                        if (isTrue)
                        {
                            CheckUserPrivilege cuser = new CheckUserPrivilege();
                            // An empty strMasterIdForEdit asks for the Add privilege, and a set
                            // one for Edit.
                            if (cuser.CheckPrivilage("Contra Voucher", (strMasterIdForEdit == "" ? "Add" : "Edit")))
                            {
                                ContraMasterSP SpContraMasterCheck = new ContraMasterSP();
                                // An edit is refused while ContraVoucherCheckRreference finds a
                                // reference to the voucher.
                                if (isInEditMode && SpContraMasterCheck.ContraVoucherCheckRreference(strMasterIdForEdit))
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
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Clear and New both reset to a blank voucher; New appears in edit mode and leaves it
        /// through ClearFunction.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Delete is enabled only by the edit-mode entry methods, so this path always has a master
        /// id loaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteContraVoucher();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Close asks first only when SettingsInfo._messageBox is set. Esc reaches this button too,
        /// because it is the form's CancelButton.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Removes the current grid row through the Remove link or Alt+D, then recalculates the
        /// total and puts the cursor back at the same row and column index.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing happens when no cell is selected or when the current cell is in the
                // check column.
                if (dgvVoucher.SelectedCells.Count > 0 && dgvVoucher.CurrentRow != null)
                {
                    if (dgvVoucher.CurrentCell != dgvVoucher.CurrentRow.Cells["check"])
                    {
                        int currentrow = dgvVoucher.CurrentRow.Index;
                        int currentcolindx = dgvVoucher.CurrentCell.ColumnIndex;
                        // A RowCount above 1 means at least one row besides the trailing new row,
                        // so RemoveRow acts on the current row.
                        if (dgvVoucher.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // With only the new row left, a chosen ledger is cleared by
                            // Rows.Clear, which leaves a fresh empty new row.
                            if (dgvVoucher.CurrentRow.Cells["CashBank"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvVoucher.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvVoucher.Rows.Clear();
                                }
                            }
                        }
                        CalculateTotalAmount();
                        dgvVoucher.Focus();
                        // The cell at the old row and column index becomes current again; after a
                        // removal that is the row that moved up into its place.
                        dgvVoucher.CurrentCell = dgvVoucher.Rows[currentrow].Cells[currentcolindx];
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the account ledger form as an MDI sibling after the Account Ledger privilege
        /// check. The current bank id is remembered in stroldBankId, and this form is disabled
        /// until DoWhenReturningFromAccountLedgerForm re-enables it. If an exception occurs, the
        /// form is enabled again.
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege cuser = new CheckUserPrivilege();
                if (cuser.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbBank.SelectedValue != null)
                    {
                        stroldBankId = cmbBank.SelectedValue.ToString();
                    }
                    else
                    {
                        stroldBankId = "";
                    }
                    frmAccountLedger frmACLedger = new frmAccountLedger();
                    frmACLedger.MdiParent = MdiParent;
                    frmACLedger.CallThisFormFromContraVoucher(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("C23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Entering the narration drops the grid's selection and current cell, trims the text and
        /// places the caret at its end, or at 0 when empty; the Enter counter starts again from 0.
        /// </summary>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                inKeyPrsCou = 0;
                dgvVoucher.ClearSelection();
                dgvVoucher.CurrentCell = null;
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The date text is checked by DateValidationFunction whenever focus leaves it.
        /// </summary>
        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation date = new DateValidation();
                date.DateValidationFunction(txtDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The date chosen in the picker is copied into txtDate as dd-MMM-yyyy, the format the save
        /// code parses.
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Prepares the grid with dgv.ComboCells, then ClearFunction sets up a blank voucher with a
        /// date, number and bank list.
        /// </summary>
        private void frmContraVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                dgv.ComboCells(dgvVoucher);
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Limits typing in the amount cell to digits, Backspace and one decimal point. Non-digits
        /// are marked handled, and Backspace (code 8) is let through again. The '.' key never
        /// inserts itself: it is dropped when a point already exists, turns empty text into "0.",
        /// and otherwise appends a point at the end. Typing 1, 2, '.', '.', 5 gives "12.5", and a
        /// leading '.' gives "0.".
        /// </summary>
        void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvVoucher.CurrentCell != null)
                {
                    if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "amount")
                    {
                        if (!Char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text += ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// CheckCollection runs on the bank combo when focus leaves. The value-changed handler is
        /// then called directly, so the balance follows whatever selection remains.
        /// </summary>
        private void cmbBank_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbBank);
                cmbBank_SelectedValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Shows the selected bank's current balance in lblBalance through AssignCurrentBalance.
        /// </summary>
        private void cmbBank_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                objGeneral.AssignCurrentBalance(cmbBank, lblBalance, PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Shows the floating combo when a CashBank cell starts editing, so a ledger can be picked
        /// from a multi-column list.
        /// </summary>
        private void dgvVoucher_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only a CashBank edit begun while the grid has focus shows the combo. Row height
                // and column width are matched to it, and it is placed at the cell's display
                // rectangle.
                if (dgvVoucher.Focused && dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "CashBank")
                {
                    dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                    dgvVoucher.Columns[e.ColumnIndex].Width = mcmbObj.Width;

                    this.mcmbObj.Location = this.dgvVoucher.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    this.mcmbObj.Visible = true;
                    FillCashBankComboForGrid(mcmbObj, e.RowIndex);
                    // An existing ledger id is reselected. An empty cell defaults to the first
                    // ledger in the loaded list, which CellEndEdit then writes into the cell.
                    if (dgvVoucher.CurrentCell.Value != null && dgvVoucher.CurrentCell.Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvVoucher.CurrentCell.Value.ToString();
                    }
                    else
                    {
                        DataTable dtbl = (DataTable)mcmbObj.DataSource;
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            mcmbObj.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Copies the combo's selection into the CashBank cell, restores the template row height
        /// and hides the combo. Writing the value raises CellValueChanged, which validates the row.
        /// </summary>
        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "CashBank")
                {
                    dgvVoucher.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    dgvVoucher.CurrentRow.Height = dgvVoucher.RowTemplate.Height;
                    this.mcmbObj.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Validates a row whenever one of its cells changes and keeps the check marker and the
        /// total current. Changes to header or row-header cells (index -1) are ignored.
        /// </summary>
        private void dgvVoucher_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (!isDontExecuteValueChanged)
                    {
                        // A chosen ledger decides whether the row takes a cheque. Its group id is
                        // compared with "8" and "5", then the groups from
                        // AccountLedgerGetGroupUnder in the order returned, and the first match
                        // decides. "8" locks both cheque cells, while "5" or no match leaves them
                        // editable.
                        if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "CashBank")
                        {
                            if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                DataGridViewComboBoxCell CashBank = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["CashBank"].Index, e.RowIndex];
                                string strLedgerId = CashBank.Value.ToString();
                                bool btrans = true;
                                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
                                AccountLedgerInfo InfAccountLedger = new AccountLedgerInfo();
                                InfAccountLedger = SpAccountLedger.AccountLedgerView(strLedgerId);
                                if (InfAccountLedger.GroupId == "8")
                                {
                                    btrans = false;
                                }
                                else if (InfAccountLedger.GroupId == "5")
                                {
                                    btrans = true;
                                }
                                else
                                {
                                    AccountGroupSP SpAccountGroup = new AccountGroupSP();
                                    DataTable dtblagp = new DataTable();
                                    dtblagp = SpAccountGroup.AccountLedgerGetGroupUnder(InfAccountLedger.GroupId);
                                    foreach (DataRow dr in dtblagp.Rows)
                                    {
                                        if (dr.ItemArray[0].ToString() == "8")
                                        {
                                            btrans = false;
                                            break;
                                        }
                                        else if (dr.ItemArray[0].ToString() == "5")
                                        {
                                            btrans = true;
                                            break;
                                        }
                                    }
                                }

                                if (btrans == true)
                                {
                                    dgvVoucher.Rows[e.RowIndex].Cells["ChequeDate"].ReadOnly = false;
                                    dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvVoucher.Rows[e.RowIndex].Cells["ChequeDate"].ReadOnly = true;
                                    dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].ReadOnly = true;
                                }
                            }
                        }
                        else if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "ChequeDate")
                        {
                            TextBox txtTemp = new TextBox();
                            if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                txtTemp.Text = "";
                            }
                            else
                            {
                                txtTemp.Text = dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            OtherDateValidationFunction dateFunction = new OtherDateValidationFunction();
                            dateFunction.DateValidationFunction(txtTemp, false);
                            dgvVoucher.Rows[e.RowIndex].Cells["ChequeDate"].Value = txtTemp.Text;
                        }
                        // A missing ledger, a zero or unparsable amount, an unparsable cheque
                        // date, or a null cheque number in an editable cell each set check to "x".
                        // Only a row passing every test gets an empty check, which the total,
                        // EverythingOk and SaveOrEdit count as valid. For example, a chosen ledger
                        // with amount 0 gives "x" and an emptied amount.
                        bool isTrue = true;
                        try
                        {
                            string chb = dgvVoucher.Rows[e.RowIndex].Cells["CashBank"].Value.ToString();
                            if (chb == "")
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isTrue = false;
                            }
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            isTrue = false;
                        }
                        decimal amt;
                        try
                        {
                            amt = decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                            if (amt == 0)
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value = "";
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isTrue = false;
                            }
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value = "";
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            isTrue = false;
                        }
                        // Cheque cells are tested only while editable; a locked pair is accepted
                        // empty.
                        if (!dgvVoucher.Rows[e.RowIndex].Cells["ChequeDate"].ReadOnly)
                        {
                            try
                            {
                                DateTime dt = DateTime.Parse(dgvVoucher.Rows[e.RowIndex].Cells["ChequeDate"].Value.ToString());
                            }
                            catch
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isTrue = false;
                            }
                        }
                        string strtrial;
                        if (!dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].ReadOnly)
                        {
                            try
                            {
                                // The cheque number is trimmed in place; a null value throws in
                                // ToString and is caught as invalid.
                                strtrial = dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].Value.ToString().Trim();
                                dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].Value = dgvVoucher.Rows[e.RowIndex].Cells["ChequeNo"].Value.ToString().Trim();
                            }
                            catch
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isTrue = false;
                            }
                        }
                        if (isTrue)
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "";
                    }
                    // The total is recalculated on every change, including while
                    // isDontExecuteValueChanged skips validation.
                    CalculateTotalAmount();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Hands control back when the form closes.
        /// </summary>
        private void frmContraVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (isInEditMode)
                {
                    // In edit mode only the first non-null opener is re-enabled, refreshed with
                    // FillGrid and brought forward, checked in the order register, search,
                    // detailed report, day book, contra report.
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
                    else if (objRptContra != null)
                    {
                        objRptContra.Enabled = true;
                        objRptContra.FillGrid();
                        objRptContra.Activate();
                        objRptContra.BringToFront();
                    }
                }
                else
                {
                    // A new voucher started from bank reconciliation re-enables and refreshes that
                    // form instead.
                    if (frmBankReconciliation != null)
                    {
                        this.frmBankReconciliation.Enabled = true;
                        this.frmBankReconciliation.Activate();
                        this.frmBankReconciliation.FillGrid();
                        this.frmBankReconciliation.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// With KeyPreview set, the form sees these shortcuts before the focused control: Ctrl+S
        /// saves, Ctrl+D deletes when Delete is enabled, and Alt+D removes the current row.
        /// </summary>
        private void frmContraVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // An event argument built from an empty Link lets the remove handler run as if
                    // the Remove link had been clicked.
                    LinkLabel.Link lk = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs lb = new LinkLabelLinkClickedEventArgs(lk);
                    lnklblRemove_LinkClicked(sender, lb);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Text made only of spaces is replaced by its trimmed form, so "   " becomes an empty box.
        /// </summary>
        private void cmbBank_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("C37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion control events

        /// <summary>
        /// Attaches TextBoxCellEditControlKeyPress to a text cell's editing control each time one
        /// is shown. The CashBank combo column gives a different control, so the cast yields null
        /// and nothing is attached.
        /// </summary>
        private void dgvVoucher_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
            if (TextBoxControl != null)
            {
                TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            }
        }
        /// <summary>
        /// The floating combo is placed at a fixed cell position, so any scroll hides it rather
        /// than leave it over the wrong cell.
        /// </summary>
        private void dgvVoucher_Scroll(object sender, ScrollEventArgs e)
        {
            if (mcmbObj != null) mcmbObj.Visible = false;
        }

        private void lblBankAccount_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void dgvVoucher_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer-created components when disposing, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region designer layout

        /// <summary>
        /// Builds the layout. The grid has a frozen, read-only, red check column for the "x"
        /// marker, the CashBank combo column, an amount column limited to 10 typed characters,
        /// cheque number and date, and the hidden details1Id column for saved detail ids.
        /// KeyPreview lets the form's KeyDown see shortcuts first, and Close is the CancelButton.
        /// txtVoucherNo is read-only, the Optional box is hidden, and Print after save starts
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContraVoucher));
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle checkCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle amountCellStyle = new DataGridViewCellStyle();
            this.panel8 = new Panel();
            this.panel2 = new Panel();
            this.lblTotal = new Label();
            this.label7 = new Label();
            this.dgvVoucher = new DataGridViewEnter();
            this.check = new DataGridViewTextBoxColumn();
            this.CashBank = new DataGridViewComboBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.ChequeNo = new DataGridViewTextBoxColumn();
            this.ChequeDate = new DataGridViewTextBoxColumn();
            this.details1Id = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            this.label8 = new Label();
            this.btnNewLedger = new Button();
            this.lblBalance = new Label();
            this.lblCurrentBalance = new Label();
            this.cbxOptional = new CheckBox();
            this.cmbBank = new MultiColumnComboBox();
            this.lblVoucherNo = new Label();
            this.rbtnWithdraw = new RadioButton();
            this.rbtnDeposit = new RadioButton();
            this.btnSave = new Button();
            this.panel5 = new Panel();
            this.btnDelete = new Button();
            this.panel6 = new Panel();
            this.btnClear = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.panel1 = new Panel();
            this.cbxPrint = new CheckBox();
            this.lblNarration = new Label();
            this.txtNarration = new TextBox();
            this.lnklblRemove = new LinkLabel();
            this.dtpDate = new DateTimePicker();
            this.txtDate = new TextBox();
            this.lblBankAccount = new Label();
            this.txtVoucherNo = new TextBox();
            this.lblDate = new Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucher)).BeginInit();
            this.SuspendLayout();
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = ((Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.Dock = DockStyle.Top;
            this.panel8.Location = new Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(792, 31);
            this.panel8.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.dgvVoucher);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.btnNewLedger);
            this.panel2.Controls.Add(this.lblBalance);
            this.panel2.Controls.Add(this.lblCurrentBalance);
            this.panel2.Controls.Add(this.cbxOptional);
            this.panel2.Controls.Add(this.cmbBank);
            this.panel2.Controls.Add(this.lblVoucherNo);
            this.panel2.Controls.Add(this.rbtnWithdraw);
            this.panel2.Controls.Add(this.rbtnDeposit);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.cbxPrint);
            this.panel2.Controls.Add(this.lblNarration);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.lnklblRemove);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.lblBankAccount);
            this.panel2.Controls.Add(this.txtVoucherNo);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(792, 501);
            this.panel2.TabIndex = 6;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(636, 397);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = RightToLeft.Yes;
            this.lblTotal.Size = new Size(144, 15);
            this.lblTotal.TabIndex = 85;
            this.lblTotal.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(554, 399);
            this.label7.Name = "label7";
            this.label7.Size = new Size(90, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "Total Amount :";
            // 
            // dgvVoucher
            // 
            this.dgvVoucher.AllowUserToDeleteRows = false;
            this.dgvVoucher.AllowUserToResizeColumns = false;
            this.dgvVoucher.AllowUserToResizeRows = false;
            this.dgvVoucher.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVoucher.BackgroundColor = Color.FromArgb(198, 202, 188);
            this.dgvVoucher.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVoucher.Columns.AddRange(new DataGridViewColumn[] {
            this.check,
            this.CashBank,
            this.amount,
            this.ChequeNo,
            this.ChequeDate,
            this.details1Id});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridCellStyle.ForeColor = Color.FromArgb(1, 111, 188);
            gridCellStyle.SelectionBackColor = Color.FromArgb(116, 128, 89);
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvVoucher.DefaultCellStyle = gridCellStyle;
            this.dgvVoucher.Location = new Point(12, 93);
            this.dgvVoucher.MultiSelect = false;
            this.dgvVoucher.Name = "dgvVoucher";
            this.dgvVoucher.RowHeadersVisible = false;
            this.dgvVoucher.Size = new Size(768, 252);
            this.dgvVoucher.TabIndex = 2;
            this.dgvVoucher.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgvVoucher_CellBeginEdit);
            this.dgvVoucher.KeyDown += new KeyEventHandler(this.dgvVoucher_KeyDown);
            this.dgvVoucher.CellEndEdit += new DataGridViewCellEventHandler(this.dgvVoucher_CellEndEdit);
            this.dgvVoucher.CellValueChanged += new DataGridViewCellEventHandler(this.dgvVoucher_CellValueChanged);
            this.dgvVoucher.Scroll += new ScrollEventHandler(this.dgvVoucher_Scroll);
            this.dgvVoucher.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvVoucher_EditingControlShowing_1);
            this.dgvVoucher.CellEnter += new DataGridViewCellEventHandler(this.dgvVoucher_CellEnter);
            // 
            // check
            // 
            this.check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkCellStyle.BackColor = SystemColors.Control;
            checkCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            checkCellStyle.ForeColor = Color.Red;
            checkCellStyle.SelectionBackColor = SystemColors.Control;
            checkCellStyle.SelectionForeColor = Color.Red;
            this.check.DefaultCellStyle = checkCellStyle;
            this.check.FillWeight = 45.68528F;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = DataGridViewTriState.False;
            this.check.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // CashBank
            // 
            this.CashBank.HeaderText = "Cash/Bank";
            this.CashBank.Name = "CashBank";
            this.CashBank.Resizable = DataGridViewTriState.True;
            this.CashBank.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // amount
            // 
            amountCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = amountCellStyle;
            this.amount.HeaderText = "Amount";
            this.amount.MaxInputLength = 10;
            this.amount.Name = "amount";
            // 
            // ChequeNo
            // 
            this.ChequeNo.HeaderText = "Cheque No";
            this.ChequeNo.Name = "ChequeNo";
            // 
            // ChequeDate
            // 
            this.ChequeDate.HeaderText = "Cheque Date";
            this.ChequeDate.Name = "ChequeDate";
            // 
            // details1Id
            // 
            this.details1Id.HeaderText = "details1Id";
            this.details1Id.Name = "details1Id";
            this.details1Id.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(244, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(12, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.Red;
            this.label8.Location = new Point(768, 25);
            this.label8.Name = "label8";
            this.label8.Size = new Size(12, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "*";
            this.label8.Click += new EventHandler(this.label8_Click);
            // 
            // btnNewLedger
            // 
            this.btnNewLedger.BackColor = Color.FromArgb(198, 202, 188);
            this.btnNewLedger.FlatAppearance.BorderSize = 0;
            this.btnNewLedger.FlatStyle = FlatStyle.Flat;
            this.btnNewLedger.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLedger.ForeColor = Color.Black;
            this.btnNewLedger.Location = new Point(259, 64);
            this.btnNewLedger.Name = "btnNewLedger";
            this.btnNewLedger.Size = new Size(26, 21);
            this.btnNewLedger.TabIndex = 46;
            this.btnNewLedger.TabStop = false;
            this.btnNewLedger.Text = "+";
            this.btnNewLedger.UseVisualStyleBackColor = false;
            this.btnNewLedger.Click += new EventHandler(this.btnNewLedger_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoEllipsis = true;
            this.lblBalance.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new Point(635, 41);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new Size(131, 15);
            this.lblBalance.TabIndex = 45;
            this.lblBalance.Text = "0.00";
            // 
            // lblCurrentBalance
            // 
            this.lblCurrentBalance.AutoSize = true;
            this.lblCurrentBalance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentBalance.Location = new Point(523, 43);
            this.lblCurrentBalance.Name = "lblCurrentBalance";
            this.lblCurrentBalance.Size = new Size(106, 13);
            this.lblCurrentBalance.TabIndex = 44;
            this.lblCurrentBalance.Text = "Current Balance :";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new Point(115, 462);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new Size(65, 17);
            this.cbxOptional.TabIndex = 43;
            this.cbxOptional.TabStop = false;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            // 
            // cmbBank
            // 
            this.cmbBank.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbBank.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbBank.BackColorEven = Color.White;
            this.cmbBank.BackColorOdd = Color.White;
            this.cmbBank.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbBank.FormattingEnabled = true;
            this.cmbBank.Location = new Point(85, 64);
            this.cmbBank.Name = "cmbBank";
            this.cmbBank.Size = new Size(157, 21);
            this.cmbBank.TabIndex = 1;
            this.cmbBank.Leave += new EventHandler(this.cmbBank_Leave);
            this.cmbBank.TextChanged += new EventHandler(this.cmbBank_TextChanged);
            this.cmbBank.SelectedValueChanged += new EventHandler(this.cmbBank_SelectedValueChanged);
            this.cmbBank.KeyDown += new KeyEventHandler(this.cmbBank_KeyDown);
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Location = new Point(9, 45);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.Size = new Size(70, 13);
            this.lblVoucherNo.TabIndex = 41;
            this.lblVoucherNo.Text = "Voucher No :";
            // 
            // rbtnWithdraw
            // 
            this.rbtnWithdraw.AutoSize = true;
            this.rbtnWithdraw.Location = new Point(164, 15);
            this.rbtnWithdraw.Name = "rbtnWithdraw";
            this.rbtnWithdraw.Size = new Size(78, 17);
            this.rbtnWithdraw.TabIndex = 40;
            this.rbtnWithdraw.TabStop = true;
            this.rbtnWithdraw.Text = "Withdrawal";
            this.rbtnWithdraw.UseVisualStyleBackColor = true;
            // 
            // rbtnDeposit
            // 
            this.rbtnDeposit.AutoSize = true;
            this.rbtnDeposit.Location = new Point(85, 15);
            this.rbtnDeposit.Name = "rbtnDeposit";
            this.rbtnDeposit.Size = new Size(61, 17);
            this.rbtnDeposit.TabIndex = 39;
            this.rbtnDeposit.TabStop = true;
            this.rbtnDeposit.Text = "Deposit";
            this.rbtnDeposit.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(410, 456);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(596, 480);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 35;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(596, 456);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(503, 480);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 33;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(503, 456);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(689, 480);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 31;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(689, 456);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Location = new Point(410, 480);
            this.panel1.Margin = new Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(91, 15);
            this.panel1.TabIndex = 29;
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Enabled = false;
            this.cbxPrint.Location = new Point(12, 462);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new Size(97, 17);
            this.cbxPrint.TabIndex = 21;
            this.cbxPrint.TabStop = false;
            this.cbxPrint.Text = "Print after save";
            this.cbxPrint.UseVisualStyleBackColor = true;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new Point(9, 351);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new Size(56, 13);
            this.lblNarration.TabIndex = 20;
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new Point(85, 351);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = ScrollBars.Vertical;
            this.txtNarration.Size = new Size(293, 85);
            this.txtNarration.TabIndex = 3;
            this.txtNarration.Enter += new EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new Point(733, 348);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new Size(47, 13);
            this.lnklblRemove.TabIndex = 18;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new Point(744, 18);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(22, 20);
            this.dtpDate.TabIndex = 9;
            this.dtpDate.CloseUp += new EventHandler(this.dtpDate_CloseUp);
            // 
            // txtDate
            // 
            this.txtDate.Location = new Point(635, 18);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new Size(131, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Leave += new EventHandler(this.txtDate_Leave);
            this.txtDate.KeyDown += new KeyEventHandler(this.txtDate_KeyDown);
            // 
            // lblBankAccount
            // 
            this.lblBankAccount.AutoSize = true;
            this.lblBankAccount.Location = new Point(9, 72);
            this.lblBankAccount.Name = "lblBankAccount";
            this.lblBankAccount.Size = new Size(59, 13);
            this.lblBankAccount.TabIndex = 7;
            this.lblBankAccount.Text = "Bank A/c :";
            this.lblBankAccount.Click += new EventHandler(this.lblBankAccount_Click);
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.BackColor = Color.WhiteSmoke;
            this.txtVoucherNo.Location = new Point(85, 38);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.ReadOnly = true;
            this.txtVoucherNo.Size = new Size(157, 20);
            this.txtVoucherNo.TabIndex = 1;
            this.txtVoucherNo.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(523, 25);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(36, 13);
            this.lblDate.TabIndex = 1;
            this.lblDate.Text = "Date :";
            // 
            // frmContraVoucher
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(792, 532);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmContraVoucher";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Contra Voucher";
            this.FormClosing += new FormClosingEventHandler(this.frmContraVoucher_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmContraVoucher_KeyDown);
            this.Load += new EventHandler(this.frmContraVoucher_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucher)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion designer layout
    }
}
