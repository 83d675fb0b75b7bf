/*
 * Lets a user enter, save, update, delete and cancel a party's order of products, while the
 * persistence itself is left to the abstract Master and Details procedures that each derived form
 * supplies. A new order starts from Load: first InitialSettingsForSave, then
 * CommonInitialSettings. A saved order arrives through CallFromRegister or CallFromVoucherSearch,
 * which set isFromOther and strOrderIdToEdit and then run OrderView. Grid edits pass through
 * CellBeginEdit, CellEndEdit and CellValueChanged, which keep each row's "x" mark and amount
 * current and refresh the total through CalcTotalAmt. Saving runs YearIsOpen, EverythingOk, a
 * privilege check and then SaveOrEdit; strArrOfRemove carries the ids of saved lines removed in
 * the grid until SaveOrEdit deletes them.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// What the purchase order and the sales order share: a party's order of products with a due
    /// date. It posts nothing to stock or ledgers; later vouchers take their lines from it. Opened
    /// again from its register and the voucher search. Each order form gives its voucher type
    /// (strVoucherType), message code (strCode: "PO" gives "PO1:" ...), its master and details
    /// procedures and the rate a new product starts with; the sales order adds its pricing level
    /// and salesman through the virtual members below. The master and its lines travel here in
    /// PurchaseOrderMasterInfo and PurchaseOrderDetails1Info.
    /// </summary>
    internal abstract partial class OrderVoucher : Form
    {
        #region Variables

        /// <summary>
        /// Set by each derived form. It drives voucher numbering, the Add/Edit/Delete privilege
        /// checks and, lowercased, the "Can't save ..." message.
        /// </summary>
        protected string strVoucherType = "";
        /// <summary>
        /// Every catch block shows this prefix, then its own number and a colon; with "PO", a
        /// failure inside EverythingOk reads "PO4: " followed by the exception text.
        /// </summary>
        protected string strCode = "";

        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        protected TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        General objGeneral = new General();
        protected ProductSP SPProduct = new ProductSP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        protected CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        /// <summary>
        /// The one product picker, created in CommonInitialSettings as a child of the grid. It is
        /// visible only while a product cell is being edited, and both CellEndEdit and Scroll hide
        /// it.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// The register that opened the order, set by CallFromRegister. ClearOrder closes it and
        /// sets it to null, and CheckWhenQuiting re-enables and refills it.
        /// </summary>
        TradeRegister objRegister;
        /// <summary>
        /// The voucher search that opened the order, set by CallFromVoucherSearch and handled like
        /// objRegister. CheckWhenQuiting only reaches it when objRegister is null.
        /// </summary>
        frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// The text editor of the cell being edited. It is kept so the key press handler can see
        /// the current text when enforcing the single decimal point.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Ids of saved detail lines removed from the grid. Entries fill from index 0 without gaps,
        /// because SaveOrEdit reads them only up to the first null; CommonInitialSettings resets
        /// the array.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// The next free slot in strArrOfRemove, which also equals the number of ids queued so far.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Empty for a new order, otherwise the master id of the order on screen. It decides add or
        /// edit in SaveOrEdit, the save/update wording and the Add/Edit privilege.
        /// </summary>
        string strOrderIdToEdit = "";
        /// <summary>
        /// The product code the cell held when its edit began. CellEndEdit compares it with the
        /// chosen code to decide whether to reset rate, quantity, free quantity and amount.
        /// </summary>
        string strPrdToClear = "";
        /// <summary>
        /// True while an order opened from the register or voucher search is shown. After save,
        /// delete or cancel the form then closes instead of clearing, and btnSave_Click skips the
        /// saved-order limit.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// While this is false, CellValueChanged returns without doing anything.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// While true, CellValueChanged leaves the row's check mark and header alone. RowsAdded
        /// raises it only around styling the check cell.
        /// </summary>
        bool isRemove = false;

        #endregion

        public OrderVoucher()
        {
            // Builds the designer controls that every method here uses, such as dgvProduct, the
            // date boxes, the combos and the buttons.
            InitializeComponent();
        }

        #region The order's own procedures

        /// <summary>
        /// Returns a table whose first row holds the new master id in column 0 and the stored order
        /// number in column 1. SaveOrEdit uses the id for every line and compares the number with
        /// txtOrderNo.
        /// </summary>
        protected abstract DataTable MasterAdd(PurchaseOrderMasterInfo infoOrderMaster);
        /// <summary>
        /// Receives the master with OrderMasterId already set to strOrderIdToEdit.
        /// </summary>
        protected abstract void MasterEdit(PurchaseOrderMasterInfo infoOrderMaster);
        /// <summary>
        /// A false result is reported as "reference exist", and the order stays on screen.
        /// </summary>
        protected abstract bool MasterDelete(string strOrderMasterId);
        /// <summary>
        /// Marks the saved order cancelled.
        /// </summary>
        protected abstract void MasterCancel(string strOrderMasterId);
        /// <summary>
        /// OrderView reads only row 0: orderNo, date, dueDate, ledgerId, currencyId, narration,
        /// optional and cancelled, and it passes that row on to ShowOwnFields.
        /// </summary>
        protected abstract DataTable MasterViewByOrderMasterId(string strOrderMasterId);
        /// <summary>
        /// The orders saved so far, for the demo limit.
        /// </summary>
        protected abstract int MasterCount();
        /// <summary>
        /// SaveOrEdit reuses a single info object for every line and overwrites product,
        /// quantities, unit, rate and amount for each row before calling this.
        /// </summary>
        protected abstract void DetailsAdd(PurchaseOrderDetails1Info infoOrderDetails1);
        /// <summary>
        /// Called for grid rows that carry a detailsId, after OrderDetails1Id has been set from
        /// that cell.
        /// </summary>
        protected abstract void DetailsEdit(PurchaseOrderDetails1Info infoOrderDetails1);
        /// <summary>
        /// SaveOrEdit calls this for each queued id in strArrOfRemove, after MasterEdit and before
        /// any line is written.
        /// </summary>
        protected abstract void DetailsDelete(string strOrderDetails1Id);
        /// <summary>
        /// True means a later voucher already uses the line, so RemoveRow refuses to drop it.
        /// </summary>
        protected abstract bool DetailsReferenceCheck(string strOrderDetails1Id);
        /// <summary>
        /// OrderView reads orderDetails1Id, productCode, qty, freeQty, rate, amount and Refer from
        /// each row.
        /// </summary>
        protected abstract DataTable DetailsViewByOrderMasterId(string strOrderMasterId);
        /// <summary>
        /// The rate a newly chosen product starts with.
        /// </summary>
        protected abstract string ProductRate(string strPrdCode);
        /// <summary>
        /// Fills the form's own combos (after the currency combo).
        /// </summary>
        protected virtual void FillOwnCombos()
        {
        }
        /// <summary>
        /// Checks the form's own fields (after cash/party): false once a failure is shown and focused.
        /// </summary>
        protected virtual bool OwnFieldsOk()
        {
            // With no fields of its own, a form passes this step.
            return true;
        }
        /// <summary>
        /// Shows the form's own fields of the saved order (after cash/party).
        /// </summary>
        protected virtual void ShowOwnFields(DataRow drMaster)
        {
        }
        /// <summary>
        /// Sets the units of a row whose product has just been chosen.
        /// </summary>
        protected virtual void SetProductUnits(DataGridViewRow row, ProductInfo InfoProduct)
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// New order: delete off, the next order number, today as date and due date.
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                // A new order has nothing saved to delete or cancel. OpenForEdit re-enables
                // Delete, and OrderView sets Cancel from the saved cancelled flag.
                btnDelete.Enabled = false;
                btnCancel.Enabled = false;
                // The number written here is only a proposal; if MasterAdd stores another one,
                // SaveOrEdit tells the user.
                objGeneral.GenerateVoucherNumber(txtOrderNo, strVoucherType);
                // The "dd-MMM-yyyy" text is what EverythingOk and SaveOrEdit later read back with
                // DateTime.Parse.
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpDate.Value = PublicVariables._currentDate;
                txtDueDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Date limits, the product combo laid over the grid, the party and currency combos and
        /// the settings that hide the free quantity and currency.
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                // Limits the picker to the financial year; txtDate_Leave applies the same range to
                // dates typed by hand.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                // Starting a fresh list means a cleared form does not delete lines queued for the
                // previous order.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                // As a child of the grid, the picker can be placed with cell rectangles from
                // GetCellDisplayRectangle, which are in the grid's own coordinates.
                dgvProduct.Controls.Add(mcmbObj);
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                FillOwnCombos();
                dgvProduct.Rows.Clear();
                // Only the column is hidden here. OrderView shows it again for a saved line with a
                // free quantity, and SaveOrEdit stores 0 while the setting is off.
                if (!SettingsInfo._freeQuantity)
                {
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                // With multiple currencies off, the order keeps whatever currency the fill
                // selected, and that currency still needs a conversion rate to pass EverythingOk.
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }
                txtDate.Focus();
                txtDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillCashOrPartyCombo()
        {
            try
            {
                // Unbinding first lets the fresh ledger table bind anew each time ClearOrder
                // refills the combo through CommonInitialSettings.
                cmbCashOrParty.DataSource = null;
                DataTable dtbl = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtbl;
                if (dtbl.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // The default party is a ledger named exactly Cash, if one exists; otherwise
                    // the selection the binding gave is kept.
                    DataRow[] dr = dtbl.Select("ledgerName ='Cash'");
                    if (dr.Length > 0)
                    {
                        cmbCashOrParty.SelectedValue = dr[0]["ledgerId"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The checks before saving, in order; the first failure is shown and focused. Rows left
        /// incomplete ("x") may be dropped on the user's word.
        /// </summary>
        public bool EverythingOk()
        {
            // The checks run in a fixed order and stop at the first failure, so a user fixes one
            // problem at a time.
            bool blnEverythingOk = true;
            try
            {
                DateTime dtDate;
                // Only emptiness is tested here, because txtDate_Leave already replaces a bad or
                // out-of-year date with the current date.
                if (txtDate.Text == "")
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (!DateTime.TryParse(txtDueDate.Text, out dtDate))
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Enter due date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDueDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (!OwnFieldsOk())
                {
                    blnEverythingOk = false;
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId) == "")
                {
                    blnEverythingOk = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    // inComplete counts rows not marked "x", which are the complete ones.
                    // strRemark lists the 1-based numbers of marked rows, so marked rows at
                    // indexes 0 and 2 give "1, 3".
                    int inComplete = 0;
                    string strRemark = "";
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (!row.IsNewRow)
                        {
                            if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) == "x")
                                strRemark += (strRemark == "" ? "" : ", ") + (row.Index + 1).ToString();
                            else
                                inComplete++;
                        }
                    }
                    // Without at least one complete row the save is refused, whatever the
                    // incomplete rows hold.
                    if (inComplete == 0)
                    {
                        blnEverythingOk = false;
                        DravitroMessage.Show("Can't save " + strVoucherType.ToLower() + " without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvProduct.Focus();
                    }
                    else if (strRemark != "")
                    {
                        // Yes drops every marked row and lets the checks go on; No stops the save
                        // with the grid focused.
                        if (DravitroMessage.Show("Rows " + strRemark + " contains invalid entries. Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                            DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // Walking backwards keeps RemoveAt from shifting rows that have not
                            // been visited yet.
                            for (int i = dgvProduct.Rows.Count - 1; i >= 0; i--)
                            {
                                if (!dgvProduct.Rows[i].IsNewRow && (dgvProduct.Rows[i].Cells["check"].Value == null ? "" : dgvProduct.Rows[i].Cells["check"].Value.ToString()) == "x")
                                {
                                    // Only saved lines carry a detailsId, so only those are queued
                                    // for DetailsDelete; unsaved rows simply disappear.
                                    if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                    {
                                        strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                        inArrOfRemoveIndex++;
                                    }
                                    dgvProduct.Rows.RemoveAt(i);
                                }
                            }
                            CalcTotalAmt();
                        }
                        else
                        {
                            blnEverythingOk = false;
                            dgvProduct.Focus();
                        }
                    }
                    // Every pair of rows with a non-empty code is compared. If rows 0 and 3 share
                    // a code, row1 = 0 and row2 = 3 match first, so row 3's product cell is
                    // selected and both loops stop.
                    if (blnEverythingOk)
                    {
                        foreach (DataGridViewRow row1 in dgvProduct.Rows)
                        {
                            foreach (DataGridViewRow row2 in dgvProduct.Rows)
                            {
                                if (row1.Index != row2.Index && row1.Cells["productCode"].Value != null && row2.Cells["productCode"].Value != null
                                    && row1.Cells["productCode"].Value.ToString() != "" && row1.Cells["productCode"].Value.ToString() == row2.Cells["productCode"].Value.ToString())
                                {
                                    blnEverythingOk = false;
                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    dgvProduct.Focus();
                                    row2.Cells["productCode"].Selected = true;
                                    break;
                                }
                            }
                            if (!blnEverythingOk)
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the checks counts as a failure, so SaveOrEdit does not run.
                blnEverythingOk = false;
                DravitroMessage.Show(strCode + "4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blnEverythingOk;
        }

        /// <summary>
        /// Saves the master and its complete lines. Rates and amounts are stored after currency
        /// conversion. On an update the removed lines go first, then each line is edited or added.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                // This relies on EverythingOk having passed: both dates parse, and the party and
                // currency have selected values.
                PurchaseOrderMasterInfo infoOrderMaster = new PurchaseOrderMasterInfo();
                infoOrderMaster.OrderNo = txtOrderNo.Text;
                infoOrderMaster.Date = DateTime.Parse(txtDate.Text);
                infoOrderMaster.DueDate = DateTime.Parse(txtDueDate.Text);
                infoOrderMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoOrderMaster.Narration = txtNarration.Text.Trim();
                infoOrderMaster.Optional = cbxOptional.Checked;
                infoOrderMaster.Cancelled = false;
                infoOrderMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo InfoCurrencyConversion = SPCurrencyConversion.CurrencyConversionView(infoOrderMaster.CurrecyConversionId);
                // CalcTotalAmt appends the currency name to the total, and it is stripped here
                // before parsing. A label showing 150 with a conversion rate of 2 stores 300.
                infoOrderMaster.TotalAmount = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) * InfoCurrencyConversion.Rate;
                infoOrderMaster.Extra1 = "";
                infoOrderMaster.Extra2 = "";
                DataTable dtbl = new DataTable();
                PurchaseOrderDetails1Info infoOrderDetails1 = new PurchaseOrderDetails1Info();
                // An empty strOrderIdToEdit means a new order, so the master is added; otherwise
                // it is edited.
                if (strOrderIdToEdit == "")
                {
                    dtbl = MasterAdd(infoOrderMaster);
                    // Every line of a new order takes the id MasterAdd returned in column 0 of its
                    // first row.
                    infoOrderDetails1.OrderMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    infoOrderMaster.OrderMasterId = strOrderIdToEdit;
                    MasterEdit(infoOrderMaster);
                    // Queued removals are deleted before the remaining lines are edited or added;
                    // the loop ends at the first empty slot.
                    for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        DetailsDelete(strArrOfRemove[i]);
                    }
                    infoOrderDetails1.OrderMasterId = strOrderIdToEdit;
                }
                infoOrderDetails1.Extra1 = "";
                infoOrderDetails1.Extra2 = "";
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    // Rows marked "x" are skipped, and so are rows whose check cell was never
                    // written.
                    if (!row.IsNewRow && row.Cells["check"].Value != null && row.Cells["check"].Value.ToString() != "x")
                    {
                        infoOrderDetails1.ProductCode = row.Cells["productCode"].Value.ToString();
                        infoOrderDetails1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());
                        // When free quantity is switched off, 0 is stored whatever the hidden
                        // column holds.
                        infoOrderDetails1.FreeQty = SettingsInfo._freeQuantity ? decimal.Parse(row.Cells["freeQty"].Value.ToString()) : 0;
                        infoOrderDetails1.UnitId = row.Cells["unitPerQty"].Value.ToString();
                        // Rate and amount are entered in the order's currency and stored after
                        // conversion, like the master total.
                        infoOrderDetails1.Rate = decimal.Parse(row.Cells["rate"].Value.ToString()) * InfoCurrencyConversion.Rate;
                        infoOrderDetails1.Amount = decimal.Parse(row.Cells["amount"].Value.ToString()) * InfoCurrencyConversion.Rate;
                        // A row with no detailsId has not been saved before, so it becomes a new
                        // line.
                        if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) == "")
                        {
                            DetailsAdd(infoOrderDetails1);
                        }
                        else
                        {
                            infoOrderDetails1.OrderDetails1Id = row.Cells["detailsId"].Value.ToString();
                            DetailsEdit(infoOrderDetails1);
                        }
                    }
                }
                if (strOrderIdToEdit == "")
                {
                    // Column 1 of MasterAdd's result is the number actually stored; if it differs
                    // from the one shown, the user is told the new number.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtOrderNo.Text)
                    {
                        DravitroMessage.Show("Order number has been changed from " + txtOrderNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Removes the current row; a saved line that a later voucher already used stays.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // lnklblRemove_LinkClicked calls this only when CurrentRow is not null.
                DataGridViewRow row = dgvProduct.CurrentRow;
                if (!row.IsNewRow)
                {
                    string strDetailsId = row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString();
                    // A referenced line stays in the grid, and the method returns before the total
                    // is recomputed.
                    if (strDetailsId != "" && DetailsReferenceCheck(strDetailsId))
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    // A saved line is deleted from the database only at the next save; until then
                    // its id waits in strArrOfRemove.
                    if (strDetailsId != "")
                    {
                        strArrOfRemove[inArrOfRemoveIndex] = strDetailsId;
                        inArrOfRemoveIndex++;
                    }
                    dgvProduct.Rows.RemoveAt(row.Index);
                }
                // The total is refreshed so it no longer counts the removed row.
                CalcTotalAmt();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteOrder()
        {
            try
            {
                // False means other vouchers refer to the order, so it is kept and the form stays
                // on it.
                if (MasterDelete(strOrderIdToEdit))
                {
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // An order opened from the register or voucher search closes the form, which
                    // sends FormClosing back to the opener; otherwise the form is cleared for a
                    // new order.
                    if (isFromOther)
                        Close();
                    else
                        ClearOrder();
                }
                else
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Marks the open order cancelled: it is kept but no longer offered to later
        /// vouchers.
        /// </summary>
        public void CancelOrder()
        {
            try
            {
                // Cancelling keeps the saved order and only marks it.
                MasterCancel(strOrderIdToEdit);
                DravitroMessage.Show("Cancelled successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                if (isFromOther)
                    Close();
                else
                    ClearOrder();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearOrder()
        {
            try
            {
                // Emptying the id first makes the next save an add, not an update.
                strOrderIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                // Puts the total back to 0 in the current currency before the grid is refilled.
                lblTotal.Text = "0" + " " + cmbCurrency.Text;
                // Repeats what Load does: a new order number, today's dates, refilled combos and
                // an empty removal list.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                // Leaving edit mode closes the form that opened the order and clears isFromOther,
                // so CheckWhenQuiting later has nothing to refill.
                if (isFromOther)
                {
                    if (objRegister != null)
                    {
                        objRegister.Close();
                        objRegister = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Loads the saved order strOrderIdToEdit into the form. Lines already used by a
        /// later voucher ("Refer" = "y") keep their product.
        /// </summary>
        public void OrderView()
        {
            try
            {
                // Only row 0 is read; an empty result raises an exception that is shown with code
                // 10.
                DataTable dtblMaster = MasterViewByOrderMasterId(strOrderIdToEdit);
                txtOrderNo.Text = dtblMaster.Rows[0]["orderNo"].ToString();
                txtDate.Text = DateTime.Parse(dtblMaster.Rows[0]["date"].ToString()).ToString("dd-MMM-yyyy");
                txtDueDate.Text = DateTime.Parse(dtblMaster.Rows[0]["dueDate"].ToString()).ToString("dd-MMM-yyyy");
                // The party is chosen by ledger id, so the party combo must already be filled.
                cmbCashOrParty.SelectedValue = dtblMaster.Rows[0]["ledgerId"].ToString();
                // ShowOwnFields runs after the party and before the currency, matching the order
                // in which EverythingOk checks them.
                ShowOwnFields(dtblMaster.Rows[0]);
                cmbCurrency.SelectedValue = dtblMaster.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtblMaster.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtblMaster.Rows[0]["optional"].ToString());
                // Cancel is offered only for an order that is not already cancelled.
                btnCancel.Enabled = !bool.Parse(dtblMaster.Rows[0]["cancelled"].ToString());
                DataTable dtbl = DetailsViewByOrderMasterId(strOrderIdToEdit);
                foreach (DataRow rw in dtbl.Rows)
                {
                    // Rows.Add inserts above the empty new-row placeholder, so the added row sits
                    // at Count - 2. On an empty grid the count goes from 1 to 2, and the row is at
                    // index 0.
                    dgvProduct.Rows.Add();
                    DataGridViewRow row = dgvProduct.Rows[dgvProduct.Rows.Count - 2];
                    row.Cells["detailsId"].Value = rw["orderDetails1Id"].ToString();
                    // The product cell becomes current, and the grid's product picker is filled
                    // for it before its code is set.
                    dgvProduct.CurrentCell = row.Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    // Each assignment from here raises CellValueChanged. The product fills the
                    // name and units, quantity and rate recompute the amount, and the stored
                    // amount then overwrites it.
                    row.Cells["productCode"].Value = rw["productCode"].ToString();
                    row.Cells["quantity"].Value = rw["qty"].ToString();
                    // The free quantity column appears whenever any saved line has a non-zero free
                    // quantity, even while the setting is off.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(rw["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    row.Cells["freeQty"].Value = rw["freeQty"].ToString();
                    row.Cells["rate"].Value = rw["rate"].ToString();
                    row.Cells["amount"].Value = rw["amount"].ToString();
                    row.Cells["refer"].Value = rw["Refer"].ToString();
                    // A line already used by a later voucher keeps its product, but its other
                    // cells stay editable.
                    if (rw["Refer"].ToString() == "y")
                    {
                        row.Cells["productCode"].ReadOnly = true;
                    }
                }
                CalcTotalAmt();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void CalcTotalAmt()
        {
            try
            {
                decimal dclTotal = 0;
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    // Rows marked "x" and blank amounts are left out, so the total covers only
                    // complete rows. Amounts of 12.5 and 7.25 show as "19.75" followed by the
                    // currency name.
                    if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                        if (row.Cells["amount"].Value != null && row.Cells["amount"].Value.ToString() != "")
                        {
                            dclTotal = dclTotal + decimal.Parse(row.Cells["amount"].Value.ToString());
                        }
                }
                // Rounded to 4 places, the same precision CellValueChanged uses for amounts.
                dclTotal = Math.Round(dclTotal, 4);
                lblTotal.Text = dclTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void OpenForEdit(string strPOMId)
        {
            // isFromOther is set before OrderView, so a later save, delete or cancel closes the
            // form.
            isFromOther = true;
            strOrderIdToEdit = strPOMId;
            // Delete is enabled for a saved order; OrderView sets Cancel from the cancelled flag.
            btnDelete.Enabled = true;
            OrderView();
            // The captions show edit mode, and ClearOrder restores "Clear" and "Save".
            btnClear.Text = "New";
            btnSave.Text = "Update";
            dgvProduct.ClearSelection();
            txtDate.Focus();
            txtDate.SelectionStart = 0;
        }

        protected void CallFromRegister(TradeRegister frm, string strPOMId)
        {
            try
            {
                // Remembered so that ClearOrder can close the register and CheckWhenQuiting can
                // refill it.
                objRegister = frm;
                OpenForEdit(strPOMId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromVoucherSearch(frmVoucherSearch frm, string strPOMId)
        {
            try
            {
                // Remembered so that ClearOrder can close the search and CheckWhenQuiting can
                // refill it.
                objVoucherSearch = frm;
                OpenForEdit(strPOMId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// On closing, the register or voucher search that opened this order comes back refilled.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                // Only an order opened from another form has an opener to return to.
                if (isFromOther)
                {
                    if (objRegister != null)
                    {
                        // The opener is enabled, activated, refilled and brought forward, so it
                        // shows any save, delete or cancel made here.
                        objRegister.Enabled = true;
                        objRegister.Activate();
                        objRegister.FillGrid();
                        objRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Events

        private void OrderVoucher_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave();
                // Freezing the check column keeps the row marks visible while the grid scrolls
                // sideways.
                dgvProduct.Columns["check"].Frozen = true;
                // Runs after InitialSettingsForSave, as in ClearOrder, so numbering and dates are
                // set before the combos and grid are rebuilt.
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void OrderVoucher_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every way of closing, including the closes after save, delete and cancel, passes
            // through here.
            CheckWhenQuiting();
        }

        private void OrderVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape takes the same path as the Close button, including its confirmation.
                btnClose_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                // Ctrl+S runs the full Save button path: limit, year, checks, confirmation and
                // privilege.
                btnSave_Click(sender, e);
            }
        }

        private void txtDate_Leave(object sender, EventArgs e)
        {
            DateTime dt;
            // A date that does not parse or falls outside the financial year is replaced by the
            // current date, and the picker moves only for an accepted date.
            if (DateTime.TryParse(txtDate.Text, out dt) && dt >= PublicVariables._fromDate && dt <= PublicVariables._toDate)
            {
                txtDate.Text = dt.ToString("dd-MMM-yyyy");
                dtpDate.Value = dt;
            }
            else
            {
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
            }
        }

        private void txtDueDate_Leave(object sender, EventArgs e)
        {
            DateTime dt;
            // A due date that cannot be read falls back to the order date; no range is applied.
            if (DateTime.TryParse(txtDueDate.Text, out dt))
                txtDueDate.Text = dt.ToString("dd-MMM-yyyy");
            else
                txtDueDate.Text = txtDate.Text;
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            // The picked date is written in the same text form the rest of the form parses.
            txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
            txtDate.Focus();
        }

        private void dtpDueDate_CloseUp(object sender, EventArgs e)
        {
            txtDueDate.Text = dtpDueDate.Value.ToString("dd-MMM-yyyy");
            txtDueDate.Focus();
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the currency name on the total changes; the amounts are not converted.
            CalcTotalAmt();
        }

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
            if (TextBoxControl != null)
            {
                // The grid reuses editing controls, so the handler is removed before it is added
                // again to avoid running twice.
                TextBoxControl.KeyPress -= TextBoxCellEditControlKeyPress;
                TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            }
        }

        /// <summary>
        /// Quantity, free quantity and rate take digits and one decimal point only.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses can arrive while no cell is current, such as after btnSave_Click clears
            // it.
            if (dgvProduct.CurrentCell == null)
                return;
            string strColumn = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
            if (strColumn == "quantity" || strColumn == "freeQty" || strColumn == "rate")
            {
                // A point is refused if the text already has one, and any other key except digits
                // and backspace (8) is refused.
                if (e.KeyChar == '.')
                    e.Handled = TextBoxControl.Text.Contains(".");
                else if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the row's check mark ("x" while incomplete), fills name and units when the
        /// product changes, recomputes the amount from quantity and rate, and the total.
        /// </summary>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header indices, the guard flag and changes to the check column are ignored; this
                // handler writes the check column itself, and without that test the write would
                // re-enter it.
                if (e.RowIndex == -1 || e.ColumnIndex == -1 || !isValueChange || dgvProduct.Columns[e.ColumnIndex].Name == "check")
                    return;
                DataGridViewRow row = dgvProduct.Rows[e.RowIndex];
                string strPrdCode = row.Cells["productCode"].Value == null ? "" : row.Cells["productCode"].Value.ToString();
                string strColumn = dgvProduct.Columns[e.ColumnIndex].Name;
                decimal dclQty = 0, dclRte = 0;
                // An empty or unreadable quantity or rate counts as 0, which leaves the row
                // incomplete.
                decimal.TryParse(row.Cells["quantity"].Value == null ? "" : row.Cells["quantity"].Value.ToString(), out dclQty);
                decimal.TryParse(row.Cells["rate"].Value == null ? "" : row.Cells["rate"].Value.ToString(), out dclRte);
                if (strColumn == "productCode")
                {
                    // An empty code gives a blank ProductInfo, so the name is cleared instead of
                    // looked up.
                    ProductInfo InfoProduct = strPrdCode == "" ? new ProductInfo() : SPProduct.ProductView(strPrdCode);
                    row.Cells["productName"].Value = InfoProduct.ProductName;
                    // The unit choices follow the new product; SetProductUnits runs only when
                    // there is a product.
                    objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strPrdCode, e.RowIndex);
                    if (strPrdCode != "")
                    {
                        SetProductUnits(row, InfoProduct);
                    }
                }
                else if (strColumn == "unitPerRate" && strPrdCode != "")
                {
                    string strUntRte = row.Cells["unitPerRate"].Value == null ? "" : row.Cells["unitPerRate"].Value.ToString();
                    ProductInfo InfoProduct = SPProduct.ProductView(strPrdCode);
                    if (strUntRte != "" && strUntRte != InfoProduct.UnitId)
                    {
                        decimal dclUntCon = SPUnitConversion.UnitConversionRateView(strPrdCode, strUntRte);
                        row.Cells["rate"].Value = dclRte * dclUntCon;
                        row.Cells["unitPerRate"].Value = InfoProduct.UnitId;
                    }
                }
                else if (strColumn == "quantity" || strColumn == "rate")
                {
                    // Quantity 3 at rate 2.5 gives an amount of 7.5, rounded to 4 places.
                    row.Cells["amount"].Value = Math.Round(dclQty * dclRte, 4);
                }
                if (!isRemove)
                {
                    // A row is complete with a product, a positive quantity and rate, and a unit.
                    // An incomplete row gets "x" in its check cell and "+" on its row header.
                    bool isComplete = strPrdCode != "" && dclQty > 0 && dclRte > 0 && row.Cells["unitPerQty"].Value != null && row.Cells["unitPerQty"].Value.ToString() != "";
                    row.Cells["check"].Value = isComplete ? "" : "x";
                    row.HeaderCell.Value = isComplete ? "" : "+";
                }
                // The total counts complete rows only, so it follows the check mark just set.
                CalcTotalAmt();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The product combo lies over the product cell while it is edited.
        /// </summary>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The picker is laid over the cell only when the grid itself has focus, so values
                // set by code, as in OrderView, do not show it.
                if (dgvProduct.Focused && dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Width = dgvProduct.Columns[e.ColumnIndex].Width;
                    mcmbObj.Visible = true;
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    if (dgvProduct.CurrentCell.Value != null && dgvProduct.CurrentCell.Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                    }
                    // Recording the code at the start lets CellEndEdit tell whether the user chose
                    // a different product.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Takes the chosen product from the combo; a new product starts with its own rate (ProductRate).
        /// </summary>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only an edit that showed the picker hands a value back to the cell.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode" && mcmbObj.Visible)
                {
                    dgvProduct.CurrentCell.Value = mcmbObj.SelectedValue;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    DataGridViewRow row = dgvProduct.Rows[e.RowIndex];
                    string strPrdCode = row.Cells["productCode"].Value == null ? "" : row.Cells["productCode"].Value.ToString();
                    // A different product resets the row: rate from ProductRate, empty quantity,
                    // free quantity 0 and amount 0. Picking the same product keeps what was
                    // entered.
                    if (strPrdToClear != strPrdCode)
                    {
                        row.Cells["rate"].Value = strPrdCode == "" ? "" : ProductRate(strPrdCode);
                        row.Cells["quantity"].Value = "";
                        row.Cells["freeQty"].Value = "0";
                        row.Cells["amount"].Value = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            isRemove = true;
            // New rows get the Control color on their check cell so the mark column looks like a
            // header.
            dgvProduct["check", e.RowIndex].Style.BackColor = System.Drawing.Color.FromName("Control");
            isRemove = false;
        }

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (dgvProduct.CurrentRow != null)
            {
                // The question is asked only when the message box setting is on; otherwise the row
                // is removed at once.
                if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                    DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    RemoveRow();
                }
            }
        }

        /// <summary>
        /// Opens a closed financial year on the user's word; false when the user declines.
        /// </summary>
        private bool YearIsOpen()
        {
            // In a closed year, Yes reopens it through FinancialYearchangeStatus(false) before the
            // action goes on; No stops the action.
            if (PublicVariables._closed)
            {
                if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                {
                    FinancialYearSP SPFinYear = new FinancialYearSP();
                    SPFinYear.FinancialYearchangeStatus(false);
                    return true;
                }
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the current cell and ending the edit commits any cell still being typed
                // in, so its value reaches CellValueChanged before the checks.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                // New orders stop once 30 are saved; an order opened for editing skips this count.
                if (isFromOther == false && MasterCount() >= 30)
                {
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else if (YearIsOpen() && EverythingOk())
                {
                    if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to " + (strOrderIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                        DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // Adding and editing are checked against separate privileges of this
                        // voucher type.
                        if (checkuserprivilege.CheckPrivilage(strVoucherType, strOrderIdToEdit == "" ? "Add" : "Edit"))
                        {
                            SaveOrEdit();
                            // An order opened from elsewhere closes the form, otherwise it is
                            // cleared for the next order.
                            if (isFromOther)
                                Close();
                            else
                                ClearOrder();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (YearIsOpen())
                {
                    if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                        DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        // Deleting needs its own privilege; the confirmation comes first.
                        if (checkuserprivilege.CheckPrivilage(strVoucherType, "Delete"))
                            DeleteOrder();
                        else
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (YearIsOpen())
                {
                    // Cancelling asks for confirmation when the setting is on and then marks the
                    // order through CancelOrder.
                    if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to cancel?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                        DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        CancelOrder();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strCode + "21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Also serves as "New" in edit mode, leaving the open order without saving it.
            ClearOrder();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // With the message box setting off, the form closes without asking.
            if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
            {
                Close();
            }
        }

        #endregion
    }
}
