/*
 * Maintains account ledgers through one form that switches between a new-ledger mode and an edit
 * mode. Load binds the currency, pricing-level and group combos first, because ClearFunction then
 * selects defaults in them and FillRegister reads the search combo. Double-clicking a register row
 * loads that ledger and sets strLedgerIdToEdit and isInEditMode, which SaveOrEdit and
 * DeleteFunction then act on, and ClearFunction resets both. When a voucher opened the form
 * through CallFromVoucher, saving a new ledger stores its id and closes the form, and FormClosing
 * hands that id to the stored callback.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Account ledger master: create, edit and delete ledgers, with a register of the ledgers
    /// below. Vouchers open it with CallThisFormFromXxx to create a ledger on the spot; on close
    /// the calling voucher gets the saved ledger's id (or "") through its
    /// DoWhenReturningFromAccountLedgerForm and is enabled again.
    /// </summary>
    partial class frmAccountLedger : Form
    {
        AccountLedgerSP SPAccountLedger = new AccountLedgerSP();
        /// <summary>
        /// Id of the ledger loaded for editing. It is empty in new-ledger mode, and it is the key
        /// that the update path and DeleteFunction work on.
        /// </summary>
        string strLedgerIdToEdit = "";
        /// <summary>
        /// Market id read with the ledger being edited. No control shows it, so on update it is
        /// written back unchanged, and for a new ledger it is written as empty.
        /// </summary>
        string strMarketId = "";
        /// <summary>
        /// Id of the last ledger added. ClearFunction doesn't reset it, so it stays set until the
        /// form closes, and it is the value the voucher receives.
        /// </summary>
        string strLedgerIdToReturn = "";
        /// <summary>
        /// Chooses between AccountLedgerAdd and AccountLedgerEdit in SaveOrEdit. Only
        /// FillControlsForEdit sets it, and ClearFunction clears it.
        /// </summary>
        bool isInEditMode = false;

        // The voucher that opened this form, and its DoWhenReturningFromAccountLedgerForm.
        Form _frmCaller = null;
        /// <summary>
        /// Both stay null when the form is opened directly, which is how IsCalledFromVoucher and
        /// DoWhenQuitingForm tell the two uses apart.
        /// </summary>
        Action<string> _doWhenReturning = null;

        public frmAccountLedger()
        {
            InitializeComponent();
        }

        #region Calls from vouchers
        /// <summary>
        /// The CallThisFormFromXxx methods of the vouchers stand in frmAccountLedger.Accounts.cs,
        /// .Purchase.cs, .Sales.cs and .Payroll.cs, each beside the vouchers of its part.
        /// </summary>
        private void CallFromVoucher(Form frm, Action<string> doWhenReturning)
        {
            // Caller and callback are stored before the form is shown, so any later close, even an
            // immediate Escape, finds them in place. A second call replaces the previous caller.
            _frmCaller = frm;
            _doWhenReturning = doWhenReturning;
            ShowFromVoucher();
        }

        private void ShowFromVoucher()
        {
            try
            {
                // Setting Normal undoes a minimize before Show and Activate bring the form
                // forward. Focus is set last, since a control takes focus only once its form is
                // visible.
                WindowState = FormWindowState.Normal;
                Show();
                Activate();
                txtLedgerName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Hands the saved ledger's id back to the voucher that opened this form.
        /// </summary>
        public void DoWhenQuitingForm()
        {
            try
            {
                // This is null when no voucher opened the form. The callback runs on every close,
                // so a voucher whose user closes without saving gets the empty string the field
                // starts with.
                if (_doWhenReturning != null)
                {
                    _doWhenReturning(strLedgerIdToReturn);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private bool IsCalledFromVoucher()
        {
            return _frmCaller != null;
        }
        #endregion

        #region Functions
        public void FillGroupCombos()
        {
            try
            {
                AccountGroupSP SPAccountGroup = new AccountGroupSP();
                DataTable dtbl = SPAccountGroup.AccountGroupViewAll();
                cmbGroup.DataSource = dtbl;
                cmbGroup.ValueMember = "groupId";
                cmbGroup.DisplayMember = "accountGroupName";
                // No group is preselected, so SaveOrEdit's null check makes the user pick one.
                cmbGroup.SelectedIndex = -1;

                // The "All" row with id "0" goes into a copy, so it appears in the search combo
                // only and cmbGroup's source stays unchanged. "0" is also the id FillRegister
                // sends when nothing is selected.
                DataTable dtblSearch = dtbl.Copy();
                DataRow dr = dtblSearch.NewRow();
                dr["groupId"] = "0";
                dr["accountGroupName"] = "All";
                dtblSearch.Rows.InsertAt(dr, 0);
                cmbSearchGroup.DataSource = dtblSearch;
                cmbSearchGroup.ValueMember = "groupId";
                cmbSearchGroup.DisplayMember = "accountGroupName";
                cmbSearchGroup.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                // Defaults to "0", the id of the "All" entry, so a group id is still sent with the
                // search text and branch when the search combo has no value.
                string strGroupId = "0";
                if (cmbSearchGroup.SelectedValue != null)
                {
                    strGroupId = cmbSearchGroup.SelectedValue.ToString();
                }
                // This runs on every keystroke in the search box, so each change requeries the
                // store with the trimmed text.
                dgvRegister.DataSource = SPAccountLedger.AccountLedgerViewAllByCondition(strGroupId, txtSearch.Text.Trim(), PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            try
            {
                // Returns the form to new-ledger mode. Without clearing these two fields, the next
                // save would update the ledger loaded before.
                isInEditMode = false;
                strLedgerIdToEdit = "";
                strMarketId = "";
                txtLedgerName.Text = "";
                // Set twice: a bound combo moves to its first item on the first -1 (Mono).
                cmbGroup.SelectedIndex = -1;
                cmbGroup.SelectedIndex = -1;
                txtOpeningBalance.Text = "0.00";
                // Index 0 is "Dr", the first item Load adds.
                cmbCrOrDr.SelectedIndex = 0;
                cmbCurrency.SelectedValue = PublicVariables._currencyId;
                // Guards an empty pricing-level list, where setting index 0 would throw.
                if (cmbPricingLevel.Items.Count > 0)
                {
                    cmbPricingLevel.SelectedIndex = 0;
                }
                cbxBillByBill.Checked = false;
                cbxInterest.Checked = false;
                txtCreditPeriod.Text = "0";
                txtCreditLimit.Text = "0.00";
                txtNarration.Text = "";
                txtName.Text = "";
                txtAccountNo.Text = "";
                txtAddress.Text = "";
                txtPhoneNo.Text = "";
                txtFaxNo.Text = "";
                txtEmail.Text = "";
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                // Delete needs a loaded ledger, so the button is disabled here and only
                // FillControlsForEdit enables it again. The Ctrl+D shortcut checks the same flag.
                btnDelete.Enabled = false;
                txtLedgerName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillControlsForEdit(string strLedgerId)
        {
            try
            {
                // The ledger is read before any field or mode changes, so if this read throws, the
                // catch leaves the form as it was.
                AccountLedgerInfo infoAccountLedger = SPAccountLedger.AccountLedgerView(strLedgerId);
                strLedgerIdToEdit = strLedgerId;
                strMarketId = infoAccountLedger.MarketId;
                txtLedgerName.Text = infoAccountLedger.LedgerName;
                cmbGroup.SelectedValue = infoAccountLedger.GroupId;
                txtOpeningBalance.Text = infoAccountLedger.OpeningBalance.ToString();
                cmbCrOrDr.Text = infoAccountLedger.CrOrDr;
                cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                cmbPricingLevel.SelectedValue = infoAccountLedger.PricingLevelId;
                cbxBillByBill.Checked = infoAccountLedger.BillByBill;
                cbxInterest.Checked = infoAccountLedger.InterestOrNot;
                txtCreditPeriod.Text = infoAccountLedger.CreditPeriod.ToString();
                txtCreditLimit.Text = infoAccountLedger.CreditLimit.ToString();
                txtNarration.Text = infoAccountLedger.Narration;
                txtName.Text = infoAccountLedger.Name;
                txtAccountNo.Text = infoAccountLedger.AccountNo;
                txtAddress.Text = infoAccountLedger.Address;
                txtPhoneNo.Text = infoAccountLedger.PhoneNo;
                txtFaxNo.Text = infoAccountLedger.FaxNo;
                txtEmail.Text = infoAccountLedger.Email;
                // Edit mode is switched on only after every field has been filled.
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtLedgerName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                // Name and group are the only required fields. Each failing check focuses its
                // control and returns before anything is built or saved.
                if (txtLedgerName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter ledger name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtLedgerName.Focus();
                    return;
                }
                if (cmbGroup.SelectedValue == null)
                {
                    DravitroMessage.Show("Select group", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbGroup.Focus();
                    return;
                }
                AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                infoAccountLedger.LedgerName = txtLedgerName.Text.Trim();
                infoAccountLedger.GroupId = cmbGroup.SelectedValue.ToString();
                infoAccountLedger.BillByBill = cbxBillByBill.Checked;
                // TryParse leaves dcValue at 0 on failure, so text that can't be parsed is saved
                // as zero. For example, "12.5.3" passes the key filter, which allows any number of
                // dots, and becomes an opening balance of 0.
                decimal dcValue = 0;
                decimal.TryParse(txtOpeningBalance.Text, out dcValue);
                infoAccountLedger.OpeningBalance = dcValue;
                infoAccountLedger.CrOrDr = cmbCrOrDr.Text;
                infoAccountLedger.Narration = txtNarration.Text.Trim();
                infoAccountLedger.Name = txtName.Text.Trim();
                infoAccountLedger.AccountNo = txtAccountNo.Text.Trim();
                infoAccountLedger.Address = txtAddress.Text.Trim();
                infoAccountLedger.PhoneNo = txtPhoneNo.Text.Trim();
                infoAccountLedger.FaxNo = txtFaxNo.Text.Trim();
                infoAccountLedger.Email = txtEmail.Text.Trim();
                // The key filter admits only digits, but a long run such as "99999999999" exceeds
                // the int range, fails TryParse and saves a credit period of 0.
                int inCreditPeriod = 0;
                int.TryParse(txtCreditPeriod.Text, out inCreditPeriod);
                infoAccountLedger.CreditPeriod = inCreditPeriod;
                dcValue = 0;
                decimal.TryParse(txtCreditLimit.Text, out dcValue);
                infoAccountLedger.CreditLimit = dcValue;
                // A missing pricing level is stored as an empty string. A missing currency falls
                // back to the session currency, the same default ClearFunction sets.
                infoAccountLedger.PricingLevelId = cmbPricingLevel.SelectedValue == null ? "" : cmbPricingLevel.SelectedValue.ToString();
                infoAccountLedger.CurrencyId = cmbCurrency.SelectedValue == null ? PublicVariables._currencyId : cmbCurrency.SelectedValue.ToString();
                infoAccountLedger.InterestOrNot = cbxInterest.Checked;
                infoAccountLedger.BranchId = PublicVariables._branchId;
                infoAccountLedger.Extra1 = "";
                infoAccountLedger.Extra2 = "";
                infoAccountLedger.Default = false;
                infoAccountLedger.MarketId = strMarketId;
                if (!isInEditMode)
                {
                    // A new name is always checked against existing ledgers before it is added.
                    if (SPAccountLedger.AccountLedgerCheckExistanceOfName(infoAccountLedger.LedgerName))
                    {
                        DravitroMessage.Show("Ledger name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtLedgerName.Focus();
                        return;
                    }
                    // AccountLedgerAdd returns the new id. An empty result shows no message and
                    // returns no id, but the form is still cleared below.
                    string strId = SPAccountLedger.AccountLedgerAdd(infoAccountLedger);
                    if (strId != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        // This is recorded before Close, because closing raises FormClosing, and
                        // DoWhenQuitingForm passes this field to the voucher.
                        strLedgerIdToReturn = strId;
                        if (IsCalledFromVoucher())
                        {
                            Close();
                            // Skips the clear and the register refresh on a form that is closing.
                            return;
                        }
                    }
                }
                else
                {
                    // The stored name is read again instead of being taken from the form, and the
                    // two are compared ignoring case. So a rename that only changes case, such as
                    // "Cash" to "CASH", skips the duplicate check.
                    AccountLedgerInfo infoOld = SPAccountLedger.AccountLedgerView(strLedgerIdToEdit);
                    if (infoOld.LedgerName.ToLower() != infoAccountLedger.LedgerName.ToLower() &&
                        SPAccountLedger.AccountLedgerCheckExistanceOfName(infoAccountLedger.LedgerName))
                    {
                        DravitroMessage.Show("Ledger name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtLedgerName.Focus();
                        return;
                    }
                    // The update keeps the loaded id. It sets no return id and doesn't close the
                    // form, even when a voucher opened it.
                    infoAccountLedger.LedgerId = strLedgerIdToEdit;
                    SPAccountLedger.AccountLedgerEdit(infoAccountLedger);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // After an add or an update the form returns to new-ledger mode, and the register
                // reloads to show the change.
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // This acts on strLedgerIdToEdit, which is set only in edit mode, the only mode in
                // which the button and Ctrl+D are enabled.
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // A ledger for which LedgerReferenceCheck reports references is refused before
                    // any delete, and the form stays in edit mode.
                    if (SPAccountLedger.LedgerReferenceCheck(strLedgerIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPAccountLedger.AccountLedgerDelete(strLedgerIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        private void frmAccountLedger_Load(object sender, EventArgs e)
        {
            try
            {
                // "Dr" is added first, which makes it the default that ClearFunction picks by
                // index 0.
                cmbCrOrDr.Items.Add("Dr");
                cmbCrOrDr.Items.Add("Cr");
                cmbCurrency.DataSource = new CurrencySP().CurrencyViewAll();
                cmbCurrency.ValueMember = "currencyId";
                cmbCurrency.DisplayMember = "currencyName";
                cmbPricingLevel.DataSource = new PricingLevelSP().PricingLevelViewAll();
                // These member names contain spaces and must exactly match the column names
                // PricingLevelViewAll returns.
                cmbPricingLevel.ValueMember = "Pricing Level Id";
                cmbPricingLevel.DisplayMember = "Pricing Level Name";
                // The order matters: the currency and pricing-level combos are already bound when
                // ClearFunction selects in them, and FillGroupCombos runs before FillRegister so
                // the search combo already holds "All".
                FillGroupCombos();
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AL09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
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

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which has no ledger to load. The grid needs a column
            // named "ledgerId".
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["ledgerId"].Value.ToString());
            }
        }

        private void txtOpeningBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass, so Backspace and clipboard shortcuts still work. Apart from
            // them, only digits and '.' are accepted, with no limit on the number of dots.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same filter without '.', which keeps the credit period a whole number.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void frmAccountLedger_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes without saving, but FormClosing still runs and sends the voucher
                // whatever id is stored.
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveOrEdit();
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                // The button state is checked, so the shortcut can't delete in new-ledger mode,
                // where strLedgerIdToEdit is empty.
                DeleteFunction();
            }
        }

        private void frmAccountLedger_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing reaches this handler: the close button, Escape, a save from a
            // voucher, or the window's own close. So the voucher callback runs on each close.
            DoWhenQuitingForm();
        }
        #endregion
    }
}
