/*
 * Windows Forms screen that records, edits and deletes purchase returns, either standing alone or
 * tied to one purchase invoice of the chosen party. Lines are typed into dgvProduct.
 * CellBeginEdit, CellEndEdit and CellValueChanged chain quantity, rate, discount and tax into each
 * row's amount, and then into lblGrand and the dgvTax totals. Godown and batch splits are kept
 * apart in dtblGdnAndBthDetails, keyed by product code. Saving runs EverythingOk, and then
 * SaveOrEdit writes master, detail, stock, ledger and party-balance records from the grids and
 * labels. When a CallFrom method opens a saved return, closing re-enables and refreshes the
 * calling screen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Management;
namespace ValtaTra
{
    internal partial class frmPurchaseReturn : Form
    {
        private System.ComponentModel.IContainer components = null;
        General objGeneral = new General();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation = new DateValidation();
        OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        PurchaseMasterSP SPPurchaseMaster = new PurchaseMasterSP();
        PurchaseDetails1SP SPPurchaseDetails1 = new PurchaseDetails1SP();
        PurchaseReturnMasterSP SPPurchaseReturnMaster = new PurchaseReturnMasterSP();
        PurchaseReturnDetails1SP SPPurchaseReturnDetails1 = new PurchaseReturnDetails1SP();
        PurchaseReturnDetails2SP SPPurchaseReturnDetails2 = new PurchaseReturnDetails2SP();
        PartyBalanceSP SPPartyBalance = new PartyBalanceSP();
        IntrestParameterDetailsSP SpInterestDetails = new IntrestParameterDetailsSP();
        MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();
        MaterialReceiptDetails1SP SPMaterialReceiptDetails1 = new MaterialReceiptDetails1SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        PurchaseOrderMasterSP SPPurchaseOrderMaster = new PurchaseOrderMasterSP();
        CurrencySP SPCurrency = new CurrencySP();
        AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();
        PurchaseOrderDetails1SP SPPurchaseOrderDetails1 = new PurchaseOrderDetails1SP();
        PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        /// <summary>
        /// Floating product picker created in CommonInitialSettings and laid over the productCode
        /// cell while that cell is edited.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Screens that can open this form to edit a saved return. The matching CallFrom method
        /// stores one of them, CheckWhenQuiting refreshes it on close and ClearPurchaseReturn
        /// closes it.
        /// </summary>
        frmPurchaseReturnRegister objfrmPurchaseReturnRegister;
        rptPurchaseReturn objrptPurchaseReturn;
        frmVoucherSearch objVoucherSearch;
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptcashflow;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        /// <summary>
        /// Godown and batch splits of every grid line in one table, told apart by the prdCode
        /// column (see ColumnAdd). It may be null or have no columns, so each reader checks for
        /// that before filtering. Most code replaces the whole table rather than editing rows in
        /// it.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        DataTable dtblAdditionalCost;
        string strCrdPeriod;
        /// <summary>
        /// Counts Enter presses in a row inside the narration box; the second one moves the focus
        /// on.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Grid row whose godown/batch popup is open; CallFromGodownAndBatchPopup writes the
        /// popup's totals back into this row.
        /// </summary>
        int inCurrentRowIndex = 0;
        /// <summary>
        /// True when a CallFrom method opened the form on a saved return. Saving or deleting then
        /// closes the form instead of clearing it, and btnSave_Click skips its record count check.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// Set in FormClosing; it suppresses the tax-type message and the godown/batch popup while
        /// the form goes away.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// True while the grid holds lines loaded from a purchase invoice; OrderClear and the
        /// invoice combo's Leave handler drop those lines when the link is removed.
        /// </summary>
        bool isFromInvoice = false;
        /// <summary>
        /// Interest periods per ledger with the columns LedgerId, From, To and Interest, which
        /// DoInterestparameterSettings reads by position.
        /// </summary>
        DataTable dtblInterestParameter = new DataTable();
        /// <summary>
        /// Tax charged on other taxes (the Bill-Tax row of dgvTax), added to the grand total when
        /// tax is applicable to product.
        /// </summary>
        decimal dTaxOfPrdTax = 0;
        /// <summary>
        /// Bill tax computed by CalCurrtaxTotal, added to the grand total when tax is applicable to
        /// bill.
        /// </summary>
        decimal dBillTax = 0;
        /// <summary>
        /// Ids of saved detail rows dropped from the grid; CommonInitialSettings makes a new empty
        /// array.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Id of the saved return being edited, or empty for a new return. It selects add or edit
        /// in SaveOrEdit, the privilege that is checked, the wording of the save prompt and the
        /// quantity caps in CellValueChanged.
        /// </summary>
        string strPurchaseReturnIdToEdit = "";
        /// <summary>
        /// Product code that a row held when its product cell edit began; CellEndEdit compares it
        /// with the new code.
        /// </summary>
        string strPrdToClear = "";
        string strDate = "";
        string strParaId = "";
        /// <summary>
        /// Party selected before the account ledger screen opened;
        /// DoWhenReturningFromAccountLedgerForm restores it when no new ledger comes back.
        /// </summary>
        string strOldLedgerId = "";
        /// <summary>
        /// While true, cmbOrderorReceiptNo_SelectedValueChanged ignores selection changes, so code
        /// that rebinds or presets cmbInvoiceNo does not load invoice lines.
        /// </summary>
        bool isInvoiceFil = false;
        /// <summary>
        /// One details2 record reused for every split in SaveOrEdit and read by AddtoStockPosting,
        /// so fields that are not overwritten keep the previous split's values.
        /// </summary>
        PurchaseReturnDetails2Info InfoPurchaseReturnDetails2 = new PurchaseReturnDetails2Info();
        /// <summary>
        /// Set for each grid line in SaveOrEdit when the line has no split rows and must be stored
        /// once with the default godown and batch.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// Tells CellValueChanged not to set or clear the incomplete mark while code resets or adds
        /// rows.
        /// </summary>
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        /// <summary>
        /// True while PurchaseInvoiceView loads a saved return, so FillInvoiceDetails does not
        /// replace its rows when the invoice combo is set.
        /// </summary>
        bool isEditFill = false;
        /// <summary>
        /// When false, dgvProduct_CellValueChanged does nothing; code turns it off around groups of
        /// cell writes and back on afterwards.
        /// </summary>
        bool isValueChange = true;

        public frmPurchaseReturn()
        {
            InitializeComponent();
        }

        //-------Starting settings>>>>>----------
        //function for initial setting for save
        public void InitialSettingsForSave()
        {
            // Prepares the header for a new entry. Delete is disabled because nothing is saved
            // yet, the next number for the Purchase Return voucher type is drawn, and both the
            // text date and the picker start at the working date. ClearPurchaseReturn and the Load
            // handler call it before CommonInitialSettings.
            try
            {
                btnDelete.Enabled = false;
                //generating IV no
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Purchase Return");
                //current date put as voucher date
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                // Each method shows errors with its own prefix code (PR1 here), so a message can
                // be traced to the method that failed; the form stays open.
                DravitroMessage.Show("PR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //fuction to set form settings.
        public void CommonInitialSettings()
        {
            // Resets what new and edited entries share: picker range, the removed-id list, the
            // floating product combo, the ledger, currency and tax lists, and the columns that
            // company settings hide. It also clears every product row, so calling it on a filled
            // form discards the lines.
            try
            {
                // Only the picker is bounded to the financial year here; the typed date is checked
                // in txtVoucherDate_Leave.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                // EverythingOk and cmbOrderorReceiptNo_Leave add the ids of saved detail rows that
                // leave the grid. The array has 100 fixed slots, and inArrOfRemoveIndex points at
                // the next free one.
                strArrOfRemove = new string[100];                //creared array to store removed detailsids
                inArrOfRemoveIndex = 0;
                // CellBeginEdit places and shows this combo over the product cell, and CellEndEdit
                // copies its SelectedValue back into the cell.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);

                //taxtype combo filling
                if (taxType.Items.Count == 0)
                    taxType.Items.AddRange(new object[2] { "Included", "Excluded" });
                // The Items.Count guard above keeps the Included/Excluded choices of the per-row
                // taxType column from being added again when this method runs after a clear. The
                // party list is then loaded with Cash preselected.
                FillCashOrPartyCombo();
                // The purchase account list holds the ledgers under the group id passed here, and
                // the ledger named Purchase Account is selected by name.
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbPurchaseAcc, "23");
                AccountLedgerInfo _axAccountledgerInfo = SpAccountLedger.AccountLedgerViewByName("Purchase Account");
                cmbPurchaseAcc.SelectedValue = _axAccountledgerInfo.LedgerId;
                //filling combos 
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);

                // Tax type starts at NA; FillTaxInGrid then binds the list behind the per-row tax
                // combo column.
                cmbTaxType.Text = "NA";
                FillTaxInGrid();

                dgvProduct.Rows.Clear();

                //check settings
                if (!SettingsInfo._freeQuantity)
                {
                    // Company settings hide the columns and controls of features that are turned
                    // off. SaveOrEdit still reads those cells, but stores free quantity as 0 when
                    // the feature is off.
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                if (!SettingsInfo._tax)
                {
                    this.cmbTaxType.Visible = false;
                    dgvProduct.Columns["tax"].Visible = false;
                    dgvProduct.Columns["taxType"].Visible = false;
                    dgvProduct.Columns["taxAmt"].Visible = false;
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                    lblTaxType.Visible = false;
                }
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }

                // The Details column that opens the godown/batch popup is shown only when godowns
                // or batches are tracked.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        //-------End settings<<<<--------------

        //-------Starting functions>>>>>----------

        //reinitall settings for cancel and ok
        public void OrderClear()
        {
            // Removes the link to a purchase invoice. The invoice list is unbound and the combos
            // that an invoice locks are enabled again. Rows and godown/batch details are dropped
            // only when they came from an invoice (isFromInvoice), so lines typed by hand survive
            // a change of party.
            try
            {
                cmbInvoiceNo.DataSource = null;
                if (SettingsInfo._multiCurrency)
                {
                    // Currency stays locked when multi-currency is off, as CommonInitialSettings
                    // sets it.
                    cmbCurrency.Enabled = true;
                }
                cmbPurchaseAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                if (isFromInvoice == true)
                {
                    dgvProduct.Rows.Clear();
                    dtblGdnAndBthDetails = new DataTable();
                    isFromInvoice = false;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //function to fill the cash or party combo
        public void FillCashOrPartyCombo()
        {
            // Reloads every ledger with its balance into the party combo and selects the ledger
            // named Cash when there is one.
            try
            {
                //filling cashorparty combo
                cmbCashOrParty.DataSource = null;
                // The DataSource is cleared first so that the same combo can be bound again, for
                // example after a new ledger is created (see
                // DoWhenReturningFromAccountLedgerForm).
                DataTable _dtblCashOrParty = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = _dtblCashOrParty;
                if (_dtblCashOrParty.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // Ledgers are matched by exact name; if several match, only the first merged
                    // row is read.
                    DataRow[] rowCash = _dtblCashOrParty.Select("ledgerName ='Cash'");
                    if (rowCash.Length > 0)
                    {
                        DataSet _dstCash = new DataSet();
                        // Merging the matched rows into a new DataSet copies them into a table,
                        // and the first column of the first row becomes the selected value.
                        _dstCash.Merge(rowCash);
                        cmbCashOrParty.SelectedValue = _dstCash.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //function to fill the invoice combo
        public void FillInvoiceCombo()
        {
            // Loads the purchase invoices of the selected party that this return may refer to.
            // strPurchaseReturnIdToEdit is passed along and is empty for a new return.
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While the combo is still binding, SelectedValue and Text can be the row
                    // object, whose ToString is its type name, so that state is skipped.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isInvoiceFil makes cmbOrderorReceiptNo_SelectedValueChanged ignore the
                        // selection changes that rebinding raises, so invoice lines load only when
                        // the user picks an invoice.
                        isInvoiceFil = true;
                        cmbInvoiceNo.DataSource = SPPurchaseMaster.GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR(cmbCashOrParty.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
                        if (cmbInvoiceNo.DataSource != null)
                        {
                            cmbInvoiceNo.DisplayMember = "invoiceNo";
                            cmbInvoiceNo.ValueMember = "purchaseMasterId";
                            // After a refill no invoice is selected; the grid is filled from an
                            // invoice only when the user chooses one.
                            cmbInvoiceNo.SelectedIndex = -1;
                        }
                        isInvoiceFil = false;
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //funvtion for on kaypress of combo
        public void DropDownCombo(KeyEventArgs e)
        {
            // Space sends F4, which opens the list of the focused combo box; the combo key
            // handlers route Space here.
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //function to insert row in stock posting
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            // Writes one outward stock movement for a return line. It reads batch, godown,
            // quantities, rate and unit from the shared InfoPurchaseReturnDetails2 field, so
            // SaveOrEdit must fill that field for the current split just before calling. Example:
            // Qty 5 and FreeQty 1 post 6 units outward.
            try
            {
                StockPostingInfo StkInfo = new StockPostingInfo();
                //for stock posting
                StkInfo.BatchId = InfoPurchaseReturnDetails2.BatchId;
                // The date comes from the text box, which txtVoucherDate_Leave and dtpDate_CloseUp
                // keep filled.
                StkInfo.Date = Convert.ToDateTime(txtVoucherDate.Text);
                StkInfo.Extra1 = "";
                StkInfo.Extra2 = "";
                StkInfo.GodownId = InfoPurchaseReturnDetails2.GodownId;
                StkInfo.InwardQty = 0;
                StkInfo.Optional = cbxOptional.Checked;
                StkInfo.OutwardQty = InfoPurchaseReturnDetails2.Qty + InfoPurchaseReturnDetails2.FreeQty;
                StkInfo.ProductCode = StrPrd;
                StkInfo.Rate = InfoPurchaseReturnDetails2.Rate;
                StkInfo.UnitId = InfoPurchaseReturnDetails2.UnitId;
                // strMaster is the return master id, not the printed number; SaveOrEdit and
                // DeletePurchaseReturn delete stock postings by that same id.
                StkInfo.VoucherNo = strMaster;
                StkInfo.VoucherType = "Purchase Return";
                SPStockPosting.StockPostingAdd(StkInfo);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrowing after the message lets SaveOrEdit's catch end the save, so isSaveDone
                // stays false.
                throw;
            }
        }
        //function to check everything ok or not
        public bool EverythingOk()
        {
            // Checks the header fields in order, stops at the first failure and focuses that
            // control. Then it checks the rows: a "+" header marks an incomplete row, set by
            // CellValueChanged and OkRowCkeckingInRowAdd. The user may drop the incomplete rows
            // and go on, or is sent to the first missing cell. Finally, repeated product codes are
            // refused. Returns true only when saving may proceed.
            bool functionReturnValue = true;
            try
            {
                // An empty date is refused first, because the currency check below parses it.
                if (txtVoucherDate.Text == "")
                {
                    functionReturnValue = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    functionReturnValue = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (cmbPurchaseAcc.SelectedValue == null)
                {
                    functionReturnValue = false;
                    DravitroMessage.Show("Select purchase account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    functionReturnValue = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), Convert.ToDateTime(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    functionReturnValue = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    // Counts complete rows: their header is set and is not "+". Rows never
                    // validated still have a null header and are not counted.
                    int inCouUn = 0;
                    foreach (DataGridViewRow rwDgvUn in dgvProduct.Rows)
                    {
                        if (rwDgvUn.HeaderCell.Value != null)
                            if (rwDgvUn.HeaderCell.Value.ToString() != "+")
                            {
                                if (!rwDgvUn.IsNewRow)
                                {
                                    inCouUn += 1;
                                }
                            }
                    }
                    // Example: when rows 2 and 5 are incomplete, the message reads "Rows 2, 5
                    // contains invalid entries..." and the focus target is row 2, at index 1.
                    if (inCouUn > 0)
                    {
                        string strMessage = "Rows ";
                        int Cou = 0;
                        int inRowIndexOfEr = 0;
                        foreach (DataGridViewRow rwDgv in dgvProduct.Rows)
                        {
                            if (rwDgv.HeaderCell.Value != null)
                                if (rwDgv.HeaderCell.Value.ToString() == "+")
                                {
                                    functionReturnValue = false;
                                    if (Cou == 0)
                                    {
                                        strMessage = strMessage + Convert.ToString((rwDgv.Index + 1));
                                        inRowIndexOfEr = rwDgv.Index;
                                        Cou += 1;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + Convert.ToString((rwDgv.Index + 1));
                                    }
                                }
                        }
                        bool isFocused = false;
                        if (functionReturnValue == false)
                        {
                            strMessage = strMessage + " contains invalid entries. Do you want to continue?";

                            // Yes removes the bad rows and turns the result back to true. No keeps
                            // it false and sends the focus to the first bad row.
                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                functionReturnValue = true;
                                // Rows are removed in place, so the index steps back after each
                                // handled row to visit the row that moved into its slot.
                                for (int rwIndex = 0; rwIndex < dgvProduct.Rows.Count; rwIndex++)
                                {
                                    if ((dgvProduct.Rows[rwIndex].HeaderCell.Value == null ? "" : dgvProduct.Rows[rwIndex].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[rwIndex].IsNewRow)
                                        {
                                            // A row loaded from the database has a detailsId,
                                            // which is stored in strArrOfRemove before the grid
                                            // row goes.
                                            if ((dgvProduct.Rows[rwIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[rwIndex].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[rwIndex].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex += 1;
                                            }
                                            dgvProduct.Rows.RemoveAt(rwIndex);
                                        }
                                        else
                                        {
                                            // The new-row placeholder cannot be removed, so its
                                            // cells and unit combos are emptied instead. isRemove
                                            // keeps CellValueChanged from marking it again while
                                            // its header is reset.
                                            dgvProduct.Rows[rwIndex].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[rwIndex].Cells["productName"].Value = "";
                                            dgvProduct.Rows[rwIndex].Cells["rate"].Value = "";
                                            dgvProduct.Rows[rwIndex].Cells["amount"].Value = "";

                                            DataGridViewComboBoxCell comoBoxQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, rwIndex];
                                            DataGridViewComboBoxCell comoBoxRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, rwIndex];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, rwIndex].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, rwIndex].Value = null;
                                            comoBoxQty.DataSource = null;
                                            comoBoxRate.DataSource = null;
                                            isRemove = true;

                                            dgvProduct.Rows[rwIndex].HeaderCell.Value = "";
                                            dgvProduct.Rows[rwIndex].Cells["check"].Value = "";

                                            isRemove = false;
                                        }
                                        // Once reset, the placeholder's header is no longer "+",
                                        // so stepping back visits it once more and moves on.
                                        rwIndex -= 1;
                                    }
                                }
                                // Removed rows may have had amounts, so the totals are recomputed.
                                CalcTotalAmt();
                            }
                            else
                            {
                                isFocused = true;
                                dgvProduct.Focus();
                                // The focus goes to the first empty or zero cell of the first bad
                                // row, checked in the order code, quantity, unit, rate, rate unit.
                                if ((dgvProduct.Rows[inRowIndexOfEr].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inRowIndexOfEr].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inRowIndexOfEr].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inRowIndexOfEr].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["quantity"].Selected = true;
                                else if (Convert.ToDecimal(dgvProduct.Rows[inRowIndexOfEr].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inRowIndexOfEr].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inRowIndexOfEr].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Selected = true;
                                else if (Convert.ToDecimal(dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inRowIndexOfEr].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inRowIndexOfEr].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRowIndexOfEr].Cells["unitPerRate"].Selected = true;
                            }
                        }
                        // The duplicate check runs only if nothing was left to fix. Every pair of
                        // rows with non-empty codes is compared, so a product may appear on one
                        // line only; splits by godown or batch belong in the popup instead.
                        if (isFocused == false)
                        {
                            foreach (DataGridViewRow rwDgvIn in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow rwDgvSearch in dgvProduct.Rows)
                                {
                                    if (rwDgvIn.Index != rwDgvSearch.Index)
                                    {
                                        if (rwDgvIn.Cells["productCode"].Value != null && rwDgvSearch.Cells["productCode"].Value != null)
                                            if (rwDgvIn.Cells["productCode"].Value.ToString() != "" && rwDgvSearch.Cells["productCode"].Value.ToString() != "")
                                                if (rwDgvIn.Cells["productCode"].Value.ToString() == rwDgvSearch.Cells["productCode"].Value.ToString())
                                                {
                                                    functionReturnValue = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    rwDgvSearch.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (functionReturnValue == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no complete row at all the save is refused and the first product
                        // cell is selected.
                        DravitroMessage.Show("Can't save purchase return without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        functionReturnValue = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception during the checks also blocks the save.
                functionReturnValue = false;
                DravitroMessage.Show("PR8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return functionReturnValue;
        }

        //function to add colum in datatable
        public void ColumnAdd()
        {
            // Creates the empty godown/batch table with the column names that SaveOrEdit,
            // RemoveRow and the popup exchange use. prdCode ties a row to a grid line, and
            // SaveOrEdit stores modeId as the PurchaseDetails2Id. All columns hold strings.
            try
            {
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
                //discount
                dtblGdnAndBthDetails.Columns.Add("disPer");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR71:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //function to calculate tax amt of a product
        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            // Sets a row's taxAmt from its net value and the rate of the row's tax. Included takes
            // the tax out of the net value; Excluded adds it on top. Example with a 10% tax:
            // Included on 110 gives 110*10/110 = 10, and Excluded on 100 gives 100*10/100 = 10.
            // When tax or tax type is empty, taxAmt keeps its old value.
            try
            {
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo _axTaxMInfo = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal _dTaxAmt = 0;
                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            _dTaxAmt = (dNetValue * _axTaxMInfo.Rate) / (_axTaxMInfo.Rate + 100);
                        }
                        else
                        {
                            _dTaxAmt = (dNetValue * _axTaxMInfo.Rate) / 100;
                        }
                        // Writing taxAmt raises CellValueChanged for that column, which rebuilds
                        // the amount and, with the tax column shown, the dgvTax totals.
                        dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = _dTaxAmt.ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR72:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //event for key press of int fields
        public void IntigerFieldKeypress(Object sender, KeyPressEventArgs e)
        {
            // Lets through only digits (character codes 48 to 57) and backspace (8); every other
            // key, including minus and the decimal point, is dropped.
            try
            {
                TextBox txt = ((TextBox)sender);
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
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
                DravitroMessage.Show("PR61:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //function to insert addtional cost and ledger posting
        public void AddtoAdditionalCostAndLedgerPost(string masterId, decimal dRate)
        {
            // For each additional-cost row that has a ledger, this posts a debit of amount times
            // dRate to that ledger and records the same figure as an additional cost, both under
            // masterId. Nothing is written when the amounts sum to zero.
            try
            {
                decimal _inTotalAmountOfAddCost = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    _inTotalAmountOfAddCost = Convert.ToDecimal(dtblAdditionalCost.Compute("Sum(amount)", String.Empty).ToString());
                }
                if (dtblAdditionalCost != null && dtblAdditionalCost.Rows.Count != 0 && _inTotalAmountOfAddCost != 0)
                {
                    LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
                    LedgerPostingInfo _loLedgerPosting = new LedgerPostingInfo();
                    _loLedgerPosting.VoucherType = "Purchase Invoice";
                    _loLedgerPosting.Extra1 = "";
                    _loLedgerPosting.Extra2 = "";
                    _loLedgerPosting.VoucherNo = masterId;
                    _loLedgerPosting.Optional = cbxOptional.Checked;
                    _loLedgerPosting.Date = Convert.ToDateTime(txtVoucherDate.Text);
                    _loLedgerPosting.BranchId = PublicVariables._branchId;

                    AdditionalCostSP SpAdditionalCost = new AdditionalCostSP();
                    AdditionalCostInfo addCostInfo = new AdditionalCostInfo();
                    addCostInfo.VoucherType = "Purchase Invoice";
                    addCostInfo.VoucherNo = masterId;
                    addCostInfo.Extra1 = "";
                    addCostInfo.Extra2 = "";
                    foreach (DataRow dr in dtblAdditionalCost.Rows)
                    {
                        if (dr["ledgerId"] != null && dr["ledgerId"].ToString().Trim() != "")
                        {
                            _loLedgerPosting.LedgerId = dr["ledgerId"].ToString();
                            _loLedgerPosting.Credit = 0;
                            try
                            {
                                _loLedgerPosting.Debit = Convert.ToDecimal(dr["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            // One LedgerPostingInfo and one AdditionalCostInfo are reused for
                            // every row; only the ledger and amounts change between rows.
                            SpLedgerPosting.LedgerPostingAdd1(_loLedgerPosting);

                            addCostInfo.LedgerId = dr["ledgerId"].ToString();
                            addCostInfo.BranchId = PublicVariables._branchId;
                            addCostInfo.Credit = 0;
                            addCostInfo.Debit = 0;
                            try
                            {
                                addCostInfo.Debit = Convert.ToDecimal(dr["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            SpAdditionalCost.AdditionalCostAdd(addCostInfo);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //funtion to take values of interest settings.
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            // Saves the interest settings of one ledger for a voucher. A new parameter header is
            // created, or an existing one is edited and its old detail rows deleted. Then a detail
            // row is added for each period of that ledger in dtblInterestParameter, with its rate
            // multiplied by dRate. Columns are read by position: ledger, from, to, interest.
            try
            {
                IntrestParameterSettingsInfo infoIntPar = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo infoIntDet = new IntrestParameterDetailsInfo();
                string stringParaId = "";
                DataTable _datatbl = new DataTable();
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    stringParaId = Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Purchase Invoice", strLedgerId);
                    infoIntPar.VoucherNo = voucherNo;
                    infoIntPar.VoucherType = "Purchase Invoice";
                    infoIntPar.LedgerId = strLedgerId;
                    infoIntPar.Date = Convert.ToDateTime(txtVoucherDate.Text);
                    infoIntPar.Payable = false;
                    infoIntPar.Optional = cbxOptional.Checked;
                    infoIntPar.BranchId = PublicVariables._branchId;
                    infoIntPar.Extra1 = "";
                    infoIntPar.Extra2 = "";
                    if (stringParaId == "")
                        _datatbl = Spinterest.IntrestParameterSettingsAdd(infoIntPar);
                    else
                    {
                        infoIntPar.ParameterId = stringParaId;
                        Spinterest.IntrestParameterSettingsEdit(infoIntPar);
                        SpInterestDetails.IntrestParameterDetailsDelete(infoIntPar.ParameterId);
                    }
                    foreach (DataRow dr in dtblInterestParameter.Rows)
                    {
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            // For a new header, the id is the first cell of the table that the add
                            // call returned; otherwise the existing id is reused.
                            infoIntDet.ParameterId = stringParaId == "" ? _datatbl.Rows[0].ItemArray[0].ToString() : stringParaId;
                            infoIntDet.FromDate = Convert.ToDateTime(dr.ItemArray[1].ToString());
                            infoIntDet.Todate = Convert.ToDateTime(dr.ItemArray[2].ToString());
                            infoIntDet.Rate = Convert.ToDecimal(dr.ItemArray[3].ToString()) * dRate;
                            infoIntDet.Extra1 = "";
                            infoIntDet.Extra2 = "";
                            SpInterestDetails.IntrestParameterDetailsAdd(infoIntDet);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR73:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //-------End functions<<<<-----------------


public void PurchaseInvoiceView()
{
// Loads a saved return for editing. isEditFill stays true during the load, so selecting the
// return's invoice does not run FillInvoiceDetails over the saved rows. Header fields come from
// the master row, lines from details1, and the godown/batch table from details2.
try{
isEditFill=true;
FillTaxGrid();
DataTable dtbl = SPPurchaseReturnMaster.PurchaseReturnMasterViewByReturnMasterId(strPurchaseReturnIdToEdit);
txtVoucherNo.Text = dtbl.Rows[0]["returnNo"].ToString();
txtVoucherDate.Text =dtbl.Rows[0]["date"].ToString();
cmbPurchaseAcc.SelectedValue = dtbl.Rows[0]["purchaseAccount"].ToString();
cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
cbxOptional.Checked =bool.Parse( dtbl.Rows[0]["optional"].ToString());
// A return tied to an invoice keeps the currency, account and tax type of that invoice, so those
// combos are locked.
if (dtbl.Rows[0]["purchaseMasterId"].ToString()!="")
{
cmbInvoiceNo.SelectedValue = dtbl.Rows[0]["purchaseMasterId"].ToString();
cmbCurrency.Enabled = false;
cmbPurchaseAcc.Enabled = false;
cmbTaxType.Enabled = false;
isFromInvoice = true;
}
DataTable dtblMasterDetails = SPPurchaseReturnDetails1.PurchaseReturnDetails1ViewByReturnMasterId(strPurchaseReturnIdToEdit);
dgvProduct.Rows.Clear();
foreach (DataRow dr in dtblMasterDetails.Rows)
{
// Rows.Add inserts above the trailing new-row placeholder, so the row just added sits at Count -
// 2.
dgvProduct.Rows.Add();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["returnDetails1Id"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["purchaseDetails1Id"].ToString();
// The current cell moves to the new row's productCode before FillProductComboForGridCell runs for
// it, the same order FillInvoiceDetails and FillProductToGrid use before writing a code.
dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
// Writing productCode raises CellValueChanged, which fills the name, the product's default tax and
// the unit list; the saved tax values overwrite those below.
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
// Free quantity is shown when a saved line has any, even when the company setting hides the
// column.
if(dgvProduct.Columns["freeQty"].Visible==false&&decimal.Parse(dr["freeQty"].ToString())!=0)
{
dgvProduct.Columns["freeQty"].Visible = true;
}
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
// A combo cell's value must be in its list, so a saved tax missing from the current list is added
// from the tax master before it is written.
if(((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString()+"'").Length>0)
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = (dr["taxId"].ToString());
else
{
DataRow dr2 = ((DataTable)tax.DataSource).NewRow();
TaxMasterInfo infoTax = SpTax.TaxMasterView(dr["taxId"].ToString());
dr2["taxId"]   = infoTax.TaxId;
dr2["taxName"] = infoTax.TaxName;
((DataTable)tax.DataSource).Rows.Add(dr2);
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value=(dr["taxId"].ToString());
}
// NA means no tax type: the cell is emptied and locked, as CellValueChanged does for a product
// without tax.
if (dr["taxType"].ToString() != "NA")
{
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dr["taxType"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
}
else
{
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
}
// Replaying the end of a discount-percent edit rebuilds discount, net value and amount from the
// loaded gv and percentage.
DataGridViewCellEventArgs dg = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
dgvProduct_CellEndEdit(this, dg);
}
dtblGdnAndBthDetails=new DataTable();
dtblGdnAndBthDetails=SPPurchaseReturnDetails2.PurchaseReturnDetails2ViewByReturnMasterId(strPurchaseReturnIdToEdit);
isEditFill=false;
}

catch (Exception ex)
{
DravitroMessage.Show("PR18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}

}

private void FillTaxInGrid()
{
// Binds the list behind the per-row tax combo column to the product taxes for purchase returns.
// The id being edited is passed along and is empty for a new return.
try
{
tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Purchase Return", strPurchaseReturnIdToEdit);
tax.ValueMember = "taxId";
tax.DisplayMember = "taxName";
}
catch (Exception ex)
{
DravitroMessage.Show("PR74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void FillTaxGrid()
{
// Rebuilds dgvTax from the taxes of the chosen tax type, one row per tax with amount 0;
// CalCurrtaxTotal and dgvTax_CellValueChanged fill in the amounts later. For NA no rows are added
// and the grid and its labels are hidden.
try
{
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
dtbl = SpTax.TaxGetByCondition("", true, "Purchase Return", strPurchaseReturnIdToEdit);
}
else if (cmbTaxType.Text == "Applicable to bill")
{
lblTaxTotal.Visible = true;
lblTaxAmt.Visible = true;
dgvTax.Visible = true;
dtbl = SpTax.TaxGetByCondition("Bill", true, "Purchase Return", strPurchaseReturnIdToEdit);
}
foreach (DataRow row in dtbl.Rows)
{
dgvTax.Rows.Add();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = row["taxId"].ToString();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = row["ledgerId"].ToString();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = row["taxName"].ToString();
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
// mode holds the tax's calculating mode: the Bill-Tax value marks a tax on other taxes and
// Bill-Bill marks the bill tax, as read by dgvTax_CellValueChanged and SaveOrEdit.
dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = row["calculatingMode"].ToString();
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void FillInvoiceDetails()
{
// Replaces the grid with the lines of the invoice chosen in cmbInvoiceNo. Currency, purchase
// account and tax type are copied from the invoice and locked, and product search is turned off;
// dgvProduct_CellBeginEdit then allows only quantity and free quantity to change. Does nothing
// while PurchaseInvoiceView is filling a saved return.
try
{
if (isEditFill==false)
{
dgvProduct.Rows.Clear();
DataTable dtblInvoice = SPPurchaseMaster.PurchaseMasterViewByPurchaseMasterId(cmbInvoiceNo.SelectedValue.ToString());
cmbCurrency.SelectedValue = dtblInvoice.Rows[0]["currencyId"].ToString();
cmbPurchaseAcc.SelectedValue = dtblInvoice.Rows[0]["purchaseAccount"].ToString();
cmbTaxType.Text = dtblInvoice.Rows[0]["taxType"].ToString();
cmbTaxType.Enabled = false;
cmbPurchaseAcc.Enabled = false;
cmbCurrency.Enabled = false;
btnSearch.Enabled = false;
//Purchase Details -1 Filling
DataTable dtbl = SPPurchaseDetails1.PIDtls1ViewByPIMasterIdWithRemainingByNotInCurrPR(cmbInvoiceNo.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
// ColumnAdd replaces this table, and the table is replaced again below by the invoice's details2
// rows.
dtblGdnAndBthDetails = new DataTable();
ColumnAdd();
foreach (DataRow dr in dtbl.Rows)
{
// Rows.Add inserts above the placeholder row, so the new line is at Count - 2.
dgvProduct.Rows.Add();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["purchaseDetails1Id"].ToString();
dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["rate"].Value = dr["rate"].ToString();
// The product of an invoice line cannot be changed.
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["productCode"].ReadOnly = true;
// Tax type is copied only when the tax id is not "1", the id that SaveOrEdit writes for lines
// without tax.
if (dr["taxId"].ToString() != "1")
{
	dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["taxType"].Value = dr["taxType"].ToString();
}
dgvProduct.Rows[dgvProduct.Rows.Count-2].Cells["tax"].Value = dr["taxId"].ToString();
}
//Purchase Details-2
dtblGdnAndBthDetails = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterIdNotInCurrPR(cmbInvoiceNo.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void TaxTotal()
{
// Adds up the amt column of dgvTax, rounds to 4 decimals and shows the result with the currency
// text. SaveOrEdit and SavePurchaseLedgerPosting parse this label back by removing that text.
// Example: 12.5 and 7.25 give "19.75 X" for currency text X.
try
{
Decimal totalTax = 0;
foreach (DataGridViewRow r in dgvTax.Rows)
{
	if (r.Cells["amt"].Value != null)
	{
		totalTax += decimal.Parse(r.Cells["amt"].Value.ToString());
	}
}
totalTax = Math.Round(totalTax, 4);
lblTaxAmt.Text = totalTax.ToString() + " " + cmbCurrency.Text;
}
catch (Exception ex)
{
DravitroMessage.Show("PR76:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}
//*****************************calculation of currency tax*****************************
// if tax type is applicable to each products
// all taxes are filled in the tax grid
// in each taxes all the product which have the same tax is summed
// if tax type is applicable to bill
// only one tax is accepted in the tax type
// here the total of the products is calculated

private void CalCurrtaxTotal()
{
// Fills the dgvTax amounts. For Applicable to product, each tax row gets the sum of taxAmt over
// the product rows that carry that tax. For Applicable to bill, the first tax row gets the bill
// total times its rate, also kept in dBillTax. Example: lblGrand 1000 with a 5% bill tax gives 50.
// lblGrand must hold the total before tax when this runs.
try
{
if (cmbTaxType.Text == "Applicable to product")
{
	foreach (DataGridViewRow r in dgvTax.Rows)
	{
		Decimal tGridTotal = 0;
		foreach (DataGridViewRow rBody in dgvProduct.Rows)
		{
		    if (rBody.Cells["taxAmt"].Value != null && rBody.Cells["tax"].Value != null)
			{
    			if (rBody.Cells["taxAmt"].Value.ToString() != "" && rBody.Cells["tax"].Value.ToString() != "")
    			{
    				// Tax ids are compared as strings with the id column of dgvTax.
    				if (rBody.Cells["tax"].Value.ToString() == r.Cells["id"].Value.ToString())
    				{
    					tGridTotal += decimal.Parse(rBody.Cells["taxAmt"].Value.ToString());
    				}
    			}
            }
		}
		tGridTotal = Math.Round(tGridTotal, 4);
		r.Cells["amt"].Value = (tGridTotal.ToString());
	}
}
else if (cmbTaxType.Text == "Applicable to bill")
{
	// The bill total is parsed back out of the label by removing the currency text and trimming.
	Decimal dTotal = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim());
	if (dgvTax.Rows.Count > 0)
	{
		TaxMasterInfo infoTax = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
		dBillTax = (dTotal * infoTax.Rate) / 100;
		dBillTax = Math.Round(dBillTax, 4);
		dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
	}
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR77:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***************************CalcTotalAmt*******************************
//Here the total amount is calculated according to the requirement of taxes
//*****************************************************************************
private void CalcTotalAmt()
{
// Computes the grand total. Amounts of rows not marked "x" are summed and written to lblGrand
// first, because CalCurrtaxTotal reads that label for the bill tax; then the kept tax for the
// chosen tax type is added. Example: rows of 600 and 400 with a 5% bill tax give 1000 + 50 = 1050.
try
{
Decimal tTotal = 0;
foreach (DataGridViewRow dr in dgvProduct.Rows)
{
	if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
	{
		if (dr.Cells["amount"].Value != null)
		{
			if (dr.Cells["amount"].Value.ToString() != "")
			{
				tTotal += decimal.Parse(dr.Cells["amount"].Value.ToString());
			}
		}
	}
}
lblGrand.Text = tTotal.ToString() + " " + cmbCurrency.Text;
CalCurrtaxTotal();
if (cmbTaxType.Text == "Applicable to product")
{
	// dTaxOfPrdTax is the tax on other taxes; per-product Excluded taxes are already inside each
	// row's amount.
	tTotal += dTaxOfPrdTax;
}
else if (cmbTaxType.Text == "Applicable to bill")
{
	tTotal += dBillTax;
}
tTotal = Math.Round(tTotal, 4);
lblGrand.Text = tTotal.ToString() + " " + cmbCurrency.Text;
}
catch(Exception ex)
{
Enabled = true;
DravitroMessage.Show("PR63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);	
}
}

//*******to allow only numeric with one .******************
public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
{
// Allows digits, backspace and one decimal point. The point is not typed normally: code appends it
// at the end of the text, with a leading 0 when the box is empty, and moves the caret to the end.
// So "12" plus "." becomes "12.", and "" plus "." becomes "0.".
try
{
TextBox txt = (TextBox)sender;
if ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 8)) //to check its only numeric
{
	e.Handled = false;
}
else if ((e.KeyChar == 46)) //to check for . can enter only onetime
{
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
else // not a . or number
{
	// Minus signs, letters and every other key are dropped.
	e.Handled = true;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR64:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void CreatingInterestDatatable()
{
try
{
// Starts an empty table with LedgerId, From, To and Interest. DoInterestparameterSettings reads
// these columns by position, so their order matters.
dtblInterestParameter = new DataTable();
DataColumn dcm;
dcm = new DataColumn("LedgerId");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("From");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("To");
dtblInterestParameter.Columns.Add(dcm);
dcm = new DataColumn("Interest");
dtblInterestParameter.Columns.Add(dcm);
}
catch (Exception ex)
{
DravitroMessage.Show("PR65:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//**************Getting Godown And Batch Details From Popup***********
public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
{
// Takes the godown/batch rows returned for the product in row inCurrentRowIndex. They replace that
// product's earlier rows in dtblGdnAndBthDetails. When there are any, the grid row gets their
// summed quantity and free quantity, plus the discount percent and rate of the first row. Example:
// rows with qty 3 and 4 and free 0 and 1 give quantity 7 and free 1.
try
{
if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
{
	// With no table yet, the popup's table is taken over as it is.
	dtblGdnAndBthDetails = dtblPrdDtls;
}
else
{
	// Keeps the rows of other products; merging them into a new DataSet copies them out as a
	// separate table.
	DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
	if (dr.Length > 0)
	{
		DataSet ds = new DataSet();
		ds.Merge(dr);
		dtblGdnAndBthDetails = ds.Tables[0];
	}
	else
	{
		dtblGdnAndBthDetails = new DataTable();
	}
	// Merge adds the popup's rows, and also its columns when the table was just created empty.
	dtblGdnAndBthDetails.Merge(dtblPrdDtls);
}
	Decimal total = 0;
	Decimal totalFreeQty = 0;
	// An empty result leaves the row's figures as they were, although the product's old splits are
	// already gone.
	if (dtblPrdDtls.Rows.Count > 0) //when new godown and batch detail got newly entered
	{
		foreach (DataRow row in dtblPrdDtls.Rows)
		{
			total += decimal.Parse(row["qty"].ToString());
			totalFreeQty +=decimal.Parse(row["freeQty"].ToString());
		}
		dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = total.ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = totalFreeQty.ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
		dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
		// Replaying the end of a discount-percent edit recomputes discount, net value and amount
		// for the updated row.
		DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
		dgvProduct_CellEndEdit(this, e);
	}
}
catch (Exception ex)
{
DravitroMessage.Show("PR21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling Frompurchase return Register ********************
public void CallFromPurchaseReturnRegister(frmPurchaseReturnRegister frm, string strPRMId)
{
try
{
// Opens a saved return from the register for editing. isFromOther makes save, delete and close go
// back to the caller. The invoice list is filled before loading, and isInvoiceFil stops the
// invoice selection made by PurchaseInvoiceView from reloading invoice lines. The buttons then
// read New and Update.
isFromOther = true;
objfrmPurchaseReturnRegister = frm;
strPurchaseReturnIdToEdit = strPRMId;
// Delete is offered only once a saved return is loaded.
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
// The date box gets the focus only when it can be edited.
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromPurchase Return Report*********************
public void CallFromPurchaseReturnReport(rptPurchaseReturn frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the purchase return report kept as the
// caller.
isFromOther = true;
objrptPurchaseReturn = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR81:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromDetailed Report******************************
public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the detailed report kept as the caller.
isFromOther = true;
objrptDetailed = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling FromCashFlow*************************************
public void CallFromCashFlow(rptCashFlow frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the cash flow report kept as the caller.
isFromOther = true;
objrptcashflow = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling TaxReport****************************************
public void CallFromTaxReport(rptTaxReport frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the tax report kept as the caller.
isFromOther = true;
objTaxReport = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//***********************Calling DayBook******************************************
public void CallFromDayBook(rptDayBook frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the day book kept as the caller.
isFromOther = true;
objrptDayBook = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}
//***********************Calling frmVoucherSearch*********************************
public void CallFromVoucherSerach(frmVoucherSearch frm, string strPRMId)
{
try
{
// Same sequence as CallFromPurchaseReturnRegister, with the voucher search kept as the caller.
isFromOther = true;
objVoucherSearch = frm;
strPurchaseReturnIdToEdit = strPRMId;
btnDelete.Enabled = true;
FillInvoiceCombo();
isInvoiceFil = true;
PurchaseInvoiceView();
isInvoiceFil = false;
btnClear.Text = "New";
btnSave.Text = "Update";
dgvProduct.ClearSelection();
if (!txtVoucherDate.ReadOnly)
{
	txtVoucherDate.Focus();
	txtVoucherDate.SelectionStart = 0;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PR56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

public void CheckWhenQuiting()
{
try
{
	// Runs while the form closes. When it was opened from another screen, the first caller found
	// in this order is re-enabled, activated, refreshed with FillGrid and brought to the front:
	// register, voucher search, detailed report, day book, purchase return report, tax report,
	// cash flow.
	if (isFromOther == true)
	{
		if (objfrmPurchaseReturnRegister != null)
		{
			objfrmPurchaseReturnRegister.Enabled = true;
			objfrmPurchaseReturnRegister.Activate();
			objfrmPurchaseReturnRegister.FillGrid();
			objfrmPurchaseReturnRegister.BringToFront();
		}
		else if (objVoucherSearch != null)
		{
			objVoucherSearch.Enabled = true;
			objVoucherSearch.Activate();
			objVoucherSearch.FillGrid();
			objVoucherSearch.BringToFront();
		}
		else if (this.objrptDetailed != null)
		{
			objrptDetailed.Enabled = true;
			objrptDetailed.Activate();
			objrptDetailed.FillGrid();
			objrptDetailed.BringToFront();
		}
		else if (objrptDayBook != null)
		{
			objrptDayBook.Enabled = true;
			this.objrptDayBook.Activate();
			objrptDayBook.FillGrid();
			objrptDayBook.BringToFront();
		}
		else if (objrptPurchaseReturn != null)
		{
			objrptPurchaseReturn.Enabled = true;
			this.objrptPurchaseReturn.Activate();
			objrptPurchaseReturn.FillGrid();
			objrptPurchaseReturn.BringToFront();
		}
		else if (objTaxReport != null)
		{
			objTaxReport.Enabled = true;
			this.objTaxReport.Activate();
			objTaxReport.FillGrid();
			objTaxReport.BringToFront();
		}
		else if (objrptcashflow != null)
		{
			objrptcashflow.Enabled = true;
			this.objrptcashflow.Activate();
			objrptcashflow.FillGrid();
			objrptcashflow.BringToFront();
		}
	}
}
catch (Exception ex)
{
DravitroMessage.Show("PR23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

//**********creating calculation data table related to interest*******************
public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
{
try
{
// Return point of the interest parameter screen. The form is enabled and restored, and the
// returned table replaces dtblInterestParameter only when that screen was saved.
this.Enabled = true;
if (isSave == true)
{
	dtblInterestParameter = dtbl;
}
this.WindowState = FormWindowState.Normal;
this.Activate();
}
catch (Exception ex)
{
DravitroMessage.Show("PR66:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void OkRowCkeckingInRowAdd(int inIndex)
{
// Marks a row incomplete ("+" in the header, "x" in check) unless both product code and name are
// non-empty. A null cell throws on ToString and just does not count; a null name is also set to an
// empty string. It never clears a mark.
string productCode = "";
string productName = "";
int count = 0;
try
{
	productCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
	if (productCode != "")
	{
		count++;
	}
}
catch { }
try
{
	productName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
	if (productName != "")
	{
		count++;
	}
}
catch { dgvProduct.Rows[inIndex].Cells["productName"].Value = ""; }
if (count != 2)
{
	dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
	dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
	dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
}
}

private void frmPurchaseInvoice_Load(object sender, EventArgs e)
{
try
{
// Numbering and date for a new entry are set before the shared settings. The check column is
// frozen so the incomplete mark stays visible when the grid scrolls sideways.
InitialSettingsForSave();
dgvProduct.Columns["check"].Frozen = true;
CommonInitialSettings();
dgv.ComboCells(dgvProduct);
}
catch (Exception ex)
{
DravitroMessage.Show("PI24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
{
try
{
// Only text editing controls get the key filter; combo cells are left alone.
TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
if (TextBoxControl != null)
{
	TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void TextBoxCellEditControlKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
{
try
{
// Key filter for text cells in dgvProduct. In the numeric columns every non-digit is dropped, and
// backspace always passes. A decimal point is dropped when one exists already; otherwise code
// appends it at the end of the text, with a leading 0 for an empty cell, as DecimalFieldKeypress
// does.
if (dgvProduct.CurrentCell != null)
{
if (dgvProduct.CurrentCell.ColumnIndex != -1)
{
string colName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
if (colName == "quantity" || colName == "freeQty" || colName == "rate" ||
		colName == "discountPer" || colName == "discount")
{
	if (!Char.IsNumber(e.KeyChar))
	{
		e.Handled = true;
	}
}
if (e.KeyChar == 8)
{
	e.Handled = false;
}
if(e.KeyChar == 46)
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
catch (Exception ex)
{
DravitroMessage.Show("PI36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void cmbCashOrParty_Leave(object sender, EventArgs e)
{
try
{
// After CheckCollection runs on the combo, an empty party removes the invoice link and resets the
// balance shown.
objComboValidation.CheckCollection(cmbCashOrParty);
if (cmbCashOrParty.Text == "")
{
OrderClear();
lblBalance.Text = "0.00";
lblBalance.ForeColor = Color.Black;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void cmbCurrency_Leave(object sender, EventArgs e)
{
try
{
// When leaving leaves no currency selected, the company's default currency is put back.
objComboValidation.CheckCollection(cmbCurrency);
if (cmbCurrency.SelectedValue == null)
{
cmbCurrency.SelectedValue = PublicVariables._currencyId;
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

private void txtVoucherDate_Leave(object sender, EventArgs e)
{
try
{
// After DateValidationFunction runs on the text box, an empty box is filled with the working date,
// so the date is never left blank.
objDateValidation.DateValidationFunction(this.txtVoucherDate);
if (txtVoucherDate.Text == "")
{
txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
}
}
catch (Exception ex)
{
DravitroMessage.Show("PI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
}
}

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is trimmed to empty.
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picker's choice is copied into the text box in the dd-MMM-yyyy form used
                // elsewhere, and the focus goes back to the box with nothing selected.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new party first removes any invoice link. Then the party's balance is shown,
                // the currency switches to the ledger's currency, and the invoices of that party
                // are reloaded.
                OrderClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While binding, SelectedValue and Text can be the row object itself; that
                        // state is skipped.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                        }
                    }
                    FillInvoiceCombo();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // isFormClosing stops the tax-type message and the godown/batch popup from
                // appearing while the form closes; the caller screen is then refreshed.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on an empty invoice box, or at its start, steps back to party or date.
                // Enter moves to the first enabled control among tax type, purchase account and
                // currency, or else to the first product cell.
                if (e.KeyCode == Keys.Back)
                {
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
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the narration, and Enter moves on to the LR
                // number.
                if (e.KeyCode == Keys.Back)
                {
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to transport, and Enter moves to the save
                // button.
                if (e.KeyCode == Keys.Back)
                {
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Loads invoice lines when the user picks an invoice. Selections that
                // FillInvoiceCombo and the CallFrom methods raise are skipped through
                // isInvoiceFil, and the binding-time DataRowView state is ignored. isFromInvoice
                // records that the rows now come from an invoice.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clearing the invoice unlocks the combos that an invoice fixes and turns product
                // search back on. Invoice rows are dropped, with the ids of saved lines kept in
                // strArrOfRemove. The currency goes back to the party's currency or, with no
                // party, to the default currency.
                objComboValidation.CheckCollection(cmbInvoiceNo);
                if (cmbInvoiceNo.Text == "")
                {
                    cmbPurchaseAcc.Enabled = true;
                    cmbTaxType.Enabled = true;
                    btnSearch.Enabled = true;
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    if (isFromInvoice)
                    {
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if ((row.Cells["detailsId"].Value == null ? "" : row.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = row.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromInvoice = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                        infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        // The default currency is applied only when the list contains it.
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab or Right among the bottom buttons goes Clear to Delete (when enabled) to Close,
            // and Left goes the other way. For those moves the focus is set here and false is
            // returned. Any other Tab, Right or Left runs the base handling and returns true.
            // Other keys run the base handling and return false.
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
                return false;
            }
        }

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start of the narration goes back to the amount cell of the last
                // grid row.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enter presses in a row leave the narration for the transport box. Any other
                // key resets the count, so a single Enter stays in the narration.
                if (e.KeyChar == '\r')
                {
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter count, clears the grid's selection and
                // current cell, trims the text, and puts the caret at the end.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // On the trailing new row, with at least one row above it, Enter leaves the grid
                // for the narration. That happens when the cell is amount, or when it is
                // productCode and amount is empty. && binds tighter than ||, so the amount-cell
                // case ignores the amount value.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && (dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"]) || (dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"]))
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter goes to the first enabled control in header order: party, invoice, tax
                // type when shown, purchase account, currency, else the first product cell.
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled)
                        cmbCashOrParty.Focus();
                    else if (cmbInvoiceNo.Enabled)
                        cmbInvoiceNo.Focus();
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
                    else if (cmbCurrency.Enabled)
                        cmbCurrency.Focus();
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start returns to the date, Enter moves to the next enabled
                // header control, and Space opens the list. Alt+C opens the account ledger screen
                // to create a party.
                if (e.KeyCode == Keys.Back)
                {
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
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        cmbTaxType.Focus();
                    else if (cmbPurchaseAcc.Enabled)
                        cmbPurchaseAcc.Focus();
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
                if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back through purchase account, tax type, invoice,
                // party and date, to the first that can take the focus. Enter always goes to the
                // first product cell.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        if (cmbPurchaseAcc.Enabled)
                        {
                            cmbPurchaseAcc.Focus();
                        }
                        else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        {
                            cmbTaxType.Focus();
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
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on a bottom button moves left: from here to Delete when it is enabled,
            // else to Clear.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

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

        private void frmPurchaseInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Form shortcuts: Escape closes the form, asking first when message boxes are on;
                // Ctrl+S saves; Ctrl+D deletes when Delete is enabled; Alt+D removes the current
                // product row.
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
                    // A shortcut save does not move the focus, so the Leave logic of the focused
                    // header control runs by hand first; without it a half-typed date, invoice,
                    // party, currency or tax type would skip its check.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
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
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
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
                    // An empty link and event object are built only to call the remove handler,
                    // which does not read them.
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs linka = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, linka);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Removes the current row unless the check column is current. With more than one
                // row, RemoveRow does the work. When only the placeholder row is left, the grid is
                // cleared if its product name cell has a value. Totals are recomputed afterwards.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {

                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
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
                        CalcTotalAmt();

                    }

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing asks for confirmation only when message boxes are on; FormClosing then
            // refreshes any caller.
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

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Save flow: commit the cell being edited, apply the record limit, offer to reopen
                // a closed financial year, run EverythingOk, confirm when message boxes are on,
                // check the Add or Edit privilege, then call SaveOrEdit.
                bool shouldSave = true;
                // Clearing the current cell and calling EndEdit pushes a pending edit through
                // CellEndEdit and CellValueChanged, so the totals include it.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtVeiw = new DataTable();
                dtVeiw = SPPurchaseReturnMaster.PurchaseReturnMasterViewAll();
                // A new entry is refused once 30 returns exist; the count is not checked when the
                // form was opened from another screen.
                if (!isFromOther && dtVeiw.Rows.Count >= 30)
                {
                    shouldSave = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (shouldSave)
                {
                    // Saving into a closed year first reopens it through
                    // FinancialYearchangeStatus(false); declining stops the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP fSp1 = new FinancialYearSP();
                            fSp1.FinancialYearchangeStatus(false);
                            shouldSave = true;
                        }
                        else
                        {
                            shouldSave = false;
                        }
                    }
                    if (shouldSave)
                    {


                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                // The prompt says save or update, depending on whether a saved
                                // return is loaded.
                                if (DravitroMessage.Show("Do you want to " + (strPurchaseReturnIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // The privilege checked is Add for a new return and Edit for a
                                    // saved one.
                                    if (checkuserprivilege.CheckPrivilage("Purchase Return", strPurchaseReturnIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        if (cbxPrint.Checked)
                                        {
                                        }
                                        // When opened with isFromOther, the form closes after
                                        // saving. Otherwise it is reset for a new entry. A failed
                                        // save keeps the entries.
                                        if (isSaveDone && isFromOther)
                                        {
                                            Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearPurchaseReturn();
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
                                if (checkuserprivilege.CheckPrivilage("Purchase Return", strPurchaseReturnIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    // Same steps as the confirmed branch above, without the
                                    // question.
                                    SaveOrEdit();
                                    if (cbxPrint.Checked)
                                    {
                                    }
                                    if (isSaveDone && isFromOther)
                                    {
                                        Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearPurchaseReturn();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel goes through the same closed-year and confirmation steps as delete, then
                // hands over to CancelPurchaseInvoice.
                bool shouldSave = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP fSp1 = new FinancialYearSP();
                        fSp1.FinancialYearchangeStatus(false);
                        shouldSave = true;
                    }
                    else
                    {
                        shouldSave = false;
                    }
                }
                if (shouldSave)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to cancel?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            CancelPurchaseInvoice();
                        }
                    }
                    else
                    {
                        CancelPurchaseInvoice();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete reopens a closed year on request, asks for confirmation when message
                // boxes are on, and needs the Delete privilege for purchase returns.
                bool shouldSave = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP fSp1 = new FinancialYearSP();
                        fSp1.FinancialYearchangeStatus(false);
                        shouldSave = true;
                    }
                    else
                    {
                        shouldSave = false;
                    }
                }
                if (shouldSave)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Purchase Return", "Delete"))
                            {
                                DeletePurchaseReturn();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Purchase Return", "Delete"))
                        {
                            DeletePurchaseReturn();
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
                DravitroMessage.Show("PI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The godown/batch table is replaced here as well as inside the clear.
            ClearPurchaseReturn();
            dtblGdnAndBthDetails = new DataTable();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product popup; FillProductToGrid is the method here that adds products
            // chosen in it.
            SearchProduct();
        }
        
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            { 
                // Opens the account ledger screen to create a party, after remembering the current
                // party in strOldLedgerId. This form stays disabled until
                // DoWhenReturningFromAccountLedgerForm enables it.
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
                    frmAccountLedger objfrmAccountLedger = new frmAccountLedger();
                    objfrmAccountLedger.MdiParent = this.MdiParent;
                    objfrmAccountLedger.CallThisFormFromPurchaseReturn(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                // If opening fails, the form is enabled again so it is not left locked.
                this.Enabled = true;
                DravitroMessage.Show("PI43"+ ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region dgvProduct

        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Main recalculation for a product row. It reads every cell, rebuilds the
                // incomplete mark, then handles the changed column. A product fills name, tax,
                // units and locking; unit columns convert to the base unit; quantity and rate set
                // gv; gv sets discount, net and amount; taxAmt sets amount; amount refreshes the
                // grand total. Each write raises this event again, so one edit ripples down the
                // chain.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        ProductInfo objProInfo = new ProductInfo();
                        ProductDetailsInfo objPrdDtlsInfo = new ProductDetailsInfo();

                        string strProductId = "";
                        string strProductName = "";
                        string strUnitPerQty = "";
                        string strUnitPerRate = "";

                        decimal Quantity = 0;
                        decimal FreeQty = 0;
                        decimal Rate = 0;
                        decimal Amount = 0;
                        decimal UnitConversionRate = 1;
                        decimal Discount = 0;
                        decimal GV = 0;
                        decimal InvDisPer = 0;
                        decimal NetValue = 0;
                        decimal TaxAmount = 0;

                        // ValidCount reaches 6 only when the product code reads, the name is set,
                        // quantity or free quantity is nonzero, both unit cells are set, and rate
                        // is nonzero or quantity is zero.
                        int ValidCount = 0;

                        // Each read has its own try, so one empty cell does not stop the rest. For
                        // most columns a failed parse writes a default such as "0" or "" back,
                        // which raises this event again for that column.
                        try
                        {
                            strProductId = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            ValidCount += 1;
                        }
                        catch { }

                        try
                        {
                            strProductName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";

                        }

                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                FreeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }

                        try
                        {
                            Quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());

                            // Free quantity alone is enough, so a line with only free goods
                            // counts.
                            if (Quantity != 0 || FreeQty != 0)
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";

                        }

                        try
                        {
                            strUnitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();

                            // A unit cell counts only when the product name is set as well.
                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {                            
                        }
                        
                        try
                        {
                            strUnitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();

                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {                            
                        }

                        try
                        {
                            Rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // A zero rate is accepted only when quantity is zero too.
                            if (Rate != 0 || Quantity == 0)
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }

                        try
                        {
                            GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        {                           
                        }

                        try
                        {
                            InvDisPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }

                        try
                        {
                            Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0";
                        }

                        try
                        {
                            NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch
                        {                           
                        }

                        try
                        {
                            TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }

                        try
                        {
                            Amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        // isRemove is on while code resets or adds rows, so those writes leave the
                        // mark alone.
                        if (!isRemove)
                        {
                            // A fully empty placeholder row is not marked; any partly filled row
                            // is.
                            if (ValidCount == 6 || (ValidCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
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
                            // isValueChange is turned off while the marks are written, so writing
                            // them does not rerun this handler.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
                                    // With the tax column shown, a row whose tax is not "1" also
                                    // needs a tax type, or it stays marked.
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

                        // The product and its branch details are read once for the branches below;
                        // for an empty code they stay new, empty objects.
                        if (strProductId != "")
                        {
                            objProInfo = SPProduct.ProductView(strProductId);
                            objPrdDtlsInfo = SPProductDetails.ProductDetailsViewByBranch(strProductId);
                        }

                        // Choosing a product sets its name and, with taxes shown, its default tax
                        // and tax type; NA leaves tax type empty and locked. Without the tax
                        // column the tax cells are cleared and taxAmt is set to 0.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objProInfo.ProductName;

                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = objPrdDtlsInfo.TaxId;

                                if (objPrdDtlsInfo.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = objPrdDtlsInfo.TaxType;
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
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                            }

                            // The unit combo cells of the row are filled with this product's
                            // units.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProductId, e.RowIndex);

                            if (strProductId != "")
                            {
                                // The figures are locked for typing when the product is
                                // batch-tracked and batches are kept, when godowns are kept, or
                                // when the batch cell holds "y". The quantities then come from the
                                // godown/batch popup opened from the Details cell (see
                                // dgvProduct_CellClick); otherwise they are typed directly.
                                if (!((!objPrdDtlsInfo.AllowBatch || !SettingsInfo._maintainBatch) && !SettingsInfo._maintainGodown
                                                  && (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y"))
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = true;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = false;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // Picking another unit converts the quantity into the product's base
                            // unit and puts the base unit back in the cell. Example: quantity 24
                            // with a conversion rate of 12 becomes 2, and gv becomes 24 * rate /
                            // 12. Free quantity is divided the same way.
                            if (strUnitPerQty != "")
                            {
                                UnitConversionRate = SPUnitConversion.UnitConversionRateView(strProductId, strUnitPerQty);
                                if (Quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Quantity / UnitConversionRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate / UnitConversionRate;
                                }

                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objProInfo.UnitId;

                                if (SettingsInfo._freeQuantity)
                                {
                                    if (FreeQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = FreeQty / UnitConversionRate;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // gv drives discount = gv * discountPer / 100, net value = gv -
                            // discount and amount = net + taxAmt, rounded to 4 places. Example: gv
                            // 200 at 5% gives discount 10, net 190, and amount 190 plus the row's
                            // tax amount.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (GV * InvDisPer) / 100;

                            try
                            {
                                // The written values are read back from the cells, so the next
                                // steps use what the cell holds.
                                Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;

                            try
                            {
                                NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            {                              
                            }
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            // Tax "1" empties and locks the tax type; any other tax lets the user
                            // choose Included or Excluded.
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
                            // Excluded tax is added on top of the net value, while Included tax is
                            // already inside it. Example: net 100 with tax 10 gives 110 when
                            // Excluded and 100 when Included.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                            }
                            // Tax grid totals are refreshed only while per-row taxes are shown.
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // A rate given for another unit is multiplied by that unit's
                            // conversion rate and the cell is set back to the base unit. Example:
                            // rate 5 with conversion rate 12 becomes 60, and gv becomes quantity *
                            // 60.
                            if (strUnitPerRate != "")
                                if (strUnitPerRate != objProInfo.UnitId)
                                {
                                    if (Rate != 0)
                                    {
                                        UnitConversionRate = SPUnitConversion.UnitConversionRateView(strProductId, strUnitPerRate);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = Rate * UnitConversionRate;

                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate * UnitConversionRate;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objProInfo.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            PurchaseDetails1Info objPrDtls1Info = new PurchaseDetails1Info();
                            // When a saved return is being edited, free quantity on a line linked
                            // to an invoice line is capped at what that invoice line still allows.
                            if (strPurchaseReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    objPrDtls1Info = SPPurchaseDetails1.PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strPurchaseReturnIdToEdit);
                                    if (FreeQty > objPrDtls1Info.FreeQty)
                                    {
                                        FreeQty = objPrDtls1Info.FreeQty;
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = objPrDtls1Info.FreeQty.ToString();
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            PurchaseDetails1Info objPrDtls1Info = new PurchaseDetails1Info();
                            // Quantity gets the same cap, then gv = quantity * rate. Example: 10
                            // typed with 8 allowed becomes 8, and at rate 5 gv is 40.
                            if (strPurchaseReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    objPrDtls1Info = SPPurchaseDetails1.PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strPurchaseReturnIdToEdit);
                                    if (Quantity > objPrDtls1Info.Qty)
                                    {
                                        Quantity = objPrDtls1Info.Qty;
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Quantity;
                                    }
                                }
                            }

                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // A new amount reaches the grand total and the tax grid through
                            // CalcTotalAmt.
                            CalcTotalAmt();
                        }

                        // Every pass ends by recomputing the row's tax from NetValue as read at
                        // the start of the pass; when taxAmt changes, its branch runs next.
                        CalculateTaxAmtofProduct(e.RowIndex, NetValue);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // When the product cell edit ends, the combo's value goes into the cell and the
                // combo is hidden. If the product differs from the one recorded in CellBeginEdit,
                // the old product's splits are dropped, a rate is proposed, and quantities, links
                // and amount are reset.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // Writing the code raises CellValueChanged, which fills productName with the
                    // newly chosen product, so the old product is known only from strPrdToClear.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;

                    DataTable dtb = (DataTable)mcmbObj.DataSource;

                    // CellBeginEdit enlarged the row to fit the combo; the row height goes back to
                    // the template height.
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;

                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Keeps only the godown and batch rows for products other than
                                // the one the row held before this edit. Doubling quotes keeps a
                                // code that contains a quote from breaking the filter.
                                System.Data.DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (drow.Length > 0)
                                {
                                    DataSet myDataSet = new DataSet();
                                    myDataSet.Merge(drow);
                                    dtblGdnAndBthDetails = myDataSet.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }

                        // The resets below run with isValueChange off, so they do not set off a
                        // recalculation for each cell.
                        isValueChange = false;

                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            // The product's purchase rate replaces the rate unless it is zero and
                            // a rate is already there; a zero rate still fills an empty cell.
                            decimal decRate = decimal.Parse(SPProduct.ProductRateForPurchase(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()).ToString());
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || decRate != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate.ToString();
                            }
                        }

                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        // Emptying orderDtlsId and detailsId unties a changed line from its
                        // invoice line and from its saved detail row.
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";

                        isValueChange = true;

                        // amount is written with isValueChange back on, so CellValueChanged's
                        // amount branch refreshes the totals.
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    // Empty or missing cells count as 0. The percent is capped at 100, then
                    // discount, net and amount are rebuilt as in the gv branch of
                    // CellValueChanged. Example: gv 200 with 150% becomes 100%, discount 200 and
                    // net 0.
                    decimal GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal divPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    if (divPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        divPer = 100;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (GV * divPer) / 100;
                    decimal Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;
                    decimal NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    // The amount includes taxAmt only for Excluded tax.
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    // A discount larger than gv is reset to 0, and the percent is worked back from
                    // the amount. Example: gv 200 with discount 30 gives 15%. With gv 0 the
                    // percent is set to 0 and no division happens.
                    decimal GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ?
                                                             "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == ""
                                                             ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());

                    decimal Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    if (Discount > GV)
                    {
                        Discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }

                    if (GV != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (Discount * 100) / GV;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;
                    decimal NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // While an invoice is selected only quantity and free quantity can be edited. For
                // the product cell, when the grid has the focus, the combo is sized onto the cell,
                // refilled and set to the current code, and that code is stored in strPrdToClear
                // for CellEndEdit.
                string strColumnName = dgvProduct.Columns[e.ColumnIndex].Name;

                if (cmbInvoiceNo.SelectedValue != null && strColumnName != "quantity" && strColumnName != "freeQty")
                {
                    e.Cancel = true;
                }
                else if (dgvProduct.Focused && dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;

                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");

                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }

                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // A new row gets the grey check cell and the Details text with isRemove on, so
                // these writes do not mark it. When the added row is not the first, the row above
                // it is checked for product code and name.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;

                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The Details cell opens the godown/batch popup only for a row with a product
                // whose quantity is locked, meaning its figures come from the popup.
                // inCurrentRowIndex tells CallFromGodownAndBatchPopup which row to update.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly == true)
                            {
                                inCurrentRowIndex = e.RowIndex;

                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The floating combo does not move with the grid, so it is hidden on scroll.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }
        #endregion dgvProduct

        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter goes to the party, and Backspace goes back to the voucher date.
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                    txtVoucherDate.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR60:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to the party, and Backspace goes back to the voucher date.
            if (e.KeyCode == Keys.Return)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
        }

        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to purchase account, currency or the first product cell. Backspace goes
            // back to invoice, party or date, to the first that can take the focus.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbPurchaseAcc.Enabled)
                    cmbPurchaseAcc.Focus();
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
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to currency or the first product cell. Backspace at the start goes back
            // through tax type, invoice, party and date.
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
                if (cmbPurchaseAcc.Text.Trim() == "" || cmbPurchaseAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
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
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // The total labels carry the currency text, so they are rewritten when the currency
            // changes.
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Credit period accepts whole numbers only.
            IntigerFieldKeypress(sender, e);
        }

        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new tax type clears both kept tax figures. For Applicable to product the
                // per-row tax columns are shown and each product row gets its product's default
                // tax and tax type again; otherwise row taxes are cleared and taxAmt is set to 0.
                // The tax grid is then rebuilt and all totals recomputed.
                if (cmbTaxType.Text != "")
                {
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        this.dgvProduct.Columns["tax"].Visible = true;
                        this.dgvProduct.Columns["taxType"].Visible = true;
                        this.dgvProduct.Columns["taxAmt"].Visible = true;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo InfoPrdDetails = 
                                    SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());

                                dr.Cells["tax"].Value = InfoPrdDetails.TaxId;

                                if (InfoPrdDetails.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = InfoPrdDetails.TaxType;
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
                        this.dgvProduct.Columns["tax"].Visible = false;
                        this.dgvProduct.Columns["taxType"].Visible = false;
                        this.dgvProduct.Columns["taxAmt"].Visible = false;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (!dr.IsNewRow)
                            {
                                // Each of these writes raises CellValueChanged, so the row amounts
                                // are rebuilt without tax.
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;

                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // FillTaxGrid must run before CalCurrtaxTotal, which fills the rows that
                    // FillTaxGrid creates.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                    
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR79:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }

        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes the tax-on-tax row. The last row whose mode is Bill-Tax is used. Its
                // tax details list the taxes it is charged on, and its amount is the sum of those
                // rows' amounts times its rate / 100, rounded to 4 places and kept in
                // dTaxOfPrdTax. Example: taxes of 40 and 60 under a 10% Bill-Tax give 10. The tax
                // label is then refreshed.
                int index = -1;
                string taxId = "";

                if (dgvTax.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                taxId = dr.Cells["id"].Value.ToString();
                                index = dr.Index;
                            }
                        }
                    }

                    if (taxId != "")
                    {
                        decimal taxAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo InfoTaxDetails = SpTax.TaxMasterView(taxId);
                        DataTable dtTax = new DataTable();
                        dtTax = SPTaxDetails.TaxDetailsViewByTaxId(taxId);
                        foreach (DataRow dr in dtTax.Rows)
                        {
                            foreach (DataGridViewRow d in dgvTax.Rows)
                            {
                                if (d.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (d.Cells["amt"].Value != null)
                                    {
                                        taxAmt += decimal.Parse(d.Cells["amt"].Value.ToString())
                                            * InfoTaxDetails.Rate / 100;
                                    }
                                }
                            }
                        }
                        if (index != -1)
                        {
                            taxAmt = Decimal.Round(taxAmt, 4);
                            dTaxOfPrdTax = taxAmt;
                            dgvTax.Rows[index].Cells["amt"].Value = taxAmt.ToString();
                        }
                    }


                    TaxTotal();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR80:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                // A tax type other than NA with no taxes in dgvTax falls back to NA. The message
                // appears only when the user is not heading to Clear or Close, the form is not
                // closing, and this form is the active MDI child.
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA" && this.dgvTax.Rows.Count == 0)
                    {
                        if (btnClear.Focused == false && btnClose.Focused == false && isFormClosing == false &&
                            MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR83:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for saving or editing the purchase return
        /// </summary>
        public void SaveOrEdit()
        {
            // Order of writes: master add or edit; on edit, old postings, party balances and
            // details are removed; the forex difference; one details1 row per complete line, with
            // details2 rows and stock postings per split; ledger postings; a party balance against
            // the invoice. Grid amounts are in the chosen currency and are multiplied by the
            // conversion rate before storing.
            isSaveDone = false;
            try
            {
                CurrencyInfo objInfoCurrency = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                PurchaseReturnMasterInfo objInfoPurchaseReturnMaster = new PurchaseReturnMasterInfo();

                objInfoPurchaseReturnMaster.ReturnNo = txtVoucherNo.Text;

                #region PurchaseReturnMaster

                #region Fixed value

                // This screen has no entry for additional cost or bill discount, so both are
                // stored as 0.
                objInfoPurchaseReturnMaster.AdditionalCost = 0;
                objInfoPurchaseReturnMaster.BillDiscount = 0;

                #endregion
                // An empty PurchaseMasterId means the return is not tied to an invoice.
                objInfoPurchaseReturnMaster.PurchaseMasterId = cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                objInfoPurchaseReturnMaster.PurchaseAccount = cmbPurchaseAcc.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.UserId = PublicVariables._currentUserId;
                objInfoPurchaseReturnMaster.Narration = txtNarration.Text.Trim();
                // The conversion id is looked up for currency, date and branch; EverythingOk has
                // already refused the save when there is none.
                objInfoPurchaseReturnMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo objInfoConCurrencyConversion = SPCurrencyConversion.CurrencyConversionView(objInfoPurchaseReturnMaster.CurrecyConversionId);
                // Totals are parsed back from the labels and converted. Example: lblGrand "250 X"
                // with a rate of 4 stores 1000.
                objInfoPurchaseReturnMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyConversion.Rate;
                objInfoPurchaseReturnMaster.Optional = cbxOptional.Checked;
                objInfoPurchaseReturnMaster.TaxType = cmbTaxType.Text;
                objInfoPurchaseReturnMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyConversion.Rate;

                // NA stores tax id "1" with amount 0 in both tax slots.
                if (cmbTaxType.Text == "NA")
                {
                    objInfoPurchaseReturnMaster.TaxId1 = objInfoPurchaseReturnMaster.TaxId2 = "1";
                    objInfoPurchaseReturnMaster.TaxAmount1 = objInfoPurchaseReturnMaster.TaxAmount2 = 0;
                }
                else
                {
                    foreach (DataGridViewRow row in dgvTax.Rows)
                    {
                        if (row.Cells["mode"].Value != null)
                        {
                            // Applicable to product puts "1" in slot 1 and the Bill-Tax row in
                            // slot 2. Applicable to bill puts "1" in slot 2 and the Bill-Bill row
                            // in slot 1. When no row of the needed mode exists, the null checks
                            // below fill in "1" and 0.
                            if (cmbTaxType.Text == "Applicable to product")
                            {
                                objInfoPurchaseReturnMaster.TaxId1 = "1";
                                objInfoPurchaseReturnMaster.TaxAmount1 = 0;
                                if (row.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    objInfoPurchaseReturnMaster.TaxId2 =row.Cells["id"].Value.ToString();
                                    objInfoPurchaseReturnMaster.TaxAmount2 = decimal.Parse(row.Cells["amt"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                }
                            }
                            else if (cmbTaxType.Text == "Applicable to bill")
                            {
                                objInfoPurchaseReturnMaster.TaxId2 = "1";
                                objInfoPurchaseReturnMaster.TaxAmount2 = 0;
                                if (row.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    objInfoPurchaseReturnMaster.TaxId1 = row.Cells["id"].Value.ToString();
                                    objInfoPurchaseReturnMaster.TaxAmount1 = decimal.Parse(row.Cells["amt"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                }
                            }
                        }
                    }

                    if (objInfoPurchaseReturnMaster.TaxId2 == null)
                    {
                        objInfoPurchaseReturnMaster.TaxId2 = "1";
                        objInfoPurchaseReturnMaster.TaxAmount2 = 0;
                    }
                    if (objInfoPurchaseReturnMaster.TaxId1 == null)
                    {
                        objInfoPurchaseReturnMaster.TaxId1 = "1";
                        objInfoPurchaseReturnMaster.TaxAmount1 = 0;
                    }
                }
                objInfoPurchaseReturnMaster.Extra1 = "";
                objInfoPurchaseReturnMaster.Extra2 = "";

                #endregion

                #region Lorry Details

                objInfoPurchaseReturnMaster.LrNo = txtLRNo.Text.Trim();
                objInfoPurchaseReturnMaster.TransportCompany = txtTransportation.Text.Trim();

                #endregion

                DataTable dtblRet = new DataTable();
                #region Save or Edit

                // An empty strPurchaseReturnIdToEdit means a new return. The add call returns a
                // table whose first cell is the new master id and whose second cell is the return
                // number used.
                if (strPurchaseReturnIdToEdit == "")
                {
                    dtblRet = SPPurchaseReturnMaster.PurchaseReturnMasterAdd(objInfoPurchaseReturnMaster);
                }
                else
                {
                    objInfoPurchaseReturnMaster.ReturnMasterId = strPurchaseReturnIdToEdit;
                    SPPurchaseReturnMaster.PurchaseReturnMasterEdit(objInfoPurchaseReturnMaster);
                }

                #endregion

                #region PurchaseReturn1 save

                PurchaseReturnDetails1Info objInfoPurchaseReturnDetails1 = new PurchaseReturnDetails1Info();

                if (strPurchaseReturnIdToEdit == "")
                {
                    objInfoPurchaseReturnDetails1.ReturnMasterId = dtblRet.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    #region Deleting StockPosting and LedgerPosting

                    // Editing rewrites everything below the master: old stock and ledger postings,
                    // party balances and both detail levels are deleted, then written again from
                    // the grid.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strPurchaseReturnIdToEdit, "Purchase Return", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPurchaseReturnIdToEdit, "Purchase Return");
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strPurchaseReturnIdToEdit, "Purchase Return");
                    SPPurchaseReturnMaster.PurchaseReturnDtls1andDtls2DeleteByPRMasterId(strPurchaseReturnIdToEdit);

                    #endregion
                    objInfoPurchaseReturnDetails1.ReturnMasterId = strPurchaseReturnIdToEdit;
                }

                #region PurchaseMasterInfo

                // For a return tied to an invoice with a different conversion, the difference
                // between the total at the invoice's rate and at this rate goes to the Forex
                // Gain/Loss ledger. Example: total 100 at invoice rate 82 and return rate 80 gives
                // 8200 against 8000, so 200 is credited; the other way round it is debited.
                if (objInfoPurchaseReturnMaster.PurchaseMasterId != "")
                {
                    PurchaseMasterInfo InfoPM = SPPurchaseMaster.PurchaseMasterView(objInfoPurchaseReturnMaster.PurchaseMasterId);
                    {
                        if (objInfoPurchaseReturnMaster.CurrecyConversionId != InfoPM.CurrecyConversionId)
                        {
                            CurrencyConversionInfo objInfoConCurrencyOld = SPCurrencyConversion.CurrencyConversionView(InfoPM.CurrecyConversionId);
                            decimal dGrandRateAmtOld = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyOld.Rate;
                            if (dGrandRateAmtOld != objInfoPurchaseReturnMaster.TotalAmount)
                            {
                                LedgerPostingInfo InfoLPForex = new LedgerPostingInfo();
                                AccountLedgerInfo objInfoForexAccLdr = SpAccountLedger.AccountLedgerViewByName("Forex Gain/Loss");
                                InfoLPForex.Date = DateTime.Parse(txtVoucherDate.Text);
                                InfoLPForex.VoucherType = "Purchase Return";
                                InfoLPForex.VoucherNo = objInfoPurchaseReturnDetails1.ReturnMasterId;
                                InfoLPForex.LedgerId = objInfoForexAccLdr.LedgerId;
                                InfoLPForex.Optional = cbxOptional.Checked;
                                InfoLPForex.BranchId = PublicVariables._branchId;
                                InfoLPForex.Extra1 = "";
                                InfoLPForex.Extra2 = "";
                                if (dGrandRateAmtOld > objInfoPurchaseReturnMaster.TotalAmount)
                                {
                                    InfoLPForex.Debit = 0;
                                    InfoLPForex.Credit = dGrandRateAmtOld - objInfoPurchaseReturnMaster.TotalAmount;
                                    SPLedgerPosting.LedgerPostingAdd(InfoLPForex);
                                }
                                else if (objInfoPurchaseReturnMaster.TotalAmount > dGrandRateAmtOld)
                                {
                                    InfoLPForex.Debit = objInfoPurchaseReturnMaster.TotalAmount - dGrandRateAmtOld;
                                    InfoLPForex.Credit = 0;
                                    SPLedgerPosting.LedgerPostingAdd(InfoLPForex);
                                }
                            }
                        }
                    }
                }
                #endregion

                objInfoPurchaseReturnDetails1.Extra1 = "";
                objInfoPurchaseReturnDetails1.Extra2 = "";
                // Only rows whose check cell is set and not "x" are saved; a row whose check was
                // never written is skipped like an incomplete one.
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            if (!row.IsNewRow)
                            {
                                objInfoPurchaseReturnDetails1.PurchaseDetails1Id = row.Cells["orderDtlsId"].Value == null ? "" : row.Cells["orderDtlsId"].Value.ToString();
                                objInfoPurchaseReturnDetails1.ProductCode = row.Cells["productCode"].Value.ToString();

                                #region  PRODUCT RATE SAVING

                                // A return not tied to an invoice also stores the line rate,
                                // converted to the base currency, as the product's purchase rate.
                                if (objInfoPurchaseReturnMaster.PurchaseMasterId == "")
                                {
                                    // If multi currency selected save the rate converted according to currency conversion.
                                    ProductDetailsInfo InfoProduct = SPProductDetails.ProductDetailsViewByBranch(objInfoPurchaseReturnDetails1.ProductCode);
                                    InfoProduct.PurchaseRate = decimal.Parse(row.Cells["rate"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                    SPProductDetails.ProductDetailsEdit(InfoProduct);
                                }

                                #endregion

                                // Quantities are stored as entered, while rates and amounts are
                                // converted.
                                objInfoPurchaseReturnDetails1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());
                                if (SettingsInfo._freeQuantity)
                                {
                                    objInfoPurchaseReturnDetails1.FreeQty = decimal.Parse(row.Cells["freeQty"].Value.ToString());
                                }
                                else
                                {
                                    objInfoPurchaseReturnDetails1.FreeQty = 0;
                                }
                                objInfoPurchaseReturnDetails1.UnitId = row.Cells["unitPerQty"].Value.ToString();
                                objInfoPurchaseReturnDetails1.Rate = decimal.Parse(row.Cells["rate"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                objInfoPurchaseReturnDetails1.GrossAmount = decimal.Parse(row.Cells["gv"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                objInfoPurchaseReturnDetails1.DiscountPercentage = decimal.Parse(row.Cells["discountPer"].Value.ToString());
                                objInfoPurchaseReturnDetails1.NetAmount = decimal.Parse(row.Cells["netValue"].Value.ToString()) * objInfoConCurrencyConversion.Rate;

                                // Tax values are read from the row only while the tax column is
                                // shown; otherwise the line is stored with no tax.
                                if (dgvProduct.Columns["tax"].Visible)
                                {
                                    objInfoPurchaseReturnDetails1.TaxId = row.Cells["tax"].Value.ToString();
                                    objInfoPurchaseReturnDetails1.TaxType = row.Cells["taxType"].Value == null ? "NA" : row.Cells["taxType"].Value.ToString();
                                    objInfoPurchaseReturnDetails1.TaxAmount = decimal.Parse(row.Cells["taxAmt"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                }
                                else
                                {
                                    objInfoPurchaseReturnDetails1.TaxId = "1";
                                    objInfoPurchaseReturnDetails1.TaxType = "NA";
                                    objInfoPurchaseReturnDetails1.TaxAmount = 0;
                                }

                                objInfoPurchaseReturnDetails1.Amount = decimal.Parse(row.Cells["amount"].Value.ToString()) * objInfoConCurrencyConversion.Rate;

                                #region Insert PurchaseReturnDetails1 and get the id

                                // The returned id links the details2 rows written next.
                                string strPurchaseReturnDtls1Id = "";
                                strPurchaseReturnDtls1Id = SPPurchaseReturnDetails1.PurchaseReturnDetails1Add(objInfoPurchaseReturnDetails1);

                                #endregion

                                #region PurchaseReturnDetails2

                                InfoPurchaseReturnDetails2.Extra1 = "";
                                InfoPurchaseReturnDetails2.Extra2 = "";
                                InfoPurchaseReturnDetails2.ReturnDetails1Id = strPurchaseReturnDtls1Id;
                                InfoPurchaseReturnDetails2.UnitId = objInfoPurchaseReturnDetails1.UnitId;

                                // A product with rows in dtblGdnAndBthDetails gets one details2
                                // row and one stock posting per split row. isDo marks the other
                                // case, where the line is stored once in Primary Location with
                                // batch "1".
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + objInfoPurchaseReturnDetails1.ProductCode.Replace("'", "''") + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow dtrBthDtls in dtblGdnAndBthDetails.Rows)
                                        {
                                            // check product code for different godown and batch
                                            if (dtrBthDtls["prdCode"].ToString() == objInfoPurchaseReturnDetails1.ProductCode)
                                            {
                                                // Lines whose figures came from the popup (Details
                                                // shown and quantity locked) take quantity, rate and
                                                // discount from each split row; other lines repeat
                                                // the line's own figures for every split row.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && row.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoPurchaseReturnDetails2.Rate = decimal.Parse(dtrBthDtls["rate"].ToString()) * objInfoConCurrencyConversion.Rate;
                                                    InfoPurchaseReturnDetails2.Qty = decimal.Parse(dtrBthDtls["qty"].ToString());
                                                    InfoPurchaseReturnDetails2.FreeQty = decimal.Parse(dtrBthDtls["freeQty"].ToString() == "" ? "0" : dtrBthDtls["freeQty"].ToString());
                                                    InfoPurchaseReturnDetails2.DiscountPercentage = decimal.Parse(dtrBthDtls["disPer"].ToString());
                                                }
                                                else
                                                {
                                                    InfoPurchaseReturnDetails2.Rate = objInfoPurchaseReturnDetails1.Rate;
                                                    InfoPurchaseReturnDetails2.Qty = objInfoPurchaseReturnDetails1.Qty;
                                                    InfoPurchaseReturnDetails2.FreeQty = objInfoPurchaseReturnDetails1.FreeQty;
                                                    InfoPurchaseReturnDetails2.DiscountPercentage = objInfoPurchaseReturnDetails1.DiscountPercentage;
                                                }
                                                InfoPurchaseReturnDetails2.PurchaseDetails2Id = dtrBthDtls["modeId"].ToString();
                                                // An empty godown is stored as Primary Location.
                                                InfoPurchaseReturnDetails2.GodownId = dtrBthDtls["godown"].ToString() == "" ? "Primary Location" : dtrBthDtls["godown"].ToString();

                                                #region Selecting BatchId

                                                // A named batch is saved or found through
                                                // BatchSaveorEditandGetId to get its id. NA gets
                                                // fixed dates instead of the row's dates, and a row
                                                // with no batch name uses batch id "1".
                                                if (dtrBthDtls["batch"].ToString() != "")
                                                {
                                                    BatchInfo InfoBatch = new BatchInfo();
                                                    InfoBatch.BatchName = dtrBthDtls["batch"].ToString();

                                                    if (InfoBatch.BatchName != "NA")
                                                    {
                                                        InfoBatch.Mfd = DateTime.Parse(dtrBthDtls["mfd"].ToString());
                                                        InfoBatch.Expd = DateTime.Parse(dtrBthDtls["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        InfoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                        InfoBatch.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    InfoBatch.Extra1 = "";
                                                    InfoBatch.Extra2 = "";
                                                    InfoPurchaseReturnDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(InfoBatch);
                                                }
                                                else
                                                {
                                                    InfoPurchaseReturnDetails2.BatchId = "1";
                                                }
                                                // The split amount is rate times quantity, and free
                                                // quantity adds nothing. Example: rate 5 and qty 3
                                                // give 15.
                                                InfoPurchaseReturnDetails2.Amount = InfoPurchaseReturnDetails2.Rate * InfoPurchaseReturnDetails2.Qty;

                                                #endregion
                                                // InfoPurchaseReturnDetails2 is complete before
                                                // AddtoStockPosting runs, because that method reads
                                                // it.
                                                SPPurchaseReturnDetails2.PurchaseReturnDetails2Add(InfoPurchaseReturnDetails2); AddtoStockPosting(objInfoPurchaseReturnDetails1.ProductCode, objInfoPurchaseReturnDetails1.ReturnMasterId);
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

                                // Without splits, the whole line goes in as one details2 row
                                // carrying the line's amount.
                                if (isDo)
                                {
                                    InfoPurchaseReturnDetails2.Rate = objInfoPurchaseReturnDetails1.Rate;
                                    InfoPurchaseReturnDetails2.Qty = objInfoPurchaseReturnDetails1.Qty;
                                    InfoPurchaseReturnDetails2.FreeQty = objInfoPurchaseReturnDetails1.FreeQty;
                                    InfoPurchaseReturnDetails2.PurchaseDetails2Id = "";
                                    InfoPurchaseReturnDetails2.DiscountPercentage = objInfoPurchaseReturnDetails1.DiscountPercentage;
                                    InfoPurchaseReturnDetails2.GodownId = "Primary Location";
                                    InfoPurchaseReturnDetails2.BatchId = "1";
                                    InfoPurchaseReturnDetails2.Amount = objInfoPurchaseReturnDetails1.Amount;
                                    SPPurchaseReturnDetails2.PurchaseReturnDetails2Add(InfoPurchaseReturnDetails2);
                                    AddtoStockPosting(objInfoPurchaseReturnDetails1.ProductCode, objInfoPurchaseReturnDetails1.ReturnMasterId);
                                }
                                #endregion
                            }
                        }
                }

                // Ledger postings use the master id as voucher number, the same key that edit and
                // delete remove them by.
                SavePurchaseLedgerPosting(objInfoPurchaseReturnDetails1.ReturnMasterId, objInfoConCurrencyConversion.Rate);
                if (objInfoPurchaseReturnMaster.PurchaseMasterId != "")
                {
                    AccountLedgerInfo objInfoAccLdr = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    // A party balance row against the invoice is added only when both the party
                    // ledger and the company settings use bill-by-bill; it debits the converted
                    // grand total.
                    if (objInfoAccLdr.BillByBill && SettingsInfo._billByBill)
                    {
                        PartyBalanceInfo InfoPB = new PartyBalanceInfo();

                        InfoPB.AgainstvoucherNo = objInfoPurchaseReturnDetails1.ReturnMasterId;
                        InfoPB.AgainstVoucherType = "Purchase Return";
                        InfoPB.BranchId = PublicVariables._branchId;
                        InfoPB.Credit = 0;
                        InfoPB.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyConversion.Rate;
                        InfoPB.CurrencyConversionId = objInfoConCurrencyConversion.CurrecyConversionId;
                        InfoPB.CreditPeriod = objInfoAccLdr.CreditPeriod;
                        InfoPB.Date = DateTime.Parse(txtVoucherDate.Text);
                        InfoPB.Extra1 = "";
                        InfoPB.Extra2 = "";
                        InfoPB.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                        InfoPB.Optional = cbxOptional.Checked;
                        InfoPB.ReferenceType = "Against";
                        InfoPB.VoucherNo = objInfoPurchaseReturnMaster.PurchaseMasterId;
                        InfoPB.VoucherType = "Purchase Invoice";
                        SPPartyBalance.PartyBalanceAdd(InfoPB);
                    }
                }
                // Reached only when every write above succeeded.
                isSaveDone = true;
                if (strPurchaseReturnIdToEdit == "")
                {
                    // When the stored number differs from the one on screen, the user is shown
                    // both.
                    if (dtblRet.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Return number has been changed from " + txtVoucherNo.Text + " to " + dtblRet.Rows[0].ItemArray[1].ToString(),
                            "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                #endregion
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for saving or editing the ledgerpostings
        /// </summary>
        /// <param name="strPrMId"></param>
        /// <param name="dConRate"></param>
        public void SavePurchaseLedgerPosting(string strPrMId, decimal dConRate)
        {
            // Posts the return to the ledgers. The party is debited the grand total, the purchase
            // account is credited the total less tax, and each tax ledger with a nonzero amount in
            // dgvTax is credited its amount, all times dConRate. Example: grand 1100 with tax 100
            // at rate 1 debits the party 1100 and credits purchase 1000 and tax 100.
            try
            {
                LedgerPostingInfo objInfoLedgerPosting = new LedgerPostingInfo();
                objInfoLedgerPosting.VoucherNo = strPrMId;
                objInfoLedgerPosting.VoucherType = "Purchase Return";
                objInfoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                objInfoLedgerPosting.Optional = cbxOptional.Checked;
                objInfoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                objInfoLedgerPosting.Credit = 0;
                objInfoLedgerPosting.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * dConRate;
                objInfoLedgerPosting.Extra1 = "";
                objInfoLedgerPosting.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(objInfoLedgerPosting);

                objInfoLedgerPosting.LedgerId = cmbPurchaseAcc.SelectedValue.ToString();
                objInfoLedgerPosting.Debit = 0;
                objInfoLedgerPosting.Credit =
                (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) -
                    decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                SPLedgerPosting.LedgerPostingAdd(objInfoLedgerPosting);

                // Tax rows are posted only while the tax grid is shown, which FillTaxGrid does for
                // tax types other than NA.
                if (dgvTax.Visible)
                {
                    foreach (DataGridViewRow row in dgvTax.Rows)
                    {
                        if (decimal.Parse(row.Cells["amt"].Value.ToString()) != 0)
                        {
                            objInfoLedgerPosting.LedgerId = row.Cells["ledgerId"].Value.ToString();
                            objInfoLedgerPosting.Debit = 0;
                            objInfoLedgerPosting.Credit = decimal.Parse(row.Cells["amt"].Value.ToString()) * dConRate;
                            SPLedgerPosting.LedgerPostingAdd(objInfoLedgerPosting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR67" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown so that SaveOrEdit stops and isSaveDone stays false.
                throw;
            }
        }

        /// <summary>
        /// method for removing a row in productgrid
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // Removes the current grid row and its godown/batch rows, then returns the focus
                // to the same column of the row that becomes current. The placeholder row cannot
                // be removed, so its cells and unit lists are emptied instead, with isRemove on so
                // it is not marked.
                Boolean hasRef = true;
                int intColmn = dgvProduct.CurrentCell.ColumnIndex;

                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (hasRef)
                    {
                        #region Remove DataTable Rows

                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Filtering with <> keeps the rows of every other product; quotes
                                // in the code are doubled so the filter stays valid.
                                DataRow[] dtblFoundRow =
                                    dtblGdnAndBthDetails.Select("prdCode <>'" +
                                                                dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");

                                if (dtblFoundRow.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dtblFoundRow);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new DataTable();
                                }
                            }
                        }

                        #endregion

                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);

                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intColmn];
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
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell cmbBunitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell cmbBunitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    cmbBunitPerQty.DataSource = null;
                    cmbBunitPerRate.DataSource = null;
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intColmn];
                    dgvProduct.Focus();

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for deleting a purchase return
        /// </summary>
        public void DeletePurchaseReturn()
        {
            try
            {
                // Deletes the master by id, then the stock and ledger postings stored under that
                // id. The form then closes back to its caller, or is cleared for a new entry.
                SPPurchaseReturnMaster.PurchaseReturnMasterDelete(strPurchaseReturnIdToEdit);

                //Delete stockposting and ledgerposting
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strPurchaseReturnIdToEdit, "Purchase Return", PublicVariables._branchId);
                SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPurchaseReturnIdToEdit, "Purchase Return");

                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                if (isFromOther)
                {
                    Close();
                }
                else
                {
                    ClearPurchaseReturn();
                    dtblGdnAndBthDetails = new DataTable();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for clearing the purchase return
        /// </summary>
        public void ClearPurchaseReturn()
        {
            // Resets the form for a new return. The edit id is emptied, rows, totals and text
            // fields are cleared, header controls are unlocked, and the new-entry settings run
            // again. When the form came from another screen, the caller forms are closed and it
            // continues as a plain entry form.
            try
            {
                //clear all controls
                strDate = "";
                strCrdPeriod = "";
                strPurchaseReturnIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                cbxOptional.Checked = false;
                // Both labels keep the "value currency" form that the total parsers expect.
                lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                btnSearch.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                cmbInvoiceNo.Enabled = true;

                // A new return number and the working date come from InitialSettingsForSave.
                InitialSettingsForSave();
                CommonInitialSettings();

                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;
                cmbPurchaseAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                if (isFromOther)
                {
                    if (objfrmPurchaseReturnRegister != null)
                    {
                        objfrmPurchaseReturnRegister.Close();
                        objfrmPurchaseReturnRegister = null;
                    }

                    if (objrptPurchaseReturn != null)
                    {
                        objrptPurchaseReturn.Close();
                        objrptPurchaseReturn = null;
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
                    BringToFront ();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for cancelling a purchase invoice
        /// </summary>
        public void CancelPurchaseInvoice()
        {
            try
            {
                // Runs only while the party combo is enabled; otherwise the user is told that a
                // reference exists.
                if (cmbCashOrParty.Enabled)
                {
                    PurchaseMasterInfo objInfoPurchaseMaster = SPPurchaseMaster.PurchaseMasterView(strPurchaseReturnIdToEdit);
                    SPPurchaseMaster.PurchaseMasterEdit(objInfoPurchaseMaster);
                    DravitroMessage.Show("Cancelled successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    if (isFromOther)
                    {
                        Close();
                    }
                }
                else
                {
                    DravitroMessage.Show("Cant cancel , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for filling the productdatatble to the productgrid
        /// </summary>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                // Adds each product from the table whose code (the first column) is not in the
                // grid yet, with its purchase rate, then selects the first product cell. Codes
                // already present are skipped, so EverythingOk's duplicate check is not triggered.
                Boolean isFound;

                foreach (DataRow dtrProduct in dtblProduct.Rows)
                {
                    isFound = true;
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if (dgvr.Cells["productCode"].Value != null)
                            if (dgvr.Cells["productCode"].Value.ToString() == dtrProduct.ItemArray[0].ToString())
                            {
                                isFound = false;
                            }
                    }

                    if (isFound)
                    {
                        #region Fill prod and rate

                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        // Writing the code raises CellValueChanged, which fills name, tax and
                        // units; the rate is written after that.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrProduct.ItemArray[0].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForPurchase(dtrProduct.ItemArray[0].ToString()).ToString();

                        #endregion
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// method for search a product for purchase return
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                // Only one product popup is kept: an open one is closed before the new one is set
                // up for this form. This form stays disabled while the popup is in use.
                frmProductPopUp frmProductPopup = new frmProductPopUp();
                frmProductPopUp frmpopup = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frmpopup != null)
                {
                    frmpopup.Close();
                }
                frmProductPopup.CallFromPurchaseReturn(this);
                frmProductPopup.Cursor = Cursors.Default;
                frmProductPopup.MdiParent = MdiParent;
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// popupgodown and batch
        /// </summary>
        /// <param name="strPrdCode"></param>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Opens the godown/batch popup for one product. It passes only that product's
                // current splits, a flag that is true when cmbInvoiceNo has a value, and the id
                // being edited. Nothing opens while the form is closing, and this form stays
                // disabled while the popup is up.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp frmGodownAndBatchPopUp = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblPrdId = new DataTable();
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        // A null code becomes empty and quotes are doubled before filtering.
                        DataRow[] dtblFoundRow = dtblGdnAndBthDetails.Select("prdCode ='" + (strPrdCode ?? "").Replace("'", "''") + "'");
                        if (dtblFoundRow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(dtblFoundRow);
                            dtblPrdId = ds.Tables[0];
                        }
                    }
                    // Under Mono a form given its MDI parent after Show raises Load again, which clears
                    // the rows just put in, so the parent is set first.
                    frmGodownAndBatchPopUp.MdiParent = MdiParent;
                    if (cmbInvoiceNo.SelectedValue == null)
                    {
                        frmGodownAndBatchPopUp.CallFromPurchaseReturn(this, strPrdCode, dtblPrdId, false, strPurchaseReturnIdToEdit);
                    }
                    else
                    {
                        frmGodownAndBatchPopUp.CallFromPurchaseReturn(this, strPrdCode, dtblPrdId, true, strPurchaseReturnIdToEdit);
                    }
                    frmGodownAndBatchPopUp.Cursor = Cursors.Default;
                    Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// dowhenreturning cmbcashorparty
        /// </summary>
        /// <param name="strLederId"></param>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // Return point of the account ledger screen. The party list is reloaded, then the
                // new ledger is selected if one was created, else the party chosen before, else
                // none. If the new id is not in the list, the previous party is put back.
                Enabled = true;
                FillCashOrPartyCombo();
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
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                cmbCashOrParty.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// method for filling the interest parameter
        /// </summary>
        public void FillInterestParameterDatatable()
        {
            try
            {
                // Rebuilds dtblInterestParameter and copies in the stored interest periods
                // (ledger, from, to, rate) found for the Purchase Invoice type under the id being
                // edited.
                CreatingInterestDatatable();
                IntrestParameterSettingsSP InfoIntrestFillNewSP = new IntrestParameterSettingsSP();
                DataTable dt = InfoIntrestFillNewSP.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strPurchaseReturnIdToEdit);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow InvoiceInterest = dtblInterestParameter.NewRow();
                        // The row is added before its cells are set; the values end up the same
                        // either way.
                        dtblInterestParameter.Rows.Add(InvoiceInterest);
                        InvoiceInterest["LedgerId"] = dt.Rows[i]["ledgerId"].ToString();
                        InvoiceInterest["From"] = dt.Rows[i]["FromDate"].ToString();
                        InvoiceInterest["To"] = dt.Rows[i]["ToDate"].ToString();
                        InvoiceInterest["Interest"] = dt.Rows[i]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR69:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

    }
}
