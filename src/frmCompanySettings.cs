/*
 * Loads the current branch's settings record into the form's checkboxes and combo boxes, disables
 * options the database reports as already in use, and keeps dependent options consistent: Maintain
 * Batch gates the expiry reminder controls, and interest calculation requires bill-by-bill. Both
 * Load and Reset go through FillSettingsOfCurrenctBranch, which then calls cbBacth_CheckedChanged
 * and CheckReference in that order. The Save button only shows a message and writes nothing.
 * ProcessDialogKey replaces Tab, Enter and Backspace handling with a fixed focus chain through the
 * lower controls. The form-level fields isFromCurrentDate and settingsId are set by the public
 * methods and read or kept for later steps.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmCompanySettings : Form
    {
        /// <summary>
        /// Set to true only by CallThisFormFromCurrentDateForm; Save reads it to decide whether to
        /// offer creating users.
        /// </summary>
        private bool isFromCurrentDate = false;
        /// <summary>
        /// Receives the SettingsId of the record most recently loaded by
        /// FillSettingsOfCurrenctBranch.
        /// </summary>
        private System.String settingsId = "";
        
        #region Constructor
        /// <summary>
        ///  constructor to form load
        /// </summary>
        public frmCompanySettings()
        {
            InitializeComponent();
        }
        #endregion
        #region Methods

        #region CallThisFormFromCurrentDateForm
        /// <summary>
        ///  To Select Form
        /// </summary>
        public void CallThisFormFromCurrentDateForm()
        {

            // The flag is set before showing the form so that a later Save sees it. Show opens the
            // form non-modally, and Activate brings it to the front.
            this.isFromCurrentDate = true;
            this.Show();
            this.Activate();
        }
        #endregion

        #region FillSettingsOfCurrenctBranch
        /// <summary>
        ///  To Fill Settings Of COrrenct Branch Id
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        public void FillSettingsOfCurrenctBranch(object sender, System.EventArgs e)
        {
            // Gives the stock value combo a starting selection before the stored method is applied
            // further down.
            this.cmbStockValue.Text = "Average Cost";
            SettingsInfo objSettingsInfo = new SettingsInfo();
            SettingsSP objSettingsSP = new SettingsSP();
            // The record is looked up by the branch held in PublicVariables._branchId, so the form
            // always reflects the current branch.
            objSettingsInfo = objSettingsSP.SettingsViewByBranchId1(PublicVariables._branchId);
            this.cbBudget.Checked = objSettingsInfo.Budget;
            this.cbPayRoll.Checked = objSettingsInfo.PayRoll;
            this.cbTax.Checked = objSettingsInfo.Tax;
            this.cbBillByBill.Checked = objSettingsInfo.BillByBill;
            this.cbInterest.Checked = objSettingsInfo.InterestCalculation;
            this.cbMultiCurrency.Checked = objSettingsInfo.MultiCurrency;
            this.cbSuffix.Checked = objSettingsInfo.SuffixPrefix;
            this.cbDiscount.Checked = objSettingsInfo.Discount;
            this.cbFree.Checked = objSettingsInfo.FreeQuantity;
            this.cbBarcode.Checked = objSettingsInfo.BarcodeGeneration;
            this.cbGodown.Checked = objSettingsInfo.MaintainGodown;
            this.cbBacth.Checked = objSettingsInfo.MaintainBatch;
            // ExpiryReminder must hold at least three '+'-separated parts: count, unit and a Y
            // flag. For example, "3+Months+Y" gives txtExpiry "3", cmbExpiry "Months" and a
            // checked cbExpiry. Fewer parts throws IndexOutOfRangeException, which surfaces
            // through the caller's message box (S3 on load, S2 on reset).
            String expiryReminder = objSettingsInfo.ExpiryReminder;
            // Setting cbExpiry.Checked below can fire cbExpiry_CheckedChanged, which resets this
            // group's Enabled state to match the checkbox.
            this.gpbLimit.Enabled = true;
            string[] splitExpiryReminder = expiryReminder.Split('+');
            this.txtExpiry.Text = splitExpiryReminder[0].ToString();
            this.cmbExpiry.Text = splitExpiryReminder[1].ToString();
            String expCheck = splitExpiryReminder[2].ToString();
            // Only the exact, case-sensitive "Y" counts as enabled; any other text unchecks the
            // reminder.
            if (expCheck == "Y")
            {
                this.cbExpiry.Checked = true;
            }
            else
            {
                this.cbExpiry.Checked = false;
            }
            this.cbLowStockReminder.Checked = objSettingsInfo.LowStockReminderPopUp;
            this.cbMessageBox.Checked = objSettingsInfo.MessageBox;
            this.cmbStockValue.Text = objSettingsInfo.StockCalculatingMethod;
            this.cmbPrinter.Text = objSettingsInfo.Printer;
            this.cmbNegative.Text = objSettingsInfo.NegativeStockStatus;
            // The expired-product alert status is carried in the record's Extra1 field.
            this.cmbExpiryStatus.Text = objSettingsInfo.Extra1;
            this.settingsId = objSettingsInfo.SettingsId;
            // Setting cbBacth.Checked above raises CheckedChanged only if the value actually
            // changed, so the handler is called explicitly to make the expiry controls follow the
            // loaded batch flag. When batch is off, this also clears cbExpiry even if the stored
            // flag was Y.
            cbBacth_CheckedChanged(sender, e);
            // Runs last so the enabled states of the referenced options reflect current database
            // usage after every load or reset.
            CheckReference();
        }
        #endregion

        #region CheckReference
        /// <summary>
        /// To Check Reference to Control
        /// </summary>
        public void CheckReference()
        {
            // Only row 0 is read, so an empty result table throws. Each column goes through
            // Boolean.Parse, so it must hold "True" or "False" text; a null value turned into ""
            // throws FormatException. True disables the matching checkbox so an option already in
            // use cannot be changed; its Checked value is left as loaded.
            SettingsSP objSettingsSp = new SettingsSP();
            DataTable dtReference = new DataTable();
            dtReference = objSettingsSp.SettingsCheckReference();
            if (Boolean.Parse(dtReference.Rows[0]["CurrencyExist"].ToString()))
            {
                this.cbMultiCurrency.Enabled = false;
            }
            else
            {
                this.cbMultiCurrency.Enabled = true;
            }
            if (Boolean.Parse(dtReference.Rows[0]["TaxExist"].ToString()))
            {
                this.cbTax.Enabled = false;
            }
            else
            {
                this.cbTax.Enabled = true;
            }
            if (Boolean.Parse(dtReference.Rows[0]["BillByBillExist"].ToString()))
            {
                this.cbBillByBill.Enabled = false;
            }
            else
            {
                this.cbBillByBill.Enabled = true;
            }
            if (Boolean.Parse(dtReference.Rows[0]["Interest"].ToString()))
            {
                this.cbInterest.Enabled = false;
            }
            else
            {
                this.cbInterest.Enabled = true;
            }
            if (Boolean.Parse(dtReference.Rows[0]["Godown"].ToString()))
            {
                this.cbGodown.Enabled = false;
            }
            else
            {
                this.cbGodown.Enabled = true;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// To Create Or Edit Details
        /// </summary>
        public void Save()
        {
            if (isFromCurrentDate)
            {
                // The default button is No (Button2). On Yes, a user-and-privileges form opens as
                // an MDI child of MDIValtaTra.MDIObj through its CallFromSettings entry point.
                if (DravitroMessage.Show("Do you want to create users now?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button2) == DravitroMessage.Result.Yes)
                {
                    frmUserAndPrivileges objCurrentDate = new frmUserAndPrivileges();
                    objCurrentDate.MdiParent = MDIValtaTra.MDIObj;
                    objCurrentDate.CallFromSettings();
                }
            }
        }
        #endregion
        #endregion

        #region Events

        #region btnReset_Click
        /// <summary>
        /// Button Reset Click Event
        /// </summary>
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads everything from the database, discarding any unsaved edits on the form.
                FillSettingsOfCurrenctBranch(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region btnClose_Click
        /// <summary>
        /// Button Close Click Event
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The static SettingsInfo._messageBox flag decides whether closing needs
                // confirmation; Yes is the default here. Because btnClose is the form's
                // CancelButton, Escape also goes through this path.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Load Event
        /// <summary>
        /// To Load Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void frmCompanySettings_Load(object sender, EventArgs e)
        {
            try
            {
                // Any failure while filling, such as a malformed ExpiryReminder or a bad reference
                // row, is shown with the prefix "S3:" and leaves the form open.
                FillSettingsOfCurrenctBranch(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region KeyDown Event
        /// <summary>
        /// To KeyDown Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void cmbExpiry_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space sends F4, which opens the drop-down of the focused combo box. This handler
                // is shared by the expiry, negative-stock, expiry-status and stock-value combos.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region KeyPress Event
        /// <summary>
        /// To Key Press on Text Box
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void txtExpiry_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter (13) is passed through unchanged. Digits '0'–'9' (codes 48–57) and
                // Backspace (8) are accepted, and every other key is swallowed. Together with
                // MaxLength 2, typed input stays within 0–99.
                if (e.KeyChar == Convert.ToChar(13))
                {
                }
                else if (e.KeyChar > Convert.ToChar(47) && e.KeyChar < Convert.ToChar(58) || e.KeyChar == Convert.ToChar(8))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        
        #region btnSave_Click Event

        /// <summary>
        /// Save option will not available in evalutaion version
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // No settings are written here. Ctrl+S reaches this same handler through
            // frmCompanySettings_KeyDown.
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
        #endregion

        #region process dialog key
        /// <summary>
        /// The expiry, stock and alert combos and txtExpiry have TabStop set to false, so Tab would
        /// skip them. This override walks them explicitly: cbExpiry, txtExpiry, cmbExpiry,
        /// cbLowStockReminder, cmbNegative, cmbExpiryStatus, cmbStockValue, btnSave.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (cbExpiry.Focused)
                {
                    txtExpiry.Focus();
                    return false;
                }
                else if (txtExpiry.Focused)
                {
                    cmbExpiry.Focus();
                    return false;
                }
                else if (cmbExpiry.Focused)
                {
                    cbLowStockReminder.Focus();
                    return false;
                }
                else if (cbLowStockReminder.Focused)
                {
                    cmbNegative.Focus();
                    return false;
                }
                else if (cmbNegative.Focused)
                {
                    cmbExpiryStatus.Focus();
                    return false;
                }
                else if (cmbExpiryStatus.Focused)
                {
                    cmbStockValue.Focus();
                    return false;
                }
                else if (cmbStockValue.Focused)
                {
                    btnSave.Focus();
                    return false;
                }
                else
                {
                    // Controls outside the chain get default Tab navigation; its result is ignored
                    // and false is returned.
                    base.ProcessDialogKey(keyData);
                    return false;
                }
            }
            else if (keyData == Keys.Return)
            {
                // On any non-button control, Enter is turned into a Tab so it advances through the
                // chain above, and true is returned. On the three buttons, default handling lets
                // Enter press the button.
                if (!btnSave.Focused && !btnReset.Focused && !btnClose.Focused)
                    SendKeys.Send("{Tab}");
                else
                {
                    base.ProcessDialogKey(keyData);
                    return false;
                }
            }
            else if (keyData == Keys.Back)
            {
                // Backspace walks the same chain backward. From any control not listed, it sends
                // Shift+Tab, and the key is consumed by returning true at the end.
                if (btnSave.Focused)
                {
                    cmbStockValue.Focus();
                }
                else if (cmbStockValue.Focused)
                    cmbExpiryStatus.Focus();
                else if (cmbExpiryStatus.Focused)
                    cmbNegative.Focus();
                else if (cmbNegative.Focused)
                    cbLowStockReminder.Focus();
                else if (cbLowStockReminder.Focused)
                {
                    // Going back from the low-stock reminder lands on cmbExpiry when the limit
                    // group is enabled, or when cmbExpiry itself reports Enabled; otherwise it
                    // lands on cbBacth.
                    if (gpbLimit.Enabled)
                        cmbExpiry.Focus();
                    else if (cmbExpiry.Enabled)
                        cmbExpiry.Focus();
                    else
                        cbBacth.Focus();
                }
                else if (cmbExpiry.Focused)
                    txtExpiry.Focus();
                else if (txtExpiry.Focused)
                {
                    // In the text box, Backspace moves back only when the caret is at position 0
                    // or the box is empty. Otherwise false is returned so the text box deletes a
                    // character normally.
                    if (txtExpiry.SelectionStart == 0 || txtExpiry.Text == "")
                        SendKeys.Send("+{Tab}");
                    else
                        return false;
                }
                else
                    SendKeys.Send("+{Tab}");
            }
            else
            {
                base.ProcessDialogKey(keyData);
                return false;
            }
            // True tells WinForms the key was handled and must not be processed further.
            return true;
        }
        #endregion

        #region Expiry Checked Event
        /// <summary>
        /// To Expiry Checked Change Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void cbExpiry_CheckedChanged(object sender, EventArgs e)
        {
            // The count and unit inputs are usable exactly when the reminder is checked.
            if (cbExpiry.Checked)
                gpbLimit.Enabled = true;
            else
                gpbLimit.Enabled = false;
        }
        #endregion

        #region Maintain Batch Checked Event
        /// <summary>
        /// To Maintain Batch Checked Change Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void cbBacth_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Batch tracking gates the expiry reminder. Unchecking it clears cbExpiry, which
                // fires the expiry handler. The explicit call below covers the case where Checked
                // did not change: with batch on and the reminder off, gpbLimit is enabled at the
                // next step and then disabled again by that call.
                if (cbBacth.Checked)
                {
                    cbExpiry.Enabled = true;
                    gpbLimit.Enabled = true;
                }
                else
                {
                    cbExpiry.Enabled = false;
                    gpbLimit.Enabled = false;
                    cbExpiry.Checked = false;
                }
                cbExpiry_CheckedChanged(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Interest Checked Event
        /// <summary>
        /// To Interest Changed Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void cbInterest_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Interest requires bill-by-bill, so checking interest checks bill-by-bill. The
                // reverse rule, unchecking bill-by-bill clears interest, sits in
                // cbBillByBill_CheckedChanged. The two handlers do not loop, because each reacts
                // to only one direction of change.
                if (cbInterest.Checked)
                    cbBillByBill.Checked = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Bill By Bill Event
        /// <summary>
        /// To BillbyBill Checked Change Event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void cbBillByBill_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.cbBillByBill.Checked)
                    this.cbInterest.Checked = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Full Ptivieleg
        /// <summary>
        /// To Select All Control 
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument e</param>
        private void lnklblFullPrivieleg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Checks every CheckBox that is a direct child of gpb1 or gpb2, including disabled
                // ones, since setting Checked in code works regardless of Enabled. Each change
                // fires that box's CheckedChanged handler. In gpb2, cbExpiry comes before cbBacth
                // in Controls order, so the reminder is checked first and the batch handler then
                // enables gpbLimit.
                Control ctr;
                CheckBox chkBox;
                foreach (object item in gpb1.Controls)
                {
                    ctr = (Control)item;
                    if (ctr is CheckBox)
                    {
                        chkBox = (CheckBox)ctr;
                        chkBox.Checked = true;
                    }
                }
                foreach (object item in gpb2.Controls)
                {
                    ctr = (Control)item;
                    if (ctr is CheckBox)
                    {
                        chkBox = (CheckBox)ctr;
                        chkBox.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("S9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Form Key Down Event
        /// <summary>
        /// Key Down Event
        /// </summary>
        private void frmCompanySettings_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees Ctrl+S before the focused control does.
            if (e.Control && e.KeyCode == Keys.S)
            {
                this.btnSave_Click(sender, e);
            }
        }
        #endregion

        #region cmbPrinter Key Down Event
        /// <summary>
        /// Key Down Event
        /// </summary>
        private void cmbPrinter_KeyDown(object sender, KeyEventArgs e)
        {
            // Same Space-to-F4 behaviour as cmbExpiry_KeyDown, for the printer combo.
            if (e.KeyCode == Keys.Space)
            {
                SendKeys.Send("{F4}");
            }
        }
        #endregion

        #region Expiry Text box Enter Event
        /// <summary>
        /// Expiry Text box Enter Event
        /// </summary>
        private void txtExpiry_Enter(object sender, EventArgs e)
        {
            try
            {
                // On entry, a zero value is cleared so the user types fresh digits; non-numeric
                // text makes int.Parse throw and is cleared too. "05" parses to 5 and is kept.
                if (int.Parse(txtExpiry.Text) == 0)
                    txtExpiry.Text = "";
            }
            catch
            {
                txtExpiry.Text = "";
            }
        }
        #endregion

        #region Expiry TextBox Leave Event
        /// <summary>
        /// Expiry TextBox Leave Event
        /// </summary>
        private void txtExpiry_Leave(object sender, EventArgs e)
        {
            try
            {
                // On leaving, empty or non-numeric text makes int.Parse throw and is replaced by
                // "0", and "00" becomes "0", so the field is never left blank.
                if (int.Parse(txtExpiry.Text) == 0)
                    txtExpiry.Text = "0";
            }
            catch
            {
                txtExpiry.Text = "0";
            }
        }
        #endregion

        #endregion
    }
}
