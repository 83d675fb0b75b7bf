/*
 * Enters, views, updates and deletes sales invoices in a Windows Forms window. The user picks a
 * party and may pick an order or delivery note to copy lines from, then fills the product grid.
 * Cell events recompute each line's gv, discount, net value, tax and amount, and CalcTotalAmt
 * rolls these up into the total, tax and grand total labels. btnSave_Click runs a chain of checks
 * before SaveOrEdit writes the master, lines, godown/batch rows, stock and ledger postings,
 * additional costs, interest settings and party balance, all converted with the currency rate of
 * the voucher date. Shared state ties the steps together: strSalesInvoiceIdToEdit is empty for a
 * new invoice and holds the master id while editing, dtblGdnAndBthDetails carries godown/batch
 * rows keyed by product code, and strArrOfRemove queues detail ids that the next save deletes.
 */
using System.Windows.Forms;
using System.Data;
using static ValtaTra.dgv;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Mail;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using System.Resources;
using System.Drawing.Printing;
using System.Linq;
using System.Management;

namespace ValtaTra
{
    /// <summary>
    /// Sales invoice form
    /// </summary>
    internal partial class frmSalesInvoice :Form
    {
        #region Variable Declaration       
        private Panel panel8;
        private Panel panel2;
        private Panel panel7;
        private Button btnSearch;
        private Panel panel6;
        private Button btnSave;
        private Panel panel5;
        private Button btnDelete;
        private Button btnClear;
        private Panel panel3;
        private Button btnClose;
        private Panel panel1;
        private CheckBox cbxPrint;
        private CheckBox cbxOptional;
        private Label lblNarration;
        private TextBox txtNarration;
        private LinkLabel lnklblRemove;
        private Label lblTotal;
        private Label label7;
        private DataGridViewEnter dgvProduct;
        private DateTimePicker dtpVoucherDate;
        private TextBox txtVoucherDate;
        private Label label4;
        private Label label3;
        private ComboBox cmbCurrency;
        private Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private TextBox txtInvoiceNo;
        private Label lblOrderReceipt;
        private Label lblBalance;
        private Label label10;
        private Button btnNewLedger;
        private Label label8;
        private Label label9;
        private Label label11;
        private TextBox txtTransportation;
        private Label label13;
        private TextBox txtLRNo;
        private Label label14;
        private Label label5;
        private ComboBox cmbOrderorDeliveryNo;
        private ComboBox cmbSalesMode;
        private Label label16;
        private Label label15;
        private MultiColumnComboBox cmbSalesAcc;
        private ComboBox cmbTaxType;
        private Label lblTaxType;
        private TextBox txtCreditPeriod;
        private Label label20;
        private Label label21;
        private DataGridViewEnter dgvTax;
        private Label lblGrand;
        private Label label25;
        private Label lblTaxAmt;
        private Label lblTaxTotal;
        private Panel panel9;
        private Panel panel4;
        private Button btnAdditional;
        private Button btnInterest;
        private TextBox txtAddtional;
        private TextBox txtBillDis;
        private Label label26;
        private Label label24;
        private Label label1;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn ledgerId;
        private DataGridViewTextBoxColumn mode;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn taxName;
        private DataGridViewTextBoxColumn amt;
        private Label label6;
        private TextBox txtCustomer;
        private Label label12;
        private ComboBox cmbPricingLevel;
        private Label label17;
        private MultiColumnComboBox cmbSalesMan;
        private ComboBox cmbPrint;
        private ComboBox cmbDrOrCr;
        private DataGridViewTextBoxColumn batch;
        private DataGridViewTextBoxColumn detailsId;
        private DataGridViewTextBoxColumn orderDtlsId;
        private DataGridViewTextBoxColumn refer;
        private DataGridViewTextBoxColumn check;
        private DataGridViewComboBoxColumn productCode;
        private DataGridViewTextBoxColumn productName;
        private DataGridViewTextBoxColumn mrp;
        private DataGridViewTextBoxColumn purchaseRate;
        private DataGridViewButtonColumn godownOrBatch;
        private DataGridViewTextBoxColumn quantity;
        private DataGridViewTextBoxColumn freeQty;
        private DataGridViewComboBoxColumn unitPerQty;
        private DataGridViewTextBoxColumn rate;
        private DataGridViewComboBoxColumn unitPerRate;
        private DataGridViewTextBoxColumn gv;
        private DataGridViewTextBoxColumn discountPer;
        private DataGridViewTextBoxColumn discount;
        private DataGridViewTextBoxColumn netValue;
        private DataGridViewComboBoxColumn tax;
        private DataGridViewComboBoxColumn taxType;
        private DataGridViewTextBoxColumn taxAmt;
        private DataGridViewTextBoxColumn amount;

        /// <summary>
        /// One multi-column combo reused as the editor for every productCode cell.
        /// CommonInitialSettings creates it hidden inside the grid, CellBeginEdit moves it over the
        /// cell being edited and fills it, CellEndEdit copies its SelectedValue into the cell and
        /// hides it again, and scrolling hides it.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// References to the forms that opened this one. Each CallFrom method sets exactly one of
        /// them together with isFromOther; CheckWhenQuiting refreshes the first non-null one on
        /// close and ClearSalesInvoice closes several of them.
        /// </summary>
        frmSalesInvoiceRegister objfrmSalesInvoiceRegister;
        rptSales objrptSales;
        frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// Godown and batch rows for all lines of the grid, linked to a line by the prdCode column.
        /// It is built by ColumnAdd and FillOrderDetails, replaced by the popup, by the delivery
        /// note fill or by the saved details when editing, and it can be null or have no columns,
        /// which most readers check before calling Select.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Additional cost rows with ledgerId and amount in the voucher currency, handed back by
        /// the additional cost form. Only amount is typed decimal so that Compute can sum it; the
        /// BankAccount of the first row names the cash or bank ledger used when costs are debited.
        /// </summary>
        private DataTable dtblAdditionalCost = new DataTable();
        /// <summary>
        /// Credit period value seen when the field was last left. When txtCreditPeriod_Leave finds
        /// a different value the interest table is rebuilt; ClearSalesInvoice empties it so the
        /// next Enter captures a fresh baseline.
        /// </summary>
        string strCrdPeriod = "0";
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptcashflow;
        rptMarketwiseSales objrptMarket;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        rptBillPayable objrptBillReceivable;
        /// <summary>
        /// Text editing control last shown by the product grid. TextBoxCellEditControlKeyPress
        /// reads and rewrites its text when a decimal point is typed.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl;
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when the form is disposed from code,
            // then lets the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    

      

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

        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        private bool isSaveDone = false;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="frmSalesInvoice"/> class.
        /// </summary>
        public frmSalesInvoice()
        {
            // Builds the designer controls only; settings, combos and defaults are applied later
            // by the Load event through InitialSettingsForSave and CommonInitialSettings.
            InitializeComponent();
        }

        #endregion Constructor

        #region FormMethods

        /// <summary>
        /// This method is used as initial settings for save in page
        /// </summary>
        public void InitialSettingsForSave()
        {
            // Prepares the header for a new voucher: Delete is disabled because nothing is saved
            // yet, the next number of the "Sales Invoice" series is written into txtInvoiceNo, and
            // both date controls get the session date. The text box keeps the dd-MMM-yyyy form
            // that the rest of the class reads back with DateTime.Parse.
            try
            {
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
            // Shared set-up run on load and again by ClearSalesInvoice after every save, delete or
            // clear. It bounds the date picker to the financial year, rebinds all combos, restores
            // header defaults, recreates the tax, additional cost and interest tables, empties the
            // grid and hides columns the settings switch off.
            try
            {
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                // The removal queue is reset here, so ids queued before a clear are dropped and
                // never reach SaveOrEdit.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;

                // The product editor combo starts hidden; it only appears while a productCode cell
                // is in edit mode.
                mcmbObj = new MultiColumnComboBox();

                mcmbObj.Visible = false;
                this.dgvProduct.Controls.Add(mcmbObj);

                // Items are added only when the list is empty because this method runs again on
                // each clear and would otherwise repeat them.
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

                // The ledger named "Sales Account" becomes the default sales account; the user can
                // still choose another from the combo.
                AccountLedgerInfo InfoledgerSalesAc = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = InfoledgerSalesAc.LedgerId;

                this.objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);

                // Header defaults: mode "NA" keeps the order combo hidden, "Cr" makes CalcTotalAmt
                // add the additional cost to the grand total, and tax type "NA" hides the tax
                // summary.
                cmbSalesMode.Text = "NA";
                cmbDrOrCr.Text = "Cr";
                cmbTaxType.Text = "NA";
                cmbPrint.SelectedIndex = 0;

                // The order or delivery note combo and its label only show once a sales mode other
                // than "NA" is chosen.
                cmbOrderorDeliveryNo.Visible = false;
                lblOrderReceipt.Visible = false;

                // The tax column list, the additional cost table and the interest table are
                // rebuilt empty so nothing from the previous voucher is carried over.
                this.FillTaxInGrid();
                CreateDataTableFroAdditionalCost();

                CreatingInterestDatatable();

                dgvProduct.Rows.Clear();

                // Columns for free quantity, tax and godown/batch are hidden according to the
                // settings; the godown/batch button column stays visible when either godown or
                // batch tracking is on.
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
                    // Without multi-currency the currency combo is locked to whatever value the
                    // fill and the party selection give it.
                    this.cmbCurrency.Enabled = false;
                }
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                // The caret is put at the start of the date so typing replaces the day first.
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
            // Undoes what an order or delivery note fill locked. Currency (when multi-currency is
            // on) and pricing level become editable again. When the grid lines came from an order
            // or note (isFromOrder), their saved detail ids are queued in strArrOfRemove so the
            // next save deletes them, and both the grid and the godown/batch table are emptied.
            // Called when the party changes or is cleared.
            try
            {
                // Unbinding the combo first leaves no stale order or note selected for the new
                // party.
                this.cmbOrderorDeliveryNo.DataSource = null;

                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                cmbPricingLevel.Enabled = true;
                if (isFromOrder)
                {
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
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
                // The combo is unbound before the new table is attached so old rows do not stay
                // selected while the list changes.
                cmbCashOrParty.DataSource = null;
                System.Data.DataTable dtblBank = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtblBank;

                // When a ledger named exactly 'Cash' exists it is preselected and isCash is set,
                // so a new invoice starts as a cash sale.
                if (dtblBank.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";

                    System.Data.DataRow[] dRow;
                    dRow = dtblBank.Select("ledgerName ='Cash'");
                    if (dRow.Length > 0)
                    {
                        isCash = true;
                        // The matched rows are merged into a new DataSet only to read the first
                        // column of the first match, which becomes the selected value.
                        System.Data.DataSet dst = new System.Data.DataSet();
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
                // Lists the sales orders that the data layer returns for the selected party,
                // passing the invoice being edited so its own orders can be included. Does nothing
                // while no real ledger is selected.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While a combo is still binding, SelectedValue and Text can report the row
                    // object's type name "System.Data.DataRowView" instead of an id; this test
                    // skips that moment.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isOrderOrDeliveryFil stays true while the source is swapped so
                        // cmbOrderorReceiptNo_SelectedValueChanged ignores the change and does not
                        // refill the grid from an order.
                        isOrderOrDeliveryFil = true;
                        this.cmbOrderorDeliveryNo.DataSource = SPSalesOrderMaster.GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (this.cmbOrderorDeliveryNo.DataSource != null)
                        {
                            this.cmbOrderorDeliveryNo.DisplayMember = "orderNo";
                            this.cmbOrderorDeliveryNo.ValueMember = "orderMasterId";
                            // No order is selected after a refill; the user has to pick one, which
                            // then fires the fill of the grid.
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
            // Same flow as FillOrderCombo but for delivery notes, showing deliveryNoteNo and
            // returning deliveryNoteMasterId as the value.
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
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
            // Entry point used when the additional cost form returns. The table it passes replaces
            // the form's own copy, the summed amount goes into txtAddtional, totals are
            // recomputed, and the form that btnAdditional_Click disabled is enabled and brought
            // back with the focus on the narration.
            try
            {
                this.dtblAdditionalCost = dtbl;
                decimal dAdditionalCost = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Compute sums the decimal amount column; for rows of 50 and 25.5 the box
                    // shows 75.5. With no rows the box is reset to 0.
                    dAdditionalCost = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                    this.txtAddtional.Text = dAdditionalCost.ToString();
                }
                else
                {
                    this.txtAddtional.Text = "0";
                }

                // Totals must be rebuilt because in "Cr" mode the additional cost is part of the
                // grand total, and the bill discount check in EverythingOk compares against it.
                CalcTotalAmt();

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
            // Creates the empty additional cost table with costId, ledgerId, amount, branchId and
            // BankAccount. Only amount is decimal, which lets Compute("Sum(amount)") add numbers
            // rather than strings; the other columns hold text.
            try
            {
                dtblAdditionalCost = new System.Data.DataTable();

                DataColumn dclm = new DataColumn("costId");
                this.dtblAdditionalCost.Columns.Add(dclm);
                dclm = new DataColumn("ledgerId");
                this.dtblAdditionalCost.Columns.Add(dclm);
                dclm = new DataColumn("amount", typeof(decimal));
                this.dtblAdditionalCost.Columns.Add(dclm);
                dclm = new DataColumn("branchId");
                this.dtblAdditionalCost.Columns.Add(dclm);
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
            // Space sends F4, the key that opens a combo box's drop-down list, so combos can be
            // opened from the keyboard.
            try
            {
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
            // shown and passed on, so the save stops after a failed posting.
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
                // Outward quantity counts free items too; a line of 10 with 2 free posts 12 out of
                // stock.
                InfostockPosting.OutwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                InfostockPosting.ProductCode = StrPrd;
                InfostockPosting.Rate = InfoSalesDetails2.Rate;
                InfostockPosting.UnitId = InfoSalesDetails2.UnitId;
                InfostockPosting.VoucherNo = strMaster;
                InfostockPosting.VoucherType = "Sales Invoice";

                // This first posting is the invoice's own outward movement at the converted line
                // rate.
                this.SPStockPosting.StockPostingAdd(InfostockPosting);

                // Lines that came from a delivery note detail get a second posting against that
                // note. Its inward quantity is capped at what the note line still holds: with 8
                // remaining on the note, an invoice of 12 posts 8 back, while an invoice of 5
                // posts 5.
                if (InfoSalesDetails2.DeliveryNoteDetails2Id != "NA" && cmbOrderorDeliveryNo.SelectedValue != null)
                {
                    DeliveryNoteDetails2Info InfoDeliveryNoteDetails2 = new DeliveryNoteDetails2Info();
                    InfoDeliveryNoteDetails2 = SPDeliveryNoteDetails2.DNDetails2ViewByDNDetails2IdWithRemainingNotInCurrSI(InfoSalesDetails2.DeliveryNoteDetails2Id, InfoSalesDetails2.SalesDetails1Id);

                    decimal dQty = InfoDeliveryNoteDetails2.Qty + InfoDeliveryNoteDetails2.FreeQty;
                    if (InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty >= dQty)
                        InfostockPosting.InwardQty = dQty;
                    else
                        InfostockPosting.InwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                    InfostockPosting.OutwardQty = 0;
                    DeliveryNoteMasterInfo InfoDelvMaster = SPDeliveryNoteMaster.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    CurrencyConversionInfo InfoCur = SPCurrencyConversion.CurrencyConversionView(InfoDelvMaster.CurrecyConversionId);
                    // The note's movement is valued at the note line rate times the note's own
                    // conversion rate, not the rate of the invoice.
                    InfostockPosting.Rate = InfoDeliveryNoteDetails2.Rate * InfoCur.Rate;
                    InfostockPosting.VoucherNo = cmbOrderorDeliveryNo.SelectedValue.ToString();
                    InfostockPosting.VoucherType = "Delivery Note";
                    // Reference fields tie the note posting to the invoice id so both movements
                    // belong to the same sale.
                    InfostockPosting.ReferenceNo = strMaster;
                    InfostockPosting.ReferenceType = "Sales Invoice";
                    SPStockPosting.StockPostingAddAgainst(InfostockPosting);
                }
            }
            catch(Exception ex)
            {
                DravitroMessage.Show("PI7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The error is passed on so SaveOrEdit's own handler stops the save and isSaveDone
                // stays false.
                throw;
            }
        }
        
        /// <summary>
        /// This method is used for everything ok
        /// </summary>
        /// <returns>return the value</returns>
        public bool EverythingOk()
        {
            // Validates the form before a save and returns false after showing the message of the
            // first failing check and focusing its control. Header checks run in order: date,
            // party, credit period, order or note when the mode needs one, sales account, currency
            // and a conversion rate for that currency on the voucher date. Then the grid is
            // checked for complete rows, incomplete rows and repeated products, and last the bill
            // discount is compared with the total.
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
                    // Counts complete rows: a non-new row whose header holds a value other than
                    // "+". Rows that were never checked have a null header and are not counted.
                    int inCount = 0;
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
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
                    // With at least one complete row, incomplete ones are collected; with none,
                    // the save is refused outright.
                    if (inCount > 0)
                    {
                        string sr = "Rows ";
                        int h = 0;
                        int inFirstIndex = 0;

                        // Builds a list of 1-based row numbers of rows marked "+"; rows at index 1
                        // and 3 give "Rows 2, 4" and the first one is kept in inFirstIndex.
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if (dgvr.HeaderCell.Value != null)
                            {
                                if (dgvr.HeaderCell.Value.ToString() == "+")
                                {
                                    b = false;
                                    if (h == 0)
                                    {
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
                                // Answering Yes drops the incomplete rows and continues with the
                                // complete ones.
                                b = true;

                                // Each marked row is either removed or, for the new-row
                                // placeholder that cannot be removed, blanked. ijk-- makes the
                                // loop look at the same index again: after a removal the next row
                                // has moved into it, after blanking the header is "" and the loop
                                // moves on.
                                for (int ijk = 0; ijk < dgvProduct.Rows.Count; ijk++)
                                {
                                    if ((dgvProduct.Rows[ijk].HeaderCell.Value == null ? "" : dgvProduct.Rows[ijk].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[ijk].IsNewRow)
                                        {
                                            // Removing a saved line queues its detail id so
                                            // SaveOrEdit deletes it from the database.
                                            if ((dgvProduct.Rows[ijk].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[ijk].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[ijk].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvProduct.Rows.RemoveAt(ijk);
                                        }
                                        else
                                        {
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
                                            // isRemove stops dgvProduct_CellValueChanged from
                                            // marking the row again while its cells are being
                                            // cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[ijk].HeaderCell.Value = "";
                                            dgvProduct.Rows[ijk].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        ijk--;
                                    }
                                }
                                // Totals are rebuilt because the removed rows no longer count.
                                CalcTotalAmt();
                            }
                            else
                            {
                                // Answering No keeps the form open and puts the cursor on the
                                // first missing field of the first incomplete row, checked in
                                // order: product, quantity (empty or zero), quantity unit, rate
                                // (empty or zero), rate unit.
                                isMoveOut = true;
                                dgvProduct.Focus();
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

                        // Every pair of rows is compared and the check stops at the first product
                        // code that appears twice, selecting the later row.
                        if (!isMoveOut)
                        {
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
                        // No complete line at all: the save is refused and the first product cell
                        // is selected.
                        DravitroMessage.Show("Can't save sales invoice without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        b = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                // The bill discount may not exceed the line total plus, in "Cr" mode only, the
                // additional cost. With total 100 and additional 20, a discount of up to 120
                // passes in "Cr" mode but only up to 100 in "Dr" mode.
                if (b)
                {
                    // The label holds the amount followed by the currency text, so the currency is
                    // stripped before parsing.
                    decimal dTemAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());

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
                // Any exception, such as an unparsable amount or an empty grid, makes the check
                // fail after its message is shown.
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
                // Creates the godown/batch table with all columns as text. Readers parse qty,
                // freeQty, rate and disPer with decimal.Parse and mfd/expd with DateTime.Parse, so
                // the values must stay in those formats.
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
            // Writes the tax amount of one line from the tax rate and the given net value, only
            // when both a tax and a tax type are set. "Included" takes the tax out of the net
            // value: 118 at 18 gives 118 × 18 / 118 = 18. "Excluded" adds on top: 100 at 18 gives
            // 18. Writing taxAmt fires dgvProduct_CellValueChanged for that column, which rebuilds
            // the line amount and the tax summary.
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
                            dTaxAmt = dNetValue * InfoTax.Rate / (InfoTax.Rate + 100);
                        }
                        else
                        {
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
            // Lets only the digits 0 to 9 and backspace through to the text box; every other
            // character is swallowed by setting Handled.
            try
            {
                TextBox obj = (TextBox)sender;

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
            // Posts additional costs for the voucher. Each row with a ledger is credited in "Cr"
            // mode or debited in "Dr" mode with its amount times dRate, and the same values are
            // stored as additional cost records. In "Dr" mode the whole txtAddtional total is then
            // credited to the cash or bank ledger named in the first row. Nothing is posted when
            // the rows add up to zero.
            try
            {
                decimal dAddAmt = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Summing first lets a table whose rows all hold zero skip every posting.
                    dAddAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }

                if (dtblAdditionalCost != null)
                {
                    if (dtblAdditionalCost.Rows.Count != 0)
                    {
                        if (dAddAmt != 0)
                        {
                            // A local posting object is used here; it has the same type as the
                            // field of the same name.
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

                            // Rows with a blank ledger are skipped entirely, both for the ledger
                            // posting and the additional cost record.
                            foreach (DataRow dr in dtblAdditionalCost.Rows)
                            {
                                if (dr["ledgerId"] != null && dr["ledgerId"].ToString().Trim() != "")
                                {
                                    InfoLedgerPosting.LedgerId = dr["ledgerId"].ToString();
                                    InfoLedgerPosting.Credit = 0;
                                    InfoLedgerPosting.Debit = 0;
                                    try
                                    {
                                        if (cmbDrOrCr.Text == "Cr")
                                        {
                                            // With dRate 3, a cost of 50 in the voucher currency
                                            // posts 150 in the base currency.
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
                            // In "Dr" mode the costs are debited to their ledgers above, and this
                            // single credit to the cash or bank ledger balances them: costs of 30
                            // and 20 with a total of 50 credit 50 to that ledger.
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
                // The error is shown without being passed on, so SaveOrEdit carries on with the
                // steps after this one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion FormMethods       
      
       
    

        #region Functions ......

        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            // Saves the interest settings for the party of this voucher from
            // dtblInterestParameter. An existing settings record for the voucher and ledger is
            // edited and its detail rows deleted; otherwise a new record is added. Then every
            // table row for this ledger becomes a detail row with its from and to dates and its
            // rate times dRate. Nothing is written when the table is empty.
            try
            {
                IntrestParameterSettingsInfo InterestInfo = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo InterestDetailsInfo = new IntrestParameterDetailsInfo();
                string strIntrestParameterSettingsId = "";
                DataTable dtblIntrestParameterSettingsAdd = new DataTable();
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    strIntrestParameterSettingsId = Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Sales Invoice", strLedgerId);
                    InterestInfo.VoucherNo = voucherNo;
                    InterestInfo.VoucherType = "Sales Invoice";
                    InterestInfo.LedgerId = strLedgerId;
                    InterestInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    InterestInfo.Payable = false;
                    InterestInfo.Optional = cbxOptional.Checked;
                    InterestInfo.BranchId = PublicVariables._branchId;
                    InterestInfo.Extra1 = "";
                    InterestInfo.Extra2 = "";
                    // An empty id means no record exists yet; the add call returns a table whose
                    // first cell is the new record's id, used below.
                    if (strIntrestParameterSettingsId == "")
                        dtblIntrestParameterSettingsAdd = Spinterest.IntrestParameterSettingsAdd(InterestInfo);
                    else
                    {
                        InterestInfo.ParameterId = strIntrestParameterSettingsId;
                        Spinterest.IntrestParameterSettingsEdit(InterestInfo);
                        SpInterestDetails.IntrestParameterDetailsDelete(InterestInfo.ParameterId);
                    }
                    // Rows are matched on their first column, LedgerId, so rows entered for
                    // another party are ignored.
                    foreach (DataRow item1 in dtblInterestParameter.Rows)
                    {
                        if (item1.ItemArray[0].ToString() == strLedgerId)
                        {
                            if (strIntrestParameterSettingsId == "")
                                InterestDetailsInfo.ParameterId = dtblIntrestParameterSettingsAdd.Rows[0].ItemArray[0].ToString();
                            else
                                InterestDetailsInfo.ParameterId = strIntrestParameterSettingsId;
                            InterestDetailsInfo.FromDate = DateTime.Parse(item1.ItemArray[1].ToString());
                            InterestDetailsInfo.Todate = DateTime.Parse(item1.ItemArray[2].ToString());
                            InterestDetailsInfo.Rate = decimal.Parse(item1.ItemArray[3].ToString()) * dRate;
                            InterestDetailsInfo.Extra1 = "";
                            InterestDetailsInfo.Extra2 = "";
                            SpInterestDetails.IntrestParameterDetailsAdd(InterestDetailsInfo);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI73:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Compares the stock the data layer reports for each complete line with the quantity plus
        /// free quantity being sold. Short lines are painted red, the others are given back the
        /// normal blue text. When any line is short, the negative stock setting decides: "Warn"
        /// asks the user, "Block" refuses, and any other value lets the save continue.
        /// </summary>
        private bool CheckNoNegativeStock()
        {
            bool isPositive = true;
            foreach (DataGridViewRow r in dgvProduct.Rows)
            {
                // Lines without a check value or marked "x" are not checked, so only complete
                // lines take part.
                if (r.Cells["check"].Value != null)
                    if (r.Cells["check"].Value.ToString() != "x")
                    {
                        if (!r.IsNewRow)
                        {
                            
                            if (SPProduct.ProductViewActiveWithStock("Sales Invoice", strSalesInvoiceIdToEdit, (r.Cells["productcode"].Value.ToString())) <
                                decimal.Parse(r.Cells["quantity"].Value.ToString()) + decimal.Parse(r.Cells["freeQty"].Value==null ? "0" : r.Cells["freeQty"].Value.ToString()))
                            {
                                r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                isPositive = false;
                            }
                            else
                            {
                                // FromArgb(1, 111, 188) is the text colour every non-flagged row
                                // is given, here and in CheckNoExpiryProduct.
                                r.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
                            }
                        }
                    }
            }
            if (!isPositive)
            {
                if (SettingsInfo._negativeStockStatus == "Warn")
                {
                    if (DravitroMessage.Show("Negative stock product exists,Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                    {
                        isPositive = true;
                    }
                    else
                    {
                        isPositive = false;
                    }
                }
                else if (SettingsInfo._negativeStockStatus == "Block")
                {
                    isPositive = false;
                    DravitroMessage.Show("Cannot continue ,due to negative stock products", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                }
                else
                {
                    isPositive = true;
                }
            }
            return isPositive;
        }
        /// <summary>
        /// Looks for expired batches on the complete lines. A godown/batch row with both dates
        /// filled and an expiry earlier than the voucher date turns its line red; a line with none
        /// turns blue. The _extra1 setting then decides as in CheckNoNegativeStock: "Warn" asks,
        /// "Block" refuses, anything else continues. Lines without godown/batch rows keep their
        /// colour.
        /// </summary>
        private bool CheckNoExpiryProduct()
        {
            bool isNotExpiredorNo = true;
            DataRow[] rows1;
            DataSet ds4;
            DataTable dtblEx;
            bool isRed ;
            foreach (DataGridViewRow r in dgvProduct.Rows)
            {
                if (r.Cells["check"].Value != null)
                    if (r.Cells["check"].Value.ToString() != "x")
                    {
                        if (!r.IsNewRow)
                        {
                            if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                            {
                                rows1 = dtblGdnAndBthDetails.Select("prdCode ='" + (r.Cells["productCode"].Value.ToString()) + "'");
                                if (rows1.Length > 0)
                                {
                                    ds4 = new DataSet();
                                    dtblEx = new DataTable();
                                    ds4.Merge(rows1);
                                    dtblEx = ds4.Tables[0];
                                    isRed = true;
                                    foreach (DataRow item in dtblEx.Rows)
                                    {
                                        if (item["mfd"] != null && item["expd"] != null)
                                        {
                                            if (item["mfd"].ToString() != "" && item["expd"].ToString() != "")
                                            {
                                                // The comparison is strict, so a batch that expires
                                                // on the voucher date itself still passes.
                                                if (DateTime.Parse(item["expd"].ToString()) < DateTime.Parse(txtVoucherDate.Text))
                                                {
                                                    isNotExpiredorNo = false;
                                                    isRed = false;
                                                }
                                            }
                                        }
                                       
                                    }
                                    if (isRed)
                                    {
                                        r.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
                                    }
                                    else
                                    {
                                        r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                            }
                        }
                    }
            }
            if (!isNotExpiredorNo)
            {
                if (SettingsInfo._extra1 == "Warn")
                {
                    if (DravitroMessage.Show("Expired products exists,Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                    {
                        isNotExpiredorNo = true;
                    }
                    else
                    {
                        isNotExpiredorNo = false;
                    }
                }
                else if (SettingsInfo._extra1 == "Block")
                {
                    isNotExpiredorNo = false;
                    DravitroMessage.Show("Cannot continue ,due to expired products", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                }
                else
                {
                    isNotExpiredorNo = true;
                }
            }
            return isNotExpiredorNo;
        }

        private bool CheckHasBankOrCashAccForAdditinalCost()
        {
            // In "Dr" mode AddtoAdditionalCostAndLedgerPost credits the cash or bank ledger of the
            // first cost row, so the save is refused when costs exist but that ledger is blank. In
            // "Cr" mode, or with no cost rows, the check always passes.
            bool isHas = true;
            if (cmbDrOrCr.Text == "Dr")
            {
                if (dtblAdditionalCost != null && dtblAdditionalCost.Columns.Count > 0 && dtblAdditionalCost.Rows.Count > 0)
                {
                    if ((dtblAdditionalCost.Rows[0]["BankAccount"] == null ? "" : dtblAdditionalCost.Rows[0]["BankAccount"].ToString())=="")
                    {
                        isHas = false;
                        DravitroMessage.Show("Select cash/bank acocunt for additinal cost", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                    }
                }
            }
            return isHas;
        }


        public void SaveOrEdit()
        {
            // Writes the whole voucher and all postings. isSaveDone is false until every step has
            // finished, and btnSave_Click only clears or closes the form when it is true.
            isSaveDone = false;
            try
            {
                // The master is filled from the header controls; EverythingOk has already made
                // sure the combos hold values.
                CurrencyInfo currinfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                SalesMasterInfo saleMaster = new SalesMasterInfo();
                saleMaster.InvoiceNo = txtInvoiceNo.Text;
                saleMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                saleMaster.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                saleMaster.SalesAccount = cmbSalesAcc.SelectedValue.ToString();
                saleMaster.PackageSale = false;
                saleMaster.CustomerName = txtCustomer.Text; 
                saleMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
                saleMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                saleMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                saleMaster.UserId = PublicVariables._currentUserId;
                saleMaster.Narration = txtNarration.Text.Trim();
                // The conversion rate valid for the currency, voucher date and branch converts
                // every stored amount: a grand total of "500" at rate 3 is saved as 1500.
                saleMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo convinfo = SPCurrencyConversion.CurrencyConversionView(saleMaster.CurrecyConversionId);
                saleMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * convinfo.Rate;
                saleMaster.Optional = cbxOptional.Checked;
                saleMaster.TaxType = cmbTaxType.Text;
                saleMaster.AdditionalCost = decimal.Parse(txtAddtional.Text) * convinfo.Rate;
                saleMaster.BillDiscount = decimal.Parse(txtBillDis.Text) * convinfo.Rate;
                saleMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * convinfo.Rate;
                // With tax type "NA" both tax id fields get "1" and both amounts zero.
                if (cmbTaxType.Text == "NA")
                {
                    saleMaster.TaxId2 = "1";
                    saleMaster.TaxId1 = "1";
                    saleMaster.TaxAmount1 = 0;
                    saleMaster.TaxAmount2 = 0;
                }
                else
                {
                    // With product tax, the "Bill-Tax" row goes into TaxId2 and TaxAmount2 and
                    // TaxId1 stays "1"; with bill tax, the "Bill-Bill" row goes into TaxId1 and
                    // TaxAmount1 and TaxId2 stays "1".
                    foreach (DataGridViewRow r in dgvTax.Rows)
                    {
                        if (r.Cells["mode"].Value != null)
                        {
                            if (cmbTaxType.Text == "Applicable to product")
                            {
                                saleMaster.TaxId1 = "1";
                                saleMaster.TaxAmount1 = 0;

                                if (r.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    saleMaster.TaxId2 = r.Cells["id"].Value.ToString();
                                    saleMaster.TaxAmount2 = (decimal.Parse(r.Cells["amt"].Value.ToString())) * convinfo.Rate;
                                }
                            }
                            else if (cmbTaxType.Text == "Applicable to bill")
                            {
                                saleMaster.TaxId2 = "1";
                                saleMaster.TaxAmount2 = 0;
                                if (r.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    saleMaster.TaxId1 = r.Cells["id"].Value.ToString();
                                    saleMaster.TaxAmount1 = (decimal.Parse(r.Cells["amt"].Value.ToString())) * convinfo.Rate;
                                }
                            }
                        }
                    }
                    // When no tax row had a mode, or the type matched neither branch, the id
                    // fields are still null and get the "1" and zero values.
                    if (saleMaster.TaxId2 == null)
                    {
                        saleMaster.TaxId2 = "1";
                        saleMaster.TaxAmount2 = 0;
                    }
                    if (saleMaster.TaxId1 == null)
                    {
                        saleMaster.TaxId1 = "1";
                        saleMaster.TaxAmount1 =0;
                    }
                }
                saleMaster.Extra1 = "";
                saleMaster.Extra2 = "";
                saleMaster.LrNo = txtLRNo.Text.Trim();
                saleMaster.TransportCompany = txtTransportation.Text.Trim();
                // The sales mode decides which reference is stored; the other one, or both for
                // mode "NA", is "NA".
                if (cmbSalesMode.Text == "Against Order")
                {
                    saleMaster.DeliveryNoteMasterId = "NA";
                    saleMaster.OrderMasterId = cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString();
                }
                else if (cmbSalesMode.Text == "Against Delivery Note")
                {
                    saleMaster.OrderMasterId = "NA";
                    saleMaster.DeliveryNoteMasterId = cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString();
                }
                else
                {
                    saleMaster.DeliveryNoteMasterId = "NA";
                    saleMaster.OrderMasterId = "NA";
                }
                DataTable dtblSales = new DataTable();
                // A new invoice is added and the returned table gives the new id (first cell) and
                // the final invoice number (second cell).
                if (strSalesInvoiceIdToEdit == "")
                {
                    dtblSales = SPSalesMaster.SalesMasterAdd(saleMaster);
                }
                else
                {
                    // On edit the master is updated, then saved godown/batch detail rows that are
                    // no longer in dtblGdnAndBthDetails are found and deleted.
                    saleMaster.SalesMasterId = strSalesInvoiceIdToEdit;
                    SPSalesMaster.SalesMasterEdit(saleMaster);
                    DataTable dtblSales2 = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow item in dtblGdnAndBthDetails.Rows)
                        {
                            // Each godown row with an id narrows dtblSales2 to the rows with other
                            // ids; after the loop only saved rows not found in the grid's table
                            // remain. When the filter leaves nothing, the table is emptied.
                            if (item["id"].ToString() != "")
                            {
                                DataRow[] rows = dtblSales2.Select("id <>'" + (item["id"].ToString()) + "'");
                                if (rows.Length > 0)
                                {

                                    DataSet ds4 = new DataSet();
                                    ds4.Merge(rows);
                                    dtblSales2 = ds4.Tables[0];
                                }
                                else
                                {
                                    dtblSales2.Rows.Clear();
                                }
                            }
                        }
                    }
                    if (dtblSales2.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblSales2.Rows)
                        {
                            SPSalesDetails2.SalesDetails2Delete(dr["id"].ToString());
                        }
                    }
                }
                SalesDetails1Info salesDetails1 = new SalesDetails1Info();
                if (strSalesInvoiceIdToEdit == "")
                {
                    strPrintId = dtblSales.Rows[0].ItemArray[0].ToString();
                    salesDetails1.SalesMasterId = dtblSales.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On edit every posting of the voucher is deleted first (stock, ledger,
                    // additional cost, party balance and interest settings) so the code below can
                    // post everything again from scratch.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Sales Invoice", strSalesInvoiceIdToEdit);
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (strParaId != "")
                    {
                        Spinterest.IntrestParameterSettingsDelete(strParaId, "Sales Invoice");
                    }
                    // Queued lines are deleted until the first empty slot of the array, which
                    // marks the end of the queue.
                    for (int a = 0; strArrOfRemove[a] != null; a++)
                    {
                        
                        SPSalesDetails1.SalesDetails1Delete(strArrOfRemove[a]);
                    }
                    salesDetails1.SalesMasterId = strSalesInvoiceIdToEdit;
                    strPrintId = strSalesInvoiceIdToEdit;

                }
                salesDetails1.Extra1 = "";
                salesDetails1.Extra2 = "";
                salesDetails1.PackageSaleId = "";
                // Only complete lines are saved: check not null and not "x", and not the new-row
                // placeholder.
                foreach (DataGridViewRow r in dgvProduct.Rows)
                {
                    if (r.Cells["check"].Value != null)
                        if (r.Cells["check"].Value.ToString() != "x")
                        {
                            if (!r.IsNewRow)
                            {
                                // The orderDtlsId cell holds an order detail id or a delivery note
                                // detail id depending on the sales mode.
                                if (cmbSalesMode.Text == "Against Order")
                                {
                                    salesDetails1.OrderDetails1Id = r.Cells["orderDtlsId"].Value == null ? "" : r.Cells["orderDtlsId"].Value.ToString(); ;
                                    salesDetails1.DeliveryNoteDetails1Id = "NA";
                                }
                                else if (cmbSalesMode.Text == "Against Delivery Note")
                                {
                                    salesDetails1.DeliveryNoteDetails1Id = r.Cells["orderDtlsId"].Value == null ? "" : r.Cells["orderDtlsId"].Value.ToString(); ;
                                    salesDetails1.OrderDetails1Id = "NA";
                                }
                                else
                                {
                                    salesDetails1.OrderDetails1Id = "NA";
                                    salesDetails1.DeliveryNoteDetails1Id = "NA";
                                }
                                salesDetails1.ProductCode = r.Cells["productCode"].Value.ToString();
                                // The product's branch record is loaded here and its SalesRate
                                // replaced by this line's converted rate a few lines below.
                                ProductDetailsInfo orginalPrdInfo = SPProductDetails.ProductDetailsViewByBranch(salesDetails1.ProductCode);
                                salesDetails1.Qty = decimal.Parse(r.Cells["quantity"].Value.ToString());
                                if (SettingsInfo._freeQuantity)
                                {
                                    salesDetails1.FreeQty = decimal.Parse(r.Cells["freeQty"].Value.ToString());
                                }
                                else
                                {
                                    salesDetails1.FreeQty = 0;
                                }
                                salesDetails1.UnitId = r.Cells["unitPerQty"].Value.ToString();
                                salesDetails1.Rate = (decimal.Parse(r.Cells["rate"].Value.ToString()))*convinfo.Rate;
                                orginalPrdInfo.SalesRate = salesDetails1.Rate;
                                SPProductDetails.ProductDetailsEdit(orginalPrdInfo);
                                salesDetails1.GrossAmount = decimal.Parse(r.Cells["gv"].Value.ToString()) *convinfo.Rate;
                                salesDetails1.DiscountPercentage = decimal.Parse(r.Cells["discountPer"].Value.ToString());
                                salesDetails1.NetAmount = decimal.Parse(r.Cells["netValue"].Value.ToString()) * convinfo.Rate;
                                // Tax data comes from the grid only when the tax column is
                                // visible; otherwise "1", "NA" and zero are stored.
                                if (dgvProduct.Columns["tax"].Visible)
                                {
                                    salesDetails1.TaxId = r.Cells["tax"].Value.ToString();
                                    string strTaxType = r.Cells["taxType"].Value == null ? "NA" : r.Cells["taxType"].Value.ToString();
                                    salesDetails1.TaxType = strTaxType == "" ? "NA" : strTaxType;
                                    salesDetails1.TaxAmount = (decimal.Parse(r.Cells["taxAmt"].Value.ToString())) * convinfo.Rate;
                                }
                                else
                                {
                                    salesDetails1.TaxId = "1";
                                    salesDetails1.TaxType = "NA";
                                    salesDetails1.TaxAmount = 0;
                                }
                                salesDetails1.Amount = decimal.Parse(r.Cells["amount"].Value.ToString()) * convinfo.Rate;
                                string strSalesDetails1Id = "";
                                // Lines without a detail id are added and the returned id is used
                                // for the details; existing lines are edited under their own id.
                                if ((r.Cells["detailsId"].Value == null ? "" : r.Cells["detailsId"].Value.ToString())=="")
                                    strSalesDetails1Id = SPSalesDetails1.SalesDetails1Add(salesDetails1);
                                else
                                {
                                    salesDetails1.SalesDetails1Id = r.Cells["detailsId"].Value.ToString();
                                    strSalesDetails1Id = r.Cells["detailsId"].Value.ToString();
                                    SPSalesDetails1.SalesDetails1Edit(salesDetails1);
                                }
                                // InfoSalesDetails2 is a field reused for every line, and
                                // AddtoStockPosting reads it, so it must be filled before each
                                // posting.
                                InfoSalesDetails2.Extra1 = "";
                                InfoSalesDetails2.Extra2 = "";
                                InfoSalesDetails2.SalesDetails1Id = strSalesDetails1Id;
                                InfoSalesDetails2.UnitId = salesDetails1.UnitId;
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    
                                    // The Select only checks whether the product has godown rows;
                                    // the loop below then walks the whole table and picks the
                                    // matching rows.
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + (salesDetails1.ProductCode) + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow item in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (item["prdCode"].ToString() == salesDetails1.ProductCode)
                                            {
                                                // When godown or batch tracking is on and quantity
                                                // is read-only, the quantities came from the popup
                                                // and each godown row uses its own rate, quantity,
                                                // free quantity and discount. Otherwise every
                                                // matching row repeats the line's values.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && r.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoSalesDetails2.Rate = decimal.Parse(item["rate"].ToString()) * convinfo.Rate;
                                                    InfoSalesDetails2.Qty = decimal.Parse(item["qty"].ToString());
                                                    InfoSalesDetails2.FreeQty = decimal.Parse(item["freeQty"].ToString() == "" ? "0" : item["freeQty"].ToString());
                                                    InfoSalesDetails2.DiscountPercentage = decimal.Parse(item["disPer"].ToString());
                                                }
                                                else
                                                {
                                                    InfoSalesDetails2.Rate = salesDetails1.Rate;
                                                    InfoSalesDetails2.Qty = salesDetails1.Qty;
                                                    InfoSalesDetails2.FreeQty = salesDetails1.FreeQty;
                                                    InfoSalesDetails2.DiscountPercentage = salesDetails1.DiscountPercentage;
                                                }

                                                // An empty delivery note detail id becomes "NA" and
                                                // an empty godown becomes "Primary Location".
                                                InfoSalesDetails2.DeliveryNoteDetails2Id = item["modeId"].ToString()=="" ? "NA" : item["modeId"].ToString();
                                                InfoSalesDetails2.GodownId = item["godown"].ToString() == "" ? "Primary Location" : item["godown"].ToString();
                                                // A named batch is saved or looked up and its id
                                                // stored; batch "NA" gets 1/1/1753 as both dates,
                                                // and no batch at all uses id "1".
                                                if (item["batch"].ToString() != "")
                                                {
                                                    BatchInfo bInfo = new BatchInfo();
                                                    bInfo.BatchName = item["batch"].ToString();
                                                    if (bInfo.BatchName != "NA")
                                                    {
                                                        bInfo.Mfd = DateTime.Parse(item["mfd"].ToString());
                                                        bInfo.Expd = DateTime.Parse(item["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        bInfo.Mfd = DateTime.Parse("1/1/1753");
                                                        bInfo.Expd = DateTime.Parse("1/1/1753");

                                                    }
                                                    bInfo.Extra1 = "";
                                                    bInfo.Extra2 = "";
                                                    InfoSalesDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(bInfo);
                                                }
                                                else
                                                {
                                                    InfoSalesDetails2.BatchId = "1";
                                                }
                                                // The detail amount is rate times quantity only,
                                                // without discount or tax: 12.5 × 4 gives 50.
                                                InfoSalesDetails2.Amount = InfoSalesDetails2.Rate * InfoSalesDetails2.Qty;
                                                // Rows without an id are new detail records; rows
                                                // with one update the record they came from.
                                                if (item["id"].ToString() == "")
                                                {
                                                    SPSalesDetails2.SalesDetails2Add(InfoSalesDetails2);

                                                }
                                                else
                                                {
                                                    InfoSalesDetails2.SalesDetails2Id = item["id"].ToString();
                                                    SPSalesDetails2.SalesDetails2Edit(InfoSalesDetails2);

                                                }
                                                AddtoStockPosting(salesDetails1.ProductCode, salesDetails1.SalesMasterId);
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
                                // A product without godown rows still gets one detail record, in
                                // "Primary Location" with batch "1", and one stock posting.
                                if (isDo)
                                {
                                    InfoSalesDetails2.Rate = salesDetails1.Rate;
                                    InfoSalesDetails2.Qty = salesDetails1.Qty;
                                    InfoSalesDetails2.FreeQty = salesDetails1.FreeQty;
                                    InfoSalesDetails2.DeliveryNoteDetails2Id = "NA";
                                    InfoSalesDetails2.DiscountPercentage = salesDetails1.DiscountPercentage;
                                    InfoSalesDetails2.GodownId = "Primary Location";
                                    InfoSalesDetails2.BatchId = "1";
                                    InfoSalesDetails2.Amount = salesDetails1.Amount;
                                    SPSalesDetails2.SalesDetails2Add(InfoSalesDetails2);
                                    AddtoStockPosting(salesDetails1.ProductCode, salesDetails1.SalesMasterId);
                                }
                            }
                                
                        }
                }
               
                // After all lines: ledger postings, then additional costs, then interest settings
                // when both the party ledger and the setting allow it, then a party balance entry
                // when both use bill-by-bill.
                SavePurchaseLedgerPosting(salesDetails1.SalesMasterId, convinfo.Rate);
                AddtoAdditionalCostAndLedgerPost(salesDetails1.SalesMasterId, convinfo.Rate);
                AccountLedgerInfo ledinfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                if (ledinfo.InterestOrNot && SettingsInfo._interestCalculation)
                {
                    DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), salesDetails1.SalesMasterId, convinfo.Rate);
                }
                if (ledinfo.BillByBill && SettingsInfo._billByBill)
                {
                    PartyBalanceInfo partyinfo = new PartyBalanceInfo();
                    partyinfo.AgainstvoucherNo = "NA";
                    partyinfo.AgainstVoucherType = "NA";
                    partyinfo.BranchId = PublicVariables._branchId;
                    partyinfo.Credit = 0;
                    // The party balance is a "New" reference debited with the converted grand
                    // total, with the credit period of the form.
                    partyinfo.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * convinfo.Rate;
                    partyinfo.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                    partyinfo.CurrencyConversionId = convinfo.CurrecyConversionId;
                    partyinfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    partyinfo.Extra1 = "";
                    partyinfo.Extra2 = "";
                    partyinfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                    partyinfo.Optional = cbxOptional.Checked;
                    partyinfo.ReferenceType = "New";
                    partyinfo.VoucherNo = salesDetails1.SalesMasterId;
                    partyinfo.VoucherType = "Sales Invoice";
                    SPPartyBalance.PartyBalanceAdd(partyinfo);
                }
                isSaveDone = true;
                if (strSalesInvoiceIdToEdit == "")
                {
                    // The number returned by the add can differ from the one shown; the user is
                    // told which number was saved.
                    if (dtblSales.Rows[0].ItemArray[1].ToString() != txtInvoiceNo.Text)
                    {
                        DravitroMessage.Show("Invoice number has been changed from " + txtInvoiceNo.Text + " to " + dtblSales.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                // Errors from any step end here: the message is shown and isSaveDone stays false,
                // so the form keeps the entered data.
                DravitroMessage.Show("PI9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Posts the voucher to the ledgers. The party is debited with the grand total and the
        /// sales account credited with the goods value. Each tax row with a nonzero amount is
        /// credited to its own ledger. One info object is reused, so voucher, date and optional
        /// flag carry over between postings. An error is shown and passed on, so the save stops
        /// without reporting success.
        /// </summary>
        public void SavePurchaseLedgerPosting(string strPIMId, decimal dConRate)
        {
            try
            {
                LedgerPostingInfo ledPostInfo = new LedgerPostingInfo();
                ledPostInfo.VoucherNo = strPIMId;
                ledPostInfo.VoucherType = "Sales Invoice";
                ledPostInfo.Optional = cbxOptional.Checked;
                ledPostInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                ledPostInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                ledPostInfo.Credit = 0;
                // The party is debited with the whole grand total, converted to the base currency.
                ledPostInfo.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                ledPostInfo.Extra1 = "";
                ledPostInfo.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                ledPostInfo.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                ledPostInfo.Debit = 0;
                    // In "Cr" mode the grand total contains the additional cost, which is credited
                    // to its own ledgers, so it is taken out of the sales credit with the tax.
                    // Lines of 1000, bill discount 50, additional 30 and tax 90 give a grand total
                    // of 1070 and a sales credit of 1070 − 30 − 90 = 950.
                    if (cmbDrOrCr.Text == "Cr")
                    {
                        ledPostInfo.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                        SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                        // Each tax row with a nonzero amount is credited to its ledger; with the
                        // numbers above, 950 + 30 + 90 balances the debit of 1070.
                        if (dgvTax.Visible)
                        {
                            foreach (DataGridViewRow r in dgvTax.Rows)
                            {
                                if (decimal.Parse(r.Cells["amt"].Value.ToString()) != 0)
                                {
                                    ledPostInfo.LedgerId = r.Cells["ledgerId"].Value.ToString();
                                    ledPostInfo.Debit = 0;
                                    ledPostInfo.Credit = decimal.Parse(r.Cells["amt"].Value.ToString()) * dConRate;
                                    SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                                }
                            }

                        }
                    }
                    else
                    {
                        // In "Dr" mode the grand total leaves the additional cost out, so only tax
                        // is subtracted: 1000 − 50 + 90 = 1040 gives a sales credit of 950.
                        ledPostInfo.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                        SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                        if (dgvTax.Visible)
                        {
                            foreach (DataGridViewRow r in dgvTax.Rows)
                            {
                                if (decimal.Parse(r.Cells["amt"].Value.ToString()) != 0)
                                {
                                    ledPostInfo.LedgerId = r.Cells["ledgerId"].Value.ToString();
                                    ledPostInfo.Debit = 0;
                                    ledPostInfo.Credit = decimal.Parse(r.Cells["amt"].Value.ToString()) * dConRate;
                                    SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                                }
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI67" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
        }

        public void RemoveRow()
        {

            // Removes the current grid line if nothing refers to it. A line marked refer "y", or a
            // saved line whose detail id the data layer reports as referenced, is kept with a
            // message. Otherwise the saved id is queued for deletion, the product's godown rows
            // are dropped and the row removed. The new-row placeholder cannot be removed, so its
            // cells are blanked instead.
            try
            {
                bool chkCndn = true;
                // The column index is remembered so the cursor stays in the same column after the
                // row goes away.
                int removeFocus = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            chkCndn = false;
                        }

                        else
                        {
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                if (SPSalesDetails1.SalesDetails1ReferenceCheck(dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    chkCndn = false;
                                }
                                else
                                {
                                    strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    inArrOfRemoveIndex++;
                                }
                            }                           
                        }
                    }
                    if (chkCndn)
                    {
                        // Keeping only the godown rows of other products drops the removed line's
                        // rows; an empty result gives a fresh table without columns.
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count>0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode <>'" + (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString()) + "'");
                                if (rows.Length > 0)
                                {

                                    DataSet ds4 = new DataSet();
                                    ds4.Merge(rows);
                                    dtblGdnAndBthDetails = ds4.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new DataTable();
                                }
                            }
                        }
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                        // After removing the last real row CurrentRow may be null, in which case
                        // focus is not moved.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[removeFocus];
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
                    DataGridViewComboBoxCell aa = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell dd = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    aa.DataSource = null;
                    dd.DataSource = null;
                    // isRemove keeps CellValueChanged from marking the placeholder as incomplete
                    // while its cells are cleared.
                    isRemove = true;
                    
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                        dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";

                    isRemove = false;
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[removeFocus];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public  void DeleteSalesInvoice()
        {
            // The master delete returns false when other vouchers refer to the invoice. On success
            // the stock and ledger postings of the voucher are removed too. A form opened from
            // another one closes, which makes CheckWhenQuiting refresh the caller; otherwise the
            // form is reset for a new invoice.
            try
            {
                if (!SPSalesMaster.SalesMasterDelete(strSalesInvoiceIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    if (isFromOther)
                        Close();
                    else
                    {
                        ClearSalesInvoice();
                        dtblGdnAndBthDetails = new DataTable();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    

        #region Function definitions
        public void ClearSalesInvoice()
        {
            // Resets the form to a new voucher. Baselines used by Enter/Leave handlers (date,
            // pricing level, credit period) are emptied so the next Enter records them again, the
            // edit id is cleared, fields and labels go back to zero, and locks set for a
            // referenced invoice are lifted.
            try
            {
                strDate = "";
                strPricinglvl = "";
                strCrdPeriod = "";
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strSalesInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtCustomer.Clear();
                txtAddtional.Text = txtCreditPeriod.Text = txtBillDis.Text = "0";
                cbxOptional.Checked = false;
                lblGrand.Text = lblTaxAmt.Text = lblTotal.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtCreditPeriod.ReadOnly = false;
                cmbSalesMode.Enabled = true;
                cmbOrderorDeliveryNo.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                // InitialSettingsForSave must run before CommonInitialSettings; the latter rebinds
                // the combos and restores the header defaults.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;

                //if the user navigate from some other form
                if (isFromOther)
                {
                    // When the form was opened from another form, the register, sales report,
                    // voucher search, detailed, day book, bills receivable and cash flow forms it
                    // holds are closed and their references cleared.
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Close();
                        objfrmSalesInvoiceRegister = null;
                    }
                    if (objrptSales != null)
                    {
                        objrptSales.Close();
                        objrptSales = null;
                    }
                    if (objVoucherSearch!=null)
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
                    if (objrptBillReceivable != null)
                    {
                        objrptBillReceivable.Close();
                        objrptBillReceivable = null;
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
                DravitroMessage.Show("PI12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void FillProductToGrid(DataTable dtblProduct)
        {
            // Adds one grid line for each product code in the first column of the table that is
            // not already in the grid, with the sale rate for the pricing level and voucher date.
            // Products already present are skipped.
            try
            {
                bool isExist;
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    isExist = true;
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if (dgvr.Cells["productCode"].Value != null)
                            if (dgvr.Cells["productCode"].Value.ToString() == dr.ItemArray[0].ToString())
                            {
                                isExist = false;
                            }
                    }
                    if (isExist)
                    {
                        // After Rows.Add the new-row placeholder is last, so Rows.Count − 2 is the
                        // row just added.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product combo is filled before the code is written so the cell
                        // change that follows finds the product.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[0].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = (SPProduct.ProductRateForSale(dr.ItemArray[0].ToString(),
                            cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text))).ToString();
                    }
                }
                // The cursor ends on the first product cell, so the grid must hold at least one
                // row here.
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SearchProduct()
        {
            try
            {
                // Closes any product popup that is already open, hands this form to a new one and
                // disables this form; the popup is expected to enable it again when it returns.
                frmProductPopUp frmPrdPopUp = new frmProductPopUp();
                frmProductPopUp frmPrdPopUpOpenCheck = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frmPrdPopUpOpenCheck != null)
                {
                    frmPrdPopUpOpenCheck.Close();
                }
                frmPrdPopUp.CallFromSalesInvoice(this);
                frmPrdPopUp.Cursor = Cursors.Default;
                frmPrdPopUp.MdiParent = MdiParent;
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped while the form is closing, when a cell click could otherwise open a
                // popup on a form that is going away.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp frmGdnAndBth = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblgdnbthdtls = new DataTable();
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        // The popup receives only the godown rows already entered for this
                        // product, or an empty table.
                        DataRow[] drrow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drrow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(drrow);
                            dtblgdnbthdtls = ds.Tables[0];
                        }

                    }



                    decimal decrate = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));
                    // A missing or empty order detail id becomes "NA"; only lines that came from a
                    // delivery note detail under mode "Against Delivery Note" open the popup with
                    // the flag set to true.
                    string strordrDtlsId = dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value.ToString();
                    strordrDtlsId = strordrDtlsId == "" ? "NA" : strordrDtlsId;
                    if (cmbSalesMode.Text == "Against Delivery Note" && strordrDtlsId != "NA")
                    {
                        frmGdnAndBth.CallFromSalesInvoice(this, strPrdCode, dtblgdnbthdtls, decrate, true, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    }
                    else
                    {
                        frmGdnAndBth.CallFromSalesInvoice(this, strPrdCode, dtblgdnbthdtls, decrate, false, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    }
                    frmGdnAndBth.Cursor = Cursors.Default;
                    frmGdnAndBth.MdiParent = MdiParent;
                    // The form stays disabled until CallFromGodownAndBatchPopup or the popup
                    // itself enables it again.
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            // Called when the account ledger form returns. The party combo is refilled to include
            // a ledger that was just created, then the new ledger is selected; without one, the
            // party remembered by btnNewLedger_Click; without that, nothing.
            try
            {
                this.Enabled = true;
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
                // If the given ledger is not in the refilled list, the selection falls back to the
                // party remembered earlier.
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
                DravitroMessage.Show("PI17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        public void FillInterestParameterDatatable()
        {
            // Rebuilds the interest table from the saved settings of the invoice being edited. The
            // local dtblIntrestParameter, spelled differently from the field, holds the query
            // result, and its rows are copied into the field dtblInterestParameter with the column
            // names DoInterestparameterSettings reads.
            try
            {
                CreatingInterestDatatable();
                IntrestParameterSettingsSP objIntrest = new IntrestParameterSettingsSP();
                DataTable dtblIntrestParameter = objIntrest.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                if (dtblIntrestParameter.Rows.Count > 0)
                {
                    for (int intCount = 0; intCount < dtblIntrestParameter.Rows.Count; intCount++)
                    {
                        DataRow rw = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(rw);
                        rw["LedgerId"] = dtblIntrestParameter.Rows[intCount]["ledgerId"].ToString();
                        rw["From"] = dtblIntrestParameter.Rows[intCount]["FromDate"].ToString();
                        rw["To"] = dtblIntrestParameter.Rows[intCount]["ToDate"].ToString();
                        rw["Interest"] = dtblIntrestParameter.Rows[intCount]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SalesInvoiceView()
        {
            // Loads the saved invoice into the form. isEditFill stays true throughout so selecting
            // the saved order or note does not reload lines from it, and is cleared at the end.
            // Header, lines, godown/batch details, additional costs and interest rows are loaded
            // in that order, then fields are locked according to the references that exist.
            try
            {
                isEditFill = true;
                FillTaxGrid();
                DataTable dtblMaster = SPSalesMaster.SalesMasterViewBySalesMasterId(strSalesInvoiceIdToEdit);
                txtInvoiceNo.Text = dtblMaster.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtblMaster.Rows[0]["additionalCost"].ToString();
                txtVoucherDate.Text = dtblMaster.Rows[0]["date"].ToString();
                txtBillDis.Text = dtblMaster.Rows[0]["billDiscount"].ToString();
                cmbSalesAcc.SelectedValue = dtblMaster.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtblMaster.Rows[0]["taxType"].ToString();
                strDate = dtblMaster.Rows[0]["date"].ToString();
                txtCustomer.Text = dtblMaster.Rows[0]["customerName"].ToString();
                txtCreditPeriod.Text = dtblMaster.Rows[0]["creditPeriod"].ToString();
                if (dtblMaster.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtblMaster.Rows[0]["employeeId"].ToString();
                }
                cmbPricingLevel.SelectedValue = dtblMaster.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtblMaster.Rows[0]["pricingLevelId"].ToString();
                cmbCashOrParty.SelectedValue = dtblMaster.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtblMaster.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtblMaster.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtblMaster.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtblMaster.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtblMaster.Rows[0]["optional"].ToString());
                // An order or delivery note reference sets the sales mode and selects the saved
                // id, locks the currency, and sets isFromOrder so clearing the party or the
                // reference later queues these lines for deletion.
                if (dtblMaster.Rows[0]["orderMasterId"].ToString() != "NA")
                {
                    cmbSalesMode.Text = "Against Order";
                    cmbOrderorDeliveryNo.SelectedValue = dtblMaster.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else if (dtblMaster.Rows[0]["deliveryNoteMasterId"].ToString() != "NA")
                {
                    cmbSalesMode.Text = "Against Delivery Note";
                    cmbOrderorDeliveryNo.SelectedValue = dtblMaster.Rows[0]["deliveryNoteMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else
                {
                    cmbSalesMode.Text = "NA";
                }
                // When the master reports a reference ("y"), the party, currency and date can no
                // longer be changed.
                if (dtblMaster.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }
                DataTable dtblDetails1 = SPSalesDetails1.SalesDetails1ViewBySalesMasterId(strSalesInvoiceIdToEdit);
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtblDetails1.Rows)
                {
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["salesDetails1Id"].ToString();

                    // The orderDtlsId cell holds the delivery note detail id when it is not "NA",
                    // otherwise the order detail id.
                    if (dr["deliveryNoteDetails1Id"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["deliveryNoteDetails1Id"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["orderDetails1Id"].ToString();
                    }
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    // The free quantity column is shown for an invoice that has free items even
                    // when the setting hides it.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dr["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
                    //if the particular tax id exists or not
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    else
                    {
                        // A tax no longer offered in the tax column list is added to its data
                        // source so the saved id can still be shown in the cell.
                        DataRow taxRw = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dr["taxId"].ToString());
                        taxRw["taxId"] = objTaxMasterInfo.TaxId;
                        taxRw["taxName"] = objTaxMasterInfo.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(taxRw);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    }
                    // Tax type "NA" leaves the type empty and read-only; any other type is shown
                    // and stays editable.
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
                    // Running the discountPer end-edit logic recomputes discount, net value and
                    // amount for the loaded line.
                    DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index,
                        dgvProduct.Rows.Count - 2);
                    dgvProduct_CellEndEdit(this, e);
                    // A line that other vouchers refer to keeps its product and, when a reference
                    // is selected, locks the order combo and sales mode.
                    if (dr["Refer"].ToString() == "y")
                    {
                        if (cmbOrderorDeliveryNo.SelectedValue != null)
                        {
                            cmbOrderorDeliveryNo.Enabled = false;
                            cmbSalesMode.Enabled = false;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }
                dtblGdnAndBthDetails = new DataTable();
                // The saved godown/batch details replace the table, so SaveOrEdit can tell which
                // of them the user kept.
                dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);

                AdditionalCostSP objAddtnlCostSP = new AdditionalCostSP();
                DataTable dtblAddCost = new DataTable();
                dtblAddCost = objAddtnlCostSP.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                CreateDataTableFroAdditionalCost();
                // Cost rows are copied column by column into the freshly created table so the
                // amount column stays decimal.
                foreach (DataRow drw in dtblAddCost.Rows)
                {
                    DataRow drw1 = dtblAdditionalCost.NewRow();
                    drw1["costId"] = drw["costId"];
                    drw1["ledgerId"] = drw["ledgerId"];
                    drw1["amount"] = drw["amount"];
                    dtblAdditionalCost.Rows.Add(drw1);
                }
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // The cash or bank ledger is recovered from the voucher's ledger postings;
                    // when one is found, the costs were debited and the mode switches to "Dr".
                    dtblAdditionalCost.Rows[0]["BankAccount"] = SPLedgerPosting.LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (dtblAdditionalCost.Rows[0]["BankAccount"].ToString() != "")
                    {
                        cmbDrOrCr.Text = "Dr";
                    }
                }
                FillInterestParameterDatatable();

                // Interest settings or party balance entries that refer to this invoice lock the
                // party; the latter also locks the date and credit period.
                if (Spinterest.InterestParameterReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }
                if (SPPartyBalance.PartyBalanceAgainstReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                }
                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void WriteToTextFile(DataTable dtblCompanyDetails, DataTable dtblGridDetails, DataTable dtblOtherDetails,
            string filePath, string FormType, string TaxType)
        {
            // Writes a plain-text invoice to filePath and sends the print file from the
            // application folder to the printer chosen in a print dialog. The width of every line
            // comes from the grid table, and only the first row of the company and other-details
            // tables is used.
            PrintDialog pd = new PrintDialog();
            StreamWriter writer = null;
            int length = 0;
            try
            {
                writer = new StreamWriter(filePath, false);
                length = RawPrinterHelper.GetLength(dtblGridDetails);
                foreach (DataRow dr in dtblCompanyDetails.Rows)
                {
                    // For taxed invoices of type "Form 8" or "Form 8B", the CST and TIN numbers
                    // from the company row are printed on one line.
                    if (TaxType != "NA")
                    {
                        if (FormType == "Form 8" || FormType == "Form 8B")
                        {
                            RawPrinterHelper.LeftText(writer, "CST NO :" + dr.ItemArray[9].ToString(), length / 2);
                            RawPrinterHelper.RightText(writer, "TIN NO :" + dr.ItemArray[10].ToString(), length / 2);
                            writer.WriteLine();
                        }
                    }
                    RawPrinterHelper.Headder(writer, dr.ItemArray[2].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.Headder1(writer, dr.ItemArray[3].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.Headder1(writer, dr.ItemArray[4].ToString(), length);
                    writer.WriteLine();
                    break;
                }
                // Untaxed invoices get the plain "SALES INVOICE" heading; taxed ones get the
                // heading block of the chosen form.
                if (TaxType == "NA")
                {
                    RawPrinterHelper.Headder1(writer, "SALES INVOICE", length);
                }
                else
                {
                    if (FormType == "Form 8")
                    {
                        RawPrinterHelper.Headder1(writer, "THE KERALA VALUE ADDED TAX RULES, 2005", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "FORM NO.8", length);
                        writer.WriteLine();
                        RawPrinterHelper.Italics(writer, "[see rule 58(10)]", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "TAX INVOICE", length);
                    }
                    else if (FormType == "Form 8B")
                    {
                        RawPrinterHelper.Headder1(writer, "THE KERALA VALUE ADDED TAX RULES, 2005", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "FORM NO.8B", length);
                        writer.WriteLine();
                        RawPrinterHelper.CentreText(writer, "(For Customers when input tax credit is not required)", length);
                        writer.WriteLine();
                        RawPrinterHelper.Italics(writer, "[see rule 58(10)]", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "TAX INVOICE", length);
                    }
                }
                writer.WriteLine();
                StringBuilder sbr = new StringBuilder();
                foreach (DataRow dr in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.LeftText(writer, "Account : " + dr.ItemArray[0].ToString(), length / 2);
                    RawPrinterHelper.RightText(writer, "Date   : " + dr.ItemArray[4].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.LeftText(writer, "Address : " + dr.ItemArray[1].ToString(), length / 2);
                    // The invoice number is padded with spaces so it ends under the date: a date
                    // of 11 characters and a number of 3 get 8 spaces. A number longer than the
                    // date makes the insert throw, which the catch below reports.
                    RawPrinterHelper.RightText(writer, "Inv No : " + sbr.Insert(0, " ", dr.ItemArray[4].ToString().Length -
                        dr.ItemArray[5].ToString().Length).ToString() + dr.ItemArray[5].ToString(), length / 2);
                    writer.WriteLine();
                    break;
                }
                // The grid part is framed by lines of "=" with a "-" line under the column
                // headings.
                RawPrinterHelper.WriteLine(writer, "=", length);
                writer.WriteLine();
                RawPrinterHelper.WriteColumnHedr(writer, dtblGridDetails);
                writer.WriteLine();
                RawPrinterHelper.WriteLine(writer, "-", length);
                writer.WriteLine();
                RawPrinterHelper.WriteTableData(writer, dtblGridDetails, "", "");
                writer.WriteLine();
                RawPrinterHelper.WriteLine(writer, "=", length);
                writer.WriteLine();
                // The totals block prints total amount, tax, additional cost, discount and grand
                // total, then the last column of the row under a separator.
                foreach (DataRow dr in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.RightText(writer, "Total Amount    : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[6].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Total Tax       : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[7].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Additional Cost : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[8].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Discount Amt    : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[9].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Grand Total     : ", length / 2);
                    RawPrinterHelper.Headder(writer, dr.ItemArray[10].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.WriteLine(writer, "-", length);
                    writer.WriteLine();
                    RawPrinterHelper.LeftText(writer, dr.ItemArray[11].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.WriteLine(writer, "=", length);
                    writer.WriteLine();
                    break;
                }
                //print a new line
                writer.WriteLine();
                // The run of blank lines ends the printed page.
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.Close();
            }
            catch (Exception ex)
            {
                // The writer is closed on failure too, so the file is not left open.
                if (writer != null)
                {
                    writer.Close();
                }
                DravitroMessage.Show("C100:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            //send file to printer
            RawPrinterHelper.SendFileToPrinter(pd.PrinterSettings.PrinterName, Application.StartupPath + @"\print.txt");
        }
        private void FillTaxInGrid()
        {
            try
            {
                // The tax column of the product grid lists the taxes the data layer returns for
                // "Product", passing the invoice being edited.
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void FillTaxGrid()
        {
            try
            {
                // Rebuilds the tax summary grid for the chosen tax type: "NA" hides it, product
                // tax lists every tax (condition ""), bill tax lists the "Bill" taxes. Each row
                // starts with amount "0" and the tax's calculating mode, which SaveOrEdit and
                // dgvTax_CellValueChanged read as "Bill-Tax" or "Bill-Bill".
                dgvTax.Rows.Clear();
                DataTable dtblTax = new DataTable();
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
                    dtblTax = SpTax.TaxGetByCondition("", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtblTax = SpTax.TaxGetByCondition("Bill", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                foreach (DataRow dr in dtblTax.Rows)
                {
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dr["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dr["taxName"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dr["calculatingMode"].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void FillOrderDetails()
        {
            try
            {
                // Loads the lines of the selected sales order into the grid, unless a saved
                // invoice is being loaded. Existing saved lines are queued for deletion first,
                // then currency, pricing level and salesman are taken from the order and locked.
                // Each remaining order line becomes a read-only grid line and a godown row with no
                // godown and batch "NA", so SaveOrEdit posts it to "Primary Location".
                if (!isEditFill)
                {

                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    DataTable dtblMasterDt = SPSalesOrderMaster.SalesOrderMasterViewByOrderMasterId(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtblMasterDt.Rows[0]["currencyId"].ToString();
                    cmbPricingLevel.SelectedValue = dtblMasterDt.Rows[0]["pricingLevelId"].ToString();
                    if (dtblMasterDt.Rows[0]["employeeId"].ToString() != "")
                    {
                        cmbSalesMan.SelectedValue = dtblMasterDt.Rows[0]["employeeId"].ToString();
                    }
                    cmbPricingLevel.Enabled = false;
                    cmbCurrency.Enabled = false;
                    DataTable dtblSalesOrderDetails1 = SPSalesOrderDetails1.SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI
                        (cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    foreach (DataRow dtRw in dtblSalesOrderDetails1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // The first column of the order line is its detail id; columns 2, 3, 4, 5
                        // and 7 give product, quantity, free quantity, rate and amount.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtRw.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtRw.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtRw.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtRw.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtRw.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtRw.ItemArray[7].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                        DataRow drw = dtblGdnAndBthDetails.NewRow();
                        drw["prdCode"] = dtRw.ItemArray[2].ToString();
                        drw["modeId"] = "NA";
                        drw["id"] = "";
                        drw["godown"] = "";
                        drw["batch"] = "NA";
                        drw["mfd"] = "";
                        drw["expd"] = "";
                        drw["qty"] = dtRw.ItemArray[3].ToString();
                        drw["freeQty"] = dtRw.ItemArray[4].ToString();
                        // The unit cells are read after the product code is written, so they must
                        // already have been filled by the productCode change of the grid.
                        drw["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        drw["rate"] = dtRw.ItemArray[5].ToString();
                        drw["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();
                        drw["disPer"] = "0";
                        dtblGdnAndBthDetails.Rows.Add(drw);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    

        #region Functions

        public void FillDeliveryNoteDetails()
        {
            try
            {
                // Loads the remaining lines of the selected delivery note, unless a saved invoice
                // is being loaded. Currency and pricing level are locked, each note line becomes a
                // read-only grid line, and the note's own godown/batch rows become
                // dtblGdnAndBthDetails. Unlike FillOrderDetails, existing lines are not queued for
                // deletion here.
                if (isEditFill == false)
                {
                    dgvProduct.Rows.Clear();

                    DataTable dtbl = SPDeliveryNoteMaster.DeliveryNoteMasterViewByDeliveryNoteMasterId(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbCurrency.Enabled = false;

                    cmbPricingLevel.Enabled = false;

                    DataTable dtblGDNRegister = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);

                    dtblGdnAndBthDetails = new DataTable();

                    foreach (DataRow dr in dtblGDNRegister.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr.ItemArray[0].ToString();

                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[2].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr.ItemArray[4].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr.ItemArray[5].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr.ItemArray[7].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }

                    //Fill Godown And Batch Details For SalesInvoice
                    dtblGdnAndBthDetails = SPDeliveryNoteDetails2.DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI58:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TaxTotal()
        {
            try
            {
                // Adds the amounts of all tax summary rows and shows the sum rounded to 4 places
                // followed by the currency text.
                decimal decTaxTotal = new decimal(0);
                foreach (DataGridViewRow dr in dgvTax.Rows)
                {
                    if (dr.Cells["amt"].Value != null)
                    {
                        decTaxTotal += decimal.Parse(dr.Cells["amt"].Value.ToString());
                    }
                }
                decTaxTotal = Math.Round(decTaxTotal, 4); //Currency Rounding
                lblTaxAmt.Text = decTaxTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI76:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void CalCurrtaxTotal()
        {
            try
            {
                // With product tax, each summary row gets the sum of taxAmt over the grid lines
                // carrying its tax id; two lines with 18 and 9 under the same tax give 27. Writing
                // amt fires dgvTax_CellValueChanged, which updates the tax-on-tax row and the tax
                // total.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        decimal decCurrTaxTotal = new decimal(0);
                        foreach (DataGridViewRow drpd in dgvProduct.Rows)
                        {
                            if (drpd.Cells["taxAmt"].Value != null && drpd.Cells["tax"].Value != null)
                            {
                                if (drpd.Cells["taxAmt"].Value.ToString() != "" && drpd.Cells["tax"].Value.ToString() != "")
                                {
                                    if (drpd.Cells["tax"].Value.ToString() == dr.Cells["id"].Value.ToString())
                                    {
                                        decCurrTaxTotal += decimal.Parse(drpd.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        decCurrTaxTotal = Math.Round(decCurrTaxTotal, 4); //Currency Rounding
                        dr.Cells["amt"].Value = decCurrTaxTotal.ToString();
                    }
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    // With bill tax, only the first summary row is used: a total of 1000 at rate 5
                    // gives 50, which is kept in dBillTax for CalcTotalAmt.
                    decimal decTotalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());

                    if (dgvTax.Rows.Count > 0)
                    {
                        TaxMasterInfo infTaxMaster = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = decTotalAmt * infTaxMaster.Rate / 100;
                        dBillTax = Math.Round(dBillTax, 4); //Currency Rounding
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI77:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void CalcTotalAmt()
        {
            try
            {
                // Builds the totals. Amounts of all lines not marked "x" give lblTotal; the bill
                // discount is subtracted and, in "Cr" mode, the additional cost added; then the
                // tax summary is refreshed and the bill-level tax added. Lines of 1000, discount
                // 50, additional 30 and bill tax 5% give 1000 − 50 + 30 + 50 = 1030.
                decimal decTotalAmt = new decimal(0);

                foreach (DataGridViewRow drpd in dgvProduct.Rows)
                {
                    if ((drpd.Cells["check"].Value == null ? "" : drpd.Cells["check"].Value.ToString()) != "x")
                    {
                        if (drpd.Cells["amount"].Value != null)
                        {
                            if (drpd.Cells["amount"].Value.ToString() != "")
                            {
                                decTotalAmt += decimal.Parse(drpd.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }

                // lblTotal holds the plain line sum; EverythingOk, CalCurrtaxTotal and
                // btnAdditional_Click all read it.
                lblTotal.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;

                decTotalAmt -= decimal.Parse(txtBillDis.Text);

                if (cmbDrOrCr.Text == "Cr")
                {
                    decTotalAmt += decimal.Parse(txtAddtional.Text);
                }

                lblGrand.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;

                // The tax summary must be rebuilt before the tax is added, because it sets
                // dBillTax and, through the tax grid event, dTaxOfPrdTax.
                CalCurrtaxTotal(); //Calcuting Currency Tax Total

                // Line taxes already sit in the line amounts, so with product tax only the extra
                // tax-on-tax amount in dTaxOfPrdTax is added.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    decTotalAmt += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    decTotalAmt += dBillTax;
                }
                decTotalAmt = Math.Round(decTotalAmt, 4);       //Currency Rounding
                lblGrand.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception Ex)
            {
                // The form is enabled again on failure because popups that called back here had
                // disabled it.
                this.Enabled = true;
                DravitroMessage.Show("PI63:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Restricts a text box to a decimal number. Digits and backspace pass; a point is
                // refused if one exists, otherwise it is appended by code so the caret moves to
                // the end, and an empty box becomes "0.". Every other character is swallowed.
                TextBox txt = (TextBox)sender;
                if ((e.KeyChar > 0x2F && e.KeyChar < 0x3A) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == 0x2E)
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
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI64:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CreatingInterestDatatable()
        {
            try
            {
                // Replaces the interest table with an empty one of four text columns, discarding
                // any entered interest rows. It runs when the party or credit period changes,
                // because those rows depend on them.
                dtblInterestParameter = new DataTable();

                DataColumn dcol = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dcol);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI65:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            // Marks the row as incomplete ("+" in the header, "x" in the check cell) unless both
            // product code and product name are filled. A missing cell value throws on ToString
            // and simply does not count.
            var tmcode = "";
            var nmeee = "";
            int m = 0;
            try
            {
                tmcode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (tmcode != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                nmeee = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            if (m != 2)
            {
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void OkRowCkecking(int inIndex)
        {
            // Scores a row the same way dgvProduct_CellValueChanged does: product code, product
            // name, quantity or free quantity nonzero, quantity unit, rate unit, rate nonzero (or
            // quantity zero), discount percent and discount each add one. A score of 8 or 0 leaves
            // the row unmarked; anything between marks it incomplete.
            var tmcode = "";
            var nmeee = "";
            var taxType = "";
            var digitMode = "";
            decimal qty = new decimal(0);
            decimal freeQty = new decimal(0);
            decimal rate = new decimal(0);
            decimal amnt = new decimal(0);
            decimal disPR = new decimal(1);
            decimal dis = new decimal(0);
            decimal gv = new decimal(0);
            decimal netValue = new decimal(0);

            decimal taxAmt = new decimal(0);

            int m = 0;

            try
            {
                tmcode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                m = m + 1;
            }
            catch
            {
            }

            try
            {
                nmeee = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }

            if (SettingsInfo._freeQuantity)
            {
                try
                {
                    freeQty = decimal.Parse(dgvProduct.Rows[inIndex].Cells["freeQty"].Value.ToString());
                }
                catch
                {
                    dgvProduct.Rows[inIndex].Cells["freeQty"].Value = "0";
                }
            }

            try
            {
                qty = decimal.Parse(dgvProduct.Rows[inIndex].Cells["quantity"].Value.ToString());

                // A row with only free quantity still scores here, because either a quantity or a
                // free quantity counts.
                if (qty != new decimal(0) || freeQty != new decimal(0))
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["quantity"].Value = "";
            }
            try
            {
                digitMode = dgvProduct.Rows[inIndex].Cells["unitPerQty"].Value.ToString();
                // Both unit checks count only when the product name is filled, not on the unit
                // value itself.
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                digitMode = dgvProduct.Rows[inIndex].Cells["unitPerRate"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                rate = decimal.Parse(dgvProduct.Rows[inIndex].Cells["rate"].Value.ToString());

                if (rate != new decimal(0) || qty == new decimal(0))
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["rate"].Value = "";
            }

            try
            {
                gv = decimal.Parse(dgvProduct.Rows[inIndex].Cells["gv"].Value.ToString());
            }
            catch
            {
            }

            try
            {
                disPR = decimal.Parse(dgvProduct.Rows[inIndex].Cells["discountPer"].Value.ToString());
                m = m + 1;
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["discountPer"].Value = "0";
            }

            try
            {
                dis = decimal.Parse(dgvProduct.Rows[inIndex].Cells["discount"].Value.ToString());
                m = m + 1;
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["discount"].Value = "0";
            }

            try
            {
                netValue = decimal.Parse(dgvProduct.Rows[inIndex].Cells["netValue"].Value.ToString());
            }
            catch
            {
            }

            try
            {
                taxAmt = decimal.Parse(dgvProduct.Rows[inIndex].Cells["taxAmt"].Value.ToString());
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["taxAmt"].Value = "0";
            }

            try
            {
                amnt = decimal.Parse(dgvProduct.Rows[inIndex].Cells["amount"].Value.ToString());
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["amount"].Value = "";
            }

            // Nothing is marked while isRemove is set, so clearing a row does not flag it.
            if (isRemove == false)
            {
                if (m == 8 || m == 0)
                {
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "";
                }
                else
                {
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                    dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // isValueChange is switched off while header and check cells are written so
                // CellValueChanged does not run again for them.
                isValueChange = false;
                if (dgvProduct.Columns["tax"].Visible == true)
                {
                    // A line with a real tax (id other than "1") but no tax type is marked
                    // incomplete even when all other fields are filled.
                    if (dgvProduct.Rows[inIndex].Cells["tax"].Value != null)
                    {
                        if(dgvProduct.Rows[inIndex].Cells["tax"].Value.ToString() != "1")
                        {
                            if (dgvProduct.Rows[inIndex].Cells["taxType"].Value == null)
                            {
                                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }
                    }
                }     
                isValueChange = true;
            }
        }

        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {

            // Receives the godown/batch rows from the popup for the line at inCurrentRowIndex.
            // Rows of that product already in dtblGdnAndBthDetails are replaced by the new ones;
            // when the table had no columns the popup's table is used as it is. The line then
            // takes the summed quantities and the first row's discount and rate, and its values
            // are recomputed.
            try
            {
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    //Remove Previous Product Details
                    DataRow[] drRemove = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");

                    if (drRemove.Length > 0)
                    {
                        DataSet dstTemp = new DataSet();
                        dstTemp.Merge(drRemove);
                        dtblGdnAndBthDetails = dstTemp.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                    }

                    //Add New Product Details
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);

                }

                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decQty = new decimal(0);
                    decimal decFreeQty = new decimal(0);

                    // Quantity and free quantity are totals over the popup rows: rows of 4 and 6
                    // give a quantity of 10.
                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        decQty += decimal.Parse(dr["qty"].ToString());
                        decFreeQty += decimal.Parse(dr["freeQty"].ToString());
                    }

                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = decFreeQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();

                    DataGridViewCellEventArgs en = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    // Running the discountPer end-edit logic rebuilds discount, net value and
                    // amount for the updated line.
                    dgvProduct_CellEndEdit(this, en);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI21:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        public void CallFromSalesInvoiceRegister(frmSalesInvoiceRegister frm, string strSIMId)
        {
            // Opens a saved invoice from the register. The register is remembered for
            // CheckWhenQuiting, Delete is enabled, the order combo is filled for the party, and
            // the invoice is loaded with isOrderOrDeliveryFil set so selecting its saved order
            // does not reload lines. Buttons are renamed "New" and "Update" and the date is
            // focused when it is still editable.
            try
            {
                isFromOther = true;
                objfrmSalesInvoiceRegister = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromSalesInvoiceReport(rptSales frm, string strPIMId)
        {
            // Opens a saved invoice from the sales report; the report is remembered so it can be
            // refreshed when this form closes. The rest follows CallFromSalesInvoiceRegister.
            try
            {
                isFromOther = true;
                objrptSales = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI81:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSIMId)
        {
            // Opens a saved invoice from the detailed profit and loss report, which is remembered
            // for refreshing on close; otherwise the same steps as the register call.
            try
            {
                isFromOther = true;
                objrptDetailed = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromCashFlow(rptCashFlow frm, string strSIMId)
        {
            // Opens a saved invoice from the cash flow report, which is remembered for refreshing
            // on close; otherwise the same steps as the register call.
            try
            {
                isFromOther = true;
                objrptcashflow = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromMarketwiseSalseReport(rptMarketwiseSales frm, string strSIMId)
        {
            // Opens a saved invoice from the market-wise sales report; this reference is not
            // closed by ClearSalesInvoice but is refreshed by CheckWhenQuiting.
            try
            {
                isFromOther = true;
                objrptMarket = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromTaxReport(rptTaxReport frm, string strSIMId)
        {
            // Opens a saved invoice from the tax report; this reference is not closed by
            // ClearSalesInvoice but is refreshed by CheckWhenQuiting.
            try
            {
                isFromOther = true;
                objTaxReport = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            // Opens a saved invoice from the day book, which is remembered for refreshing on
            // close; otherwise the same steps as the register call.
            try
            {
                isFromOther = true;
                objrptDayBook = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromBillsReceivable(rptBillPayable frm, string strPIMId)
        {
            // Opens a saved invoice from the bills receivable report, kept in objrptBillReceivable
            // for refreshing on close.
            try
            {
                isFromOther = true;
                objrptBillReceivable = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            // Opens a saved invoice from the voucher search, which is remembered for refreshing on
            // close; otherwise the same steps as the register call.
            try
            {
                isFromOther = true;
                objVoucherSearch = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI56:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CheckWhenQuiting()
        {
            // Runs while the form closes. When it was opened from another form, the first non-null
            // caller in the order listed is enabled, activated, refilled and brought to the front,
            // so it shows the saved, updated or deleted voucher.
            try
            {
                if (isFromOther)
                {
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Enabled = true;
                        objfrmSalesInvoiceRegister.Activate();
                        objfrmSalesInvoiceRegister.FillGrid();                        
                        objfrmSalesInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptSales != null)
                    {
                        objrptSales.Enabled = true;
                        objrptSales.Activate();
                        objrptSales.FillGrid();
                        objrptSales.BringToFront();
                    }
                    else if (objrptBillReceivable != null)
                    {
                        objrptBillReceivable.Enabled = true;
                        objrptBillReceivable.Activate();
                        objrptBillReceivable.FillGrid();
                        objrptBillReceivable.BringToFront();
                    }
                    else if (objTaxReport != null)
                    {
                        objTaxReport.Enabled = true;
                        objTaxReport.Activate();
                        objTaxReport.FillGrid();
                        objTaxReport.BringToFront();
                    }
                    else if (objrptcashflow != null)
                    {
                        objrptcashflow.Enabled = true;
                        objrptcashflow.Activate();
                        objrptcashflow.FillGrid();
                        objrptcashflow.BringToFront();
                    }
                    else if (objrptMarket != null)
                    {
                        objrptMarket.Enabled = true;
                        objrptMarket.Activate();
                        objrptMarket.FillGrid();
                        objrptMarket.BringToFront();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI23:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            // Called when the interest parameter form returns. The form is enabled again, and the
            // table is replaced only when the user saved there; cancelling keeps the previous
            // rows.
            try
            {
                this.Enabled = true;

                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }

                this.WindowState = FormWindowState.Normal;
                this.Activate();

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI66:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Events

        private void frmSalesInvoice_Load(object sender, EventArgs e)
        {
            // Load order matters: InitialSettingsForSave sets number and date,
            // CommonInitialSettings fills combos and defaults. The check column is frozen so the
            // completeness marker stays visible while scrolling.
            try
            {
                InitialSettingsForSave();
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI24:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Each time a text cell enters edit mode, the key filter is attached to its editing
            // control and the control is kept in TextBoxControl.
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;

                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI35:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // For quantity, free quantity, rate, discount percent and discount, any key that
                // is not a digit is swallowed; backspace is always allowed back through.
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        var clName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;

                        if (clName == "quantity" || clName == "freeQty" || clName == "rate" || clName == "discountPer" || clName == "discount")
                        {
                            if (char.IsNumber(e.KeyChar) == false)
                            {
                                e.Handled = true;
                            }
                        }

                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        // A typed point is suppressed when the text already holds one; otherwise
                        // it is appended by code ("0." for empty text) and the caret moved to the
                        // end.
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI36:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            // When the party is cleared on leaving the combo, lines taken from an order or note
            // are dropped and the balance shows 0.00.
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    OrderOrDeliveryClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI37:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                // A currency left blank or not in the list falls back to the session's default
                // currency.
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI38:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the date changes, every line with a product gets the sale rate for the new
                // date and current pricing level. A nonzero rate replaces the cell; a zero rate
                // only fills empty cells, so a rate typed by the user stays when the price list
                // has none. An empty date becomes the session date.
                objDateValidation.DateValidationFunction(txtVoucherDate);

                if(txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    decimal decPrdRate;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            decPrdRate = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());

                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || decPrdRate != new decimal(0))
                            {
                                dr.Cells["rate"].Value = decPrdRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI39:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                // Text that is only spaces is cleared so the combo does not keep a blank entry.
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }  
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI83:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    

        #region Events

        #region FormOwnEvents

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // Copies the chosen date into the text box in the same format the rest of the form
                // parses.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI40:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any party change first drops lines taken from an order or note. For a real ledger,
            // the balance is shown and currency, pricing level and credit period are taken from
            // the ledger. The interest table is reset, after the id of existing interest settings
            // for the previous ledger is kept in strParaId for SaveOrEdit to delete. isCash
            // follows the ledger's group, and the order or note list is refilled for the current
            // sales mode.
            try
            {
                OrderOrDeliveryClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();

                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
                            cmbPricingLevel.SelectedValue = objAccountLedgerInfo.PricingLevelId;
                            txtCreditPeriod.Text = objAccountLedgerInfo.CreditPeriod.ToString();

                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strSalesInvoiceIdToEdit, "Sales Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            CreatingInterestDatatable();
                            // Group "8" sets isCash and groups "28" or "29" clear it; for other
                            // groups the groups above it are searched for the first of these ids.
                            if (objAccountLedgerInfo.GroupId == "8")
                            {
                                isCash = true;
                            }
                            else if (objAccountLedgerInfo.GroupId == "28" || objAccountLedgerInfo.GroupId == "29")
                            {
                                isCash = false;
                            }
                            else
                            {
                                AccountGroupSP objGroupSp = new AccountGroupSP();
                                DataTable dtbl = new DataTable();
                                dtbl = objGroupSp.AccountLedgerGetGroupUnder(objAccountLedgerInfo.GroupId);
                                foreach (DataRow dr in dtbl.Rows)
                                {
                                    if (dr.ItemArray[0].ToString() == "8")
                                    {
                                        isCash = true;
                                        break;
                                    }
                                    if (dr.ItemArray[0].ToString() == "28" || dr.ItemArray[0].ToString() == "29")
                                    {
                                        isCash = false;
                                        break;
                                    }
                                }
                            }

                        }
                    }
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else if (cmbSalesMode.Text == "Against Delivery Note")
                    {
                        FillDeliveryNoteCombo();
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI48:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FormsEvent

        private void frmSalesInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // isFormClosing stops the godown popup and the tax type message while the form is
                // closing.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI49:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region KeyDownEvents

        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace with empty text or the caret at the start moves back to the sales mode, or
            // to credit period when the mode is locked; Enter moves to the next enabled field;
            // Space opens the list.
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbOrderorDeliveryNo.Text.Trim() == "" || cmbOrderorDeliveryNo.SelectionStart == 0)
                    {
                        if (cmbSalesMode.Enabled) cmbSalesMode.Focus();
                        else
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (!txtCustomer.ReadOnly)
                    {
                        txtCustomer.Focus();
                        txtCustomer.SelectionStart = 0;
                        txtCustomer.SelectionLength = 0;
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI50:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace at the start goes back to bill discount; Enter moves on to the LR number.
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI51:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace at the start goes back to transportation; Enter moves to the Save button.
            try
            {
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI52:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region LeaveEvents

        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Fills the grid when the user picks an order or delivery note; ignored while the
            // combo is being refilled or an invoice is loading. isFromOrder marks the lines so a
            // later party or reference change queues them for deletion.
            try
            {
                if (!isOrderOrDeliveryFil)
                {
                    if ((cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbOrderorDeliveryNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorDeliveryNo.Text != "System.Data.DataRowView")
                        {
                            isFromOrder = true;
                            if (cmbSalesMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                // For a delivery note the pricing level and salesman of the note
                                // are also taken, but only when they exist in the combo lists.
                                FillDeliveryNoteDetails();
                                DeliveryNoteMasterInfo objDeliveryNoteMasterInfo = new DeliveryNoteMasterInfo();
                                DeliveryNoteMasterSP objDeliveryNoteMasterSp = new DeliveryNoteMasterSP();
                                objDeliveryNoteMasterInfo = objDeliveryNoteMasterSp.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());
                                if (cmbPricingLevel.DataSource != null)
                                {
                                    DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                                    if (dtbl.Select("pricingLevelId ='" + objDeliveryNoteMasterInfo.PricingLevelId + "'").Length > 0)
                                    {
                                        cmbPricingLevel.SelectedValue = objDeliveryNoteMasterInfo.PricingLevelId;
                                    }
                                }
                                if (cmbSalesMan.DataSource != null && objDeliveryNoteMasterInfo.EmployeeId != "")
                                {
                                    DataTable dtbl = (DataTable)cmbSalesMan.DataSource;
                                    if (dtbl.Select("employeeId ='" + objDeliveryNoteMasterInfo.EmployeeId + "'").Length > 0)
                                    {
                                        cmbSalesMan.SelectedValue = objDeliveryNoteMasterInfo.EmployeeId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI54:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            // Leaving the combo blank undoes a selected reference: currency is enabled again,
            // lines that came from it are queued for deletion and removed, and the currency
            // returns to the party's or, without a party, the default currency if the list has it.
            try
            {
                objComboValidation.CheckCollection(cmbOrderorDeliveryNo);
                if (cmbOrderorDeliveryNo.Text == "")
                {
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    if (isFromOrder)
                    {
                        foreach (DataGridViewRow drowItem in dgvProduct.Rows)
                        {
                            if ((drowItem.Cells["detailsId"].Value == null ? "" : drowItem.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = drowItem.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();
                        objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI55:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region ContolEvents

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Arrow and Tab keys move between the Clear, Delete and Close buttons directly,
            // skipping Delete when it is disabled; other keys keep the normal dialog handling.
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
                    if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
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

        #region RichTextBox & DataGridView Events

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace in an empty narration, or at its start, returns to the amount cell of
                // the last grid row.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI26:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enter presses in a row move to bill discount; any other key resets the
                // count, so single Enters stay in the narration.
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou = inKeyPrsCou + 1;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI27:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #endregion

        #region ControlsEvents

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter count, clears the grid selection and
                // puts the caret at the end of the text.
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI28:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the grid for the narration when the cursor is on the empty new last
                // row at the product cell, or on its amount cell.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI29:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the party, or to credit period when the party is locked.
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled) cmbCashOrParty.Focus();
                    else
                    {
                        txtCreditPeriod.Focus();
                    }
                }

            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI30:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start returns to the date, Enter goes to credit period, Space
                // opens the list. Alt+C opens the new ledger form.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI31:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the order combo, sales mode or credit
                // period, whichever is available; Enter goes forward to the first enabled of sales
                // account, customer, tax type or salesman.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbPricingLevel.Text.Trim() == "" || cmbPricingLevel.SelectionStart == 0)
                    {
                        if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                        {
                            cmbOrderorDeliveryNo.Focus();
                        }
                        else if (cmbSalesMode.Enabled)
                        {
                            cmbSalesMode.Focus();
                        }
                        else
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (!txtCustomer.ReadOnly)
                    {
                        txtCustomer.Focus();
                        txtCustomer.SelectionStart = 0;
                        txtCustomer.SelectionLength = 0;
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI84:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the party; Backspace does nothing here.
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {

                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI60:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the first enabled of sales mode, order combo, pricing level and sales
            // account, or to customer; Backspace returns to the party.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSalesMode.Enabled) cmbSalesMode.Focus();
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible) cmbOrderorDeliveryNo.Focus();
                else if (cmbPricingLevel.Enabled) cmbPricingLevel.Focus();
                else if (cmbSalesAcc.Enabled) cmbSalesAcc.Focus();
                else
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
        }

        private void cmbPurchaseMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the sales mode combo moves to the order combo when shown, otherwise on to
            // the next available field; Backspace returns to credit period.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtCreditPeriod.Focus();
                txtCreditPeriod.SelectionStart = 0;
                txtCreditPeriod.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to salesman; Backspace walks back to the first available of customer,
            // sales account, pricing level, order combo, sales mode or credit period.
            if (e.KeyCode == Keys.Return)
            {
                cmbSalesMan.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Enabled)
                {
                    cmbSalesMode.Focus();
                }
                else
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the sales account goes to customer, tax type or salesman; Backspace at the
            // start walks back through the earlier header fields.
            if (e.KeyCode == Keys.Return)
            {
                if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbSalesAcc.Text.Trim() == "" || cmbSalesAcc.SelectionStart == 0)
                {
                    if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                    {
                        cmbOrderorDeliveryNo.Focus();
                    }
                    else if (cmbSalesMode.Enabled)
                    {
                        cmbSalesMode.Focus();
                    }
                    else
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void txtCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to tax type when shown and enabled, otherwise salesman; Backspace at the
            // start walks back through the header.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else
                {
                    cmbSalesMan.Focus();
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtCustomer.Text.Trim() == "" || txtCustomer.SelectionStart == 0)
                {
                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                    {
                        cmbOrderorDeliveryNo.Focus();
                    }
                    else if (cmbSalesMode.Enabled)
                    {
                        cmbSalesMode.Focus();
                    }
                    else
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                }
            }
        }

        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to currency, or straight to the first product cell when currency is
            // locked; Backspace walks back through the header.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbTaxType.Enabled && cmbTaxType.Visible)
                {
                    cmbTaxType.Focus();
                }
                else if (!txtCustomer.ReadOnly)
                {
                    txtCustomer.Focus();
                    txtCustomer.SelectionStart = 0;
                    txtCustomer.SelectionLength = 0;
                }
                else if (cmbSalesAcc.Enabled)
                {
                    cmbSalesAcc.Focus();
                }
                else if (cmbPricingLevel.Enabled)
                {
                    cmbPricingLevel.Focus();
                }
                else if (cmbOrderorDeliveryNo.Enabled && cmbOrderorDeliveryNo.Visible)
                {
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Enabled)
                {
                    cmbSalesMode.Focus();
                }
                else
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start returns to salesman; Enter jumps to the first product
                // cell.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        cmbSalesMan.Focus();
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
            catch (Exception err)
            {
                DravitroMessage.Show("PI32:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the LR number.
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI33:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on the Close button goes to Delete, or to Clear when Delete is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete goes to Clear.
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Clear goes to Save.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close goes to Delete, or to Clear when Delete is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
            }
        }
        #endregion

        #endregion

        #region KeyEvents

        private void frmSalesInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, asking first when message boxes are switched on.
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
                    // Ctrl+S first runs the Leave handler of the focused field, so a value typed
                    // there is validated and applied before the save, since focus does not
                    // actually leave it.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    else if (cmbOrderorDeliveryNo.Focused)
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
                    else if (txtCreditPeriod.Focused)
                    {
                        txtCreditPeriod_Leave(sender, e);
                    }
                    else if (txtBillDis.Focused)
                    {
                        txtBillDis_Leave(sender, e);
                    }
                    else if (cmbPricingLevel.Focused)
                    {
                        cmbPricingLevel_Leave(sender, e);
                    }
                    else if (cmbSalesMan.Focused)
                    {
                        cmbSalesMan_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when Delete is enabled, that is, for a saved invoice.
                    if (btnDelete.Enabled) btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D removes the current grid line through the same handler as the remove
                    // link, with an empty link argument.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs l = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, l);
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI34:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region LinkLabelEvents

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Does nothing without a current row or when the cursor is on the check column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, the current line goes through RemoveRow and its
                        // reference checks.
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
                            // With only the new row left, the grid is cleared when that row has a
                            // product name value.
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
                        // Totals are rebuilt whether or not a line was removed.
                        CalcTotalAmt();
                    }
                }

            }
            catch (Exception err)
            {
                DravitroMessage.Show("PI38:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    

        #region Private Functions

        /// <summary>
        /// This event was occured when close button clicked
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            // Closing asks first when message boxes are on; FormClosing then refreshes the calling
            // form.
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
        /// This event was occured when save or edit button clicked
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is taken out of edit mode first so the value being typed is committed
                // before the checks read it.
                bool resultForSaveOrEdit = true;
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtblmaster = new DataTable();
                dtblmaster = SPSalesMaster.SalesMasterViewAll();
                if (!isFromOther)
                {
                    if (dtblmaster.Rows.Count >= 30)//30 voucher saving allowed in demo
                    {
                        resultForSaveOrEdit = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (resultForSaveOrEdit)
                {
                    // A closed financial year must be reopened before saving; refusing stops the
                    // save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP open = new FinancialYearSP();
                            open.FinancialYearchangeStatus(false);
                            resultForSaveOrEdit = true;
                        }
                        else
                        {
                            resultForSaveOrEdit = false;
                        }
                    }
                    if (resultForSaveOrEdit)
                    {
                        // The checks run in order and each stops the save: form validation,
                        // negative stock, expired batches, then the cash/bank ledger for debited
                        // additional costs. Then the user confirms when message boxes are on, and
                        // the privilege for "Add" or "Edit" is checked.
                        if (EverythingOk())
                        {
                            if (CheckNoNegativeStock())
                            {
                                if (CheckNoExpiryProduct())
                                {
                                    if (CheckHasBankOrCashAccForAdditinalCost())
                                    {
                                        if (SettingsInfo._messageBox)
                                        {
                                            if (DravitroMessage.Show("Do you want to " + (strSalesInvoiceIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                            {
                                                if (checkuserprivilege.CheckPrivilage("Sales Invoice", (strSalesInvoiceIdToEdit == "" ? "Add" : "Edit")))
                                                {
                                                    SaveOrEdit();

                                                    if (cbxPrint.Checked)
                                                    {
                                                    }
                                                    // After a successful save a form opened from
                                                    // elsewhere closes; otherwise it is cleared for the
                                                    // next invoice. A failed save keeps the form as it
                                                    // is.
                                                    if (isSaveDone && isFromOther)
                                                    {
                                                        Close();
                                                    }
                                                    else if (isSaveDone)
                                                    {
                                                        ClearSalesInvoice();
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
                                            if (checkuserprivilege.CheckPrivilage("Sales Invoice", (strSalesInvoiceIdToEdit == "" ? "Add" : "Edit")))
                                            {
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
                                                    ClearSalesInvoice();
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
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// This event was occured when delete button clicked
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                // Same gate as saving: a closed financial year must be reopened, the user confirms
                // when message boxes are on, and the "Delete" privilege is needed.
                bool resultForDelete = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP open = new FinancialYearSP();
                        open.FinancialYearchangeStatus(false);
                        resultForDelete = true;
                    }
                    else
                    {
                        resultForDelete = false;
                    }
                }
                if (resultForDelete)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
                            {
                                DeleteSalesInvoice();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
                        {
                            DeleteSalesInvoice();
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

        /// <summary>
        /// This event was occured when clear button clicked
        /// </summary>
        void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the form and also drops the godown/batch table, which ClearSalesInvoice
            // leaves in place.
            ClearSalesInvoice();
            dtblGdnAndBthDetails = new DataTable();
        }

        /// <summary>
        /// This event was occured when search button clicked
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product search popup.
            SearchProduct();
        }

        /// <summary>
        /// This event was occured when new ledger button clicked
        /// </summary>
        void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // With the ledger privilege, the current party is remembered so
                // DoWhenReturningFromAccountLedgerForm can restore it, and the account ledger form
                // opens while this one is disabled.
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
                    frmAccountLedger frmAccLed = new frmAccountLedger();
                    frmAccLed.MdiParent = MdiParent;
                    frmAccLed.CallThisFormFromSalesInvoice(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI43" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when the value of gridview column cell is changed
        /// </summary>
        void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells are ignored, and isValueChange off means the change came from this
                // class writing cells, which must not start the handler again.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        // Each filled field adds one to this score, up to 8, using the same rules
                        // as OkRowCkecking. Unparsable numbers are reset in the cell.
                        int checkEmptynessOfRow = 0;

                        ProductInfo objPrdInfo = new ProductInfo();
                        ProductDetailsInfo objPrdDtlsInfo = new ProductDetailsInfo();
                        string prdId = "";
                        string prdName = "";
                        string unitPerQty = "";
                        string unitPerRate = "";
                        decimal Qty = 0;
                        decimal FreeQty = 0;
                        decimal Rate = 0;
                        decimal taxAmt = 0;
                        decimal conRate = 1;
                        decimal dCostVal = 0;
                        decimal grossValue = 0;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal netValue = 0;

                        try
                        {
                            prdId = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
                        }
                        catch
                        {
                        }

                        try
                        {
                            prdName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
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
                            Qty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            if (Qty != 0 || FreeQty != 0)
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        try
                        {
                            unitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            unitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            Rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            if (Rate != 0 || Qty == 0)
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        { }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0";
                        }
                        try
                        {
                            netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch
                        { }
                        try
                        {
                            taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }
                        try
                        {
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        if (!isRemove)
                        {
                            // A score of 8 clears the marker, as does an untouched new row with a
                            // score of 0; any other score marks the row with "+" and "x".
                            if (checkEmptynessOfRow == 8 || (checkEmptynessOfRow == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("");
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("+");
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
                                    // A real tax (id other than "1") without a tax type also marks
                                    // the row.
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() != "1")
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null)
                                        {
                                            dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("+");
                                            dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                            dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                    }
                                }
                            }
                            isValueChange = true;
                        }

                        if (prdId != "")
                        {
                            objPrdInfo = SPProduct.ProductView(prdId);
                            objPrdDtlsInfo = SPProductDetails.ProductDetailsViewByBranch(prdId);
                        }
                        // A new product fills name, MRP, purchase rate, default tax and tax type,
                        // and the unit choices.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objPrdInfo.ProductName;
                            dgvProduct.Rows[e.RowIndex].Cells["mrp"].Value = objPrdDtlsInfo.Mrp;
                            dgvProduct.Rows[e.RowIndex].Cells["purchaseRate"].Value = objPrdDtlsInfo.PurchaseRate;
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
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, prdId, e.RowIndex);
                            if (prdId != "")
                            {
                                // Quantity, free quantity, units, rate and discounts become
                                // read-only when the product allows batches and batches are kept,
                                // when godowns are kept, or when the batch cell is "y". Those
                                // values then come only from the godown/batch popup, which
                                // CellClick opens only for read-only lines.
                                if (!(!(objPrdDtlsInfo.AllowBatch && SettingsInfo._maintainBatch) && !(SettingsInfo._maintainGodown) && !((dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")))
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
                            // A chosen quantity unit divides quantity and free quantity by its
                            // conversion rate and rebuilds gv: quantity 24 at a rate of 12 becomes
                            // 2. The cell is then set back to the product's unit.
                            if (unitPerQty != "")
                            {
                                conRate = SPUnitConversion.UnitConversionRateView(prdId, unitPerQty);
                                if (Qty != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Qty / conRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate) / conRate;
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objPrdInfo.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (FreeQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = FreeQty / conRate;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // gv drives the line: discount = gv × percent / 100, net = gv −
                            // discount, amount = net + tax, rounded to 4 places. A gv of 200 at
                            // 10% gives 20, 180 and, without tax, 180.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (dCostVal * discountPer) / 100;

                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = dCostVal - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            // Tax id "1" clears the tax type and locks it; any other tax makes the
                            // type editable.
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
                            // An excluded tax is added to the net value; otherwise the amount is
                            // the net value. The tax summary is then rebuilt when tax columns are
                            // shown.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                            }
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // A rate unit other than the product's unit multiplies the rate by its
                            // conversion rate and rebuilds gv; the cell is then set back to the
                            // product's unit.
                            if (unitPerRate != "" && unitPerRate != objPrdInfo.UnitId)
                            {
                                if (Rate != 0)
                                {
                                    conRate = SPUnitConversion.UnitConversionRateView(prdId, unitPerRate);
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = Rate * conRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate * conRate);
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objPrdInfo.UnitId;
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            // On a saved line the free quantity cannot drop below the free
                            // quantity already used elsewhere, taken from the second column of the
                            // usage query; typing 2 with 3 used puts back 3.
                            if (strSalesInvoiceIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    DataTable dtblfetch = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    if (FreeQty < decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString()))
                                    {
                                        FreeQty = decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            // On a saved line the quantity cannot drop below the quantity already
                            // used, taken from the first column of the usage query.
                            if (strSalesInvoiceIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    DataTable dtblfetch = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    if (Qty < decimal.Parse(dtblfetch.Rows[0].ItemArray[0].ToString()))
                                    {
                                        Qty = decimal.Parse(dtblfetch.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Qty;
                                    }
                                }
                            }
                            // gv is quantity times rate, 4 × 12.5 = 50; writing it fires this
                            // handler for gv, which rebuilds discount, net and amount.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Qty * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // A changed line amount rebuilds the form totals.
                            CalcTotalAmt();
                        }
                        // Tax is recomputed on every change from the net value read at the start,
                        // or the new one after a gv change.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when leaving the value of gridview column cell
        /// </summary>
        void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The value chosen in the product combo is copied into the cell and the combo
                // hidden.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    // Only a change of product resets the line. The old product's godown rows are
                    // dropped, the sale rate is loaded, batch, quantity, order detail id and
                    // amount are reset, and a saved detail id is queued so the old line is deleted
                    // at the next save. isValueChange stays off while these cells are written.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Keeps only the godown and batch details whose product code
                                // differs from the product the line held before. Quotes are doubled
                                // so that a quote in the code does not break the filter expression.
                                DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (drow.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(drow);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        isValueChange = false;
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            decimal decimalRate = decimal.Parse(SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), (DateTime.Parse(txtVoucherDate.Text))).ToString());
                            // The new sale rate replaces the cell when it is nonzero or the cell
                            // is empty, the same rule as for date and pricing level changes.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || (decimalRate != 0))
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decimalRate.ToString();
                            }
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    // A percent over 100 is capped at 100. Discount = gv × percent / 100 and net =
                    // gv − discount: gv 250 at 12% gives 30 and 220, and the amount adds the tax
                    // only for "Excluded".
                    decimal dCostVal = 0; decimal discountPer = 0; decimal discount = 0; decimal netValue = 0; decimal taxAmt = 0;
                    dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    if (discountPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        discountPer = 100;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (dCostVal * discountPer) / 100;
                    discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (dCostVal - discount);
                    netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    // A discount larger than gv is reset to 0. The percent is worked back from the
                    // discount: 30 on a gv of 250 gives 12, and a gv of zero gives 0%.
                    decimal dCostVal = 0; decimal discountPer = 0; decimal discount = 0; decimal netValue = 0; decimal taxAmt = 0;
                    dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    if (discount > dCostVal)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    if (dCostVal != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100) / dCostVal;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (dCostVal - discount);
                    netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                    }
                }
            }
            catch (Exception ex)
            {
                // isValueChange is switched back on after a failure so later edits are not
                // ignored.
                isValueChange = true;
                DravitroMessage.Show("PI45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when beginning the edit of  value of gridview column cell
        /// </summary>
        void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only a product cell edited from the focused grid shows the combo. It is sized
                // and placed over the cell, filled, set to the current code, and the current code
                // is kept in strPrdToClear so CellEndEdit can tell whether the product changed.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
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
        #endregion
    

        #region Events



        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Style of the check column is set during Row Added event
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                // Godown Item Cell value is assigned in row added event so that while updating the Sales
                // i.e., while calling dgvProduct_CellValueChanged event, if Godown details is null then again gets updated to Details.
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // Adding a row checks the row before it, so a line left with product code or name
                // missing is marked incomplete.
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
                // A click on the godown/batch button of a line with a product opens the popup only
                // when quantity is read-only; inCurrentRowIndex tells the popup's callback which
                // line to update.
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
            // On Scrolling the DataGridView
            // The multiculumncomboboxes in the grid becomes out of place from their original cell location.
            // When user clicks on the new cell position with mouse pointer then in 'Cell_Enter' event , MCMCB controls visibility is set to false,
            // so user sees no change when he select a different cell when he scrolls
            // To handle that we use the following code
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mode "NA" hides the order or note combo; the other modes show it with the matching
            // label and refill its list for the party.
            if (cmbSalesMode.Text != "")
            {
                if (cmbSalesMode.Text == "NA")
                {
                    cmbOrderorDeliveryNo.Visible = false;
                    lblOrderReceipt.Visible = false;
                }
                else
                {
                    cmbOrderorDeliveryNo.Visible = true;
                    lblOrderReceipt.Visible = true;
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        lblOrderReceipt.Text = "Order No :";
                        FillOrderCombo();
                    }
                    else
                    {
                        lblOrderReceipt.Text = "Delivery Note No :";
                        FillDeliveryNoteCombo();
                    }
                }
            }
        }

        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            // The first Enter records the credit period as baseline; a zero, or text that is not a
            // number, is shown as an empty field to type into.
            try
            {
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                if (int.Parse(txtCreditPeriod.Text) == 0)
                {
                    txtCreditPeriod.Text = "";
                }
            }
            catch
            {
                txtCreditPeriod.Text = "";
            }
        }

        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            // Text that is not a whole number is replaced by the party's credit period, or 0
            // without a party.
            try
            {
                // Checking whether the entered value is numeric value, cache error if the value is character
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo objInfo = new AccountLedgerInfo();
                    objInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = objInfo.CreditPeriod.ToString();
                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
            // A changed credit period moves the due date, so the interest table is discarded and
            // must be entered again.
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }

        private void btnAdditional_Click(object sender, EventArgs e)
        {
            // The additional cost form opens only when the line total is nonzero. It gets the
            // current cost table, the total and whether costs are debited ("Dr"), and this form
            // stays disabled until CallFromAdditonalcost.
            try
            {

                decimal totalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                if (totalAmt != 0)
                {
                    this.Enabled = false;
                    frmAdditionalcost objAC = new frmAdditionalcost();
                    objAC.MdiParent = MDIValtaTra.MDIObj;
                    objAC.WindowState = FormWindowState.Normal;
                    objAC.Show();

                    if (cmbDrOrCr.Text == "Dr")
                        objAC.CallFromSIForm(this, dtblAdditionalCost, totalAmt, true);
                    else
                        objAC.CallFromSIForm(this, dtblAdditionalCost, totalAmt, false);
                    objAC.Activate();
                    objAC.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true; DravitroMessage.Show("PI62:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new currency changes the currency text appended to every total label, so both
            // totals are rewritten.
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Credit period accepts whole numbers only.
            IntigerFieldKeypress(sender, e);
        }

        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Bill discount accepts a decimal number.
            DecimalFieldKeypress(sender, e);
        }

        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            // A zero bill discount is shown as empty on entry; unparsable text is cleared too.
            try
            {
                if (decimal.Parse(txtBillDis.Text) == 0)
                {
                    txtBillDis.Text = "";
                }
            }
            catch
            {
                txtBillDis.Text = "";
            }
        }

        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            // Unparsable text becomes 0, then totals are rebuilt with the new discount.
            try
            {
                // Checking whether the entered value is numeric value, cache error if the value is character
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }

        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to transportation; Backspace at the start returns to the narration.
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0; txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0; txtNarration.SelectionLength = 0;
                }
            }
        }

        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the interest parameter form only when interest is switched on and the data
                // layer confirms the party takes interest. The due date passed is the voucher date
                // plus the credit period in days, for example 30 days later. The form stays
                // disabled until CallFromInterestParameterForm.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        DateTime dtDate = System.DateTime.Parse(txtVoucherDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters objInterestParameters = new frmInterestParameters();
                        objInterestParameters.MdiParent = this.MdiParent;
                        objInterestParameters.CallThisFormFromSI(this, dtblInterestParameter, cmbCashOrParty.SelectedValue.ToString(), dtDate);
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            { DravitroMessage.Show("PI78:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both tax accumulators are reset first. Product tax shows the tax columns and
                // reloads each line's default tax and type; any other type hides them and clears
                // tax on every non-new line. The tax summary and totals are then rebuilt.
                if (cmbTaxType.Text != "")
                {
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo info = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = info.TaxId;
                                if (info.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = info.TaxType;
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
                        if (cmbTaxType.Text == "NA")
                        {
                            dgvTax.Visible = false;
                            lblTaxTotal.Visible = false;
                            lblTaxAmt.Visible = false;
                        }
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (dr.IsNewRow != true)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }

            }
            catch (Exception ex)
            { DravitroMessage.Show("PI79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Finds the "Bill-Tax" row, the last one when there are several, and sets its
                // amount to its rate applied to the amounts of the taxes it is based on: a
                // selected tax of 100 at a rate of 10 gives 10. That value is kept in
                // dTaxOfPrdTax, then the tax total is refreshed.
                int i = -1;
                string taxID = "";
                if (dgvTax.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")

                            {
                                taxID = dr.Cells["id"].Value.ToString(); i = dr.Index;
                            }
                        }
                    }
                    if (taxID != "")
                    {
                        decimal totalAmt = 0;
                        TaxDetailsSP SPDetails = new TaxDetailsSP();
                        TaxMasterInfo info = SpTax.TaxMasterView(taxID);
                        DataTable dt = SPDetails.TaxDetailsViewByTaxId(taxID);
                        foreach (DataRow dr in dt.Rows)
                        {
                            foreach (DataGridViewRow row in dgvTax.Rows)
                            {
                                if (row.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (row.Cells["amt"].Value != null)
                                    {
                                        totalAmt = totalAmt + (decimal.Parse(row.Cells["amt"].Value.ToString()) * info.Rate / 100);
                                    }
                                }
                            }
                        }
                        if (i != -1)
                        {
                            totalAmt = System.Math.Round(totalAmt, 4);
                            dTaxOfPrdTax = totalAmt;
                            dgvTax.Rows[i].Cells["amt"].Value = totalAmt.ToString();
                        }
                    }
                    TaxTotal();
                }
            }
            catch (Exception ex)
            { DravitroMessage.Show("PI80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // The first Enter records the pricing level as baseline for the change test in
            // cmbPricingLevel_Leave.
            if (strPricinglvl == "")
            {
                strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
            }
        }

        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank pricing level falls back to id 1 when the list has it. When the level
                // differs from the baseline, every line with a product gets the rate of the new
                // level: a nonzero rate replaces the cell, a zero one only fills empty cells.
                objComboValidation.CheckCollection(cmbPricingLevel);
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
                // Assign Product Rate During ComboBox changes
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            decimal decRate = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), System.DateTime.Parse(txtVoucherDate.Text)).ToString());
                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || decRate != 0)
                            {
                                dr.Cells["rate"].Value = decRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI82" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            // Leaves the combo validation to the shared helper.
            objComboValidation.CheckCollection(cmbSalesMan);
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            // The first Enter records the date as baseline so txtVoucherDate_Leave only reloads
            // rates when the date actually changed.
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                // A tax type with no taxes in its category falls back to "NA"; the message is
                // shown only when this form is the active child and the user is not leaving
                // through Clear or Close or closing the form.
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA")
                    {
                        if (dgvTax.Rows.Count == 0)
                        {
                            if (!(btnClear.Focused) && !(btnClose.Focused) && !(isFormClosing) && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                            {
                                DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            cmbTaxType.Text = "NA";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI86:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbDrOrCr_TextChanged(object sender, EventArgs e)
        {
            // Switching between "Cr" and "Dr" decides whether the additional cost counts in the
            // grand total, so totals are rebuilt.
            CalcTotalAmt();
        }



        #endregion
    
    }
}
