namespace ValtaTra
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Security.Policy;
    using System.Windows.Forms;

    /// <summary>
    /// Sales invoice form
    /// </summary>
    internal partial class frmSalesInvoice : Form
    {
      

        #region Variables
        /// <summary>
        /// This is for  container
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This is for General class
        /// </summary>
        private General objGeneral = new General();

        /// <summary>
        /// This is for Account ledger sp object
        /// </summary>
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();

        /// <summary>
        /// This is for Combo validation class object
        /// </summary>
        private ComboValidation objComboValidation = new ComboValidation();

        /// <summary>
        /// This is for Date validation class object
        /// </summary>
        private DateValidation objDateValidation = new DateValidation();

        /// <summary>
        /// This is for OtherDate validation function class object
        /// </summary>
        private OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();

        /// <summary>
        /// This is for Interest parameter settings sp object
        /// </summary>
        private IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();

        /// <summary>
        /// This is for Transactions general fill class object
        /// </summary>
        private TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();

        /// <summary>
        /// This is for Product sp object
        /// </summary>
        private ProductSP SPProduct = new ProductSP();

        /// <summary>
        /// This is for Sales master sp object
        /// </summary>
        private SalesMasterSP SPSalesMaster = new SalesMasterSP();

        /// <summary>
        /// This is for Sales details1 sp object
        /// </summary>
        private SalesDetails1SP SPSalesDetails1 = new SalesDetails1SP();

        /// <summary>
        /// This is for Sales details2 sp object
        /// </summary>
        private SalesDetails2SP SPSalesDetails2 = new SalesDetails2SP();

        /// <summary>
        /// This is for Party balance sp object
        /// </summary>
        private PartyBalanceSP SPPartyBalance = new PartyBalanceSP();

        /// <summary>
        /// This is for Interest parameter details sp object
        /// </summary>
        private IntrestParameterDetailsSP SpInterestDetails = new IntrestParameterDetailsSP();

        /// <summary>
        /// This is for Delivery note master sp object
        /// </summary>
        private DeliveryNoteMasterSP SPDeliveryNoteMaster = new DeliveryNoteMasterSP();

        /// <summary>
        /// This is for Delivery note details1 sp object
        /// </summary>
        private DeliveryNoteDetails1SP SPDeliveryNoteDetails1 = new DeliveryNoteDetails1SP();

        /// <summary>
        /// This is for Delivery note details2 sp object
        /// </summary>
        private DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();

        /// <summary>
        /// This is for Unit conversion sp object
        /// </summary>
        private UnitConversionSP SPUnitConversion = new UnitConversionSP();

        /// <summary>
        /// This is for Currency conversion sp object
        /// </summary>
        private CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();

        /// <summary>
        /// This is for Check user privilege object
        /// </summary>
        private CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();

        /// <summary>
        /// This is for Currency settings sp object
        /// </summary>
        private CurrencySP SPCurrency = new CurrencySP();

        /// <summary>
        /// This is for Additional cost sp object
        /// </summary>
        private AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();

        /// <summary>
        /// This is for Product details sp object
        /// </summary>
        private ProductDetailsSP SPProductDetails = new ProductDetailsSP();

        /// <summary>
        /// This is for Batch sp object
        /// </summary>
        private BatchSP SPBatch = new BatchSP();

        /// <summary>
        /// This is for stock posting sp object
        /// </summary>
        private StockPostingSP SPStockPosting = new StockPostingSP();

        /// <summary>
        /// This is for Ledger posting sp object
        /// </summary>
        private LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();

        /// <summary>
        /// This is for Sales order master sp object
        /// </summary>
        private SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();

        /// <summary>
        /// This is for Sales order details1 sp object
        /// </summary>
        private SalesOrderDetails1SP SPSalesOrderDetails1 = new SalesOrderDetails1SP();

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isCash = false;

        /// <summary>
        /// This is for purchase details2 sp object
        /// </summary>
        private PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();

        /// <summary>
        /// This is for int type variable
        /// </summary>
        private int inKeyPrsCou = 0;

        /// <summary>
        /// This is for int type variable
        /// </summary>
        private int inArrOfRemoveIndex = 0;

        /// <summary>
        /// This is for int type variable
        /// </summary>
        private int inCurrentRowIndex = 0;       

        /// <summary>
        /// This is for DataTable variable
        /// </summary>
        private System.Data.DataTable dtblInterestParameter = new System.Data.DataTable();

        /// <summary>
        /// This is for decimal type variable
        /// </summary>
        private decimal dTaxOfPrdTax = new decimal(0);

        /// <summary>
        /// This is for decimal type variable
        /// </summary>
        private decimal dBillTax = new decimal(0);

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string[] strArrOfRemove = new string[100];

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strSalesInvoiceIdToEdit = "";

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strPrdToClear = "";

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strDate = "";

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strParaId = "";

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strOldLedgerId = "";

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strPricinglvl = "";

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isOrderOrDeliveryFil = false;

        /// <summary>
        /// This is for SalesDetails2 class object
        /// </summary>
        private SalesDetails2Info InfoSalesDetails2 = new SalesDetails2Info();

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isDo = false;

        /// <summary>
        /// This is for string type variable
        /// </summary>
        private string strPrintId = "";

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isRemove = false;

        /// <summary>
        /// This is for TaxMaster sp object
        /// </summary>
        private TaxMasterSP SpTax = new TaxMasterSP();       

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isEditFill = false;
        
        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isValueChange = true;

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isFromOther = false;

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isFormClosing = false;

        /// <summary>
        /// This is for bool type variable
        /// </summary>
        private bool isFromOrder = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSalesInvoice"/> class.
        /// </summary>
        public frmSalesInvoice()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region FormMethods

        /// <summary>
        /// This method is used as initial settings for save in page
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                // Delete is off for a new voucher. A number is generated for "Sales Invoice", and
                // the current date is set in both the text box and the picker.
                btnDelete.Enabled = false;
                objGeneral.GenerateVoucherNumber(txtInvoiceNo, "Sales Invoice");
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This method is used as common inital settings for the page
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                // The voucher date picker is held to the current financial year.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                // Forgets any detail ids queued for removal by an earlier edit.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;

                mcmbObj = new MultiColumnComboBox();

                mcmbObj.Visible = false;
                this.dgvProduct.Controls.Add(mcmbObj);

                // The guard keeps "Included" and "Excluded" from being added twice if this runs
                // again.
                if (taxType.Items.Count == 0)
                {
                    taxType.Items.AddRange(new object[] 
                    {
                        "Included", 
                        "Excluded"
                    });
                }

                this.objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);

                this.objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);

                this.FillCashOrPartyCombo();
                this.objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbSalesAcc, "25");

                // The default sales account is the ledger named "Sales Account".
                AccountLedgerInfo InfoledgerSalesAc = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = InfoledgerSalesAc.LedgerId;

                this.objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);

                cmbSalesMode.Text = "NA";
                cmbDrOrCr.Text = "Cr";
                cmbTaxType.Text = "NA";
                cmbPrint.SelectedIndex = 0;

                cmbOrderorDeliveryNo.Visible = false;
                lblOrderReceipt.Visible = false;

                // The tax grid and the additional cost and interest tables are rebuilt empty,
                // dropping anything from a previous voucher.
                this.FillTaxInGrid();
                CreateDataTableFroAdditionalCost();

                CreatingInterestDatatable();

                dgvProduct.Rows.Clear();

                // Columns for features that are turned off are hidden, not removed, so code
                // reading them by name still finds them.
                if (!SettingsInfo._freeQuantity)
                {
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                if (!SettingsInfo._tax)
                {
                    this.cmbTaxType.Visible = false;
                    dgvProduct.Columns["tax"].Visible = false;
                    dgvProduct.Columns["taxType"].Visible = false;
                    dgvProduct.Columns["taxAmt"].Visible = false;
                    dgvTax.Visible = false;
                    this.lblTaxTotal.Visible = false;
                    this.lblTaxAmt.Visible = false;
                    this.lblTaxType.Visible = false;
                }
                if (!SettingsInfo._multiCurrency)
                {
                    this.cmbCurrency.Enabled = false;
                }
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                this.txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used for order or delivery clear method
        /// </summary>
        public void OrderOrDeliveryClear()
        {
            try
            {
                // Unbinds the order or delivery list and unlocks pricing level, and currency too
                // when multi-currency is on.
                this.cmbOrderorDeliveryNo.DataSource = null;

                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                cmbPricingLevel.Enabled = true;
                // Product rows and godown/batch details are dropped only when they were loaded
                // from an order.
                if (isFromOrder)
                {
                    dgvProduct.Rows.Clear();
                    dtblGdnAndBthDetails = new System.Data.DataTable();
                    isFromOrder = false;
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        #region Ledger Combo Fill Methods
        

        /// <summary>
        /// This method is used to fill cash party combo
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                // DataSource is cleared before the new table is bound.
                cmbCashOrParty.DataSource = null;
                System.Data.DataTable dtblBank = SpAccountLedger.AccountLedgerGetWithBalance();
                cmbCashOrParty.DataSource = dtblBank;

                if (dtblBank.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";

                    System.Data.DataRow[] dRow;
                    // The ledger named exactly 'Cash' becomes the default. isCash is set here but
                    // never cleared here.
                    dRow = dtblBank.Select("ledgerName ='Cash'");
                    if (dRow.Length > 0)
                    {
                        isCash = true;
                        System.Data.DataSet dst = new System.Data.DataSet();
                        // Merge copies the matched rows into a new table. Its first column is
                        // taken as the value to select, so the ledger query must return ledgerId
                        // first.
                        dst.Merge(dRow);
                        cmbCashOrParty.SelectedValue = dst.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion Ledger Combo Fill Methods

        /// <summary>
        /// This method is used to fill order combo
        /// </summary>
        public void FillOrderCombo()
        {
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While a combo is being bound, SelectedValue or Text can read back as the row
                    // view's type name. The list is only reloaded once a real ledger id is
                    // selected.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isOrderOrDeliveryFil is true only while the list is rebound.
                        isOrderOrDeliveryFil = true;
                        this.cmbOrderorDeliveryNo.DataSource = SPSalesOrderMaster.GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (this.cmbOrderorDeliveryNo.DataSource != null)
                        {
                            this.cmbOrderorDeliveryNo.DisplayMember = "orderNo";
                            this.cmbOrderorDeliveryNo.ValueMember = "orderMasterId";
                            // Starts with no order selected, so the user must pick one;
                            // EverythingOk rejects "Against Order" mode with none selected.
                            cmbOrderorDeliveryNo.SelectedIndex = -1;
                        }
                        isOrderOrDeliveryFil = false;
                    }
                }

            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
       
        /// <summary>
        /// This method is used to fill delivery note combo
        /// </summary>
        public void FillDeliveryNoteCombo()
        {
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // Same flow as FillOrderCombo, but for the delivery notes of the selected
                        // ledger. Nothing is selected afterwards, so "Against Delivery Note" mode
                        // needs an explicit pick.
                        isOrderOrDeliveryFil = true;

                        this.cmbOrderorDeliveryNo.DataSource = SPDeliveryNoteMaster.GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (this.cmbOrderorDeliveryNo.DataSource != null)
                        {
                            this.cmbOrderorDeliveryNo.DisplayMember = "deliveryNoteNo";
                            this.cmbOrderorDeliveryNo.ValueMember = "deliveryNoteMasterId";
                            cmbOrderorDeliveryNo.SelectedIndex = -1;
                        }

                        isOrderOrDeliveryFil = false;
                    }
                }

            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI57:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used to call from additonalcost
        /// </summary>
        /// <param name="dtbl">datatable</param>
        public void CallFromAdditonalcost(System.Data.DataTable dtbl)
        {
            try
            {
                // The table from the additional cost window replaces dtblAdditionalCost.
                this.dtblAdditionalCost = dtbl;
                decimal dAdditionalCost = 0;
                // Compute on an empty table would give DBNull, so the sum is taken only when rows
                // exist; with no rows the field shows 0.
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    dAdditionalCost = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                    this.txtAddtional.Text = dAdditionalCost.ToString();
                }
                else
                {
                    this.txtAddtional.Text = "0";
                }

                // Totals are recomputed because the bill discount limit and the total depend on
                // the additional cost.
                CalcTotalAmt();

                // The form is re-enabled and brought to the front so input returns here.
                this.Enabled = true;
                Activate();
                this.BringToFront();
                txtNarration.Focus();
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI68:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used for Create datatable for additional cost
        /// </summary>
        public void CreateDataTableFroAdditionalCost()
        {
            try
            {
                dtblAdditionalCost = new System.Data.DataTable();

                DataColumn dclm = new DataColumn("costId");
                this.dtblAdditionalCost.Columns.Add(dclm);
                dclm = new DataColumn("ledgerId");
                this.dtblAdditionalCost.Columns.Add(dclm);
                // amount is typed decimal so Sum(amount) adds numbers; the other columns are
                // untyped strings.
                dclm = new DataColumn("amount", typeof(decimal));
                this.dtblAdditionalCost.Columns.Add(dclm);
                dclm = new DataColumn("branchId");
                this.dtblAdditionalCost.Columns.Add(dclm);
                // BankAccount is read from the first row only, as the contra ledger for a Dr cost.
                dclm = new DataColumn("BankAccount");
                this.dtblAdditionalCost.Columns.Add(dclm);
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI70:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used for DropDownCombo
        /// </summary>
        /// <param name="e">contains the key event value</param>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space sends F4, which opens the focused combo's list.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used to add to stock posting
        /// </summary>
        /// <param name="StrPrd">string value</param>
        /// <param name="strMaster">string value</param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            // Posts one invoice line from InfoSalesDetails2, which must already hold that line's
            // details. StrPrd is the product code and strMaster the invoice voucher id. Errors are
            // shown, not rethrown, so the caller carries on after a failed posting.
            try
            {
                StockPostingInfo InfostockPosting = new StockPostingInfo();

                InfostockPosting.BatchId = InfoSalesDetails2.BatchId;
                InfostockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                InfostockPosting.Extra1 = "";
                InfostockPosting.Extra2 = "";
                InfostockPosting.GodownId = InfoSalesDetails2.GodownId;
                InfostockPosting.InwardQty = 0;
                InfostockPosting.Optional = this.cbxOptional.Checked;
                // Free quantity leaves stock too: 10 sold plus 2 free posts 12 outward.
                InfostockPosting.OutwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                InfostockPosting.ProductCode = StrPrd;
                InfostockPosting.Rate = InfoSalesDetails2.Rate;
                InfostockPosting.UnitId = InfoSalesDetails2.UnitId;
                InfostockPosting.VoucherNo = strMaster;
                InfostockPosting.VoucherType = "Sales Invoice";

                this.SPStockPosting.StockPostingAdd(InfostockPosting);

                // A second posting is made only for lines tied to a delivery note detail, and only
                // while a note is selected. It reuses the same posting object, so every field that
                // must differ from the invoice posting is overwritten below.
                if (InfoSalesDetails2.DeliveryNoteDetails2Id != "NA" && cmbOrderorDeliveryNo.SelectedValue != null)
                {
                    DeliveryNoteDetails2Info InfoDeliveryNoteDetails2 = new DeliveryNoteDetails2Info();
                    InfoDeliveryNoteDetails2 = SPDeliveryNoteDetails2.DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI(InfoSalesDetails2.DeliveryNoteDetails2Id, InfoSalesDetails2.SalesDetails1Id);

                    decimal dQty = InfoDeliveryNoteDetails2.Qty + InfoDeliveryNoteDetails2.FreeQty;
                    // When the invoice line comes from a delivery note, the inward quantity put
                    // back against the note is capped at what the note still has left. Invoice 8 +
                    // 2 free = 10 against a remaining 6 + 0 gives 6; invoice 4 + 1 = 5 gives 5.
                    if (InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty >= dQty)
                        InfostockPosting.InwardQty = dQty;
                    else
                        InfostockPosting.InwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                    InfostockPosting.OutwardQty = 0;
                    DeliveryNoteMasterInfo InfoDelvMaster = SPDeliveryNoteMaster.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    CurrencyConversionInfo InfoCur = SPCurrencyConversion.CurrencyConversionView(InfoDelvMaster.CurrecyConversionId);
                    // The note's rate is in the note's own currency and is scaled by that note's
                    // conversion rate, e.g. 12.5 × 2 = 25.
                    InfostockPosting.Rate = InfoDeliveryNoteDetails2.Rate * InfoCur.Rate;
                    // This posting is filed under the delivery note's master id with the invoice
                    // as its reference, so it can be matched to both vouchers.
                    InfostockPosting.VoucherNo = cmbOrderorDeliveryNo.SelectedValue.ToString();
                    InfostockPosting.VoucherType = "Delivery Note";
                    InfostockPosting.ReferenceNo = strMaster;
                    InfostockPosting.ReferenceType = "Sales Invoice";
                    SPStockPosting.StockPostingAddAgainst(InfostockPosting);
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used for everything ok
        /// </summary>
        /// <returns>return the value</returns>
        public bool EverythingOk()
        {
            // Checks run in order and stop at the first failure, which is shown and focused. Any
            // exception also returns false.
            bool b = true;
            try
            {
                if (txtVoucherDate.Text == "")
                {
                    b = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    b = false;
                    DravitroMessage.Show("Select cash/party","Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (txtCreditPeriod.Text == "")
                {
                    b = false;
                    DravitroMessage.Show("Enter credit period", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCreditPeriod.Focus();
                }
                else if (cmbSalesMode.Text == "Against Order" && cmbOrderorDeliveryNo.SelectedValue == null)
                {
                    b = false;
                    DravitroMessage.Show("Select order number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Text == "Against Delivery Note" && cmbOrderorDeliveryNo.SelectedValue == null)
                {
                    b = false;
                    DravitroMessage.Show("Select deliveryNote number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesAcc.SelectedValue == null)
                {
                    b = false;
                    DravitroMessage.Show("Select sales account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbSalesAcc.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    b = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    b = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    int inCount = 0;
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        // Only rows with a header value count here. A row with no header value is
                        // neither counted as complete nor reported as invalid.
                        if (dgvr.HeaderCell.Value != null)
                        {
                            if (dgvr.HeaderCell.Value.ToString() != "+")
                            {
                                if (!dgvr.IsNewRow)
                                {
                                    inCount++;
                                }
                            }
                        }
                    }
                    // inCount counts rows whose header is set and is not "+". Zero means there is
                    // no complete product row.
                    if (inCount > 0)
                    {
                        string sr = "Rows ";
                        int h = 0;
                        int inFirstIndex = 0;

                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if (dgvr.HeaderCell.Value != null)
                            {
                                if (dgvr.HeaderCell.Value.ToString() == "+")
                                {
                                    b = false;
                                    if (h == 0)
                                    {
                                        // Row numbers in the message are 1-based: flagged indices
                                        // 1 and 4 read "Rows 2, 5 contains invalid entries...".
                                        // inFirstIndex keeps the first one so focus can return to
                                        // it.
                                        sr += Convert.ToString(dgvr.Index + 1);
                                        inFirstIndex = dgvr.Index;
                                        h++;
                                    }
                                    else
                                    {
                                        sr = sr + ", " + Convert.ToString(dgvr.Index + 1);
                                    }
                                }
                            }
                        }

                        bool isMoveOut = false;

                        if (!b)
                        {
                            sr = sr + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(sr, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                b = true;

                                for (int ijk = 0; ijk < dgvProduct.Rows.Count; ijk++)
                                {
                                    // The loop index is stepped back after each flagged row. After
                                    // RemoveAt, the next row has moved into this index. After the
                                    // new row is cleared, its header is no longer "+", so the loop
                                    // then moves on.
                                    if ((dgvProduct.Rows[ijk].HeaderCell.Value == null ? "" : dgvProduct.Rows[ijk].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[ijk].IsNewRow)
                                        {
                                            // Rows that were already saved carry a detailsId. It
                                            // is queued in strArrOfRemove so the stored detail can
                                            // be removed on save.
                                            if ((dgvProduct.Rows[ijk].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[ijk].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[ijk].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvProduct.Rows.RemoveAt(ijk);
                                        }
                                        else
                                        {
                                            // The grid's new row is emptied and its unit lists
                                            // unbound instead of being removed.
                                            dgvProduct.Rows[ijk].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[ijk].Cells["productName"].Value = "";
                                            dgvProduct.Rows[ijk].Cells["rate"].Value = "";
                                            dgvProduct.Rows[ijk].Cells["amount"].Value = "";

                                            DataGridViewComboBoxCell CellUnitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, ijk];
                                            DataGridViewComboBoxCell CellUnitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, ijk];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, ijk].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, ijk].Value = null;

                                            CellUnitPerQty.DataSource = null;
                                            CellUnitPerRate.DataSource = null;
                                            // isRemove is true only while the header and check
                                            // cells are reset.
                                            isRemove = true;
                                            dgvProduct.Rows[ijk].HeaderCell.Value = "";
                                            dgvProduct.Rows[ijk].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        ijk--;
                                    }
                                }
                                CalcTotalAmt();
                            }
                            else
                            {
                                // Answering No leaves b false and skips the duplicate check. Focus
                                // goes to the first empty or zero cell of the first flagged row,
                                // checked in the order product code, quantity, unit, rate, rate
                                // unit.
                                isMoveOut = true;
                                dgvProduct.Focus();
                                // A quantity or rate that is not a number makes decimal.Parse
                                // throw, and the catch turns that into a false result.
                                if ((dgvProduct.Rows[inFirstIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inFirstIndex].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstIndex].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstIndex].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inFirstIndex].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstIndex].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inFirstIndex].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inFirstIndex].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstIndex].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inFirstIndex].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstIndex].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inFirstIndex].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstIndex].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inFirstIndex].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inFirstIndex].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inFirstIndex].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inFirstIndex].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inFirstIndex].Cells["unitPerRate"].Selected = true;
                            }
                        }

                        if (!isMoveOut)
                        {
                            // Every pair of distinct rows with non-empty product codes is
                            // compared, so a product may appear only once per invoice. The first
                            // repeat shows one message, selects the inner loop's row and ends both
                            // loops.
                            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow dgvrw in dgvProduct.Rows)
                                {
                                    if (dgvr.Index != dgvrw.Index)
                                    {
                                        if (dgvr.Cells["productCode"].Value != null && dgvrw.Cells["productCode"].Value != null)
                                            if (dgvr.Cells["productCode"].Value.ToString() != "" && dgvrw.Cells["productCode"].Value.ToString() != "")
                                                if (dgvr.Cells["productCode"].Value.ToString() == dgvrw.Cells["productCode"].Value.ToString())
                                                {
                                                    b = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    dgvrw.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (!b)
                                    break;
                            }

                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Can't save sales invoice without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        b = false;
                        dgvProduct.Focus();
                        // Relies on the grid having a row at index 0, such as its new row.
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                if (b)
                {
                    // The total label shows the currency text next to the number, so that text is
                    // removed before parsing.
                    decimal dTemAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());

                    // Only a Cr additional cost raises the discount limit. With a total of 500 and
                    // 50 added, a Cr cost allows a bill discount up to 550, while a Dr cost allows
                    // only up to 500.
                    if (cmbDrOrCr.Text == "Cr")
                    {
                        dTemAmt += decimal.Parse(txtAddtional.Text);
                    }

                    if (decimal.Parse(txtBillDis.Text) > dTemAmt)
                    {
                        b = false;                        
                        DravitroMessage.Show("Bill discount cannot be greater than sum of total amount and additional cost", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }

            }
            catch(Exception ex)
            {
                b = false;
                DravitroMessage.Show("PI8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return b;
        }
        
        /// <summary>
        /// This method is used for clumn add
        /// </summary>
        public void ColumnAdd()
        {
            try
            {
                // Replaces the godown and batch detail table with an empty one; all its columns
                // are untyped strings.
                dtblGdnAndBthDetails = new System.Data.DataTable();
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
            catch(Exception ex)
            {
                DravitroMessage.Show("PI71:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used to calculate tax amount of product
        /// </summary>
        /// <param name="inRowIndex">int value</param>
        /// <param name="dNetValue">decimal value</param>
        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            // taxAmt is left unchanged when the row has no tax or no tax type.
            try
            {
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo InfoTax = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());

                        decimal dTaxAmt = 0;
                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            // Included tax is taken out of the net value: 112 at 12% gives 112 ×
                            // 12 / 112 = 12.
                            dTaxAmt = dNetValue * InfoTax.Rate / (InfoTax.Rate + 100);
                        }
                        else
                        {
                            // Excluded tax is added on top: 100 at 12% gives 100 × 12 / 100 = 12.
                            dTaxAmt = dNetValue * InfoTax.Rate / 100;
                        }

                        dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = dTaxAmt.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI72:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This method is used  to allow only integers
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">contains KeyPressEventArgs</param>
        public void IntigerFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox obj = (TextBox)sender;

                // Only digits (codes 48 to 57) and backspace (8) get through; any other typed
                // character is dropped.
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
                DravitroMessage.Show("PI61:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// This method is used add to additional cost and ledgerpost
        /// </summary>
        /// <param name="masterId">string value</param>
        /// <param name="dRate">decimal value</param>
        public void AddtoAdditionalCostAndLedgerPost(string masterId, decimal dRate)
        {
            // Posts each cost line to the ledger and records it as an additional cost, both under
            // the invoice id. Amounts are multiplied by dRate, e.g. 40 × 3 = 120. Nothing is
            // posted when there are no rows or they sum to zero.
            try
            {
                decimal dAddAmt = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    dAddAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }

                if (dtblAdditionalCost != null)
                {
                    if (dtblAdditionalCost.Rows.Count != 0)
                    {
                        if (dAddAmt != 0)
                        {
                            LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();
                            LedgerPostingInfo InfoLedgerPosting = new LedgerPostingInfo();

                            InfoLedgerPosting.VoucherType = "Sales Invoice";
                            InfoLedgerPosting.Extra1 = "";
                            InfoLedgerPosting.Extra2 = "";
                            InfoLedgerPosting.VoucherNo = masterId;
                            InfoLedgerPosting.Optional = this.cbxOptional.Checked;
                            InfoLedgerPosting.Date = DateTime.Parse(this.txtVoucherDate.Text);
                            InfoLedgerPosting.BranchId = PublicVariables._branchId;

                            AdditionalCostSP SpAdditional = new AdditionalCostSP();
                            AdditionalCostInfo InfoAdditional = new AdditionalCostInfo();
                            InfoAdditional.VoucherType = "Sales Invoice";
                            InfoAdditional.VoucherNo = masterId;
                            InfoAdditional.Extra1 = "";
                            InfoAdditional.Extra2 = "";

                            foreach (DataRow dr in dtblAdditionalCost.Rows)
                            {
                                // Rows without a ledger id are skipped in both postings.
                                if (dr["ledgerId"] != null && dr["ledgerId"].ToString().Trim() != "")
                                {
                                    InfoLedgerPosting.LedgerId = dr["ledgerId"].ToString();
                                    // The posting objects are reused across rows, so both sides
                                    // are reset to 0 for each row.
                                    InfoLedgerPosting.Credit = 0;
                                    InfoLedgerPosting.Debit = 0;
                                    // A non-numeric amount is swallowed, leaving both sides at 0,
                                    // and the row is still posted.
                                    try
                                    {
                                        if (cmbDrOrCr.Text == "Cr")
                                        {
                                            InfoLedgerPosting.Credit = decimal.Parse(dr["amount"].ToString()) * dRate;
                                        }
                                        else
                                        {
                                            InfoLedgerPosting.Debit = decimal.Parse(dr["amount"].ToString()) * dRate;
                                        }
                                    }
                                    catch { }

                                    SPLedgerPosting.LedgerPostingAdd1(InfoLedgerPosting);

                                    InfoAdditional.LedgerId = dr["ledgerId"].ToString();
                                    InfoAdditional.BranchId = PublicVariables._branchId;
                                    InfoAdditional.Credit = 0;
                                    InfoAdditional.Debit = 0;
                                    try
                                    {
                                        if (cmbDrOrCr.Text == "Cr")
                                        {
                                            InfoAdditional.Credit = decimal.Parse(dr["amount"].ToString()) * dRate;
                                        }
                                        else
                                        {
                                            InfoAdditional.Debit = decimal.Parse(dr["amount"].ToString()) * dRate;
                                        }
                                    }
                                    catch { }

                                    SpAdditional.AdditionalCostAdd(InfoAdditional);
                                }

                            }
                            // For Dr, one contra credit of the whole additional amount goes to the
                            // first row's BankAccount. Costs of 30 and 20 at rate 1 post debits of
                            // 30 and 20 and one credit of 50. The total comes from txtAddtional,
                            // which CallFromAdditonalcost fills with the row sum. For Cr, no
                            // contra is posted here.
                            if (cmbDrOrCr.Text == "Dr")
                            {
                                InfoLedgerPosting.LedgerId = dtblAdditionalCost.Rows[0]["BankAccount"].ToString();
                                InfoLedgerPosting.Credit = 0;
                                InfoLedgerPosting.Debit = 0;
                                try
                                {
                                    InfoLedgerPosting.Credit = decimal.Parse(txtAddtional.Text) * dRate;
                                }
                                catch { }

                                SPLedgerPosting.LedgerPostingAdd1(InfoLedgerPosting);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion FormMethods       
      
       
    }
}
