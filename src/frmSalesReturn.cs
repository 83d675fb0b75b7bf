/*
 * Runs the sales return voucher screen. The user picks a party and, optionally, one of its sales
 * invoices, then fills a product grid. Saving writes a return master, its detail lines, godown and
 * batch lines, stock postings, ledger postings and, against an invoice, a party balance entry.
 * Grid edits pass through dgvProduct_CellBeginEdit, dgvProduct_CellEndEdit and
 * dgvProduct_CellValueChanged, which rebuild each row's gross value, discount, net value, tax and
 * amount, and then CalcTotalAmt rebuilds the grand total label that saving parses. Godown and
 * batch splits live in the shared table dtblGdnAndBthDetails, filled from an invoice, a stored
 * return or the godown and batch popup. The field strSalesReturnIdToEdit chooses between adding a
 * new voucher and editing one loaded by a CallFrom method, and flags such as isValueChange,
 * isRemove, isEditFill and isInvoiceFil silence handlers while code writes to the grid and combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Linq;

namespace ValtaTra
{
    /// <summary>
    /// Description of frmSalesReturn.
    /// </summary>
    partial class frmSalesReturn : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Data access objects are created once per form and shared by all of its methods; each
        /// call on them reads or writes stored records for this voucher.
        /// </summary>
        General objGeneral = new General();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation = new DateValidation();
        OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        SalesMasterSP SPSalesMaster = new SalesMasterSP();
        SalesDetails1SP SPSalesDetails1 = new SalesDetails1SP();
        SalesReturnMasterSP SPSalesReturnMaster = new SalesReturnMasterSP();
        SalesReturnDetails1SP SPSalesReturnDetails1 = new SalesReturnDetails1SP();
        SalesReturnDetails2SP SPSalesReturnDetails2 = new SalesReturnDetails2SP();
        PartyBalanceSP SPPartyBalance = new PartyBalanceSP();
        IntrestParameterDetailsSP SpInterestDetails = new IntrestParameterDetailsSP();
        MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();
        MaterialReceiptDetails1SP SPMaterialReceiptDetails1 = new MaterialReceiptDetails1SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        CurrencySP SPCurrency = new CurrencySP();
        AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();
        SalesDetails2SP SPSalesDetails2 = new SalesDetails2SP();

        /// <summary>
        /// Counts Enter presses in a row inside txtNarration; the second one moves focus to the
        /// transport field, and any other key sets it back to zero.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove; each time a stored detail id is recorded there, this
        /// index moves up by one.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Row whose godown and batch popup was opened last; dgvProduct_CellClick sets it, and
        /// CallFromGodownAndBatchPopup writes the popup's totals back into that row.
        /// </summary>
        int inCurrentRowIndex = 0;
        /// <summary>
        /// True while the form shows a voucher opened from a register, report or search form; a
        /// successful save or delete then closes the form instead of clearing it.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// Raised when closing starts, so PopUpGodownAndBatch opens nothing and cmbTaxType_Leave
        /// shows no warning while the form shuts down.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// True when the grid lines came from a sales invoice; clearing the invoice then empties
        /// the grid and the godown and batch table.
        /// </summary>
        bool isFromInvoice = false;
        // True when the last SaveOrEdit call finished without an error.
        bool isSaveDone = false;

        /// <summary>
        /// Interest parameter rows handed back by the interest parameter form; it is replaced only
        /// when that form reports a save.
        /// </summary>
        DataTable dtblInterestParameter = new DataTable();
        /// <summary>
        /// Tax charged on the product taxes, taken from the Bill-Tax row of the tax grid;
        /// CalcTotalAmt adds it to the grand total in product tax mode.
        /// </summary>
        decimal dTaxOfPrdTax = 0;
        /// <summary>
        /// Bill tax worked out by CalCurrtaxTotal on the pre-tax grand total; CalcTotalAmt adds it
        /// to the grand total in bill tax mode.
        /// </summary>
        decimal dBillTax = 0;
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Id of the stored return being edited. Empty means the next save adds a new return; it
        /// also picks the Save or Update wording and the Add or Edit privilege.
        /// </summary>
        string strSalesReturnIdToEdit = "";
        /// <summary>
        /// Product code the row held when editing of its product cell began; dgvProduct_CellEndEdit
        /// compares against it to spot a changed product and drop the old product's godown and
        /// batch lines.
        /// </summary>
        string strPrdToClear = "";
        /// <summary>
        /// Voucher date remembered when the date box was entered; rates are reloaded only when the
        /// date on leaving differs from it.
        /// </summary>
        string strDate = "";

        string strParaId = "";
        /// <summary>
        /// Party ledger chosen before the new ledger form opened; it is restored when that form
        /// hands back no ledger.
        /// </summary>
        string strOldLedgerId = "";
        /// <summary>
        /// Pricing level the rates were last loaded for; a different level on leaving the pricing
        /// level combo reloads the rates.
        /// </summary>
        string strPricinglvl = "";

        /// <summary>
        /// Raised while code binds or loads the invoice combo, so its SelectedValueChanged handler
        /// does not load invoice lines.
        /// </summary>
        bool isInvoiceFil = false;

        /// <summary>
        /// One details record reused for every godown and batch line during SaveOrEdit.
        /// AddtoStockPosting reads its batch, godown, quantities, rate and unit, so it has to run
        /// right after the record is filled and before the next line overwrites it.
        /// </summary>
        SalesReturnDetails2Info InfoSalesReturnDetails2 = new SalesReturnDetails2Info();


        /// <summary>
        /// Set in SaveOrEdit when a product has no godown and batch lines, so that a single default
        /// line in Primary Location with batch "1" is written for it.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// Raised while code resets a row's header and check cells, so dgvProduct_CellValueChanged
        /// skips its completeness marking for those writes.
        /// </summary>
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        string strCrdPeriod = "0";
        /// <summary>
        /// Godown and batch lines for every product in the grid, linked to grid rows through the
        /// prdCode column. A table with no columns means there are none. It is filled from an
        /// invoice, a stored return or the popup, and written out by SaveOrEdit.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Multi column combo laid over the product code cell while that cell is edited; shown in
        /// dgvProduct_CellBeginEdit and hidden on end edit and on scroll.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Forms that can open a stored voucher here; ClearSalesReturn closes the ones it knows,
        /// and CheckWhenQuiting hands control back to the first one found set.
        /// </summary>
        frmSalesReturnRegister objfrmSalesReturnRegister;
        rptSalesReturn objrptSalesReturn;
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptcashflow;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        frmVoucherSearch objVoucherSearch;

        /// <summary>
        /// True while SalesReturnView loads a stored return, so selecting its invoice does not make
        /// FillInvoiceDetails clear and refill the grid.
        /// </summary>
        bool isEditFill = false;
        /// <summary>
        /// Lowered while code writes cells that would otherwise send dgvProduct_CellValueChanged
        /// into its recalculation again.
        /// </summary>
        bool isValueChange = true;
        #region Constructor
        public frmSalesReturn()
        {
            InitializeComponent();
        }
        #endregion

        #region Common Functions
        /// <summary>
        /// Initial Settings of Controls
        /// </summary>

        public void InitialSettingsForSave()
        {
            //vouchernumber textbox text property is set
            //Voucherdate is assigned to current date
            //Delete button is disabled
            try
            {
                // No stored voucher is open yet, so delete stays off until a CallFrom method loads
                // one.
                btnDelete.Enabled = false;
                // The next number for the Sales Return voucher type goes into txtVoucherNo; the
                // add call in SaveOrEdit can still return a different number, and the user is then
                // told.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Sales Return");
                // The text box keeps the dd-MMM-yyyy form that the other handlers write and that
                // DateTime.Parse reads back when saving.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Shared setup, run on load and again by every clear: it bounds the date picker, builds
        /// the product overlay combo, fills the header combos, binds the product tax list, empties
        /// the grid and hides columns for features turned off in the settings.
        /// </summary>
        public void CommonInitialSettings()
        {
            //datepicker min and max value is assigned
            try
            {
                // The picker is limited to the financial year held in PublicVariables.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;
                //tax ledgers are searched and filled into combo
                //cash or party combo is filled
                //pricing level combo is filled
                //salesman combo is filled
                strArrOfRemove = new string[100];
                // Together with the fresh array above, this forgets any detail ids recorded for
                // the previous voucher.
                inArrOfRemoveIndex = 0;




                // Each call makes a new hidden product combo and places it inside the grid, ready
                // to be moved over the product code cell when editing starts.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);

                // The tax type column items are added only once, because this method runs again on
                // every clear.
                if (taxType.Items.Count == 0)
                {
                    taxType.Items.AddRange(new object[2] { "Included", "Excluded" });
                }
                objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                // Filling the party combo raises its SelectedValueChanged handler, which loads the
                // balance, currency, pricing level and invoice list of the ledger it selects.
                FillCashOrPartyCombo();
                // The sales account combo lists ledgers under group "25", and the ledger named
                // Sales Account is then preselected.
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbSalesAcc, "25");
                AccountLedgerInfo InfoAccLedger = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = InfoAccLedger.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                // Tax type starts as NA, so the tax grid and its labels stay hidden until another
                // mode is chosen.
                cmbTaxType.Text = "NA";
                // The product tax list is bound to the tax column before rows are added, because
                // the grid's combo cells can only show values found in that list.
                FillTaxInGrid();
                // Only the grid's new row remains for the fresh voucher.
                dgvProduct.Rows.Clear();

                // Columns and controls for features turned off in the settings are hidden.
                if (!SettingsInfo._freeQuantity)
                {
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                if (!SettingsInfo._tax)
                {
                    cmbTaxType.Visible = false;
                    dgvProduct.Columns["tax"].Visible = false;
                    dgvProduct.Columns["taxType"].Visible = false;
                    dgvProduct.Columns["taxAmt"].Visible = false;
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = lblTaxAmt.Visible = lblTaxType.Visible = false;

                }
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }
                // The Details column is needed only when godowns or batches are kept.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }


                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }




        /// <summary>
        /// Clears the invoice controls
        /// </summary>
        public void InvoiceClear()
        {

            //invoicecombo is cleared
            //currency,pricing level,sales man,sales account and tax type are enabled
            try
            {
                // Dropping the data source empties the invoice list; FillInvoiceCombo binds it
                // again for the current party.
                cmbInvoiceNo.DataSource = null;
                // Currency is unlocked only when several currencies are allowed; the other header
                // combos are unlocked in every case, undoing the locking done by
                // FillInvoiceDetails.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;
                cmbSalesMan.Enabled = true;
                cmbSalesAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                // Lines copied from an invoice belong to that invoice alone, so they and their
                // godown and batch lines are dropped and the flag is lowered.
                if (isFromInvoice)
                {
                    dgvProduct.Rows.Clear();
                    dtblGdnAndBthDetails = new DataTable();
                    isFromInvoice = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the cashorparty combo
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                cmbCashOrParty.DataSource = null;
                DataTable dtblAccLedger = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtblAccLedger;
                // With a non-empty list the ledger named Cash is preselected; with no such ledger
                // this method selects nothing.
                if (dtblAccLedger.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    DataRow[] filteredRows = dtblAccLedger.Select("ledgerName ='Cash'");
                    if (filteredRows.Length > 0)
                    {
                        // Select returns loose rows, so they are merged into a data set to read
                        // them as a table; the first column of the first match is taken as the
                        // ledger id.
                        System.Data.DataSet tempDataset = new DataSet();
                        tempDataset.Merge(filteredRows);
                        cmbCashOrParty.SelectedValue = tempDataset.Tables[0].Rows[0].ItemArray[0].ToString();

                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        ///  fills the sales invoice combo 
        /// </summary>
        public void FillInvoiceCombo()
        {
            try
            {
                // Invoices are listed only for a real selected ledger; while the combo is being
                // bound, SelectedValue and Text can read System.Data.DataRowView, and such calls
                // are skipped.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // Raised while binding so the invoice combo's SelectedValueChanged handler
                        // does not load lines for the first invoice it shows.
                        isInvoiceFil = true;
                        // Lists invoices for the selected ledger, passing the return being edited,
                        // which is empty for a new return.
                        cmbInvoiceNo.DataSource = (SPSalesMaster.GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR(cmbCashOrParty.SelectedValue.ToString(), strSalesReturnIdToEdit));
                        if (cmbInvoiceNo.DataSource != null)
                        {
                            cmbInvoiceNo.DisplayMember = "invoiceNo";
                            cmbInvoiceNo.ValueMember = "salesMasterId";
                            // No invoice is chosen after binding; the user has to pick one before
                            // its lines are loaded.
                            cmbInvoiceNo.SelectedIndex = -1;
                        }
                        isInvoiceFil = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Drop down of cash or party and invoice  combo on pressing space
        /// </summary>
        /// <param name="e">object of keyboard</param>

        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space sends F4, which opens the drop-down list of the focused combo box.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Records the goods coming back into stock for the line SaveOrEdit has just written, using
        /// the values still held in the shared InfoSalesReturnDetails2.
        /// </summary>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                StockPostingInfo InfoStockPosting = new StockPostingInfo();
                InfoStockPosting.BatchId = InfoSalesReturnDetails2.BatchId;
                InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                InfoStockPosting.Extra1 = "";
                InfoStockPosting.Extra2 = "";
                InfoStockPosting.GodownId = InfoSalesReturnDetails2.GodownId;
                // A return brings stock in, so inward is the returned plus the free quantity and
                // outward is 0: 5 returned and 1 free post 6 inward.
                InfoStockPosting.InwardQty = InfoSalesReturnDetails2.Qty + InfoSalesReturnDetails2.FreeQty; ;
                InfoStockPosting.OutwardQty = 0;
                InfoStockPosting.Optional = cbxOptional.Checked;
                InfoStockPosting.ProductCode = StrPrd;
                InfoStockPosting.Rate = InfoSalesReturnDetails2.Rate;
                InfoStockPosting.UnitId = InfoSalesReturnDetails2.UnitId;
                // The voucher number stored is the return master id passed in, the same key that
                // DeleteSalesReturn and the edit path of SaveOrEdit use to remove these postings.
                InfoStockPosting.VoucherNo = strMaster;
                InfoStockPosting.VoucherType = "Sales Return";
                SPStockPosting.StockPostingAdd(InfoStockPosting);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown after the message so SaveOrEdit stops, reports the error as well and
                // leaves isSaveDone false.
                throw;
            }
        }
        /// <summary>
        /// Checks that required things are filled before save
        /// </summary>
        /// <returns>bool value specifies whether every is Ok or Not</returns>

        public bool EverythingOk()
        {
            //checks everything before save and shows warning when something goes wrong
            bool everythingOK = true;
            try
            {

                // Header checks run in this order, and only the first failure is reported and
                // focused.
                if (txtVoucherDate.Text == "")
                {
                    everythingOK = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                        

                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    everythingOK = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (cmbSalesAcc.SelectedValue == null)
                {
                    everythingOK = false;
                    DravitroMessage.Show("Select sales account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbSalesAcc.Focus();
                        
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    everythingOK = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();

                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    // A currency with no conversion rate for the voucher date and branch cannot be
                    // saved, because SaveOrEdit multiplies every amount by that rate.
                    everythingOK = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        
                }
                else
                {
                    // Counts filled rows: rows whose header cell holds a value other than "+" and
                    // that are not the grid's new row. Rows whose header was never set are not
                    // counted.
                    int cou = 0;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if (dr.HeaderCell.Value != null)
                            if (dr.HeaderCell.Value.ToString() != "+")
                            {
                                if (!dr.IsNewRow)
                                {
                                    cou++;

                                }
                            }

                    }
                    if (cou > 0)
                    {
                        // Every invalid row is listed by its one-based number: rows at indexes 1
                        // and 4 give "Rows 2, 5".
                        string strFinalMessage = "Rows ";
                        int inFirstRoWIndex = 0;
                        int inFirstErrRwIndx = 0;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (dr.HeaderCell.Value != null)
                                if (dr.HeaderCell.Value.ToString() == "+")
                                {
                                    everythingOK = false;
                                    // inFirstRoWIndex works as a first-seen flag, so the first row
                                    // number is written without a comma and its index is kept for
                                    // focusing.
                                    if (inFirstRoWIndex == 0)
                                    {
                                        strFinalMessage += Convert.ToString(dr.Index + 1);
                                        inFirstErrRwIndx = dr.Index;
                                        inFirstRoWIndex = inFirstRoWIndex + 1;
                                    }
                                    else
                                    {
                                        strFinalMessage = strFinalMessage + ", " + Convert.ToString(dr.Index + 1);
                                    }
                                }
                        }

                        bool isNoProd = false;

                        if (!everythingOK)
                        {
                            strFinalMessage += " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strFinalMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // Answering Yes drops the invalid rows and lets the save go on
                                // with the rest.
                                everythingOK = true;

                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            // A removed row that was already stored keeps its
                                            // detail id in strArrOfRemove.
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The grid's new row cannot be removed, so it is
                                            // emptied instead and its unit lists are unbound.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cmbCell = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            DataGridViewComboBoxCell cmbCell1 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            cmbCell.DataSource = null;
                                            cmbCell1.DataSource = null;
                                            // isRemove stops dgvProduct_CellValueChanged from
                                            // marking the row again when its header and check
                                            // cells are reset.
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // Steps back so the row now at index i is checked; after
                                        // removal that is the next row, and the cleared new row
                                        // has lost its "+" so it is passed on the second look.
                                        --i;

                                    }
                                }
                                // Totals are rebuilt without the dropped rows.
                                CalcTotalAmt();
                            }
                            else
                            {
                                // Answering No cancels the save and puts the cursor in the first
                                // invalid row, on the first missing field in this order: product,
                                // quantity (empty or zero), quantity unit, rate (empty or zero),
                                // rate unit.
                                isNoProd = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[inFirstErrRwIndx].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inFirstErrRwIndx].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstErrRwIndx].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inFirstErrRwIndx].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inFirstErrRwIndx].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstErrRwIndx].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inFirstErrRwIndx].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inFirstErrRwIndx].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstErrRwIndx].Cells["unitPerRate"].Selected = true;
                            }
                        }

                        // Reached only when no invalid rows are left: every pair of rows is
                        // compared, and the first product code found twice cancels the save and
                        // selects the repeat.
                        if (isNoProd == false)
                        {
                            foreach (DataGridViewRow dr1 in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow dr2 in dgvProduct.Rows)
                                {
                                    if (dr1.Index != dr2.Index)
                                    {
                                        if (dr1.Cells["productCode"].Value != null && dr2.Cells["productCode"].Value != null)
                                            if (dr1.Cells["productCode"].Value.ToString() != "" && dr2.Cells["productCode"].Value.ToString() != "")
                                                if (dr1.Cells["productCode"].Value.ToString() == dr2.Cells["productCode"].Value.ToString())
                                                {
                                                    everythingOK = false;

                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    dr2.Cells["productCode"].Selected = true;
                                                    // break ends only the inner loop; the outer loop
                                                    // stops through the check below it.
                                                    break;
                                                }
                                    }
                                }
                                if (everythingOK == false)
                                {
                                    break;
                                }
                            }
                        }


                    }
                    else
                    {
                        // No filled row at all: the save is refused and the first product cell is
                        // selected.
                        DravitroMessage.Show("Can't save sales return without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        everythingOK = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any error while checking refuses the save.
                everythingOK = false;
                DravitroMessage.Show("Sales8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            return everythingOK;
        }

        /// <summary>
        /// Add's all columns to the gdn and batch details datatable
        /// </summary>
        public void ColumnAdd()
        {
            //columns are added to the datatable
            try
            {
                // Rebuilds the table with the thirteen text columns the rest of the form reads.
                // prdCode ties a line to a grid product, modeId is stored as the sales details id
                // of the line, and godown, batch, mfd and expd describe where and which lot.
                dtblGdnAndBthDetails = new DataTable();
                dtblGdnAndBthDetails.Columns.Add("prdCode");
                dtblGdnAndBthDetails.Columns.Add("id");
                dtblGdnAndBthDetails.Columns.Add("modeId");
                dtblGdnAndBthDetails.Columns.Add("godown");
                dtblGdnAndBthDetails.Columns.Add("batch");
                dtblGdnAndBthDetails.Columns.Add("mfd");
                dtblGdnAndBthDetails.Columns.Add("expd");
                dtblGdnAndBthDetails.Columns.Add("qty");
                dtblGdnAndBthDetails.Columns.Add("freeQty");
                dtblGdnAndBthDetails.Columns.Add("unitPerQty");
                dtblGdnAndBthDetails.Columns.Add("rate");
                dtblGdnAndBthDetails.Columns.Add("unitPerRate");
                dtblGdnAndBthDetails.Columns.Add("disPer");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales71:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Calculate the tax amount corresponding to the product
        /// </summary>
        /// <param name="inRowIndex">Row index of the grid to identify from which row the amount taken</param>
        /// <param name="dNetValue"></param>

        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            //calculates the tax corresponding to the product
            try
            {
                // Runs only when the row has both a tax and a tax type; otherwise the tax amount
                // cell keeps its value.
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo InfoTax = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal dTax = 0;
                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            // Included tax is taken out of the net value: a net of 110 at 10
                            // percent gives 110 × 10 / 110 = 10.
                            dTax = (dNetValue * InfoTax.Rate) / (InfoTax.Rate + 100);
                        }
                        else
                        {
                            // Excluded tax is added on top: a net of 100 at 10 percent gives 10.
                            dTax = (dNetValue * InfoTax.Rate) / 100;
                        }
                        // Writing the cell raises dgvProduct_CellValueChanged for the taxAmt
                        // column, which sets the row amount by tax type and refreshes the tax grid
                        // totals.
                        dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = dTax.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales72:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Integer key press event to overcome non numeric entry in number fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        public void IntigerFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtbox = (TextBox)sender;
                // Only the digits '0' to '9' (codes 48 to 57) and backspace (code 8) get through;
                // every other key is swallowed by setting Handled.
                if (((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 8)))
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
                DravitroMessage.Show("Sales61:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion


    

        #region SaveOrEdit
        /// <summary>
        /// Writes the voucher: builds and stores the master, or for an edit deletes the old lines
        /// and postings first; then writes each finished grid row with its godown and batch lines
        /// and stock postings, the forex difference, the ledger postings and the party balance
        /// line, and finally sets isSaveDone.
        /// </summary>
        public void SaveOrEdit()
        {
            // Cleared first so that a failure anywhere below keeps btnSave_Click from clearing or
            // closing the form.
            isSaveDone = false;
            try
            {
                CurrencyInfo currencyInfoObj = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                #region InfoSalesReturnMaster
                SalesReturnMasterInfo infoSaleReturnMaster = new SalesReturnMasterInfo();
                infoSaleReturnMaster.ReturnNo = txtVoucherNo.Text;
                infoSaleReturnMaster.AdditionalCost = 0;
                infoSaleReturnMaster.BillDiscount = 0;
                // With no invoice selected the sales master id is stored empty, and that empty
                // value picks the invoice-free paths further down.
                infoSaleReturnMaster.SalesMasterId = cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString();
                infoSaleReturnMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                infoSaleReturnMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                infoSaleReturnMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
                infoSaleReturnMaster.SalesAccount = cmbSalesAcc.SelectedValue.ToString();
                infoSaleReturnMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoSaleReturnMaster.UserId = PublicVariables._currentUserId;
                infoSaleReturnMaster.Narration = txtNarration.Text.Trim();
                // Conversion rate id for the currency, voucher date and branch; every grid amount
                // below is multiplied by the rate of this conversion before it is stored.
                infoSaleReturnMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo currencyConversionInfoObj = SPCurrencyConversion.CurrencyConversionView(infoSaleReturnMaster.CurrecyConversionId);
                // The grand total label holds the amount followed by the currency name, so the
                // name is stripped before parsing: a label of 250.5 and the currency name at rate
                // 2 stores 501.
                infoSaleReturnMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                infoSaleReturnMaster.Optional = cbxOptional.Checked;

                infoSaleReturnMaster.TaxType = cmbTaxType.Text;
                infoSaleReturnMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                // Two tax slots are kept: TaxId1 takes the Bill-Bill row in bill mode and TaxId2
                // takes the Bill-Tax row in product mode; "1" with a zero amount fills a slot that
                // does not apply.
                if (cmbTaxType.Text == "NA")
                {
                    infoSaleReturnMaster.TaxId1 = infoSaleReturnMaster.TaxId2 = "1";
                    infoSaleReturnMaster.TaxAmount1 = infoSaleReturnMaster.TaxAmount2 = 0;
                }
                else
                {
                    foreach (DataGridViewRow dgvRow in dgvTax.Rows)
                    {
                        if (dgvRow.Cells["mode"].Value != null)
                        {
                            if (cmbTaxType.Text == "Applicable to product")
                            {
                                infoSaleReturnMaster.TaxId1 = "1";
                                infoSaleReturnMaster.TaxAmount1 = 0;
                                if (dgvRow.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    infoSaleReturnMaster.TaxId2 = dgvRow.Cells["id"].Value.ToString();
                                    infoSaleReturnMaster.TaxAmount2 = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                                }
                            }
                            else if (cmbTaxType.Text == "Applicable to bill")
                            {
                                infoSaleReturnMaster.TaxId2 = "1";
                                infoSaleReturnMaster.TaxAmount2 = 0;
                                if (dgvRow.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    infoSaleReturnMaster.TaxId1 = dgvRow.Cells["id"].Value.ToString();
                                    infoSaleReturnMaster.TaxAmount1 = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                                }
                            }
                        }
                    }
                    // When the tax grid had no matching row the slot is still null, and it gets
                    // "1" with a zero amount.
                    if (infoSaleReturnMaster.TaxId2 == null)
                    {
                        infoSaleReturnMaster.TaxId2 = "1";
                        infoSaleReturnMaster.TaxAmount2 = 0;
                    }
                    if (infoSaleReturnMaster.TaxId1 == null)
                    {
                        infoSaleReturnMaster.TaxId1 = "1";
                        infoSaleReturnMaster.TaxAmount1 = 0;
                    }
                }
                infoSaleReturnMaster.Extra1 = "";
                infoSaleReturnMaster.Extra2 = "";
                infoSaleReturnMaster.LrNo = txtLRNo.Text.Trim();
                infoSaleReturnMaster.TransportCompany = txtTransportation.Text.Trim();
                #endregion

                DataTable dtbl = new DataTable();
                // A new return gets its master row from the add call; the first row returned holds
                // the new master id and, in its second column, the return number actually used.
                if (strSalesReturnIdToEdit == "")
                {
                    dtbl = SPSalesReturnMaster.SalesReturnMasterAdd(infoSaleReturnMaster);
                }
                else
                {
                    infoSaleReturnMaster.ReturnMasterId = strSalesReturnIdToEdit;
                    // Editing keeps the same master id; its old lines and postings are removed
                    // below before being written again.
                    SPSalesReturnMaster.SalesReturnMasterEdit(infoSaleReturnMaster);
                }

                #region SalesReturnDetails1
                SalesReturnDetails1Info salesReturnDetails1InfoObj = new SalesReturnDetails1Info();
                if (strSalesReturnIdToEdit == "")
                {
                    salesReturnDetails1InfoObj.ReturnMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // Stock postings, ledger postings, party balance lines and both detail tables
                    // of the old version are deleted, so the loop below rebuilds them all from the
                    // grid.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesReturnIdToEdit, "Sales Return", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesReturnIdToEdit, "Sales Return");
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesReturnIdToEdit, "Sales Return");
                    SPSalesReturnMaster.SalesReturnDtls1andDtls2DeleteBySRMasterId(strSalesReturnIdToEdit);
                    salesReturnDetails1InfoObj.ReturnMasterId = strSalesReturnIdToEdit;
                }

                // Forex gain or loss is posted only for a return against an invoice that used a
                // different conversion rate.
                if (infoSaleReturnMaster.SalesMasterId != "")
                {
                    //---------------FOREX-GAIN/LOSS--------------//
                    SalesMasterInfo salesMasterInfoObj = SPSalesMaster.SalesMasterView(infoSaleReturnMaster.SalesMasterId);
                    if (infoSaleReturnMaster.CurrecyConversionId != salesMasterInfoObj.CurrecyConversionId)
                    {
                        CurrencyConversionInfo salesCurrencyConversionInfoObj = SPCurrencyConversion.CurrencyConversionView(salesMasterInfoObj.CurrecyConversionId);
                        // The same grand total valued at the invoice's rate; the difference from
                        // the return's value goes to the Forex Gain/Loss ledger. A total of 100 at
                        // 80 now and 75 on the invoice gives 8000 against 7500, a credit of 500.
                        decimal SalesMTotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * salesCurrencyConversionInfoObj.Rate;
                        if (SalesMTotalAmount != infoSaleReturnMaster.TotalAmount)
                        {
                            LedgerPostingInfo infoLedgerObj = new LedgerPostingInfo();
                            AccountLedgerInfo infoAccountLedger = SpAccountLedger.AccountLedgerViewByName("Forex Gain/Loss");
                            infoLedgerObj.Date = DateTime.Parse(txtVoucherDate.Text);
                            infoLedgerObj.VoucherType = "Sales Return";
                            infoLedgerObj.VoucherNo = salesReturnDetails1InfoObj.ReturnMasterId;
                            infoLedgerObj.LedgerId = infoAccountLedger.LedgerId;
                            infoLedgerObj.Optional = cbxOptional.Checked;
                            infoLedgerObj.BranchId = PublicVariables._branchId;
                            infoLedgerObj.Extra1 = "";
                            infoLedgerObj.Extra2 = "";
                            if (SalesMTotalAmount > infoSaleReturnMaster.TotalAmount)
                            {
                                // Invoice value higher: the difference is posted as a debit.
                                infoLedgerObj.Debit = SalesMTotalAmount - infoSaleReturnMaster.TotalAmount;
                                infoLedgerObj.Credit = 0;
                                SPLedgerPosting.LedgerPostingAdd(infoLedgerObj);
                            }
                            else if (infoSaleReturnMaster.TotalAmount > SalesMTotalAmount)
                            {
                                infoLedgerObj.Debit = 0;
                                infoLedgerObj.Credit = infoSaleReturnMaster.TotalAmount - SalesMTotalAmount;
                                SPLedgerPosting.LedgerPostingAdd(infoLedgerObj);
                            }
                        }
                    }
                }

                salesReturnDetails1InfoObj.Extra1 = "";
                salesReturnDetails1InfoObj.Extra2 = "";
                // Only finished rows are saved: the check cell must be set and not "x", and the
                // grid's new row is skipped. Rows whose check cell was never set are passed over
                // as well.
                foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                {
                    if (dgvRow.Cells["check"].Value != null)
                        if (dgvRow.Cells["check"].Value.ToString() !="x") 
                    {
                        if (!dgvRow.IsNewRow)
                        {
                            // Links the line to the invoice line it returns; empty when there is
                            // no invoice.
                            salesReturnDetails1InfoObj.SalesDetails1Id = dgvRow.Cells["orderDtlsId"].Value == null ? "" : dgvRow.Cells["orderDtlsId"].Value.ToString();
                            salesReturnDetails1InfoObj.ProductCode = dgvRow.Cells["productCode"].Value.ToString();
                            // Without an invoice, the product's sales rate for this branch is
                            // overwritten with the rate entered, multiplied by the conversion
                            // rate.
                            if (infoSaleReturnMaster.SalesMasterId == "")
                            {
                                ProductDetailsInfo infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(salesReturnDetails1InfoObj.ProductCode);
                                infoProductDetails.SalesRate = decimal.Parse(dgvRow.Cells["rate"].Value.ToString()) * currencyConversionInfoObj.Rate;
                                SPProductDetails.ProductDetailsEdit(infoProductDetails);
                            }
                            salesReturnDetails1InfoObj.Qty = decimal.Parse(dgvRow.Cells["quantity"].Value.ToString());
                            // Free quantity is stored only when free quantities are enabled in the
                            // settings; otherwise 0.
                            if (SettingsInfo._freeQuantity)
                            {
                                salesReturnDetails1InfoObj.FreeQty = decimal.Parse(dgvRow.Cells["freeQty"].Value.ToString());
                            }
                            else
                            {
                                salesReturnDetails1InfoObj.FreeQty = 0;
                            }
                            salesReturnDetails1InfoObj.UnitId = dgvRow.Cells["unitPerQty"].Value.ToString();
                            salesReturnDetails1InfoObj.Rate = decimal.Parse(dgvRow.Cells["rate"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            salesReturnDetails1InfoObj.GrossAmount = decimal.Parse(dgvRow.Cells["gv"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            salesReturnDetails1InfoObj.DiscountPercentage = decimal.Parse(dgvRow.Cells["discountPer"].Value.ToString());
                            salesReturnDetails1InfoObj.NetAmount = decimal.Parse(dgvRow.Cells["netValue"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            // Tax comes from the grid only while its tax column is shown;
                            // otherwise the no-tax id "1", type NA and a zero amount are stored.
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                salesReturnDetails1InfoObj.TaxId = dgvRow.Cells["tax"].Value.ToString();
                                // A missing or empty tax type is stored as NA.
                                string comboVal = dgvRow.Cells["taxType"].Value == null ? "NA" : dgvRow.Cells["taxType"].Value.ToString();
                                salesReturnDetails1InfoObj.TaxType = comboVal == "" ? "NA" : comboVal;
                                salesReturnDetails1InfoObj.TaxAmount = decimal.Parse(dgvRow.Cells["taxAmt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            }
                            else
                            {
                                salesReturnDetails1InfoObj.TaxId = "1";
                                salesReturnDetails1InfoObj.TaxType = "NA";
                                salesReturnDetails1InfoObj.TaxAmount = 0;
                            }
                            salesReturnDetails1InfoObj.Amount = decimal.Parse(dgvRow.Cells["amount"].Value.ToString()) * currencyConversionInfoObj.Rate;

                            string strSRDtls1Id = "";
                            // The add call returns the new detail id, which the godown and batch
                            // lines below point to.
                            strSRDtls1Id = SPSalesReturnDetails1.SalesReturnDetails1Add(salesReturnDetails1InfoObj);


                            #region InfoSalesReturnDetails2
                            InfoSalesReturnDetails2.Extra1 = "";
                            InfoSalesReturnDetails2.Extra2 = "";
                            InfoSalesReturnDetails2.ReturnDetails1Id = strSRDtls1Id;
                            InfoSalesReturnDetails2.UnitId = salesReturnDetails1InfoObj.UnitId;
                            // Godown and batch lines: every table row for this product becomes one
                            // stored line with its own stock posting.
                            if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                            {
                                if (dtblGdnAndBthDetails.Select("prdCode ='" + salesReturnDetails1InfoObj.ProductCode + "'").Length > 0)
                                {
                                    isDo = false;
                                    foreach (DataRow dRow in dtblGdnAndBthDetails.Rows)
                                    {
                                        if (dRow["prdCode"].ToString() == salesReturnDetails1InfoObj.ProductCode)
                                        {
                                            // When the Details column is shown and the row's
                                            // quantity is read-only, quantities were set through
                                            // the godown and batch popup, so each table row
                                            // supplies its own rate, quantity, free quantity and
                                            // discount. Otherwise the grid line's values are
                                            // copied into every matching row.
                                            if (dgvProduct.Columns["godownOrBatch"].Visible && dgvRow.Cells["quantity"].ReadOnly)
                                            {
                                                InfoSalesReturnDetails2.Rate = decimal.Parse(dRow["rate"].ToString()) * currencyConversionInfoObj.Rate;
                                                InfoSalesReturnDetails2.Qty = decimal.Parse(dRow["qty"].ToString());
                                                // An empty free quantity is read as 0.
                                                InfoSalesReturnDetails2.FreeQty = decimal.Parse(dRow["freeQty"].ToString() == "" ? "0" : dRow["freeQty"].ToString());
                                                InfoSalesReturnDetails2.DiscountPercentage = decimal.Parse(dRow["disPer"].ToString());
                                            }
                                            else
                                            {
                                                InfoSalesReturnDetails2.Rate = salesReturnDetails1InfoObj.Rate;
                                                InfoSalesReturnDetails2.Qty = salesReturnDetails1InfoObj.Qty;
                                                InfoSalesReturnDetails2.FreeQty = salesReturnDetails1InfoObj.FreeQty;
                                                InfoSalesReturnDetails2.DiscountPercentage = salesReturnDetails1InfoObj.DiscountPercentage;
                                            }
                                            InfoSalesReturnDetails2.SalesDetails2Id = dRow["modeId"].ToString();
                                            // An empty godown is stored as Primary Location.
                                            InfoSalesReturnDetails2.GodownId = dRow["godown"].ToString() == "" ? "Primary Location" : dRow["godown"].ToString();

                                            // A named batch is saved or looked up and its id is
                                            // used; an empty batch name stores batch id "1".
                                            if (dRow["batch"].ToString() != "")
                                            {
                                                BatchInfo infoBatch = new BatchInfo();
                                                infoBatch.BatchName = dRow["batch"].ToString();
                                                // The batch named NA carries no dates, so both are
                                                // set to 1/1/1753, the earliest date the SQL Server
                                                // datetime type holds.
                                                if (infoBatch.BatchName != "NA")
                                                {
                                                    infoBatch.Mfd = DateTime.Parse(dRow["mfd"].ToString());
                                                    infoBatch.Expd = DateTime.Parse(dRow["expd"].ToString());
                                                }
                                                else
                                                {
                                                    infoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                    infoBatch.Expd = DateTime.Parse("1/1/1753");
                                                }
                                                infoBatch.Extra1 = "";
                                                infoBatch.Extra2 = "";
                                                InfoSalesReturnDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(infoBatch);
                                            }
                                            else
                                            {
                                                InfoSalesReturnDetails2.BatchId = "1";
                                            }
                                            // Line amount is rate times quantity, with free
                                            // quantity not charged: 3 at 20 gives 60.
                                            InfoSalesReturnDetails2.Amount = InfoSalesReturnDetails2.Rate * InfoSalesReturnDetails2.Qty;
                                            SPSalesReturnDetails2.SalesReturnDetails2Add(InfoSalesReturnDetails2);
                                            // Posted straight after the line, while
                                            // InfoSalesReturnDetails2 still holds its values.
                                            AddtoStockPosting(salesReturnDetails1InfoObj.ProductCode, salesReturnDetails1InfoObj.ReturnMasterId);
                                        }
                                    }
                                }
                                else
                                {
                                    isDo = true;
                                }
                            }
                            else
                            {
                                isDo = true;
                            }
                            // No godown and batch lines for this product: one line copies the grid
                            // line into Primary Location with batch "1".
                            if (isDo)
                            {
                                InfoSalesReturnDetails2.Rate = salesReturnDetails1InfoObj.Rate;
                                InfoSalesReturnDetails2.Qty = salesReturnDetails1InfoObj.Qty;
                                InfoSalesReturnDetails2.FreeQty = salesReturnDetails1InfoObj.FreeQty;
                                InfoSalesReturnDetails2.SalesDetails2Id = "";
                                InfoSalesReturnDetails2.DiscountPercentage = salesReturnDetails1InfoObj.DiscountPercentage;
                                InfoSalesReturnDetails2.GodownId = "Primary Location";
                                InfoSalesReturnDetails2.BatchId = "1";
                                // Here the line amount is the grid amount, which includes an
                                // excluded tax, unlike rate times quantity above.
                                InfoSalesReturnDetails2.Amount = salesReturnDetails1InfoObj.Amount;
                                SPSalesReturnDetails2.SalesReturnDetails2Add(InfoSalesReturnDetails2);
                                AddtoStockPosting(salesReturnDetails1InfoObj.ProductCode, salesReturnDetails1InfoObj.ReturnMasterId);
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                // Ledger postings use the master id as voucher number and the same conversion
                // rate; an error there is rethrown and ends the save here.
                SaveSalesLedgerPosting(salesReturnDetails1InfoObj.ReturnMasterId, currencyConversionInfoObj.Rate);

                #region PartyBalanceAdd
                // A party balance line is added only for a return against an invoice, and only
                // when both the ledger and the settings keep bills one by one; it credits the
                // grand total against that invoice.
                if (infoSaleReturnMaster.SalesMasterId != "")
                {
                    AccountLedgerInfo infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    if (infoAccountLedger.BillByBill && SettingsInfo._billByBill)
                    {
                        PartyBalanceInfo infoPartyBalance = new PartyBalanceInfo();
                        // The return is the against voucher and the invoice is the voucher it
                        // settles, with reference type Against.
                        infoPartyBalance.AgainstvoucherNo = salesReturnDetails1InfoObj.ReturnMasterId;
                        infoPartyBalance.AgainstVoucherType = "Sales Return";
                        infoPartyBalance.BranchId = PublicVariables._branchId;
                        infoPartyBalance.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                        infoPartyBalance.Debit = 0;
                        infoPartyBalance.CurrencyConversionId = currencyConversionInfoObj.CurrecyConversionId;
                        infoPartyBalance.CreditPeriod = infoAccountLedger.CreditPeriod;
                        infoPartyBalance.Date = DateTime.Parse(txtVoucherDate.Text);
                        infoPartyBalance.Extra1 = "";
                        infoPartyBalance.Extra2 = "";
                        infoPartyBalance.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                        infoPartyBalance.Optional = cbxOptional.Checked;
                        infoPartyBalance.ReferenceType = "Against";
                        infoPartyBalance.VoucherNo = infoSaleReturnMaster.SalesMasterId;
                        infoPartyBalance.VoucherType = "Sales Invoice";
                        SPPartyBalance.PartyBalanceAdd(infoPartyBalance);
                    }
                }
                #endregion
                // Every write above has finished; the messages below do not change the result.
                isSaveDone = true;

                if (strSalesReturnIdToEdit == "")
                {
                    // The number returned by the add call can differ from the one shown; the user
                    // is then told which number was kept.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Return number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                // Any failure shows its message and leaves isSaveDone false, so the form is
                // neither cleared nor closed.
                DravitroMessage.Show("Sales9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region SaveSalesLedgerPosting
        /// <summary>
        /// Posts the return: the party is credited with the grand total, the sales account is
        /// debited with the grand total minus tax, and each non-zero tax row is debited. For a
        /// grand total of 110, tax of 10 and rate 1, this is credit 110 against debits of 100 and
        /// 10. One posting object is reused, so voucher, date and optional flag carry over. An error
        /// is shown and passed on, so the save stops without reporting success.
        /// </summary>
        public void SaveSalesLedgerPosting(string strPrMId, decimal dConRate)
        {
            try
            {
                LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
                #region Credit
                infoLedgerPosting.VoucherNo = strPrMId;
                infoLedgerPosting.VoucherType = "Sales Return";
                infoLedgerPosting.Optional = cbxOptional.Checked;
                infoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                infoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoLedgerPosting.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                infoLedgerPosting.Debit = 0;
                infoLedgerPosting.Extra1 = "";
                infoLedgerPosting.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                infoLedgerPosting.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                infoLedgerPosting.Debit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim())
                                        - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                infoLedgerPosting.Credit = 0;
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                // Tax rows are posted only while the tax grid is shown, which FillTaxGrid does for
                // the two tax modes and not for NA.
                if (dgvTax.Visible)
                {
                    foreach (DataGridViewRow dgvRow in dgvTax.Rows)
                    {
                        // Rows with a zero amount are passed over, so no empty postings are made.
                        if (decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) != 0)
                        {
                            infoLedgerPosting.LedgerId = dgvRow.Cells["ledgerId"].Value.ToString();
                            infoLedgerPosting.Debit = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * dConRate;
                            infoLedgerPosting.Credit = 0;
                            SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales67" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
        }
        #endregion

        #region RemoveRow
        /// <summary>
        /// Removes the current grid row together with its product's godown and batch lines, or
        /// empties it when it is the grid's new row, and puts the cursor back in the same column.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                Boolean isRefExist = true;
                // The column is remembered so the cursor returns to it after the row goes.
                int coloumnIndx = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (isRefExist)
                    {
                        // Godown and batch lines of the removed product are dropped, keeping those
                        // of other products.
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Select returns loose rows, so they are merged into a data set to
                                // get a table back; with no other rows, an empty table with no
                                // columns marks that none are left.
                                DataRow[] ss = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                if (ss.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(ss);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new DataTable();
                                }
                            }
                        }
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                        // Focus returns to the same column of the row that is current after the
                        // removal, when there is one.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[coloumnIndx];
                            dgvProduct.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // The grid's new row cannot be removed, so its cells are emptied and its unit
                    // lists unbound; isRemove keeps the reset header and check from being marked
                    // again.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell unitCell = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell unitCellRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    unitCell.DataSource = null;
                    unitCellRate.DataSource = null;
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[coloumnIndx];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region DeleteSalesReturn
        /// <summary>
        /// Deletes the open voucher by its master id and then leaves the screen, either by closing
        /// or by clearing it.
        /// </summary>
        public void DeleteSalesReturn()
        {
            try
            {
                // Removes the master, then its stock postings and its ledger postings, all keyed
                // by the master id.
                SPSalesReturnMaster.SalesReturnMasterDelete(this.strSalesReturnIdToEdit);
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strSalesReturnIdToEdit, "Sales Return", PublicVariables._branchId);
                SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strSalesReturnIdToEdit, "Sales Return");
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // When the voucher was opened from another form, the form closes; otherwise it is
                // cleared for a new voucher.
                if (isFromOther)
                {
                    Close();
                }
                else
                {
                    ClearSalesReturn();
                    dtblGdnAndBthDetails = new DataTable();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region ClearSalesReturn,Refresh
        /// <summary>
        /// Resets the screen for a new voucher and, when it was opened from another form, closes
        /// those caller forms and works on its own from then on.
        /// </summary>
        public void ClearSalesReturn()
        {
            try
            {
                // Per-voucher state is cleared: the two extra taxes, the remembered date and
                // pricing level, and the edit id, so the next save adds a new return.
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strCrdPeriod = "";
                strSalesReturnIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                strPricinglvl = "";
                cbxOptional.Checked = false;
                // Both labels show zero followed by the currency name, the form the parsing in
                // SaveOrEdit expects.
                lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                btnSearch.Enabled = true;
                cmbInvoiceNo.Enabled = true;
                // Runs the same settings as on load: a new voucher number, today's date, rebuilt
                // combos and an empty grid.
                InitialSettingsForSave();
                CommonInitialSettings();

                txtLRNo.Clear();
                txtTransportation.Clear();

                // Button captions go back to the wording for a new voucher.
                btnClear.Text = "Clear";
                btnSave.Text = "Save";

                cmbSalesMan.Enabled = true;
                cmbPricingLevel.Enabled = true;
                cmbCashOrParty.Enabled = true;
                cmbSalesAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                // The caller forms listed below are closed and forgotten, and the flag is lowered.
                if (isFromOther)
                {
                    if (objfrmSalesReturnRegister != null)
                    {
                        objfrmSalesReturnRegister.Close();
                        objfrmSalesReturnRegister = null;
                    }
                    if (objrptSalesReturn != null)
                    {
                        objrptSalesReturn.Close();
                        objrptSalesReturn = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    if (objrptDetailed != null)
                    {
                        objrptDetailed.Close();
                        objrptDetailed = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
                    }
                    if (objrptcashflow != null)
                    {
                        objrptcashflow.Close();
                        objrptcashflow = null;
                    }
                    this.BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FillProductToGrid
        /// <summary>
        /// Adds products chosen elsewhere to the grid, each once, with its sale rate for the
        /// current pricing level and date, then puts the cursor on the first product cell.
        /// </summary>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                Boolean isAdd;
                // A code already in the grid is skipped: 3 picked products with 1 already present
                // add 2 rows.
                foreach (DataRow dtRow in dtblProduct.Rows)
                {
                    isAdd = true;
                    foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                    {
                        if (dgvRow.Cells["productCode"].Value != null)
                            if (dgvRow.Cells["productCode"].Value.ToString() == dtRow.ItemArray[0].ToString())
                            {
                                isAdd = false;
                            }
                    }
                    if (isAdd)
                    {
                        // Rows.Add puts the row just above the grid's new row, which is why the
                        // new row sits at index Count − 2.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product list is loaded into the overlay combo for the current cell
                        // before the code is set; setting the code then raises
                        // dgvProduct_CellValueChanged, which fills the name, tax, units and
                        // read-only state.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtRow.ItemArray[0].ToString();
                        // Rate is the product's sale rate for the chosen pricing level and the
                        // voucher date.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtRow.ItemArray[0].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region SearchProduct
        /// <summary>
        /// Opens a new product popup tied to this form.
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                frmProductPopUp objfrmProductPopUp = new frmProductPopUp();
                // Any product popup already open is closed first, so only one is open.
                frmProductPopUp fproductPop = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (fproductPop != null)
                {
                    fproductPop.Close();
                }
                objfrmProductPopUp.CallFromSalesReturn(this);
                objfrmProductPopUp.Cursor = Cursors.Default;
                objfrmProductPopUp.MdiParent = this.MdiParent;
                // This form is disabled while the popup is in use.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region PopUpGodownAndBatch
        /// <summary>
        /// Opens the godown and batch popup for one product, handing it that product's lines from
        /// dtblGdnAndBthDetails and its default sale rate.
        /// </summary>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Nothing is opened once the form has started closing.
                if (!isFormClosing)
                {

                    frmInvoiceGodownAndBatchPopUp objGodownAndBatch = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblGodownBatch = new DataTable();
                    DataRow[] drRow;
                    DataSet ds;

                    // Only this product's lines are passed, copied into their own table through a
                    // data set merge; with none, the popup gets an empty table.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        drRow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drRow.Length > 0)
                        {
                            ds = new DataSet();
                            ds.Merge(drRow);
                            dtblGodownBatch = ds.Tables[0];
                        }
                    }
                    // The default sale rate for the pricing level and voucher date is passed
                    // along.
                    decimal dRate = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));
                    // true is passed when an invoice is selected and false otherwise, together
                    // with the return being edited.
                    if (cmbInvoiceNo.SelectedValue == null)
                    {
                        objGodownAndBatch.CallFromSalesReturn(this, strPrdCode, dtblGodownBatch, false, strSalesReturnIdToEdit, dRate);
                    }
                    else
                    {
                        objGodownAndBatch.CallFromSalesReturn(this, strPrdCode, dtblGodownBatch, true, strSalesReturnIdToEdit, dRate);
                    }
                    objGodownAndBatch.Cursor = Cursors.Default;
                    objGodownAndBatch.MdiParent = this.MdiParent;
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion

        #region DoWhenReturningFromAccountLedgerForm

        /// <summary>
        /// Brings the form back after the ledger form and selects the ledger it handed back, or the
        /// earlier one.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // Re-enables the form that was disabled when the ledger form opened.
                this.Enabled = true;
                // The list is reloaded so a newly created ledger appears in it.
                FillCashOrPartyCombo();
                // A ledger id handed back is selected; with none, the ledger chosen before is
                // restored; with neither, nothing is selected.
                if (strLederId != "")
                {
                    cmbCashOrParty.SelectedValue = strLederId;
                }
                else if (strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                else
                {
                    cmbCashOrParty.SelectedIndex = -1;
                }
                // When the returned id is not in the reloaded list the selection is null, and the
                // earlier ledger is tried again.
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                cmbCashOrParty.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion
    

        #region "User methods"
        #region For GridCommons
        /// <summary>
        /// Rebuilds the tax grid for the current tax type and shows or hides it and its labels.
        /// </summary>
        private void FillTaxGrid()
        {
            try
            {
                #region Passing tax deatail to tax grid
                // With NA the grid is hidden and stays empty.
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
                if (cmbTaxType.Text == "NA")
                {
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                }
                else if (cmbTaxType.Text == "Applicable to product")
                {
                    dgvTax.Visible = true;
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    // Product mode asks for taxes with an empty first argument and bill mode with
                    // "Bill"; both pass the return being edited.
                    dtbl = SpTax.TaxGetByCondition("", true, "Sales Return", strSalesReturnIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Sales Return", strSalesReturnIdToEdit);
                }
                // Each row keeps the tax id, its ledger, name and calculating mode; amounts start
                // at 0 and are filled by CalCurrtaxTotal and dgvTax_CellValueChanged.
                foreach (DataRow dtrw in dtbl.Rows)
                {
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dtrw["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dtrw["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dtrw["taxName"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dtrw["calculatingMode"].ToString();
                }
                #endregion
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales75:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Tax field filling in datagrid when initial settings
        /// </summary>
        private void FillTaxInGrid()
        {
            try
            {
                // Binds the product taxes to the grid's tax column; cells can then only show ids
                // found in this table, which is why SalesReturnView adds stored taxes missing from
                // it.
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Return", strSalesReturnIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales74:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// when viewing Sales return to edit
        /// </summary>
        public void SalesReturnView()
        {
            try
            {
                // isEditFill stays raised for the whole load, so selecting the stored invoice
                // below does not let FillInvoiceDetails clear and refill the grid.
                isEditFill = true;
                FillTaxGrid();
                // Header fields come from the first row of the stored master.
                DataTable dtbl = SPSalesReturnMaster.SalesReturnMasterViewByReturnMasterId(strSalesReturnIdToEdit);
                txtVoucherNo.Text = dtbl.Rows[0]["returnNo"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtbl.Rows[0]["pricingLevelId"].ToString();
                if (dtbl.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();

                }
                // Choosing the party raises its SelectedValueChanged handler, which clears the
                // invoice combo, sets currency and pricing level from the ledger and lists its
                // invoices.
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                strDate = dtbl.Rows[0]["date"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                // Currency is set after the party so the stored currency replaces the ledger's
                // default.
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());

                #region when Sales return created with invoice reference
                // A return made against an invoice reselects it and locks currency, sales account
                // and tax type.
                if (dtbl.Rows[0]["salesMasterId"].ToString() != "")
                {
                    cmbInvoiceNo.SelectedValue = dtbl.Rows[0]["salesMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    cmbSalesAcc.Enabled = false;
                    cmbTaxType.Enabled = false;
                    isFromInvoice = true;
                }
                #endregion
                #region passing return details to the grid
                // Each stored line becomes a grid row, added just above the new row at index Count
                // − 2.
                DataTable dtblDetails1 = SPSalesReturnDetails1.SalesReturnDetails1ViewByReturnMasterId(strSalesReturnIdToEdit);
                dgvProduct.Rows.Clear();
                foreach (DataRow dtrwDetails1 in dtblDetails1.Rows)
                {
                    dgvProduct.Rows.Add();

                    // batch is set before the product code, because the product code change reads
                    // it to decide whether quantities are read-only.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dtrwDetails1["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrwDetails1["returnDetails1Id"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrwDetails1["salesDetails1Id"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    // The overlay combo is filled for the current cell before the code is written.
                    this.objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false,"");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrwDetails1["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrwDetails1["qty"].ToString();
                    // A stored free quantity other than 0 shows the free quantity column even when
                    // the settings hide it.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dtrwDetails1["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrwDetails1["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrwDetails1["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtrwDetails1["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrwDetails1["discountPercentage"].ToString();
                    // A stored tax missing from the product tax list is first added to the
                    // column's table, because a combo cell can only hold a value found in its
                    // list.
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dtrwDetails1["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrwDetails1["taxId"].ToString();
                    else
                    {
                        DataRow ro = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo InfTaxMaster;
                        InfTaxMaster = SpTax.TaxMasterView(dtrwDetails1["taxId"].ToString());
                        ro["taxId"] = InfTaxMaster.TaxId;
                        ro["taxName"] = InfTaxMaster.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(ro);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrwDetails1["taxId"].ToString();
                    }
                    // Tax type NA leaves the type cell empty and read-only; any other type is
                    // shown and editable.
                    if (dtrwDetails1["taxType"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrwDetails1["taxType"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;

                    }
                    // Running the discount end-edit logic recomputes discount, net value and
                    // amount from the loaded values.
                    DataGridViewCellEventArgs et = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                    dgvProduct_CellEndEdit(this, et);
                }
                dtblGdnAndBthDetails = new DataTable();
                // The stored godown and batch lines of this return replace the table, so a later
                // save writes them again.
                dtblGdnAndBthDetails = SPSalesReturnDetails2.SalesReturnDetails2ViewByReturnMasterId(strSalesReturnIdToEdit);
                isEditFill = false;
                #endregion
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales18:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region filling Invoice details
        /// <summary>
        /// Filling the product grid by using the invoice number selected in cmbInvoice
        /// </summary>
        public void FillInvoiceDetails()
        {
            try
            {
                // Does nothing while a stored return is loading, so SalesReturnView's own lines
                // are kept.
                if (!isEditFill)
                {
                    dgvProduct.Rows.Clear();
                    // Header values come from the invoice; currency, sales account, pricing level,
                    // sales man and tax type are then locked and product search turned off, so the
                    // return follows the invoice.
                    DataTable dtbl = SPSalesMaster.SalesMasterViewBySalesMasterId(cmbInvoiceNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                    cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                    if (dtbl.Rows[0]["employeeId"].ToString() != "")
                    {
                        cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();

                    }
                    cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                    cmbTaxType.Enabled = false;
                    cmbSalesAcc.Enabled = false;
                    cmbCurrency.Enabled = false;
                    cmbSalesMan.Enabled = false;
                    cmbPricingLevel.Enabled = false;
                    btnSearch.Enabled = false;
                    // Loads the invoice's detail lines, passing the return being edited, and turns
                    // each into a grid row.
                    DataTable dtblSalesDetails = SPSalesDetails1.SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(cmbInvoiceNo.SelectedValue.ToString(), strSalesReturnIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    foreach (DataRow dtrw in dtblSalesDetails.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrw["salesDetails1Id"].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        this.objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false,"");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrw["discountPercentage"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrw["qty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrw["freeQty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrw["rate"].ToString();
                        // Product codes of invoice lines are locked; while an invoice is selected,
                        // dgvProduct_CellBeginEdit also allows edits only to quantity and free
                        // quantity.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                        // Tax id "1" is the no-tax value, so only a real tax brings its tax type
                        // along.
                        if (dtrw["taxId"].ToString() != "1")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrw["taxType"].ToString();
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrw["taxId"].ToString();
                    }
                    // The invoice's godown and batch lines replace the empty table built just
                    // above; the return being edited is passed too.
                    dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterIdNotInCurrSR(cmbInvoiceNo.SelectedValue.ToString(), strSalesReturnIdToEdit);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales20:" + exMessage.Message, "Account Suit-Demo",
                                  DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region CallFromOtherForms
        /// <summary>
        /// Call from SalesRegister
        /// </summary>
        public void CallFromSalesReturnRegister(frmSalesReturnRegister frm, string strSalesMId)
        {
            try
            {
                // Marks the form as opened from another form, so a successful save or delete
                // closes it.
                isFromOther = true;
                this.objfrmSalesReturnRegister = frm;
                // The id is set before loading, so the calls below work on the stored return.
                strSalesReturnIdToEdit = strSalesMId;
                // A stored voucher can be deleted.
                btnDelete.Enabled = true;
                // Lists invoices for the party currently selected; SalesReturnView then sets the
                // stored party, which refills the list when the party changes.
                FillInvoiceCombo();
                // isInvoiceFil is raised around the load so the invoice combo's handler returns
                // early; FillInvoiceCombo lowers it again when the party change refills the list,
                // after which isEditFill inside SalesReturnView keeps FillInvoiceDetails from
                // replacing the lines.
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                // Captions switch to New and Update, and with the id set btnSave_Click checks the
                // Edit privilege.
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // Focus goes to the date only when it can be edited.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from ReturnReport
        /// </summary>
        public void CallFromSalesReturnReport(rptSalesReturn frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the report is kept so
                // ClearSalesReturn can close it and CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objrptSalesReturn = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales81:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from DetailedReport
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the report is kept so
                // ClearSalesReturn can close it and CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objrptDetailed = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from CashFlow
        /// </summary>
        public void CallFromCashFlow(rptCashFlow frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the report is kept so
                // ClearSalesReturn can close it and CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objrptcashflow = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from TaxReport
        /// </summary>
        public void CallFromTaxReport(rptTaxReport frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the report is kept so
                // CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objTaxReport = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales83:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from DayBook
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the report is kept so
                // ClearSalesReturn can close it and CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objrptDayBook = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call From VoucherSearch
        /// </summary>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strSalesMId)
        {
            try
            {
                // Same steps as CallFromSalesReturnRegister; the search form is kept so
                // ClearSalesReturn can close it and CheckWhenQuiting can bring it back.
                isFromOther = true;
                this.objVoucherSearch = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales56:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Check where you are coming from
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first caller found set is handed back, in the order below: it is
                // enabled, activated, refreshed with FillGrid and brought to the front.
                if (isFromOther)
                {
                    if (this.objfrmSalesReturnRegister != null)
                    {
                        this.objfrmSalesReturnRegister.Enabled = true;
                        this.objfrmSalesReturnRegister.Activate();
                        this.objfrmSalesReturnRegister.FillGrid();
                        this.objfrmSalesReturnRegister.BringToFront();
                    }
                    else if (this.objVoucherSearch != null)
                    {
                        this.objVoucherSearch.Enabled = true;
                        this.objVoucherSearch.Activate();
                        this.objVoucherSearch.FillGrid();
                        this.objVoucherSearch.BringToFront();
                    }
                    else if (this.objrptDetailed != null)
                    {
                        this.objrptDetailed.Enabled = true;
                        this.objrptDetailed.Activate();
                        this.objrptDetailed.FillGrid();
                        this.objrptDetailed.BringToFront();
                    }
                    else if (this.objrptDayBook != null)
                    {
                        this.objrptDayBook.Enabled = true;
                        this.objrptDayBook.Activate();
                        this.objrptDayBook.FillGrid();
                        this.objrptDayBook.BringToFront();
                    }
                    else if (this.objrptSalesReturn != null)
                    {
                        this.objrptSalesReturn.Enabled = true;
                        this.objrptSalesReturn.Activate();
                        this.objrptSalesReturn.FillGrid();
                        this.objrptSalesReturn.BringToFront();
                    }
                    else if (this.objTaxReport != null)
                    {
                        this.objTaxReport.Enabled = true;
                        this.objTaxReport.Activate();
                        this.objTaxReport.FillGrid();
                        this.objTaxReport.BringToFront();
                    }
                    else if (this.objrptcashflow != null)
                    {
                        this.objrptcashflow.Enabled = true;
                        this.objrptcashflow.Activate();
                        this.objrptcashflow.FillGrid();
                        this.objrptcashflow.BringToFront();
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales23:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Calculations
        #region Total Calculation
        /// <summary>
        /// Calculate all columns' total
        /// </summary>
        private void TaxTotal()
        {
            try
            {
                // Sums every tax row amount, rounds to 4 places and writes it with the currency
                // name: rows of 12.5 and 7.25 show 19.75.
                decimal dTotAmt = 0;
                foreach (DataGridViewRow dtrw in dgvTax.Rows)
                {
                    if (dtrw.Cells["amt"].Value != null)
                    {
                        // Rows with no amount are skipped.
                        dTotAmt = dTotAmt + decimal.Parse(dtrw.Cells["amt"].Value.ToString());
                    }
                }
                dTotAmt = Math.Round(dTotAmt, 4);
                lblTaxAmt.Text = dTotAmt.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales76:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about tax
        /// <summary>
        /// Currency conversion of tax Total
        /// </summary>
        private void CalCurrtaxTotal()
        {
            try
            {
                decimal dTot;
                // Product mode: each tax grid row gets the sum of the tax amounts of grid rows
                // carrying its tax id, rounded to 4 places; two rows with taxes of 5 and 3 under
                // the same id give 8.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dtrwTaxGrid in dgvTax.Rows)
                    {
                        dTot = 0;
                        foreach (DataGridViewRow dtrw in dgvProduct.Rows)
                        {
                            if (dtrw.Cells["taxAmt"].Value != null && dtrw.Cells["tax"].Value != null)
                            {
                                if (dtrw.Cells["taxAmt"].Value.ToString() != "" && dtrw.Cells["tax"].Value.ToString() != "")
                                {
                                    if (dtrw.Cells["tax"].Value.ToString() == dtrwTaxGrid.Cells["id"].Value.ToString())
                                    {
                                        dTot = dTot + decimal.Parse(dtrw.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        dTot = Math.Round(dTot, 4);
                        // Each write raises dgvTax_CellValueChanged, which recomputes the tax on
                        // product taxes and the tax label.
                        dtrwTaxGrid.Cells["amt"].Value = dTot.ToString();
                    }
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                     // Bill mode: the first tax row's rate is applied to the grand total label,
                     // which CalcTotalAmt has just set to the pre-tax total: 1000 at 5 percent
                     // gives 50.
                     decimal grandtotal =decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (dgvTax.Rows.Count > 0)
                    {
                        TaxMasterInfo InfTaxMast;
                        InfTaxMast = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = (grandtotal * InfTaxMast.Rate) / 100;
                        dBillTax = Math.Round(dBillTax, 4);
                        // The figure is kept in dBillTax as well, where CalcTotalAmt adds it to
                        // the grand total.
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales77:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about Grand Total
        /// <summary>
        /// Calculate all columns' total
        /// </summary>
        private void CalcTotalAmt()
        {
            try
            {
                decimal grandtotal = 0;
                // Adds the amount of every row not marked "x", skipping empty amounts.
                foreach (DataGridViewRow dtrw in dgvProduct.Rows)
                {
                    if ((dtrw.Cells["check"].Value == null ? "" : dtrw.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dtrw.Cells["amount"].Value != null)
                        {
                            if (dtrw.Cells["amount"].Value.ToString() != "")
                            {
                                grandtotal = grandtotal + decimal.Parse(dtrw.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }

                // The pre-tax total is written first because CalCurrtaxTotal reads it back from
                // the label in bill mode.
                lblGrand.Text = grandtotal.ToString() + " " + cmbCurrency.Text;
                CalCurrtaxTotal();
                // Then the mode's extra tax is added: rows of 100 and 200 with a 5 percent bill
                // tax give 300, a bill tax of 15 and a grand total of 315. Excluded product taxes
                // already sit in each row's amount, so product mode adds only the tax on those
                // taxes.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    grandtotal += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    grandtotal += dBillTax;
                }
                grandtotal = Math.Round(grandtotal, 4);
                lblGrand.Text = grandtotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception exMessage)
            {
                this.Enabled = true;
                DravitroMessage.Show("Sales63:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about 
        /// <summary>
        /// key press in decimal field is handle
        /// </summary>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                // Digits and backspace pass through.
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    // A second decimal point is refused. The first one is written by code at the
                    // end of the text, and Handled stops the key from adding another: an empty box
                    // becomes "0." and "12" becomes "12.".
                    if (txt.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {

                        if (txt.Text == "")
                        {
                            e.Handled = true;
                            txt.Clear();
                            txt.Text = "0.";
                            txt.SelectionStart = txt.Text.Length;
                        }
                        else
                        {
                            e.Handled = true;
                            txt.Text = txt.Text + ".";
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales64:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creatiing datatable for interest parameters
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                // Builds an empty table with LedgerId, From, To and Interest columns, replacing
                // any rows held before.
                dtblInterestParameter = new DataTable();
                DataColumn iLedgerId = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(iLedgerId);
                DataColumn iFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(iFrom);
                DataColumn iTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(iTo);
                DataColumn iInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(iInterest);
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales65:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Call From godown details popup form
        /// in this form the total qty row is added
        /// toatal calculation is also done
        /// </summary>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // All other product godowndetails that are in the datatable is selected after that
                // selected was passed to select whose product code is not equals to curren grid
                // selected product
                // the dataset are converted to tbale because in the select result is dataset
                // the dataset are merged with grid datatble
                // grid datatable is newlyy created
                // datatable of edit and newly opened are merged
                // called from the grid after this data table is created the valuye is written in the current row
                // in the grid qty datagrid textbox
                // row total, and converted amt rocalcualted
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    // With no table yet, the popup's rows become the whole table.
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Keeps the lines of other products, escaping quotes in the code so the filter
                    // stays valid, then merges in the popup's lines; a product's lines are thus
                    // replaced and never doubled.
                    DataRow[] dtblNotCurr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                    if (dtblNotCurr.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(dtblNotCurr);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                // An empty result leaves the grid row unchanged.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dQty = 0;
                    decimal dFreeqty = 0;
                    foreach (DataRow dtrwPrd in dtblPrdDtls.Rows)
                    {
                        // Totals the split lines: rows of 3 and 2 with free quantities of 1 and 0
                        // give a quantity of 5 and a free quantity of 1.
                        dQty = dQty + decimal.Parse(dtrwPrd["qty"].ToString());
                        dFreeqty = dFreeqty + decimal.Parse(dtrwPrd["freeQty"].ToString());
                    }
                   
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dFreeqty.ToString();
                    // Discount and rate are taken from the first line only.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    DataGridViewCellEventArgs ex = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    // Recomputes discount, net value and amount for the row.
                    dgvProduct_CellEndEdit(this, ex);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales21:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call From Interest Parameter Form
        /// </summary>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                // Re-enables the form; the table is kept only when the interest form reports a
                // save.
                this.Enabled = true;
                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales66:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region Validation
        /// <summary>
        /// function for checking weather a particular grid rowValue is null
        /// </summary> 
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            string strProdCode=""; string strProdName="";
            // A row counts as filled only when both product code and name are non-empty; a null
            // cell throws on ToString and is caught, adding nothing.
            int inContinue = 0;
            try
            {
                strProdCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strProdCode != "")
                {
                    inContinue = inContinue + 1;
                }
            }
            catch
            {

            }
            try
            {
                strProdName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strProdName != "")
                {
                    inContinue = inContinue + 1;
                }
            }
            catch
            {
                // A null name is replaced with an empty string.
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
                // Rows missing either are marked "+" in the header and "x" in the check cell,
                // which keeps them out of totals and saving until they are completed.
                if (inContinue != 2)
                {
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                    dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }
        }
        #endregion
        #endregion

        #region Form Events
        /// <summary>
        /// Load setup for a new voucher.
        /// </summary>
        private void frmPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // Voucher number and date are set before CommonInitialSettings builds the combos
                // and the grid.
                InitialSettingsForSave();
                // The check column is frozen so it stays in view while the grid scrolls sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI24:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Hooks the key filter onto the text box used for editing grid cells.
        /// </summary>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text box editors are hooked; combo cells keep their default key handling.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI35:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Filters keys typed into grid text cells so the numeric columns take only digits and one
        /// decimal point.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        string strGridColName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
                        //In the qty , free qty , rate , discount percentage and discount amt column the textboxes 
                        //have to allow only numeric and '.'
                        if (strGridColName == "quantity" || strGridColName == "freeQty" || strGridColName == "rate" || strGridColName == "discountPer" || strGridColName == "discount")
                        {
                            // In the numeric columns every non-digit key is refused; backspace is
                            // let through again below, and a decimal point is written by code.
                            if (!Char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        if (e.KeyChar == '\b')
                        {
                            e.Handled = false;
                        }
                        // A point is refused when the text already has one; otherwise an empty
                        // cell becomes "0." and other text gets "." at its end, with the caret
                        // moved after it.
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

                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI36:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                //If there is text in the cash or party combo text it checked finally if the ext is deleted then
                //invoice is newly opened because this combo is main combo(decides accoutn)
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    InvoiceClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI37:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                //If there is text in the currency combo text it checked finally; if it is not valid
                //the default currency is selected
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI38:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    

        #region -> Implementation Of API For Sales Return

        /// <summary>
        /// This function for date changing
        /// </summary>
       
        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // The typed date is validated first, and an empty result falls back to today's
                // date.
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // Rates are reloaded only when the date differs from the one remembered on
                // entering.
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    decimal price;
                    foreach(DataGridViewRow drow in dgvProduct.Rows)
                        if ((drow.Cells["productCode"].Value == null ? "" : drow.Cells["productCode"].Value.ToString()) != "")
                        {
                            // Rows on an invoice keep the invoice rates.
                            if (cmbInvoiceNo.SelectedValue == null)
                            {
                                price = decimal.Parse(SPProduct.ProductRateForSale(drow.Cells["productCode"].Value.ToString(),cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());                            
                                // The new price replaces the rate when the rate is empty or the
                                // price is not zero: with a price of 0 a typed rate of 40 stays,
                                // while a price of 45 replaces it.
                                if ((drow.Cells["rate"].Value == null ? "" : drow.Cells["rate"].Value.ToString()) == "" || price != 0 )
                                {


                                    drow.Cells["rate"].Value = price.ToString();

                                }
                            }
                        }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for set string cmbCurrency.Text
        /// </summary>
        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is turned into empty text.
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }

        /// <summary>
        /// Shows the selected date on text box from the calendar drop down.
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is written in the dd-MMM-yyyy form the text box uses, and the
                // caret is put at the start.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function shows the balance of the selected account and loads its currency, pricing level and invoices
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The previous party's invoice and any invoice lines are cleared first.
                InvoiceClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    // Shows the ledger's balance for this branch.
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While the combo is being bound, SelectedValue or Text can read
                        // System.Data.DataRowView; the ledger lookup is skipped then.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // Currency and pricing level follow the ledger's own settings.
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                            cmbPricingLevel.SelectedValue = infoAccountLedger.PricingLevelId;
                        }
                    }
                    // The invoice list is refilled for the new party.
                    FillInvoiceCombo();
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This event marks the form as closing and runs the checks done when quitting
        /// </summary>
        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // isFormClosing stops popups and the tax type warning while the form closes, and
                // the caller form is then handed back control.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the text, or in an empty box, moves back to the
                    // party, or to the date when the party is locked.
                    if (cmbInvoiceNo.Text.Trim() == "" || cmbInvoiceNo.SelectionStart == 0)
                    {
                        if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves to the next enabled header control, and to the first product
                    // cell when none is enabled.
                    if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to txtNarration or txtLRNo on pressing some key..
        /// </summary>
        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the narration; Enter moves on to the LR
                    // number.
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtNarration.Focus();
                        txtNarration.SelectionStart = 0;
                        txtNarration.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function do actions on backspace and enter keys.
        /// </summary>
        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the transport field; Enter moves to
                    // Save.
                    if (txtLRNo.Text.Trim() == "" || txtLRNo.SelectionStart == 0)
                    {
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    btnSave.Focus();
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for fill details from invoice if its selected
        /// </summary>
        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while code binds or loads the combo; a real invoice selection marks the
                // grid as coming from an invoice and loads its lines.
                if (!isInvoiceFil)
                {
                    if ((cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbInvoiceNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbInvoiceNo.Text != "System.Data.DataRowView")
                        {
                            isFromInvoice = true;
                            FillInvoiceDetails();
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Check whether combo is in its Collection.
        /// </summary>
        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the invoice text is left empty, the header controls locked for the invoice
                // are unlocked again.
                objComboValidation.CheckCollection(cmbInvoiceNo);
                if (cmbInvoiceNo.Text == "")
                {
                    cmbSalesAcc.Enabled = true;
                    cmbTaxType.Enabled = true;
                    cmbSalesMan.Enabled = true;
                    cmbPricingLevel.Enabled = true;
                    btnSearch.Enabled = true;
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    // Grid lines taken from the invoice are dropped; stored detail ids among them
                    // are recorded in strArrOfRemove first.
                    if (isFromInvoice)
                    {
                        foreach (DataGridViewRow drow in dgvProduct.Rows)
                        {
                            if ((drow.Cells["detailsId"].Value == null ? "" : drow.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = drow.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromInvoice = false;                        
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // Currency goes back to the party ledger's currency, or to the default
                    // currency when no party is selected and that currency is in the list.
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                        infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion

        #region-> Implementation Of API For Enable Button Navigaton
        
        /// <summary>
        /// This event is for navigation between buttons in this form using right and left keys
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab or Right moves Clear, Delete (when enabled), Close; Left goes back Close, Delete
            // (when enabled), Clear. When a button moves focus this way, the base handling is
            // skipped.
            if (keyData == Keys.Tab || keyData == Keys.Right)
            {
                if (btnClear.Focused)
                {
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();

                    }
                    else
                    {
                        btnClose.Focus();
                    }
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // Any other focus uses the normal dialog key handling.
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                if (btnClose.Focused)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClear.Focus();
                    return false;
                }

                else
                {
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else
            {
                base.ProcessDialogKey(keyData);
                // Other keys get the base handling, and returning false lets them reach the
                // focused control as well.
                return false;
            }
        }
        #endregion

        #region->Implementation Of API For Moving Control With Enter Key

        /// <summary>
        /// Moves focus to the last row of dgvProduct on backspace in txtNarration.
        /// </summary>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the amount cell of the last grid row.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }
         
        /// <summary>
        /// Checks for key press if pressed twice move focus to txtTransport.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Two Enters in a row move to the transport field: Enter, Enter moves on,
                    // while Enter, a letter, Enter does not, because the letter sets the count
                    // back to zero.
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            #region Catch
            catch (Exception ex)
            {

                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to show cursor at the end of txtNarration on Enter.
        /// </summary>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The count starts over, the grid's current cell is dropped so no grid cell stays
                // selected, and the trimmed text gets the caret at its end.
                inKeyPrsCou = 0;
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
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
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key and to avoid last empty row of dgvProduct from blinking.
        /// </summary>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // Enter on the grid's new row, when at least one other row exists, leaves
                        // the grid for the narration if the cursor is on an empty product cell or
                        // on the amount cell.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            if (((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"]) || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter moves to the first enabled control in header order: party, invoice,
                    // pricing level, tax type (when shown), sales account, sales man, currency,
                    // and last the grid.
                    if (cmbCashOrParty.Enabled)
                        cmbCashOrParty.Focus();
                    else if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the date when it can be edited.
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbPricingLevel.Enabled)
                        cmbPricingLevel.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbSalesAcc.Enabled)
                        cmbSalesAcc.Focus();
                    else if (cmbSalesMan.Enabled)
                        cmbSalesMan.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
                // Alt+C sends F10 and then opens the new ledger form.
                if (e.Alt == true && e.KeyCode == Keys.C)
                {
                    System.Windows.Forms.SendKeys.Send("{F10}");

                    btnNewLedger_Click(sender, e);
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start walks back through the header in reverse order and
                    // stops at the first enabled control.
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {

                        if (cmbSalesMan.Enabled)
                        {
                            cmbSalesMan.Focus();
                        }
                        else if (cmbSalesAcc.Enabled)
                        {
                            cmbSalesAcc.Focus();
                        }
                        else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        {
                            cmbTaxType.Focus();
                        }
                        else if (cmbPricingLevel.Enabled)
                        {
                            cmbPricingLevel.Focus();
                        }
                        else if (cmbInvoiceNo.Enabled)
                        {
                            cmbInvoiceNo.Focus();
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtVoucherDate.ReadOnly)
                        {
                            txtVoucherDate.Focus();
                            txtVoucherDate.SelectionStart = 0;
                            txtVoucherDate.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves to the first product cell.
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            #region catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion 
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save goes back to the LR number.
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace moves left through the buttons, skipping Delete while it is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else 
                    btnClear.Focus();
            }
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete goes back to Clear.
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// This function for moving to the respective control on pressing some key..
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else 
                    btnClear.Focus();
            }
        }

        #endregion

        #region->Implementation Of API For Shortcuts

        /// <summary>
        /// This event is for close the form or save the page using some short keys.
        /// </summary>
        private void frmPurchaseInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, asking first when confirmations are turned on.
                if (e.KeyCode == Keys.Escape)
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
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // Ctrl+S does not move focus, so the Leave handler of the focused field runs
                    // first to validate it and apply rate or currency changes before saving.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(txtVoucherDate, e);
                    }
                    else if (cmbInvoiceNo.Focused)
                    {
                        cmbOrderorReceiptNo_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }                   
                    else if (cmbPricingLevel.Focused)
                    {
                        cmbPricingLevel_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when a stored voucher is open.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D sends F10 and removes the current grid row through the remove link's
                    // handler, using an empty link for its arguments.
                    System.Windows.Forms.SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs obj = new LinkLabelLinkClickedEventArgs(link);
                    this.lnklblRemove_LinkClicked(sender, obj);

                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to remove a row from datagridview on clicking remove linklabel.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Needs a selected cell in a current row, and not a cell of the check column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With other rows present, RemoveRow handles the current row; with only
                        // the new row left, the grid is cleared when that row has a product name.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvProduct.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }
                        }
                        // Totals are rebuilt whenever this point is reached.
                        CalcTotalAmt();
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion

        #region->Implementation Of API For Buttons Event

        /// <summary>
        /// Function to close from on click of close button
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks before closing when confirmations are turned on.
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

        /// <summary>
        /// Function to save sales return data on click of save button
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnIsThereSpace = true;
                // Dropping the current cell and ending the edit commits a cell still being typed
                // in, so its end-edit and value-changed logic runs before the checks.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtbl = new DataTable();
                dtbl = SPSalesReturnMaster.SalesReturnMasterViewAll();
                // When the form was not opened from another form, saving is refused with a message
                // once 30 or more sales returns are stored.
                if (!isFromOther)
                {
                    if (dtbl.Rows.Count >= 30)
                    {
                        blnIsThereSpace = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (blnIsThereSpace)
                {
                    // In a closed financial year the user can reopen it; declining stops the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP objFinancialYear = new FinancialYearSP();
                            objFinancialYear.FinancialYearchangeStatus(false);                     
                            blnIsThereSpace = true;
                        }
                        else
                        {                            
                            blnIsThereSpace = false;
                        }
                    }
                    if (blnIsThereSpace)
                    {
                        // EverythingOk may drop invalid rows or refuse; after it passes,
                        // confirmation (when turned on) and the Add or Edit privilege are checked
                        // before SaveOrEdit runs.
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to " + (strSalesReturnIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    if (checkuserprivilege.CheckPrivilage("Sales Return", strSalesReturnIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        // When opened from another form, the form closes after
                                        // saving instead of clearing for the next entry. A failed
                                        // save leaves the screen as it is.
                                        if (isSaveDone && isFromOther)
                                        {
                                            Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearSalesReturn();
                                            dtblGdnAndBthDetails = new DataTable();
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
                                if (checkuserprivilege.CheckPrivilage("Sales Return", strSalesReturnIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();
                                    if (isSaveDone && isFromOther)
                                    {
                                        Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearSalesReturn();
                                        dtblGdnAndBthDetails = new DataTable();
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
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// Function to delete a sales return on click of delete button..
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnIsThereSpace = true;
                // A closed financial year has to be reopened first; then confirmation, when turned
                // on, and the Delete privilege are checked.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP objFinancialYear = new FinancialYearSP();
                        objFinancialYear.FinancialYearchangeStatus(false);                        
                        blnIsThereSpace = true;
                    }
                    else
                    {                       
                        blnIsThereSpace = false;
                    }
                }
                if (blnIsThereSpace)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Sales Return", "Delete"))
                            {
                                DeleteSalesReturn();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Sales Return", "Delete"))
                        {
                            DeleteSalesReturn();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
            }
            #region Catch
            catch (Exception ex)
            {
                DravitroMessage.Show("PI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        /// <summary>
        /// This function clears the value of Sales Return form.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clears for a new voucher and empties the godown and batch lines.
            ClearSalesReturn();
            dtblGdnAndBthDetails = new DataTable();
        }

        /// <summary>
        /// Opens the product search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }
        
        /// <summary>
        /// Function to call ledger creation form on click of new linklabel..
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // With the ledger privilege, the current party is remembered and the ledger form
                // opened with this form disabled; DoWhenReturningFromAccountLedgerForm uses the
                // remembered id when no new ledger is handed back.
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }                
                    frmAccountLedger newAccountLedger = new frmAccountLedger();
                    newAccountLedger.MdiParent = this.MdiParent;
                    newAccountLedger.CallThisFormFromSalesReturn(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            #region catch
            catch (Exception ex)
            {
                // An error re-enables the form.
                this.Enabled = true;
                DravitroMessage.Show("PI43" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            #endregion
        }

        #endregion
    

        /// <summary>
        /// Central row recalculation: reads every cell of the changed row, marks the row complete
        /// or incomplete, then runs the branch for the changed column, and finally recomputes the
        /// row's product tax.
        /// </summary>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells, and changes made while isValueChange is lowered, are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        ProductInfo infoProduct = new ProductInfo();
                        ProductDetailsInfo infoProductDetails = new ProductDetailsInfo();
                        string productCode = "";
                        string productName = "";
                        string quantityUnit = "";
                        string rateUnit = "";
                        decimal quantity = 0;
                        decimal freeQuantity = 0;
                        decimal rate = 0;
                        decimal factor = 1;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal netValue = 0;
                        decimal taxAmt = 0;
                        decimal amount = 0;
                        decimal grossValue = 0;
                        int checkCell = 0;

                        // Each cell is read in its own try block; an unreadable value is caught
                        // and the cell reset, with quantity, rate and amount set to empty and free
                        // quantity, discount and tax set to "0".
                        try
                        {
                            // checkCell counts filled fields, and six make a complete row: a
                            // product code present, a name not empty, quantity or free quantity
                            // not zero, quantity unit and rate unit present while the name is set,
                            // and a rate not zero (or a quantity of zero).
                            productCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(); checkCell++;
                        }
                        catch { }
                        try
                        {
                            productName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = ""; }
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                freeQuantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch { dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0"; }
                        }
                        try
                        {
                            quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString()); if (quantity != 0 || freeQuantity != 0) checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = ""; }
                        try
                        {
                            quantityUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { }
                        try
                        {
                            rateUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { }
                        try
                        {
                            rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()); if (rate != 0 || quantity == 0)checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = ""; }
                        try
                        {
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch { }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0"; }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0"; }
                        try
                        {
                            netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch { }
                        try
                        {
                            taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0"; }
                        try
                        {
                            amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = ""; }


                        if (isRemove == false)
                        {
                            // A row with all six, or an untouched new row with none, is cleared of
                            // marks; any other is marked "+" and "x", which keeps it out of totals
                            // and saving. A row with product, units, quantity 2 and rate 0 scores
                            // five and is marked.
                            if (checkCell == 6 || (checkCell == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }

                            isValueChange = false;
                            // A row set to a real tax (not "1") with no tax type is marked
                            // incomplete as well; isValueChange is lowered so these writes do not
                            // run this handler again.
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() != "1")
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null)
                                        {
                                            dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                            dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                            dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                    }
                                }
                            }
                            isValueChange = true;

                        }
                        // Product and branch details are read once for the branches below.
                        if (productCode != "")
                        {
                            infoProduct = SPProduct.ProductView(productCode);
                            infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(productCode);
                        }
                        // Product change: the name, the default tax and type from the product's
                        // branch details, the unit list, and whether quantities are typed or come
                        // from the godown and batch popup.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = infoProduct.ProductName;

                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = infoProductDetails.TaxId;
                                // Tax type NA leaves the type cell empty and read-only.
                                if (infoProductDetails.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = infoProductDetails.TaxType;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                            }
                            else
                            {
                                // With the tax column hidden, the tax fields are cleared and the
                                // tax amount set to 0.
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                            }

                            // The unit list is filled for the row's product.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, productCode, e.RowIndex);
                            if (productCode != "")
                            {
                                // Quantity, rate, unit and discount cells are editable only when
                                // the product's batches are not tracked, godowns are not kept and
                                // the batch cell is not "y"; otherwise they are read-only and
                                // filled through the Details popup.
                                if ((!infoProductDetails.AllowBatch || !SettingsInfo._maintainBatch) && !SettingsInfo._maintainGodown && (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = true;
                                }
                            }
                        }

                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // Picking a quantity unit divides quantity and free quantity by that
                            // unit's conversion factor, then puts the product's own unit back: a
                            // quantity of 24 with a factor of 12 becomes 2.
                            if (quantityUnit != "")
                            {
                                factor = SPUnitConversion.UnitConversionRateView(productCode, quantityUnit);
                                if (quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity / factor;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (quantity * rate) / factor;
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = infoProduct.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (freeQuantity != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = freeQuantity / factor;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // Gross value change: discount = gross × percent / 100, net = gross −
                            // discount, amount = net + tax amount, rounded to 4 places. A gross of
                            // 200 at 10 percent with a tax of 18 gives 20, 180 and 198.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (grossValue * discountPer) / 100;
                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch { }

                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch { }
                            // When the row has a tax and type, the taxAmt branch, reached when the
                            // tax is rewritten at the end of this handler, then sets the amount by
                            // tax type.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            // Tax "1" means no tax, so its type is cleared and locked; a real tax
                            // unlocks the type.
                            if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() == "1")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "taxAmt")
                        {
                            // Excluded tax is added to the net value, otherwise the amount is the
                            // net value alone: a net of 100 with a tax of 10 gives 110 when
                            // excluded and 100 when included.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                            }
                            // Tax grid totals are refreshed while the tax column is shown.
                            if (dgvProduct.Columns["tax"].Visible)
                                CalCurrtaxTotal();
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Picking a rate unit other than the product's multiplies the rate by
                            // its factor and then puts the product's unit back: a rate of 5 at a
                            // factor of 12 becomes 60, with gross value quantity × 60.
                            if (rateUnit != "")
                                if (rateUnit != infoProduct.UnitId)
                                {
                                    if (rate != 0)
                                    {
                                        factor = SPUnitConversion.UnitConversionRateView(productCode, rateUnit);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = rate * factor;
                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate * factor;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = infoProduct.UnitId; 
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            // When editing a stored return, a row linked to an invoice line cannot
                            // return more free quantity than the figure read back for that line: 6
                            // typed against 4 becomes 4.
                            if (strSalesReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    SalesDetails1Info infoSD = SPSalesDetails1.SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(),strSalesReturnIdToEdit );

                                    if (freeQuantity > infoSD.FreeQty)
                                    {
                                        freeQuantity = infoSD.FreeQty;
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = (infoSD.FreeQty).ToString();
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            // The same cap applies to quantity: 6 typed against 4 becomes 4.
                            if (strSalesReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    SalesDetails1Info infoSD = SPSalesDetails1.SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strSalesReturnIdToEdit);

                                    if (quantity > infoSD.Qty)
                                    {
                                        quantity = infoSD.Qty;
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity;
                                    }
                                }
                            }

                            // Gross value is quantity × rate, which runs the gross value branch in
                            // turn: 4 at 25 gives 100.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            // Rate change: gross value becomes quantity × rate.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // An amount change rebuilds the grand total.
                            CalcTotalAmt();
                        }
                        // The row's product tax is recomputed from the net value read at the
                        // start, or from the one just set in the gross value branch.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);
                    }
                }
            }
            catch(Exception e1)
            {
                DravitroMessage.Show("PI44:" + e1.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Finishes a cell edit: a product change resets the row, and a discount percent or
        /// discount amount change recomputes the other one, then the net value and the amount.
        /// </summary>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // The product cell takes the value picked in the overlay combo; the combo is
                    // then hidden and the row height restored.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    
                    DataTable dtablMulti = (DataTable)mcmbObj.DataSource;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;

                    mcmbObj.Visible = false;

                    // Only a changed product resets the row.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        //Remove godown and batch details of the product the row held before
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Godown and batch lines of the old product are dropped while
                                // those of other products are kept; the code is quote-escaped for
                                // the filter.
                                DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet dset = new DataSet();
                                    dset.Merge(dr);
                                    dtblGdnAndBthDetails = dset.Tables[0];
                                }
                                else
                                    dtblGdnAndBthDetails.Rows.Clear();
                            }
                        }

                        // isValueChange is lowered while the row is reset, so the writes below do
                        // not recalculate half-filled values.
                        isValueChange = false;
                        // Without a code the rate is emptied; with one, the pricing level rate for
                        // the voucher date is filled in, keeping an existing rate when that new
                        // rate is 0.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            decimal rate = decimal.Parse((SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), Convert.ToDateTime(txtVoucherDate.Text))).ToString());
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || rate != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = rate.ToString();
                            }
                        }
                        // Batch, quantities and the links to invoice and stored lines are cleared
                        // for the new product.
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        // Written after isValueChange is raised again, so the amount branch of
                        // dgvProduct_CellValueChanged rebuilds the grand total.
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    // Missing or empty cells are read as 0.
                    decimal grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // A percent over 100 is capped at 100.
                    if (discountPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        discountPer = 100;
                    }

                    // A gross of 200 at 10 percent gives a discount of 20 and a net of 180; an
                    // excluded tax of 18 makes the amount 198, otherwise it is 180.
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (grossValue * discountPer) / 100;

                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    // Missing or empty cells are read as 0.
                    decimal grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    // A discount above the gross value is reset to 0.
                    if (discount > grossValue)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    // The percent is derived from the amount: 30 off 200 is 15 percent, and a
                    // gross of 0 gives 0 percent.
                    if (grossValue != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100) / grossValue;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }

                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                    }
                }
               
            }
            catch (Exception ett)
            {
                // isValueChange is raised again in case the error struck while it was lowered.
                isValueChange = true;
                DravitroMessage.Show("PI45:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Blocks edits on invoice lines except quantity and free quantity, and places the overlay
        /// combo over the product code cell when it is edited.
        /// </summary>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string columnName = dgvProduct.Columns[e.ColumnIndex].Name;
                // While an invoice is selected, only quantity and free quantity can be edited.
                if (cmbInvoiceNo.SelectedValue != null && columnName != "quantity" && columnName != "freeQty")
                {
                    e.Cancel = true;
                }
                else if (dgvProduct.Focused && dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // The overlay combo is sized and placed over the product cell; the row grows
                    // to the combo's height and the column to its width.
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;

                    // The product list is filled and the cell's current code selected in it.
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,PublicVariables._branchId,false,"");

                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }
                    // The code from before the edit is kept so dgvProduct_CellEndEdit can tell
                    // whether the product changed.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI46:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        /// <summary>
        /// Prepares each new row and checks the row above it.
        /// </summary>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // isRemove is raised so these cell writes skip the completeness marking.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                // Every new row's Details cell shows the text Details.
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // The row above, which the user has just left, is checked for product code and
                // name.
                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI47:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the godown and batch popup from the Details cell.
        /// </summary>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            // The popup opens only for rows with a product whose quantity is
                            // read-only, that is, filled through godown and batch lines; the row
                            // index is kept for the popup's return.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI53:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Hides the product overlay combo when the grid scrolls.
        /// </summary>
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The overlay combo sits at a fixed spot and does not move with the grid, so it is
            // hidden on scroll.
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }
        /// <summary>
        /// Enter moves to the party and backspace back to the voucher date.
        /// </summary>
        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtVoucherDate.Focus(); txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("Sales60:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Enter moves to the party and backspace back to the voucher date.
        /// </summary>
        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtVoucherDate.Focus(); txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
            }
        }
        /// <summary>
        /// Enter moves forward to the next enabled header control or the grid; backspace moves back
        /// to the nearest enabled earlier control; space opens the list.
        /// </summary>
        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSalesAcc.Enabled) cmbSalesAcc.Focus();
                else if (cmbSalesMan.Enabled) cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled) cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus(); dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbInvoiceNo.Enabled)
                {
                    cmbInvoiceNo.Focus();
                }
                else if (cmbCashOrParty.Enabled)
                {
                    cmbCashOrParty.Focus();
                }
                else if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
                DropDownCombo(e);
        }
        /// <summary>
        /// Handles keys in the sales account combo: Enter goes to sales man, currency or the grid;
        /// backspace at the start goes back to the first enabled earlier control; space opens the
        /// list.
        /// </summary>
        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSalesMan.Enabled) cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled) cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus(); dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbSalesAcc.Text.Trim() == "" || cmbSalesAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbInvoiceNo.Enabled)
                    {
                        cmbInvoiceNo.Focus();
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (txtVoucherDate.ReadOnly == false)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
                DropDownCombo(e);
        }
        /// <summary>
        /// Both total labels carry the currency name, so both are rebuilt when the currency
        /// changes.
        /// </summary>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            CalcTotalAmt(); TaxTotal();
        }
        /// <summary>
        /// Accepts only digits and backspace.
        /// </summary>
        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }
    

        /// <summary>
        /// Switches tax mode: shows or hides the product tax columns, reloads or clears each row's
        /// tax, then rebuilds the tax grid and the totals.
        /// </summary>
        private void cmbTaxType_SelectedIndexChanged(object sender, System.EventArgs e)
       {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // Both extra taxes are set to 0 before the new mode works them out again.
                    dTaxOfPrdTax = dBillTax = 0;
                    // Product mode shows the tax columns and reloads each row's default tax and
                    // type from the product details.
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo objProductInfo = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = objProductInfo.TaxId;
                                if (objProductInfo.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = objProductInfo.TaxType;
                                    dr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dr.Cells["taxType"].Value = null;
                                    dr.Cells["taxType"].ReadOnly = true;
                                }

                            }
                        }
                    }
                    else
                    {
                        // Other modes hide the tax columns and clear the tax on every row except
                        // the new row, setting its tax amount to 0.
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (!dr.IsNewRow)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // Then the tax grid is rebuilt for the mode, its amounts filled and the grand
                    // total recomputed.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Works out the tax charged on other taxes for the Bill-Tax row and refreshes the tax
        /// label whenever a tax grid value changes.
        /// </summary>
        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {         
            try
            {
                int iSelIndex = -1;
                string strBillTaxId = "";
                if (dgvTax.Rows.Count > 0)
                {
                    // Finds the Bill-Tax row; with several, the last one is used.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                strBillTaxId = dr.Cells["id"].Value.ToString();
                                iSelIndex = dr.Index;
                            }
                        }
                    }
                    // Without a Bill-Tax row only the label is refreshed.
                    if (strBillTaxId != "")
                    {
                        decimal dAmtOfPrdTax = 0;
                        TaxDetailsSP tdSP = new TaxDetailsSP();
                        TaxMasterInfo tInfo = SpTax.TaxMasterView(strBillTaxId);
                        // For each tax listed in that tax's details, the matching tax grid amount
                        // is taxed at its rate: a product tax of 40 at a rate of 10 adds 4.
                        DataTable dtTax = tdSP.TaxDetailsViewByTaxId(strBillTaxId);
                        foreach (DataRow row in dtTax.Rows)
                        {
                            foreach (DataGridViewRow dRow in dgvTax.Rows)
                            {
                                if (dRow.Cells["id"].Value.ToString() == row["selectedTaxId"].ToString())
                                {
                                    if (dRow.Cells["amt"].Value != null)
                                    {
                                        dAmtOfPrdTax = dAmtOfPrdTax + (decimal.Parse(dRow.Cells["amt"].Value.ToString()) * tInfo.Rate / 100);
                                    }
                                }
                            }
                        }
                        if (iSelIndex != -1)
                        {
                            dAmtOfPrdTax = Math.Round(dAmtOfPrdTax, 4);
                            // Kept in dTaxOfPrdTax for the grand total; writing the row's amount
                            // raises this handler again.
                            dTaxOfPrdTax = dAmtOfPrdTax;
                            dgvTax.Rows[iSelIndex].Cells["amt"].Value = dAmtOfPrdTax.ToString();
                        }
                    }
                    // The tax label is refreshed on every pass.
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Validates the pricing level and reloads rates when it changed.
        /// </summary>
        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                // An empty or invalid entry falls back to pricing level 1 when the list has it.
                if (cmbPricingLevel.Text == "")
                {
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                        if (dtbl.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                        {
                            cmbPricingLevel.SelectedValue = 1;
                        }
                    }
                }
                // A changed level reloads rates for rows not on an invoice, using the same
                // keep-or-replace rule as a date change.
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    decimal amount;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            if (cmbInvoiceNo.SelectedValue == null)
                            {
                                amount = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());
                                if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || amount != 0)
                                {
                                    dr.Cells["rate"].Value = amount.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales82"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Remembers the starting level once per voucher, while strPricinglvl is still empty.
        /// </summary>
        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            if(strPricinglvl=="")
            strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
        }

        /// <summary>
        /// Remembers the starting date once per voucher, while strDate is still empty.
        /// </summary>
        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        /// <summary>
        /// Enter moves to tax type (when shown), sales account, sales man, currency or the grid;
        /// backspace at the start goes back to invoice, party or date.
        /// </summary>
        private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    cmbTaxType.Focus();
                else if (cmbSalesAcc.Enabled)
                    cmbSalesAcc.Focus();
                else if (cmbSalesMan.Enabled)
                    cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled)
                    cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }

            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbPricingLevel.Text.Trim() == "" || cmbPricingLevel.SelectionStart == 0)
                {
                    if (cmbInvoiceNo.Enabled)
                    {
                        cmbInvoiceNo.Focus();
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Enter goes to currency or the grid; backspace at the start walks back through the
        /// enabled header controls.
        /// </summary>
        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCurrency.Enabled)
                    cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }

            }

            else if (e.KeyCode == Keys.Back)
            {
                if (cmbSalesMan.Text.Trim() == "" || cmbSalesMan.SelectionStart == 0)
                {

                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbInvoiceNo.Enabled)
                    {
                        cmbInvoiceNo.Focus();
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Text made only of spaces is turned into empty text.
        /// </summary>
        private void cmbSalesMan_TextChanged(object sender, EventArgs e)
        {
            if (cmbSalesMan.Text.Trim() == "") { cmbSalesMan.Text = cmbSalesMan.Text.Trim(); }
        }

        /// <summary>
        /// Text made only of spaces is turned into empty text.
        /// </summary>
        private void cmbPricingLevel_TextChanged(object sender, EventArgs e)
        {
            if (cmbPricingLevel.Text.Trim() == "") { cmbPricingLevel.Text = cmbPricingLevel.Text.Trim(); }
        }

        /// <summary>
        /// Falls back to NA when the chosen tax mode has no taxes.
        /// </summary>
        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // A tax mode with no taxes goes back to NA; the warning shows only while the
                    // user stays on this form, not when leaving for Clear or Close, while closing,
                    // or when another child window is active.
                    if (cmbTaxType.Text != "NA" && dgvTax.Rows.Count == 0)
                    {
                        if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales83:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    
    }
}
