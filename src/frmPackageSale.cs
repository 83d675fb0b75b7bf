/*
 * Runs a sales invoice form whose grid holds package rows: a read-only parent row followed by
 * editable component rows, which point back to it through the parent column. Cell edits flow
 * through dgvProduct_CellValueChanged and dgvProduct_CellEndEdit. They chain quantity and rate
 * into gross value, discount, net value, tax and amount, and CalcTotalAmt then rebuilds the total
 * and grand labels. Shared fields carry the state: dtblGdnAndBthDetails keeps godown and batch
 * rows per product code, two arrays queue stored ids for deletion, and flags mute parts of the
 * grid handlers. CommonInitialSettings must run before the grid is used, the CallFrom methods set
 * the invoice id before SalesInvoiceView loads it, and SaveOrEdit writes each record of the
 * invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Drawing.Printing;
using System.Resources;

namespace ValtaTra
{
    /// <summary>
    /// Purpose                : To create   a Package Sale
    /// </summary>
    internal partial class frmPackageSale : Form
    {
        #region  Members Functions

        #region Controls

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxPrint;
        /// <summary>
        /// Its checked state is copied into the Optional flag of the master, stock posting, ledger
        /// posting, interest and party balance records written on save.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        /// <summary>
        /// Shows the sum of the row amounts followed by a space and the currency text.
        /// EverythingOk, CalCurrtaxTotal and btnAdditional_Click read it back by removing the
        /// currency text and parsing the number that is left.
        /// </summary>
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Product grid. Package rows are read-only and followed by their component rows. The last
        /// row is the grid's new row, so code that calls Rows.Add and then uses Rows.Count - 2 is
        /// addressing the row it just added.
        /// </summary>
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        /// <summary>
        /// Holds the voucher date as dd-MMM-yyyy text. Rate lookups, validation and every record
        /// written on save parse this text with DateTime.Parse rather than reading the picker.
        /// </summary>
        private System.Windows.Forms.TextBox txtVoucherDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Ledger chosen as cash or party. SelectedValue is the ledgerId column, and a change
        /// reloads currency, credit period, pricing level and the order or delivery list.
        /// </summary>
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        /// <summary>
        /// Shows the current balance of the chosen ledger; it is reset to 0.00 in black when the
        /// party combo is left empty.
        /// </summary>
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnNewLedger;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTransportation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Lists the orders or delivery notes of the chosen party. It stays hidden while the sales
        /// mode is NA.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOrderorDeliveryNo;
        /// <summary>
        /// Takes the texts NA, Against Order or Against Delivery Note. EverythingOk and the party
        /// and mode handlers compare against these exact strings.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSalesMode;
        private System.Windows.Forms.Label label15;
        private MultiColumnComboBox cmbSalesAcc;
        /// <summary>
        /// Takes the texts NA, Applicable to product or Applicable to bill. CalCurrtaxTotal,
        /// CalcTotalAmt, FillTaxGrid and SaveOrEdit branch on these exact strings.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label lblTaxType;
        /// <summary>
        /// Number of days added to the voucher date to get the due date passed to the interest
        /// form. It is also saved on the master and on the party balance record.
        /// </summary>
        private System.Windows.Forms.TextBox txtCreditPeriod;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Tax summary grid with one row per applicable tax. Each row holds the tax id, tax ledger,
        /// calculating mode and running amount.
        /// </summary>
        private dgv.DataGridViewEnter dgvTax;
        /// <summary>
        /// Grand total with the currency text. It equals the total minus the bill discount, plus
        /// additional cost when the mode is Cr, plus the tax added by CalcTotalAmt.
        /// </summary>
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Sum of the amt cells in the tax grid, rounded to four places and followed by the
        /// currency text.
        /// </summary>
        private System.Windows.Forms.Label lblTaxAmt;
        private System.Windows.Forms.Label lblTaxTotal;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAdditional;
        private System.Windows.Forms.Button btnInterest;
        /// <summary>
        /// Sum of the amount column of dtblAdditionalCost, written by CallFromAdditonalcost. It is
        /// added to the grand total only in Cr mode.
        /// </summary>
        private System.Windows.Forms.TextBox txtAddtional;
        /// <summary>
        /// Bill discount subtracted from the total in CalcTotalAmt. EverythingOk rejects it when it
        /// exceeds the total plus the Cr additional cost.
        /// </summary>
        private System.Windows.Forms.TextBox txtBillDis;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Tax id of a tax grid row. CalCurrtaxTotal matches it against the tax cell of each
        /// product row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        /// <summary>
        /// Ledger that SavePurchaseLedgerPosting credits with this row's tax amount.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ledgerId;
        /// <summary>
        /// Calculating mode of the tax. Rows marked Bill-Tax feed dgvTax_CellValueChanged and
        /// TaxId2 on save; rows marked Bill-Bill feed TaxId1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        /// <summary>
        /// Tax amount of the row as text, converted by the currency rate when it is posted.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn amt;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Free-text customer name saved on the master; the navigation handlers skip it when it is
        /// read-only.
        /// </summary>
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Pricing level passed to ProductRateForSale whenever a row's rate is refilled; it
        /// defaults from the party ledger.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPricingLevel;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Optional salesman. SaveOrEdit saves an empty employee id when nothing is selected.
        /// </summary>
        private MultiColumnComboBox cmbSalesMan;
        /// <summary>
        /// A row whose batch cell holds "y" gets its quantity, rate and discount cells locked, so
        /// those values must come from the godown and batch popup.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        /// <summary>
        /// Stored id of the row: the packageSaleId on a package row and the salesDetails1Id on a
        /// component row. It is empty on rows not yet saved.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        /// <summary>
        /// Order or delivery note detail id carried over from the stored detail row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        /// <summary>
        /// Reference flag from the stored detail. A value of "y" makes RemoveRow refuse to remove
        /// the row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        /// <summary>
        /// Product code of the package row a component belongs to. It is empty on package rows
        /// themselves.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn parent;
        /// <summary>
        /// Holds "x" on incomplete rows, together with a "+" row header. CalcTotalAmt, the stock
        /// and expiry checks and the save loop skip rows marked "x".
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        /// <summary>
        /// Product code cell edited through the floating combo mcmbObj rather than through its own
        /// drop-down.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        /// <summary>
        /// Button column whose text RowsAdded sets to Details. Clicking it opens the godown and
        /// batch popup when the row's quantity cell is locked.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        /// <summary>
        /// Gross value, computed as quantity times rate. The discount and net value are derived
        /// from it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn gv;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        /// <summary>
        /// Gross value minus discount. CalculateTaxAmtofProduct derives the tax from it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn netValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn tax;
        /// <summary>
        /// Included or Excluded. Only Excluded adds the tax amount on top of the net value when the
        /// row amount is computed.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn taxType;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxAmt;
        /// <summary>
        /// Row amount that CalcTotalAmt sums; writing it re-enters CellValueChanged, which then
        /// recomputes the totals.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        /// <summary>
        /// Cr adds the additional cost to the grand total and credits the cost ledgers. Dr leaves
        /// it out of the grand total, debits the cost ledgers and credits the cash or bank account
        /// stored in the first cost row.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDrOrCr;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Objects

        /// <summary>
        /// Helper used for voucher numbering and for the ledger balance label.
        /// </summary>
        General objGeneral = new General();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation =
            new DateValidation();
        OtherDateValidationFunction objOtherDateValidation =
            new OtherDateValidationFunction();
        IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();
        TransactionsGeneralFill objTransactionsGeneralFill =
            new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        SalesMasterSP SPSalesMaster = new SalesMasterSP();
        SalesDetails1SP SPSalesDetails1 =
            new SalesDetails1SP();
        SalesDetails2SP SPSalesDetails2 =
            new SalesDetails2SP();
        PackageSaleSP SPPackageSale = new PackageSaleSP();
        PartyBalanceSP SPPartyBalance = new PartyBalanceSP();
        /// <summary>
        /// Floating multi-column combo that CellBeginEdit places over the productCode cell being
        /// edited. CellEndEdit copies its SelectedValue back into the cell and hides it.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        IntrestParameterDetailsSP SpInterestDetails =
            new IntrestParameterDetailsSP();
        /// <summary>
        /// Caller windows: whichever is set receives focus and a grid refresh in CheckWhenQuiting,
        /// and ClearSalesInvoice closes it when the form was opened from elsewhere.
        /// </summary>
        frmSalesInvoiceRegister objfrmSalesInvoiceRegister;
        DeliveryNoteMasterSP SPDeliveryNoteMaster =
            new DeliveryNoteMasterSP();
        DeliveryNoteDetails1SP SPDeliveryNoteDetails1 =
            new DeliveryNoteDetails1SP();
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 =
            new DeliveryNoteDetails2SP();
        UnitConversionSP SPUnitConversion =
            new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion =
            new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        CurrencySP SPCurrency = new CurrencySP();
        rptSales objrptSales;
        AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();
        ProductDetailsSP SPProductDetails =
            new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        LedgerPostingSP SPLedgerPosting =
            new LedgerPostingSP();
        SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();
        SalesOrderDetails1SP SPSalesOrderDetails1 =
            new SalesOrderDetails1SP();
        PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// Godown and batch rows for every product in the grid, keyed by the prdCode column. A
        /// table with no columns is treated as empty by every check that tests Columns.Count.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Additional cost rows with costId, ledgerId, a decimal amount, branchId and BankAccount.
        /// The first row's BankAccount is the cash or bank ledger used in Dr mode.
        /// </summary>
        DataTable dtblAdditionalCost;
        /// <summary>
        /// Counts consecutive Enter presses in the narration box; the second one moves focus to the
        /// bill discount box.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove; it is reset by CommonInitialSettings.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Row whose godown and batch popup is open. CallFromGodownAndBatchPopup writes the popup's
        /// totals back into this row.
        /// </summary>
        int inCurrentRowIndex = 0;
        int inArrOfParentRemoveIndex = 0;
        /// <summary>
        /// True when the form was opened from a register, report or search form. Closing or
        /// clearing then hands control back to, or closes, that caller.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// Set once the form starts closing, so the details popup and the empty tax type message
        /// are not raised during shutdown.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// True after an order or delivery note is picked. Clearing that choice then empties the
        /// grid and the godown table.
        /// </summary>
        bool isFromOrder = false;
        /// <summary>
        /// Credit period seen when the box was entered. A different value on leave discards the
        /// interest parameters, which depend on the due date.
        /// </summary>
        string strCrdPeriod;
        DataTable dtblInterestParameter = new DataTable();
        rptCashFlow rptcash;
        rptProfitAndLossDetails objrptDetailed;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        rptBillPayable objrptBillReceivable;
        /// <summary>
        /// Amount of the Bill-Tax row computed by dgvTax_CellValueChanged. CalcTotalAmt adds it to
        /// the grand total under Applicable to product.
        /// </summary>
        decimal dTaxOfPrdTax = 0;
        /// <summary>
        /// Tax on the whole bill computed by CalCurrtaxTotal. CalcTotalAmt adds it to the grand
        /// total under Applicable to bill.
        /// </summary>
        decimal dBillTax = 0;
        /// <summary>
        /// Text box editor of the grid cell being edited; the key press handler reads and rewrites
        /// its text for the decimal point.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Stored detail ids queued for deletion, up to 100 entries. SaveOrEdit deletes entries
        /// from the start until it meets the first null slot.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Stored package ids queued for deletion, read by SaveOrEdit in the same way, up to the
        /// first null slot.
        /// </summary>
        string[] strArrOfParentRemove = new string[100];
        /// <summary>
        /// Id of the invoice being edited. An empty string means a new invoice, and SaveOrEdit adds
        /// rather than edits when it is empty.
        /// </summary>
        string strSalesInvoiceIdToEdit = "";
        /// <summary>
        /// Product code the row held when its code edit began. CellEndEdit compares against it to
        /// detect a changed product.
        /// </summary>
        string strPrdToClear = "";
        /// <summary>
        /// Last voucher date used for rates. Leaving the date box with a different text refreshes
        /// every row's rate.
        /// </summary>
        string strDate = "";
        /// <summary>
        /// Interest parameter id found for the previous party. SaveOrEdit deletes that parameter
        /// when it updates an invoice.
        /// </summary>
        string strParaId = "";
        /// <summary>
        /// Party selected before the new ledger form opened, so it can be restored when that form
        /// returns.
        /// </summary>
        string strOldLedgerId = "";
        /// <summary>
        /// Pricing level used for the current rates. Leaving the combo with a different level
        /// refreshes the rates.
        /// </summary>
        string strPricinglvl = "";
        /// <summary>
        /// True while the order or delivery combo is being filled, so its SelectedValueChanged
        /// handler does not act on the rebinding.
        /// </summary>
        bool isOrderOrDeliveryFil = false;
        /// <summary>
        /// Shared detail record. SaveOrEdit fills it for each godown or batch line and
        /// AddtoStockPosting reads its batch, godown, quantities, rate and unit, so it must be
        /// filled before that call.
        /// </summary>
        SalesDetails2Info InfoSalesDetails2 = new SalesDetails2Info();
        /// <summary>
        /// Set by SaveOrEdit to true when a product has no godown or batch rows, which makes it
        /// write one default detail line.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// True while code writes marker or display cells, so CellValueChanged skips the
        /// completeness marking for those writes.
        /// </summary>
        bool isRemove = false;
        /// <summary>
        /// True while SalesInvoiceView loads stored rows. During that time component rows are not
        /// generated again and the used-quantity limits are not applied.
        /// </summary>
        bool isEditFill = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        /// <summary>
        /// When false, dgvProduct_CellValueChanged returns at once. Code sets it false around
        /// writes that must not trigger a recalculation.
        /// </summary>
        bool isValueChange = true;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor intialisation dones here.
        /// </summary>
        public frmPackageSale()
        {
            InitializeComponent();
        }

        #endregion

        #region InitialSettingsForSave
        /// <summary>
        /// To create initial settings 
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                // Nothing has been saved yet, so there is nothing to delete.
                btnDelete.Enabled = false;
                // Fills txtInvoiceNo with the next number for the Sales Invoice voucher type.
                // SaveOrEdit later reports it if the saved number differs.
                objGeneral.GenerateVoucherNumber(txtInvoiceNo, "Sales Invoice");
                // The dd-MMM-yyyy format is the one that the date validation and the later
                // DateTime.Parse calls read back.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy"); ;
                dtpVoucherDate.Value = PublicVariables._currentDate;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI1:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region CommonInitialSettings
        /// <summary>
        /// Common intilization for save and edit
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                // The picker is limited to the financial year bounds, so dates outside the year
                // cannot be picked.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;
                // Fresh arrays drop ids queued by an earlier edit, so the next update does not
                // delete detail rows of another invoice.
                strArrOfRemove = new string[100];
                strArrOfParentRemove = new string[100];
                inArrOfRemoveIndex = 0;
                inArrOfParentRemoveIndex = 0;
                // A new floating combo is created and hosted inside the grid on each call;
                // CellBeginEdit moves it over the cell being edited.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);
                // Gives the per-row tax type combo its two choices; CalculateTaxAmtofProduct and
                // the amount rules test for these exact texts.
                taxType.Items.AddRange("Included", "Excluded");
                objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                FillCashOrPartyCombo();
                // Fills the sales account combo from ledgers under group "25", then selects the
                // ledger named Sales Account as the default.
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbSalesAcc, "25");
                AccountLedgerInfo objAccountLedgerInfo;
                objAccountLedgerInfo = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = objAccountLedgerInfo.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                // Defaults that the validation and tax code compare against: no order link, Cr
                // additional cost and no tax.
                cmbSalesMode.Text = "NA";
                cmbDrOrCr.Text = "Cr";
                cmbTaxType.Text = "NA";
                cmbOrderorDeliveryNo.Visible = false;
                // The tax column's list must be bound before rows are filled, because a combo cell
                // can only show values present in its data source.
                FillTaxInGrid();
                // The tables are rebuilt in this order so the grid, additional cost and interest
                // handling all start empty.
                CreateDataTableFroAdditionalCost();
                ColumnAdd();
                CreatingInterestDatatable();
                dgvProduct.Rows.Clear();
                // Columns for features switched off in the settings are hidden. SaveOrEdit tests
                // the visibility of the tax column to decide whether to save row taxes.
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
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                    lblTaxType.Visible = false;
                }
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }
                // The details button is needed only when godowns or batches are kept.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart =0;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI2:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region OrderOrDeliveryClear
        /// <summary>
        /// To make clear the grading view of order
        /// </summary>
        public void OrderOrDeliveryClear()
        {
            try
            {
                // Unbinding the list drops the chosen order or delivery note.
                cmbOrderorDeliveryNo.DataSource = null;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;
                // Only a grid filled from an order is emptied; rows typed by hand are left in
                // place.
                if (isFromOrder)
                {
                    dgvProduct.Rows.Clear();
                    dtblGdnAndBthDetails = new DataTable();
                    isFromOrder = false;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI3:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FillCashOrPartyCombo
        /// <summary>
        /// To fill cash or party combo
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                // Unbinding first lets the new table replace the old one cleanly.
                cmbCashOrParty.DataSource = null;
                DataTable dtblLedger = new DataTable();
                dtblLedger = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtblLedger;
                // When a ledger named Cash exists it becomes the default party.
                if (dtblLedger.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // Select returns copies of the matching rows only as an array; merging them
                    // into a DataSet turns them into a table so the first column of the first
                    // match can be read as the ledger id.
                    DataRow[] foundRowsCandidate = dtblLedger.Select("ledgerName ='Cash'");
                    if (foundRowsCandidate.Length > 0)
                    {
                        DataSet tempDataSet = new DataSet();
                        tempDataSet.Merge(foundRowsCandidate);
                        cmbCashOrParty.SelectedValue = tempDataSet.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI4:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FillOrderCombo
        /// <summary>
        /// To fill order combo
        /// </summary>
        public void FillOrderCombo()
        {
            try
            {
                // While the combo is being bound, SelectedValue and Text can read as the
                // DataRowView type name instead of an id; the call is skipped in that case.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // Mutes cmbOrderorReceiptNo_SelectedValueChanged while the list is
                        // rebound, so binding does not count as a user choice.
                        isOrderOrDeliveryFil = true;
                        // Fetches orders of the chosen ledger, passing the invoice being edited as
                        // the second argument.
                        cmbOrderorDeliveryNo.DataSource = SPSalesOrderMaster.GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (cmbOrderorDeliveryNo.DataSource != null)
                        {
                            cmbOrderorDeliveryNo.DisplayMember = "orderNo";
                            cmbOrderorDeliveryNo.ValueMember = "orderMasterId";
                            // No order is preselected after binding; the user has to pick one.
                            cmbOrderorDeliveryNo.SelectedIndex = -1;
                        }
                        isOrderOrDeliveryFil = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI5:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FillDeliveryNoteCombo
        /// <summary>
        /// To fill delivery note combo
        /// </summary>
        public void FillDeliveryNoteCombo()
        {
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        isOrderOrDeliveryFil = true;
                        // Same as the order list, but the rows are bound by deliveryNoteNo and
                        // deliveryNoteMasterId.
                        cmbOrderorDeliveryNo.DataSource = SPDeliveryNoteMaster.GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (cmbOrderorDeliveryNo.DataSource != null)
                        {
                            cmbOrderorDeliveryNo.DisplayMember = "deliveryNoteNo";
                            cmbOrderorDeliveryNo.ValueMember = "deliveryNoteMasterId";
                            cmbOrderorDeliveryNo.SelectedIndex = -1;
                        }
                        isOrderOrDeliveryFil = false;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI57:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region CallFromAdditonalcost
        /// <summary>
        /// To recieve the return values including additional cost
        /// </summary>
        public void CallFromAdditonalcost(DataTable dtbl)
        {
            try
            {
                // Keeps the table returned by the additional cost form as the form's own table;
                // SaveOrEdit later posts its rows.
                dtblAdditionalCost = dtbl;
                decimal Val = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Compute sums the decimal amount column. For example rows of 50 and 25.5 give
                    // 75.5 in the box.
                    Val = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                    txtAddtional.Text = Val.ToString();
                }
                else
                {
                    txtAddtional.Text = "0";
                }
                // The new cost changes the grand total in Cr mode, so the totals are rebuilt.
                CalcTotalAmt();
                // btnAdditional_Click disabled this form while the cost form was open; it is
                // enabled again here.
                this.Enabled = true;
                this.Activate();
                this.BringToFront();
                txtNarration.Focus();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI68:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region CreateDataTableFroAdditionalCost
        /// <summary>
        /// To create  a datatable for additional cost
        /// </summary>
        public void CreateDataTableFroAdditionalCost()
        {
            try
            {
                // A new table each time, so costs from a previous invoice do not carry over.
                dtblAdditionalCost = new DataTable();
                DataColumn tblCol = new DataColumn("costId");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("ledgerId");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("amount");
                // Only amount is typed decimal, which lets Compute("Sum(amount)") return a number;
                // the other columns hold strings.
                tblCol.DataType = System.Type.GetType("System.Decimal");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("branchId");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("BankAccount");
                dtblAdditionalCost.Columns.Add(tblCol);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI70:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region DropDownCombo
        /// <summary>
        /// To drop down combo.
        /// </summary>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space sends F4, the key that opens a combo's list, so every combo using this
                // helper drops down on Space.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI6:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region AddtoStockPosting
        /// <summary>
        /// To add stock posting
        /// </summary>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                // Builds one outward stock line from the shared InfoSalesDetails2, which
                // SaveOrEdit must fill first.
                StockPostingInfo infoStockPosting = new StockPostingInfo();
                infoStockPosting.BatchId = InfoSalesDetails2.BatchId;
                infoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                infoStockPosting.Extra1 = "";
                infoStockPosting.Extra2 = "";
                infoStockPosting.GodownId = InfoSalesDetails2.GodownId;
                infoStockPosting.InwardQty = 0;
                infoStockPosting.Optional = cbxOptional.Checked;
                // Free units also leave stock, so the outward quantity is the sold quantity plus
                // the free quantity; for example 5 sold and 1 free post 6.
                infoStockPosting.OutwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                infoStockPosting.ProductCode = StrPrd;
                infoStockPosting.Rate = InfoSalesDetails2.Rate;
                infoStockPosting.UnitId = InfoSalesDetails2.UnitId;
                // The voucher number stored is the master id passed in, not the printed invoice
                // number.
                infoStockPosting.VoucherNo = strMaster;
                infoStockPosting.VoucherType = "Sales Invoice";
                SPStockPosting.StockPostingAdd(infoStockPosting);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI7:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // After the message the exception is thrown again, so the caller's catch in
                // SaveOrEdit also sees the failure and stops the save loop.
                throw;
            }
        }

        #endregion

        #region Everything Ok
        /// <summary>
        ///  To check any validation  before save or edit button clicking
        /// </summary>
        public bool EverythingOk()
        {
            // Starts true; each check that fails sets it false, and the first failing header check
            // shows its message and stops the chain.
            bool blContinue = true;
            try
            {
                // The header checks run in a fixed order and only the first failure is reported,
                // with focus moved to that field.
                if (txtVoucherDate.Text == "")
                {
                    blContinue = false;
                    DravitroMessage.Show("Select a date in between financial year", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    blContinue = false;
                    DravitroMessage.Show("Select cash/party", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (txtCreditPeriod.Text == "")
                {
                    blContinue = false;
                    DravitroMessage.Show("Enter credit period", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCreditPeriod.Focus();
                }
                else if (cmbSalesMode.Text == "Against Order" && cmbOrderorDeliveryNo.SelectedValue == null)
                {
                    blContinue = false;
                    DravitroMessage.Show("Select order number", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesMode.Text == "Against Delivery Note" && cmbOrderorDeliveryNo.SelectedValue == null)
                {
                    blContinue = false;
                    DravitroMessage.Show("Select deliveryNote number", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorDeliveryNo.Focus();
                }
                else if (cmbSalesAcc.SelectedValue == null)
                {
                    blContinue = false;
                    DravitroMessage.Show("Select sales account", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbSalesAcc.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    blContinue = false;
                    DravitroMessage.Show("Select currency", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    blContinue = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    // Counts complete editable rows. A complete row has a non-null header other
                    // than "+", and package rows are not counted because they are read-only.
                    int i = 0;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if (dr.HeaderCell.Value != null && dr.HeaderCell.Value.ToString() != "+" && !dr.IsNewRow && !dr.ReadOnly)
                        {
                            i++;
                        }
                    }
                    // With at least one complete row, incomplete rows are listed next; with none,
                    // the save is refused below.
                    if (i > 0)
                    {
                        string merror = "Rows ";
                        int inCount = 0;
                        int Index = 0;
                        // Builds a message such as "Rows 2, 5" from the 1-based numbers of rows
                        // marked "+", and keeps the first one's index for focusing.
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if (dgvr.HeaderCell.Value != null && dgvr.HeaderCell.Value.ToString() == "+")
                            {
                                blContinue = false;
                                if (inCount == 0)
                                {
                                    merror += Convert.ToString(dgvr.Index + 1);
                                    Index = dgvr.Index;
                                    inCount++;
                                }
                                else
                                {
                                    merror = merror + "," + " " + Convert.ToString(dgvr.Index + 1);
                                }

                            }
                        }
                        bool isTransaction = false;
                        if (blContinue == false)
                        {
                            merror += " contains invalid entries. Do you want to continue?";
                            // On Yes the incomplete rows are dropped and saving goes on; on No
                            // focus moves to the first bad cell.
                            if (DravitroMessage.Show(merror, "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                blContinue = true;
                                // The loop index is decremented after each "+" row is handled.
                                // Removals shift the following rows up, and a cleared new row is
                                // looked at again with its header now empty.
                                for (int inDelete = 0; inDelete < dgvProduct.Rows.Count; inDelete++)
                                {
                                    if ((dgvProduct.Rows[inDelete].HeaderCell.Value == null ? "" : dgvProduct.Rows[inDelete].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[inDelete].IsNewRow)
                                        {
                                            // A stored id on the dropped row is queued, so the
                                            // update also deletes it from the database.
                                            if ((dgvProduct.Rows[inDelete].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[inDelete].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[inDelete].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            string strParent = "";
                                            if ((dgvProduct.Rows[inDelete].Cells["parent"].Value == null ? "" : dgvProduct.Rows[inDelete].Cells["parent"].Value.ToString()) != "")
                                            {
                                                strParent = dgvProduct.Rows[inDelete].Cells["parent"].Value.ToString();
                                            }
                                            // Removing a component may leave its package row with
                                            // no components; the parent is then removed too.
                                            dgvProduct.Rows.RemoveAt(inDelete);
                                            if (strParent != "")
                                            {
                                                int inCountParent = 0;
                                                foreach (DataGridViewRow drdowParent in dgvProduct.Rows)
                                                {
                                                    if ((drdowParent.Cells["parent"].Value == null ? "" : drdowParent.Cells["parent"].Value.ToString()) == strParent)
                                                    {
                                                        inCountParent++;
                                                    }
                                                }
                                                if (inCountParent == 0)
                                                {
                                                    foreach (DataGridViewRow drFndParnt in dgvProduct.Rows)
                                                    {
                                                        if ((drFndParnt.Cells["productCode"].Value == null ? "" : drFndParnt.Cells["productCode"].Value.ToString()) == strParent)
                                                        {
                                                            // If the removed parent sat above the current index,
                                                            // the index moves back one so no row is skipped.
                                                            if (drFndParnt.Index < inDelete)
                                                            {
                                                                inDelete--;
                                                            }
                                                            dgvProduct.Rows.RemoveAt(drFndParnt.Index);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The grid's new row cannot be removed, so its cells
                                            // are cleared instead.
                                            dgvProduct.Rows[inDelete].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["productName"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["rate"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cmbClmQty = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerQty"].Index, inDelete]);
                                            DataGridViewComboBoxCell cmbClmRate = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerRate"].Index, inDelete]);
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, inDelete].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, inDelete].Value = null;
                                            // Clearing the unit combos' lists stops them from
                                            // holding units of the product that was removed.
                                            cmbClmQty.DataSource = null;
                                            cmbClmRate.DataSource = null;
                                            // Mutes CellValueChanged's completeness marking while
                                            // the markers are cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[inDelete].HeaderCell.Value = "";
                                            dgvProduct.Rows[inDelete].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        inDelete--;
                                    }
                                }
                                CalcTotalAmt();
                            }
                            else
                            {
                                isTransaction = true;
                                dgvProduct.Focus();
                                // Selects the first missing or zero cell of the first bad row,
                                // checked in the order code, quantity, unit, rate, rate unit.
                                if ((dgvProduct.Rows[Index].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[Index].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[Index].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[Index].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[Index].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[Index].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[Index].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[Index].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[Index].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[Index].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[Index].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[Index].Cells["rate"].Value == null ? "" : dgvProduct.Rows[Index].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[Index].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[Index].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[Index].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[Index].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[Index].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[Index].Cells["unitPerRate"].Selected = true;


                            }
                        }
                        // The duplicate check only runs when the user did not stop to fix rows.
                        if (isTransaction == false)
                        {

                            // Compares every pair of rows by product code. Component rows are
                            // included, so the same component under two packages also counts as a
                            // repeat.
                            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow drVrfy in dgvProduct.Rows)
                                {
                                    if (dgvr.Index != drVrfy.Index)
                                    {
                                        if (dgvr.Cells["productCode"].Value != null && drVrfy.Cells["productCode"].Value != null)
                                            if (dgvr.Cells["productCode"].Value.ToString() != "" && drVrfy.Cells["productCode"].Value.ToString() != "")
                                                if (dgvr.Cells["productCode"].Value.ToString() == drVrfy.Cells["productCode"].Value.ToString())
                                                {
                                                    blContinue = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    drVrfy.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (blContinue == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No complete product row exists; focus goes to row 1 when there is more
                        // than one row, otherwise to row 0.
                        DravitroMessage.Show("Can't save package sale without atleast one product with complete details", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blContinue = false;
                        dgvProduct.Focus();
                        if (dgvProduct.Rows.Count > 1)
                        {
                            dgvProduct.Rows[1].Cells["productCode"].Selected = true;
                        }
                        else
                        {
                            dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                        }
                    }
                }
                // Example: a total of 1000 with 50 of Cr additional cost allows a bill discount up
                // to 1050; in Dr mode the limit is 1000.
                if (blContinue)
                {
                    decimal totalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (cmbDrOrCr.Text == "Cr")
                    {
                        totalAmt = totalAmt + decimal.Parse(txtAddtional.Text);
                    }
                    if (decimal.Parse(txtBillDis.Text) > totalAmt)
                    {
                        blContinue = false;
                        DravitroMessage.Show("Bill discount cannot be greater than sum of total amount and additional cost", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception during validation blocks the save.
                blContinue = false;
                DravitroMessage.Show("PI8:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blContinue;
        }

        #endregion

        #endregion



    

        public void RemoveRow()
        {
            try
            {
                // Starts true; a reference found on the row or on any of its components makes it
                // false.
                bool isRemoveAble = true;
                // Remembers the column so focus returns to the same column after the row is
                // removed.
                int currentCellColIndex = dgvProduct.CurrentCell.ColumnIndex;

                // The grid's new row is never removed; the else branch clears its cells instead.
                if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow == false)
                {
                    //Checking if the current row can be removed
                    DataRow[] dtrow;
                    DataSet dsts;

                    //If the row has no reference is allowed to remove
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        // A refer value of "y" marks a stored detail that is already referenced
                        // elsewhere, so the row must stay.
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            isRemoveAble = false;
                        }
                        else
                        {
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                // Asks the database whether the stored detail is referenced. If it
                                // is free, its id is queued so the next update deletes it.
                                if (SPSalesDetails1.SalesDetails1ReferenceCheck(dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    isRemoveAble = false;
                                }
                                else
                                {
                                    strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    inArrOfRemoveIndex++;
                                }
                            }
                        }
                    }

                    //If the row is ReadOnly, checking its components for references
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly)
                    {
                        if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                        {
                            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                            {
                                if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString())
                                {
                                    //Checking wheater refernce is exist to that current row
                                    if (SPSalesDetails1.SalesDetails1ReferenceCheck(dgvr.Cells["detailsId"].Value.ToString()))
                                    {
                                        isRemoveAble = false;
                                    }
                                }
                            }
                            if (isRemoveAble)
                            {
                                // The package id is queued so SaveOrEdit deletes the stored
                                // package.
                                strArrOfParentRemove[inArrOfParentRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                inArrOfParentRemoveIndex++;
                            }
                        }
                    }

                    //Row is allowed to remove
                    if (isRemoveAble)
                    {
                        //To remove from product table when removed some component
                        if (dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            //If the cell is not ReadOnly--is not  a parent of component ,remove its product details
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly == false)
                            {
                                if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                                {
                                    // Keeps the rows of every other product. When none remain, a
                                    // new table without columns is used, which the later checks
                                    // treat as empty.
                                    dtrow = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                    if (dtrow.Length > 0)
                                    {
                                        dsts = new DataSet();
                                        dsts.Merge(dtrow);
                                        dtblGdnAndBthDetails = dsts.Tables[0];
                                    }
                                    else
                                    {
                                        dtblGdnAndBthDetails = new DataTable();
                                    }
                                }
                            }

                            //If the row is ReadOnly, it is a parent and its components are on the following rows
                            else
                            {
                                //Searches all rows for getting its components,for removing product table details
                                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                {
                                    if (dgvr.Cells["productCode"].Value != null)
                                    {
                                        if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString())
                                        {
                                            if (dtblGdnAndBthDetails.Columns.Count > 0)
                                            {
                                                dtrow = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvr.Cells["productCode"].Value.ToString() + "'");
                                                if (dtrow.Length > 0)
                                                {
                                                    dsts = new DataSet();
                                                    dsts.Merge(dtrow);
                                                    dtblGdnAndBthDetails = dsts.Tables[0];
                                                }
                                                else
                                                {
                                                    dtblGdnAndBthDetails = new DataTable();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }

                        //If the cell is readonly ,it remove its all existing components
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].ReadOnly)
                        {
                            string strPrdCode;
                            strPrdCode = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString();
                            // The package row goes first, then every row whose parent is its
                            // product code.
                            dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);//Removing current cell

                            //Searching all component of current cell,and removing it
                            for (int i = 0; i < dgvProduct.Rows.Count; i++)
                            {
                                if ((dgvProduct.Rows[i].Cells["parent"].Value == null ? "" : dgvProduct.Rows[i].Cells["parent"].Value.ToString()) == strPrdCode)
                                {
                                    dgvProduct.Rows.RemoveAt(i);
                                    // Steps back after each RemoveAt because the next row has
                                    // moved into this index.
                                    i--;
                                }
                            }

                        }
                        else//If the cell is component,it check whether the current cells parent has any component,if no its parent is also remove
                        {
                            string strParent;
                            strParent = "";

                            //Checking whether parent has any other component
                            if ((dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value == null ? "" : dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value.ToString()) != "")
                            {
                                strParent = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["parent"].Value.ToString();
                            }

                            // The component goes first; afterwards the other rows are counted to
                            // see whether its package still has components.
                            dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);

                            //If the parent of current cell has no other component,current cell's  parent is removed
                            if (strParent != "")
                            {
                                int inCount;
                                inCount = 0;

                                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                {
                                    if ((dgvr.Cells["parent"].Value == null ? "" : dgvr.Cells["parent"].Value.ToString()) == strParent)
                                    {
                                        inCount++;
                                    }
                                }

                                // No component of that package is left, so the package row is
                                // removed as well.
                                if (inCount == 0)
                                {
                                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                                    {
                                        //Remoing its parent
                                        if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) == strParent)
                                        {
                                            dgvProduct.Rows.RemoveAt(dgvr.Index);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // After removals the current row may be gone; focus is restored only when
                        // a current row remains.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[currentCellColIndex];
                            dgvProduct.Focus();
                        }
                    }
                    else//Row is not allowed to delete
                    {

                        // Nothing is removed when any reference exists.
                        DravitroMessage.Show("Cant remove , reference exist", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell dgvc, dgvc2;
                    dgvc = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    dgvc2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvc.DataSource = null;
                    dgvc2.DataSource = null;

                    // Mutes completeness marking while the header and check cells are cleared.
                    isRemove = true;

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";

                    isRemove = false;

                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[currentCellColIndex];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI10:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Deleting the selected Sales Invoice.  
        public void DeleteSalesInvoice()
        {
            try
            {
                // SalesMasterDelete returns false when the invoice cannot be deleted because it is
                // referenced; nothing else is touched then.
                if (!SPSalesMaster.SalesMasterDelete(strSalesInvoiceIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                else
                {
                    //Delete from stock posting
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);

                    //delete general ledger if posted using store procedure
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    
                    DravitroMessage.Show("Deleted successfully", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    // A form opened from another window closes; one opened on its own is reset for
                    // a new invoice.
                    if (isFromOther)
                    {
                        Close();
                    }
                    else
                    {
                        ClearSalesInvoice();
                        dtblGdnAndBthDetails = new DataTable();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI11:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Clear all the fields of Sales Invoice form.  
        public void ClearSalesInvoice()
        {
            //Reset form controls and variables
            try
            {
                // Resets the tax accumulators and the remembered date, level, period and id, so
                // the form behaves as for a new invoice.
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strPricinglvl = "";
                strCrdPeriod = "";
                strSalesInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtCustomer.Clear();
                // The credit period, bill discount and additional cost boxes get "0" so
                // CalcTotalAmt and EverythingOk can parse them.
                txtCreditPeriod.Text = txtBillDis.Text = txtAddtional.Text = "0";
                cbxOptional.Checked = false;
                lblTotal.Text = lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                txtCreditPeriod.ReadOnly = false;
                cmbSalesMode.Enabled = true;
                cmbOrderorDeliveryNo.Enabled = true;
                // Runs both setup routines again, which gives a new voucher number, rebuilt
                // tables, empty removal queues and a new floating combo.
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
                // A form opened from another window closes that window, so it does not show data
                // from before the clear.
                if (isFromOther)
                {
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

                    if (objrptBillReceivable != null)
                    {
                        objrptBillReceivable.Close();
                        objrptBillReceivable = null;
                    }

                    if (rptcash != null)
                    {
                        rptcash.Close();
                        rptcash = null;
                    }

                    BringToFront();
                    // The form now works on its own, so closing it no longer returns control to a
                    // caller.
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI12:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Selected row values are transterred to grid from product entry.
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool isAlreadyContains;
                // Each incoming row's first column is a product code; codes already in the grid
                // are skipped.
                foreach (DataRow dtrw in dtblProduct.Rows)
                {
                    // Starts true and turns false when the code is found, so true here means the
                    // product is not yet in the grid.
                    isAlreadyContains = true;

                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if (dgvr.Cells["productCode"].Value != null)
                            if (dgvr.Cells["productCode"].Value.ToString() == dtrw.ItemArray[0].ToString())
                            {
                                isAlreadyContains = false;
                            }

                    }
                    if (isAlreadyContains)
                    {
                        // After Add, the added row is at Count - 2 because the grid's new row
                        // stays last.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product combo is filled before the code is set, so the cell can take
                        // that code.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw.ItemArray[0].ToString();
                        // The rate is looked up for the chosen pricing level on the voucher date.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtrw.ItemArray[0].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Open product popup form 
        public void SearchProduct()
        {
            try
            {
                //Open product search form
                frmProductPopUp objProductPopUp = new frmProductPopUp();
                // A popup already open is closed, so only one product popup is bound to a form at
                // a time.
                frmProductPopUp objProductPopUpCloser = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (objProductPopUpCloser != null)
                {
                    objProductPopUpCloser.Close();
                }
                objProductPopUp.CallFromPackageSale(this);
                objProductPopUp.Cursor = Cursors.Default;
                objProductPopUp.MdiParent = MdiParent;
                // This form stays disabled while the popup is open.
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //To open popup for product having batch and godown and maintaining information on datatable
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Cell clicks can still arrive while the form closes; no popup is opened then.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp objBatchGodownPopUp = new frmInvoiceGodownAndBatchPopUp();

                    DataTable dtbl = new DataTable();
                    //Refill the datatble
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] dtrow;
                        dtrow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (dtrow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(dtrow);
                            dtbl = ds.Tables[0];
                        }
                    }

                    decimal dec;
                    // The sale rate for the pricing level and date is passed as the popup's
                    // default rate.
                    dec = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));

                    //Sent values to popup form
                    objBatchGodownPopUp.CallFromPackageSale(this, strPrdCode, dtbl, dec, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    objBatchGodownPopUp.Cursor = Cursors.Default;
                    objBatchGodownPopUp.MdiParent = MdiParent;
                    Enabled = false;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                // Refills the party list, so a ledger created in the ledger form appears in it.
                FillCashOrPartyCombo();
                // Selects the new ledger when one came back, otherwise the ledger chosen before,
                // otherwise nothing.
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
                // If the new id was not in the list the selection stays null, so the previous
                // ledger is restored.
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
                DravitroMessage.Show("PI17:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Filling interest parameter grid for edit
        public void FillInterestParameterDatatable()
        {
            try
            {
                // Starts from an empty table, so the stored parameters replace anything held
                // before.
                CreatingInterestDatatable();

                IntrestParameterSettingsSP objItrstPrmSp = new IntrestParameterSettingsSP();
                
                DataTable dtblDetails = objItrstPrmSp.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                
                if (dtblDetails.Rows.Count > 0)
                {
                    // Each stored row becomes LedgerId, From, To and Interest, the columns that
                    // CreatingInterestDatatable creates.
                    for (int i = 0; i < dtblDetails.Rows.Count; i++)
                    {
                        DataRow dtr = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(dtr);

                        dtr["LedgerId"] = dtblDetails.Rows[i]["ledgerId"].ToString();
                        dtr["From"] = dtblDetails.Rows[i]["FromDate"].ToString();
                        dtr["To"] = dtblDetails.Rows[i]["ToDate"].ToString();
                        dtr["Interest"] = dtblDetails.Rows[i]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SalesInvoiceView()
        {
            try
            {
                // Tax summary rows are built before the master values, including the tax type, are
                // set.
                FillTaxGrid();
                //To fill details on MasterTable
                DataTable dtbl = SPSalesMaster.SalesMasterViewBySalesMasterId(strSalesInvoiceIdToEdit);
                txtInvoiceNo.Text = dtbl.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtbl.Rows[0]["additionalCost"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                txtBillDis.Text = dtbl.Rows[0]["billDiscount"].ToString();
                cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                strDate = dtbl.Rows[0]["date"].ToString();
                txtCustomer.Text = dtbl.Rows[0]["customerName"].ToString();
                txtCreditPeriod.Text = dtbl.Rows[0]["creditPeriod"].ToString();
                if (dtbl.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();
                }
                cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtbl.Rows[0]["pricingLevelId"].ToString();
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                // A stored invoice is shown with sales mode NA, so the order or delivery list
                // stays hidden.
                cmbSalesMode.Text = "NA";
                // A referenced invoice keeps its party, currency and date locked.
                if (dtbl.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }

                //To fill details on DetailsTable
                dgvProduct.Rows.Clear();

                DataTable dtbl1 = SPPackageSale.PackageSaleViewBySalesMasterId(strSalesInvoiceIdToEdit);

                // While true, setting a package's product code does not generate its components
                // again, and the used-quantity limits are skipped.
                isEditFill = true;


                foreach (DataRow dtrw in dtbl1.Rows)
                {

                    // Component details saved under this package.
                    DataTable dtbl2 = SPSalesDetails1.SalesDetails1ViewBySalesMasterIdAndPackageId(strSalesInvoiceIdToEdit, dtrw["packageSaleId"].ToString());
                    //To fill grid
                    dgvProduct.Rows.Add();
                    // The package row is read-only and keeps its packageSaleId in detailsId.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].ReadOnly = true;
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrw["packageSaleId"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    // The package-product list is bound before the code is set, so the cell
                    // accepts a package code.
                    objTransactionsGeneralFill.FillProductHavingPackageComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["productCode"].ToString();

                    foreach (DataRow dtrow in dtbl2.Rows)
                    {
                        //To fill grid
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dtrow["batch"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["parent"].Value = dtrw["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrow["salesDetails1Id"].ToString();
                        // The link column holds the delivery note detail id, or the order detail
                        // id when the delivery id is "NA".
                        if (dtrow["deliveryNoteDetails1Id"].ToString() != "NA")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrow["deliveryNoteDetails1Id"].ToString();
                        }
                        else
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrow["orderDetails1Id"].ToString();
                        }
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrow["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrow["qty"].ToString();
                        // A stored free quantity other than zero shows the free quantity column
                        // even when the setting hides it.
                        if ((!(dgvProduct.Columns["freeQty"].Visible)) && decimal.Parse(dtrow["freeQty"].ToString()) != 0)
                        {
                            dgvProduct.Columns["freeQty"].Visible = true;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrow["freeQty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrow["rate"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtrow["amount"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dtrow["Refer"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrow["discountPercentage"].ToString();
                        // A combo cell needs its value present in its list. A tax no longer in the
                        // list is added from the tax master before the cell is set.
                        if (((DataTable)tax.DataSource).Select("taxId ='" + dtrow["taxId"].ToString() + "'").Length > 0)
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrow["taxId"].ToString();
                        else
                        {
                            DataRow dr = ((DataTable)tax.DataSource).NewRow();
                            TaxMasterInfo objTaxInfo = SpTax.TaxMasterView(dtrow["taxId"].ToString());
                            dr["taxId"] = objTaxInfo.TaxId;
                            dr["taxName"] = objTaxInfo.TaxName;
                            ((DataTable)tax.DataSource).Rows.Add(dr);

                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrow["taxId"].ToString();
                        }
                        // A tax type of "NA" leaves the type cell empty and locked.
                        if (dtrow["taxType"].ToString() != "NA")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrow["taxType"].ToString();
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                        }
                        else
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                        }

                        //function to fill values from product master
                        DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                        dgvProduct_CellEndEdit(this, e);
                        // Stored components keep their product code; only their amounts can
                        // change.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }

                isEditFill = false;
                dtblGdnAndBthDetails = new DataTable();
                // Godown and batch lines of the invoice replace the table, so the popups and the
                // save see the stored lines.
                dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);


                AdditionalCostSP objAdditionalCostSP = new AdditionalCostSP();
                DataTable dtblAdditionalCostDetails = new DataTable();

                dtblAdditionalCostDetails = objAdditionalCostSP.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                // Rebuilds the cost table and copies the stored cost, ledger and amount of each
                // row into it.
                CreateDataTableFroAdditionalCost();
                foreach (DataRow dtrw in dtblAdditionalCostDetails.Rows)
                {
                    DataRow dtrow = dtblAdditionalCost.NewRow();
                    dtrow["costId"] = dtrw["costId"];
                    dtrow["ledgerId"] = dtrw["ledgerId"];
                    dtrow["amount"] = dtrw["amount"];
                    dtblAdditionalCost.Rows.Add(dtrow);
                }
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // The cash or bank ledger of the stored postings goes into the first cost row;
                    // a value there means the costs were posted in Dr mode.
                    dtblAdditionalCost.Rows[0]["BankAccount"] = SPLedgerPosting.LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (dtblAdditionalCost.Rows[0]["BankAccount"].ToString() != "")
                    {
                        cmbDrOrCr.Text = "Dr";
                    }
                }

                //Filling interest parameter grid
                FillInterestParameterDatatable();

                // A party with referenced interest parameters cannot be changed.
                if (Spinterest.InterestParameterReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }
                // A party balance already settled against this invoice locks the party and the
                // credit period.
                if(SPPartyBalance.PartyBalanceAgainstReferenceCheck(strSalesInvoiceIdToEdit,"Sales Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Print function
        public void Print()
        {
            DravitroMessage.Show("Thank you for using Akount Suite-Demo. To gain access please buy full version", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void FillTaxInGrid()
        {
            try
            {
                // The per-row tax list is filtered for the Product category, active taxes and this
                // voucher.
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                // The cell value is the tax id and the shown text is the tax name.
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //To Fill Tax grid depending on TaxType
        private void FillTaxGrid()
        {
            try
            {
                // Rebuilds the summary from empty each time the tax type changes.
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
                // With NA the summary grid and labels are hidden and no rows are added.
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
                    // Product mode loads taxes with an empty category; bill mode loads the Bill
                    // category.
                    dtbl = SpTax.TaxGetByCondition("", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }

                foreach (DataRow dtrw in dtbl.Rows)
                {
                    // Each tax gets a row whose amount starts at "0" and whose mode tells later
                    // code how the tax is computed.
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dtrw["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dtrw["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dtrw["taxName"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dtrw["calculatingMode"].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillOrderDetails()
        {
            try
            {

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void FillDeliveryNoteDetails()
        {
            try
            {

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI58:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void FillComponentProducts(string strD1Id, string productCode)
        {
            // Looks up the components set for the package's product details id.
            ComponentsSettingsSP objCompSp = new ComponentsSettingsSP();
            DataTable dtbl = objCompSp.ComponentViewByProductDetailsId(strD1Id);
            foreach (DataRow dtrw in dtbl.Rows)
            {
                // One row per component, linked to the package through the parent cell. The
                // rowMaterial column gives the component code.
                dgvProduct.Rows.Add();
                dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["parent"].Value = productCode;
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["rowMaterial"].ToString();
                // A component's rate is the sale rate for the pricing level and date.
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtrw["rowMaterial"].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                // The component code is locked so the row stays tied to its package. With no try
                // block here, exceptions reach the caller's handler.
                dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
            }
        }
    

        #region Functions

        /// <summary>
        /// Find out tax total of each tax in the controls in the tax grid 
        /// </summary>
        private void TaxTotal()
        {
            try
            {
                decimal dGridTaxTotal = new decimal(0);
                foreach (DataGridViewRow dRow in dgvTax.Rows)
                {
                    // Empty amount cells are skipped. For example amounts of 12.5 and 7.5 give 20
                    // followed by the currency text.
                    if (dRow.Cells["amt"].Value != null)
                    {
                        dGridTaxTotal += decimal.Parse(dRow.Cells["amt"].Value.ToString());
                    }
                }
                dGridTaxTotal = Math.Round(dGridTaxTotal, 4);
                lblTaxAmt.Text = dGridTaxTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI76:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        
        private void CalCurrtaxTotal()
        {
            try
            {
                #region Tax applicable to product

                // In product mode each tax row's amount is the sum of taxAmt over the product rows
                // using that tax id.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dRow in dgvTax.Rows)
                    {
                        decimal decTemp = new decimal(0);
                        foreach (DataGridViewRow dRowProduct in dgvProduct.Rows)
                        {
                            // Rows with an empty tax or tax amount are left out of every sum.
                            if (dRowProduct.Cells["taxAmt"].Value != null && dRowProduct.Cells["tax"].Value != null)
                            {
                                if (dRowProduct.Cells["taxAmt"].Value.ToString() != "" && dRowProduct.Cells["tax"].Value.ToString() != "")
                                {
                                    if (dRowProduct.Cells["tax"].Value.ToString() == dRow.Cells["id"].Value.ToString())
                                    {
                                        decTemp += decimal.Parse(dRowProduct.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        dRow.Cells["amt"].Value = decTemp.ToString();
                    }
                }

                #endregion

                #region Tax applicable to bill

                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    // In bill mode the base is the total label, before bill discount and
                    // additional cost.
                    decimal decTaxCalcBase = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (dgvTax.Rows.Count > 0)
                    {
                        // Only the first tax row is used. Example: a total of 2000 at a rate of 5
                        // gives 100, which is stored in dBillTax and in that row.
                        TaxMasterInfo InfTaxMaster = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = decTaxCalcBase * InfTaxMaster.Rate / 100;
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI77:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calculates the total amount from product grid and shows in the total cell.
        /// </summary>
        /// <Returns>Sum of the discounted price in the corresponding products</Returns>
        private void CalcTotalAmt()
        {
            try
            {
                decimal decTotalAmount = new decimal(0);
                foreach (DataGridViewRow dRow in dgvProduct.Rows)
                {
                    // Rows marked "x" are incomplete and are left out of the total.
                    if ((dRow.Cells["check"].Value == null ? "" : dRow.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dRow.Cells["amount"].Value != null)
                        {
                            if (dRow.Cells["amount"].Value.ToString() != "")
                            {
                                decTotalAmount += decimal.Parse(dRow.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }
                // Example: amounts of 500 and 300 give a total of 800.
                decTotalAmount = Math.Round(decTotalAmount, 4);

                lblTotal.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;

                // With a bill discount of 20 and an additional cost of 50 in Cr mode, the running
                // value becomes 830.
                decTotalAmount -= decimal.Parse(txtBillDis.Text);

                if (cmbDrOrCr.Text == "Cr")
                {
                    decTotalAmount += decimal.Parse(txtAddtional.Text);
                }
                lblGrand.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;

                // The tax summary is refreshed before the tax is added, so dBillTax matches the
                // new total; with 5 percent bill tax on 800 the grand total becomes 870.
                CalCurrtaxTotal();
                if (cmbTaxType.Text == "Applicable to product")
                {
                    decTotalAmount += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    decTotalAmount += dBillTax;
                }

                lblGrand.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;//Displays the grand total amount
            }
            catch (Exception ex)
            {
                // Other forms disable this one before calling it, so it is re-enabled here,
                // letting the user recover after a failure.
                this.Enabled = true;
                DravitroMessage.Show("PI63:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For decimal containing fields when key press occurs in those fields
        /// </summary>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtTextBox = (TextBox)sender;
                // Digits (codes 48 to 57) and backspace (8) are accepted; every other key except
                // the point is rejected.
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    if (e.KeyChar == 46)
                    {
                        // A second point is rejected, so the text holds at most one.
                        if (txtTextBox.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            if (txtTextBox.Text == "")
                            {
                                // A point typed into an empty box becomes "0." with the caret at
                                // the end.
                                e.Handled = true;//To add 0 before dot if nothing is entered before the dot
                                txtTextBox.Clear();
                                txtTextBox.Text = "0.";
                                txtTextBox.SelectionStart = txtTextBox.Text.Length;
                            }
                            else
                            {
                                e.Handled = true;
                                // The point is always added at the end, whatever the caret
                                // position; for example "12" becomes "12.".
                                txtTextBox.Text = txtTextBox.Text + ".";
                                txtTextBox.SelectionStart = txtTextBox.Text.Length;
                            }
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI64:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creating dtbl for saving the interest parameter
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                // A new table discards the parameters entered so far; the party, credit period and
                // edit-load code rely on this to reset them.
                dtblInterestParameter = new DataTable();
                DataColumn dLedgerId = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dLedgerId);
                DataColumn dFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dFrom);
                DataColumn dTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dTo);
                DataColumn dInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dInterest);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI65:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Function for maintaining the data tables with data coming from the godown and batchPopUp
        /// </summary>
        /// <param name="dtblPrdDtls"></param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                //Merging datatables

                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Otherwise the current row product's old lines are dropped and the popup's
                    // lines are merged in, which replaces that product's lines.
                    DataRow[] drdtblGdnAndBatchDetails = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");

                    if (drdtblGdnAndBatchDetails.Length > 0)
                    {
                        DataSet dstTempGodownDetails = new DataSet();
                        dstTempGodownDetails.Merge(drdtblGdnAndBatchDetails);
                        dtblGdnAndBthDetails = dstTempGodownDetails.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }

                // Example: popup lines with quantities 3 and 2 and free quantities 1 and 0 put 5
                // and 1 into the row.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dQty = new decimal(0), dFreeQty = new decimal(0);
                    foreach (DataRow dRow in dtblPrdDtls.Rows)
                    {
                        dQty += decimal.Parse(dRow["qty"].ToString());
                        dFreeQty += decimal.Parse(dRow["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dFreeQty.ToString();
                    // The discount and rate come from the first popup line only.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();

                    // The discount-percent end-edit then recomputes discount, net value and amount
                    // for the row.
                    DataGridViewCellEventArgs dEvent = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    dgvProduct_CellEndEdit(this, dEvent); 
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI21:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Function for calling the SalesInvoice form from SalesInvoiceRegister so that a updation of record can be done.
        /// </summary>
        /// <param name="frm">SalesInvoiceRegister form's name</param>
        /// <param name="strSIMId">strSIMId to be edited.</param>
        public void CallFromSalesInvoiceRegister(frmSalesInvoiceRegister frm, string strSIMId)
        {
            try
            {
                // Marks the form as opened from the register; closing returns control to it and
                // clearing closes it.
                isFromOther = true;
                objfrmSalesInvoiceRegister = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                // Binds the party's orders; isOrderOrDeliveryFil is then held true so loading the
                // invoice does not count as choosing an order.
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                // The buttons switch to New and Update while a stored invoice is shown.
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // The date gets focus only when the invoice is not locked by a reference.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// for report calling
        /// </summary>
        public void CallFromSalesInvoiceReport(rptSales frm, string strPIMId)
        {
            try
            {
                // Same steps as opening from the register, with the sales report as the caller.
                isFromOther = true;
                objrptSales = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI81:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromCashFlow(rptCashFlow frm, string strPIMId)
        {
            try
            {
                // Same steps, with the cash flow report as the caller.
                isFromOther = true;
                rptcash = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI81:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSIMId)
        {
            try
            {
                // Same steps, with the detailed profit and loss report as the caller.
                isFromOther = true;
                objrptDetailed = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromTaxReport(rptTaxReport frm, string strSIMId)
        {
            try
            {
                // Same steps, with the tax report as the caller.
                isFromOther = true;
                objTaxReport = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            try
            {
                // Same steps, with the day book as the caller.
                isFromOther = true;
                objrptDayBook = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromBillsReceivable(rptBillPayable frm, string strPIMId)
        {
            try
            {
                // Same steps, with the bills report as the caller.
                isFromOther = true;
                objrptBillReceivable = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the record chosen in the voucher search form for editing
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strPIMId"></param>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            try
            {
                // Same steps, with the voucher search form as the caller.
                isFromOther = true;
                objVoucherSearch = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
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
                DravitroMessage.Show("PI56:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first caller found, in the order written below, is re-enabled,
                // refreshed and brought forward.
                if (isFromOther)
                {
                    // if SalesInvoiceRegister form have a SalesInvoiceForm window opened
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Enabled = true;
                        objfrmSalesInvoiceRegister.Activate();
                        objfrmSalesInvoiceRegister.FillGrid();//Updating the grid in SalesInvoiceRegister form
                        objfrmSalesInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();//Updating the grid in VoucherSearch form
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        //if ReportDetailed, form have a salesinvoice window opened
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();//Updating the grid in ReportDetailed form
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        //if ReportDayBook, form have a salesinvoice window opened
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptSales != null)
                    {
                        //if ReportSales, form have a salesinvoice window opened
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
                    else if (rptcash != null)
                    {
                        rptcash.Enabled = true;
                        rptcash.Activate();
                        rptcash.FillGrid();
                        rptcash.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI23:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For transferring back the datatable from iterestparamter form
        /// </summary>
        /// <param name="dtbl">Datatable to be transferred back from interestforms</param>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                this.Enabled = true;
                // The table is replaced only when the interest form saved; a cancel keeps the old
                // parameters.
                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }
                // Restores and activates this form after the interest form returns.
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI66:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Ok row checking in rowadd event
        /// </summary>
        /// <param name="inIndex"></param>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            string strProductCode = "", strProductName = "";
            int inCount = 0;
            try
            {
                // Counts the product code and name cells. A missing cell throws here and is simply
                // not counted.
                strProductCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strProductCode != "")
                {
                    inCount++;
                }
            }
            catch
            {
            }
            try
            {
                strProductName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strProductName != "")
                {
                    inCount++;
                }
            }
            catch
            {
                // A missing name cell is set to empty, so later reads of it do not throw.
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            // A row lacking a code or a name is marked with "+" and "x" as incomplete.
            if (!(inCount == 2))
            {
                // Mutes the value handler while the marker cells are written.
                isValueChange = false;
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                isValueChange = true;
            }
        }

        #endregion
        #region EventHandler

        /// <summary>
        /// Performing some actions at the opening time of the form
        /// </summary>
        private void frmSalesInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // The voucher number and date are set before the shared setup runs.
                InitialSettingsForSave(); //Datagrid settings and checking the data exist or not
                // The check column stays frozen, so the incomplete marker stays visible while
                // scrolling.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI24:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Datagridview1_EditingControlShowing event handler for handling the 
        /// keypress events. If the cell is the currency, amount the entry
        /// is numeric with two decimal places. If particular column is a discount
        /// column, then entry is integer only. Rest of the column will have text for
        /// entry
        /// </summary>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text editors are handled; combo editors give null here.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;

                if (TextBoxControl != null)
                {
                    //this event handles if the key press is numeric, dot or delete button
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI35:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        string strheader;
                        strheader = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;

                        // Quantity, free quantity, rate, discount percent and discount accept
                        // digits only, plus the backspace and point handled below.
                        if (strheader == "quantity" || strheader == "freeQty" || strheader == "rate" || strheader == "discountPer" || strheader == "discount")
                        {
                            if (!char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is allowed again after the digit filter rejected it.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }

                        if (e.KeyChar == 46)
                        {
                            // In any column, a second point is rejected.
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }

                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    // A point typed into an empty cell becomes "0." with the caret
                                    // at the end.
                                    TextBoxControl.Text = "0.";//To add 0 before dot if nothing is entered before the dot

                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    // Otherwise the point is added at the end of the editor text.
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
                DravitroMessage.Show("PI36:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Dealing with empty combo box for cashOrParty combo .
        /// </summary>
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                // An empty party clears any order link and resets the balance display.
                if (cmbCashOrParty.Text == "")
                {
                    OrderOrDeliveryClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI37:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Dealing with empty combo box for currency combo .
        /// </summary>
        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                // A currency left empty falls back to the default currency.
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Voucher date is validated and changed in to a specific format; when it changes, the product rates are refreshed.
        /// </summary>
        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Validates and normalises the typed date.
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    // An empty date falls back to the current date.
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // Rates depend on the date, so when the date changes every row with a product code
                // gets its sale rate again; each write re-enters the value handler, which
                // recomputes the gross value.
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    foreach (DataGridViewRow dRow in dgvProduct.Rows)
                    {
                        if ((dRow.Cells["productCode"].Value == null ? "" : dRow.Cells["productCode"].Value.ToString()) != "")
                        {
                            dRow.Cells["rate"].Value = SPProduct.ProductRateForSale(dRow.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(),
                                DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI39:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //Handling the empty combo

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            try
            {
                // Text made only of spaces is replaced by its trimmed, empty form, which the
                // empty-text checks elsewhere can catch.
                if (cmbBox.Text.Trim() == "")
                {
                    cmbBox.Text = cmbBox.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI83:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// initialising the datepicker
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // Copies the picked date into the text box in the same dd-MMM-yyyy format.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Getting the current balance when the party changes
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new party invalidates any chosen order or delivery note.
                OrderOrDeliveryClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    // Shows the chosen ledger's current balance for this branch.
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infAccountLedger = new AccountLedgerInfo();

                    //Function to detect whether the ledger selected is cash or party
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // Skips the lookup while binding still reports a DataRowView instead of an
                        // id.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());//Values for AccountLedgerInfo are passed through AccountLedgerView method, which takes AccountLedgerID as parameter
                            // The party's currency, credit period and pricing level become the
                            // defaults of the invoice.
                            cmbCurrency.SelectedValue = infAccountLedger.CurrencyId;
                            txtCreditPeriod.Text = infAccountLedger.CreditPeriod.ToString();
                            cmbPricingLevel.SelectedValue = infAccountLedger.PricingLevelId;
                            // Before the interest table is reset, the stored parameter id of its
                            // ledger is looked up, so SaveOrEdit can delete it on update.
                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strSalesInvoiceIdToEdit, "Sales Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            CreatingInterestDatatable();
                        }
                    }

                    // The order or delivery list is refilled for the new party when the sales mode
                    // needs one.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmSalesInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set first, so the popup and tax messages stay quiet while the form closes.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on an empty combo, or at its start, moves back to the sales mode, or
                // to the credit period when the mode is locked.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbOrderorDeliveryNo.Text.Trim() == "" || cmbOrderorDeliveryNo.SelectionStart == 0)
                    {
                        if (cmbSalesMode.Enabled)
                            cmbSalesMode.Focus();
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
                    // Enter moves on to the first usable field of pricing level, sales account,
                    // customer, tax type and salesman.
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
                else
                {
                    if (e.KeyCode == Keys.Space)
                        DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the bill discount box.
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves on to the lorry receipt number box.
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start goes back to the transport box; Enter moves on to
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only on a user's choice, not while the list is being filled.
                if (!isOrderOrDeliveryFil)
                {
                    if ((cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString()) != "")
                    {
                        // The DataRowView guard skips values seen during binding.
                        if (cmbOrderorDeliveryNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorDeliveryNo.Text != "System.Data.DataRowView")
                        {
                            // Marks the grid as order-based, so clearing the order later empties
                            // it.
                            isFromOrder = true;
                            if (cmbSalesMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                FillDeliveryNoteDetails();

                                DeliveryNoteMasterInfo infDeliveryNoteMaster = new DeliveryNoteMasterInfo();
                                DeliveryNoteMasterSP spDeliveryNoteMaster = new DeliveryNoteMasterSP();
                                // Loads the delivery note master to copy its pricing level and
                                // salesman.
                                infDeliveryNoteMaster = spDeliveryNoteMaster.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());

                                if (cmbPricingLevel.DataSource != null)
                                {
                                    DataTable dtblTemp = (DataTable)cmbPricingLevel.DataSource;
                                    // The pricing level is copied only when the delivery note's
                                    // level is in the combo's list.
                                    if (dtblTemp.Select("pricingLevelId ='" + infDeliveryNoteMaster.PricingLevelId + "'").Length > 0)
                                    {
                                        cmbPricingLevel.SelectedValue = infDeliveryNoteMaster.PricingLevelId;
                                    }
                                }

                                // The salesman is copied only when the delivery note has one and
                                // it is in the combo's list.
                                if (cmbSalesMan.DataSource != null && infDeliveryNoteMaster.EmployeeId != "")
                                {
                                    DataTable dtblTemp = (DataTable)cmbSalesMan.DataSource;

                                    if (dtblTemp.Select("employeeId ='" + infDeliveryNoteMaster.EmployeeId + "'").Length > 0)
                                    {
                                        cmbSalesMan.SelectedValue = infDeliveryNoteMaster.EmployeeId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    

		private void cmbOrderorReceiptNo_Leave(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Validates the combo text against its items before the empty test below.
				objComboValidation.CheckCollection(cmbOrderorDeliveryNo);

				// Clearing the order field re-enables the currency, since no order fixes it any
				// longer.
				if (cmbOrderorDeliveryNo.Text == "")
				{
					//enable the currency combo for leaving from the order no also if no row added to the grid
					if (SettingsInfo._multiCurrency)
					{
						cmbCurrency.Enabled = true;
					}

					// Rows that came from an order are queued for deletion by stored id and
					// removed, along with their godown lines.
					if (isFromOrder)
					{
						foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
						{
							if ((dgvRow.Cells["detailsId"].Value == null ? "" : dgvRow.Cells["detailsId"].Value.ToString()) != "")
							{
								strArrOfRemove[inArrOfRemoveIndex] = dgvRow.Cells["detailsId"].Value.ToString();
								inArrOfRemoveIndex++;
							}
						}
						dgvProduct.Rows.Clear();
						isFromOrder = false;
						dtblGdnAndBthDetails = new DataTable();
					}

					//to load the currency for the selected cash or party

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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI55:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{

			// Tab and Right arrow move along the bottom buttons: from Clear to Delete when it is
			// enabled, otherwise to Close, and from Delete to Close.
			if (keyData == Keys.Tab || keyData == Keys.Right)
			{
				//if Tab key is pressed on btnClear focus goes to delete or close button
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
					//process the tab key if focus changes to another control
					base.ProcessDialogKey(keyData);
					// For any other focused control the key goes through the normal dialog
					// handling.
					return true;
				}
			}
			else if (keyData == Keys.Left)
			{
				// Left arrow moves back from Close to Delete, or to Clear when Delete is disabled,
				// and from Delete to Clear.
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
					//if left key is pressed on delete focus goes to clear button
					btnClear.Focus();
					return false;
				}
				else
				{
					//process the left key if focus changes to another control
					base.ProcessDialogKey(keyData);
					return true;
				}

			}
			else
			{
				// Other keys use the base handling, but the method reports them as not processed.
				base.ProcessDialogKey(keyData);
				return false;
			}
		}

		private void txtNarration_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Back)
				{
					// Backspace in an empty narration, or at its start, returns to the amount cell
					// of the grid's last row.
					if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
					{
						dgvProduct.Focus();
						dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI26:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
		{

			try
			{
				// Two Enter presses in a row move on to the bill discount; any other key restarts
				// the count.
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI27:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtNarration_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Entering the narration restarts the Enter count and clears the grid selection,
				// so the grid does not keep a current cell.
				inKeyPrsCou = 0;
				dgvProduct.ClearSelection();
				dgvProduct.CurrentCell = null;
				// Trailing spaces are trimmed and the caret goes to the end of any existing text.
				txtNarration.Text = txtNarration.Text.Trim();

				if (txtNarration.Text == "")
				{
					//cursor moves to start position
					txtNarration.SelectionStart = 0;
					txtNarration.Focus();
				}
				else
				{
					//cursor moves to end position
					txtNarration.SelectionStart = txtNarration.Text.Length;
					txtNarration.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI28:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
		{

			try
			{
				//move the cursor to narration box when reach the end row of datagridview control
				if (e.KeyCode == Keys.Return)
				{
					if (dgvProduct.CurrentRow != null)
					{
						// Acts only on the grid's new last row when the grid holds other rows.
						if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
						{
							// && binds tighter than ||: focus leaves when the new row has no
							// amount and the code cell is current, or whenever the amount cell is
							// current.
							if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
							{
								txtNarration.Focus();
								dgvProduct.ClearSelection();
								// Handled stops the grid from also moving its own cell on the same
								// Enter.
								e.Handled = true;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI29:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{

				// Enter on the date moves to the party combo.
				if (e.KeyCode == Keys.Return)
				{
					cmbCashOrParty.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI30:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Back)
				{
					// Backspace at the start of the party combo returns to the date; Enter moves
					// to the credit period.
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

				// Alt+C opens the new ledger form from the party combo.
				if (e.Alt && e.KeyCode == Keys.C)
				{

					SendKeys.Send("{F10}");
					btnNewLedger_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI31:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.KeyCode == Keys.Back)
				{
					// Backspace at the start of the pricing level goes back to the order list when
					// it is shown, else to the sales mode, else to the credit period.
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
					// Enter moves on to the sales account, customer, tax type or salesman,
					// whichever comes first and can take input.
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI84:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Enter moves to the party combo, as from the voucher date.
				if (e.KeyCode == Keys.Return)
				{
					cmbCashOrParty.Focus();
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI60:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the credit period moves to the first usable header field; Backspace goes
			// back to the party.
			if (e.KeyCode == Keys.Return)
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
			else if (e.KeyCode == Keys.Back)
			{
				cmbCashOrParty.Focus();
			}
		}

		private void cmbPurchaseMode_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the sales mode goes to the order list when it is shown; otherwise it
			// follows the same forward chain.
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
			// Enter on the tax type moves to the salesman; Backspace walks back to the first
			// usable earlier field.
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
			// Enter on the sales account moves to the customer, tax type or salesman; Backspace at
			// its start walks back.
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
			// Enter on the customer moves to the tax type when it is shown and enabled, else to
			// the salesman.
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
			// Enter on the salesman goes to the currency when it is enabled, else to the first
			// row's product code.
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

		private void cmbCurrency_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Backspace at the start of the currency returns to the salesman; Enter goes to
				// the first row's product code.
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
			catch (Exception ex)
			{
				DravitroMessage.Show("PI32:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}

		}

		private void btnSave_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				// Backspace on Save returns to the lorry receipt box.
				if (e.KeyCode == Keys.Back)
				{
					txtLRNo.Focus();
					txtLRNo.SelectionStart = 0;
					txtLRNo.SelectionLength = 0;
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI33:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void btnCancel_KeyDown(object sender, KeyEventArgs e)
		{
			// Backspace on Close goes back to Delete when it is enabled, else to Clear.
			if (e.KeyCode == Keys.Back)
			{
				if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
			}
		}

		private void btnDelete_KeyDown(object sender, KeyEventArgs e)
		{

			// Backspace on Delete goes back to Clear.
			if (e.KeyCode == Keys.Back)
			{
				btnClear.Focus();
			}
		}

		private void btnClear_KeyDown(object sender, KeyEventArgs e)
		{
			// Backspace on Clear goes back to Save.
			if (e.KeyCode == Keys.Back)
			{
				btnSave.Focus();
			}
		}

		private void btnClose_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back)
			{
				if (btnDelete.Enabled) btnDelete.Focus(); else btnClear.Focus();
			}
		}

		private void frmSalesInvoice_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Escape closes the form, asking first when the confirmation setting is on.
				if (e.KeyCode == Keys.Escape)
				{
					if (SettingsInfo._messageBox)
					{
						if (DravitroMessage.Show("Do you want to close?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
						{
							this.Close();
						}
					}
					else
					{
						this.Close();
					}
				}
				else if (e.Control && e.KeyCode == Keys.S)
				{
					// Ctrl+S first runs the leave handler of the focused field, so its value is
					// checked, defaulted or applied before the save handler runs.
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
					// Ctrl+D deletes only when Delete is enabled, that is, when a stored invoice
					// is shown.
					if (btnDelete.Enabled) btnDelete_Click(sender, e);
				}
				else if (e.Alt && e.KeyCode == Keys.D)
				{
					SendKeys.Send("{F10}");
					// Alt+D runs the remove link's handler with a new empty link as its argument.
					LinkLabel.Link objLink = new LinkLabel.Link();
					LinkLabelLinkClickedEventArgs objLinkLableArg = new LinkLabelLinkClickedEventArgs(objLink);
					lnklblRemove_LinkClicked(sender, objLinkLableArg);
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI34:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void lnklblRemove_LinkClicked(System.Object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// Needs a selected cell and a current row.
				if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
				{
					// Nothing happens while the check column is the current cell.
					if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
					{
						// With other rows present, the current row goes through RemoveRow and its
						// reference checks.
						if (dgvProduct.RowCount > 1)
						{
							//if the datagrid has more than one row, remove the selected row else clear the datagrid
							if (SettingsInfo._messageBox)
							{
								if (DravitroMessage.Show("Do you want to remove current row?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
							// With only the new row left, it is cleared when its name cell holds a
							// value.
							if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
								if (SettingsInfo._messageBox)
								{
									if (DravitroMessage.Show("Do you want to remove current row?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
									{
										//clear all the rows if the datagrid has only one row
										dgvProduct.Rows.Clear();
									}
								}
								else
								{
									dgvProduct.Rows.Clear();
								}
						}
						// Removing rows changes the sum, so the totals are rebuilt.
						CalcTotalAmt();
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI38:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			// Asks before closing only when the confirmation setting is on.
			if (SettingsInfo._messageBox)
			{
				if (DravitroMessage.Show("Do you want to close?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void btnSave_Click(System.Object sender, System.EventArgs e)
		{
			DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
		}

		private void btnDelete_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool isToDelete = true;
				// In a closed financial year, the year must be reopened before deleting; answering
				// No cancels.
				if ((PublicVariables._closed))
				{
					if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
					{
						FinancialYearSP spFinancialYear = new FinancialYearSP();
						// Reopens the financial year.
						spFinancialYear.FinancialYearchangeStatus(false);
						isToDelete = true;
					}
					else
					{
						isToDelete = false;
					}
				}
				if (isToDelete)
				{
					if (SettingsInfo._messageBox)
					{
						if (DravitroMessage.Show("Do you want to delete?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
						{
							// Deletes only when the user holds the Delete right on Sales Invoice.
							if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
							{
								DeleteSalesInvoice();
							}
							else
							{
								DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
							DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
						}
					}
				}
			}
			catch (Exception ex)
			{
				DravitroMessage.Show("PI42:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}

		private void btnClear_Click(System.Object sender, System.EventArgs e)
		{
			// Resets the form for a new invoice.
			ClearSalesInvoice();
			// The godown table is replaced with a table that has no columns, which every later
			// check treats as empty.
			dtblGdnAndBthDetails = new DataTable();
		}

		private void btnSearch_Click(System.Object sender, System.EventArgs e)
		{
			SearchProduct();
		}

		private void btnNewLedger_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The new ledger form opens only with the Account Ledger right.
				if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
				{
					if (cmbCashOrParty.SelectedValue != null)
					{
						// Remembers the chosen party, so DoWhenReturningFromAccountLedgerForm can
						// restore it.
						strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
					}
					else
					{
						strOldLedgerId = "";
					}
					frmAccountLedger objThis = new frmAccountLedger();
					objThis.MdiParent = MdiParent;
					objThis.CallThisFormFromPackageSale(this);
					// This form stays disabled while the ledger form is open.
					this.Enabled = false;
				}
				else
				{
					DravitroMessage.Show("You don’t have privilege", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
				}
			}
			catch (Exception ex)
			{
				this.Enabled = true;
				DravitroMessage.Show("PI43" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
			}
		}
	

        #region Event
        /// <summary>
        /// Calling DataGridView CellValueChanged Event
        /// </summary>
        /// <remarks>
        /// <para>
        /// In this event We are getting a currentcell|
        /// </para>
        /// <para>
        /// disableing the value change event of the cell|
        /// </para>
        /// <para>
        /// for calcculation we are calling CalcTotalAmt|
        /// </para>
        /// <para>
        /// called CalculateTaxAmtofProduct for calc tax amount|
        /// </para>
        /// </remarks>
        /// <param name="sender">Datagrid View</param>
        /// <param name="e">Cell Event</param>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            /* ---------------------------------------------------------------
                                Functions       
                  ---------------------------------------------------------------
             * 1. Calculate Amount
             * 2. Calculate Total Amount                  
         
            --------------------------------------------------------------- */
            try
            {
                // Header cells carry index -1 and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Every value write inside this handler while the flag is true re-enters it,
                    // so a quantity change runs through gross value, discount, net value, tax and
                    // amount in turn.
                    if (isValueChange == true)
                    {
                        ProductInfo objProdutInfo = new ProductInfo();
                        ProductDetailsInfo objProductDetailsInfo = new ProductDetailsInfo();
                        string productCode = "";
                        string productName = "";
                        string qty = "";
                        string unit = "";
                        string rate = "";
                        decimal quantity = 0;
                        decimal Fquantity = 0;
                        decimal stockRate = 0;
                        decimal amount = 0;
                        decimal value = 1;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal TaxAmt = 0;
                        decimal grossValue = 0;
                        decimal netValue = 0;
                        // Counts filled fields; six means a complete row: code, name, quantity,
                        // quantity unit, rate unit and rate.
                        int columnCount = 0;
                        //Column count is to count how many columns are currently having values
                        try
                        {
                            // A missing code cell throws and is simply not counted.
                            productCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            columnCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            productName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        if (SettingsInfo._freeQuantity == true)
                        {
                            try
                            {
                                // Free quantity is read only when the setting is on; an unreadable
                                // value is reset to "0".
                                Fquantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }
                        try
                        {
                            quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            // A quantity counts when either the quantity or the free quantity is
                            // not zero.
                            if (quantity != 0 || Fquantity != 0)
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }

                        try
                        {
                            qty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            // Both unit cells count only when the row has a name, so units left
                            // over from a cleared product do not count.
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            unit = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            stockRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // A zero rate still counts when the quantity is zero too.
                            if (stockRate != 0 || quantity == 0)
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            // Gross value, net value, discount, tax and amount are read from the
                            // row as it stands before this change, and unreadable cells fall back
                            // to defaults.
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        {

                        }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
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
                        {

                        }

                        try
                        {
                            TaxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }
                        try
                        {
                            amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }
                        //The column count should be greater than 1 in the current row
                        //Row header is set to "+" symbol if the current row doesnot have 
                        //either "pcode","pname","qty","unit","rate" cells having values
                        //The check box style is changed to normal if not row is not read only
                        if (isRemove == false)
                        {
                            // A complete row, or an untouched new row, has its markers cleared;
                            // any other editable row is marked "+" and "x".
                            if (columnCount == 6 || (columnCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow == true))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                {
                                    dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                    dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                    dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                            }

                            // Writing the markers must not re-enter this handler.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {
                                if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                {
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                    {
                                        // With the tax column shown, a row whose tax is not "1"
                                        // but has no tax type is marked incomplete.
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
                            }
                            isValueChange = true;
                        }
                        if (productCode != "")
                        {
                            objProdutInfo = SPProduct.ProductView(productCode);
                            objProductDetailsInfo = SPProductDetails.ProductDetailsViewByBranch(productCode);
                            // A product that allows component sale makes its row a read-only,
                            // silver package row with no incomplete marker.
                            if (objProductDetailsInfo.AllowComponentSale == true)
                            {

                                dgvProduct.Rows[e.RowIndex].ReadOnly = true;
                                dgvProduct.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }

                        }

                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            // A new package code adds its component rows below, except while a
                            // stored invoice is loading.
                            if (objProductDetailsInfo.AllowComponentSale == true && isEditFill == false)
                            {
                                FillComponentProducts(objProductDetailsInfo.ProductDetailsId, objProdutInfo.ProductCode);
                            }
                            // Setting the code fills the name and MRP from the product master.
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objProdutInfo.ProductName;
                            dgvProduct.Rows[e.RowIndex].Cells["mrp"].Value = objProductDetailsInfo.Mrp;
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {

                                // With tax shown, the product's default tax and tax type fill the
                                // row; a type of "NA" leaves the type empty and locked.
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = objProductDetailsInfo.TaxId;

                                if (objProductDetailsInfo.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = objProductDetailsInfo.TaxType;
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                        {
                                            dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                        }

                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                            }
                            else
                            {
                                // With tax hidden, the row's tax fields are cleared and its tax
                                // amount is set to "0".
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                            }


                            dgvProduct.CurrentCell = dgvProduct.Rows[e.RowIndex].Cells["productcode"];
                            // The quantity unit list is loaded for the new product.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, productCode, e.RowIndex);


                            if (productCode != "")
                            {
                                // When batches or godowns are kept, or the row is flagged as
                                // batch, quantity, rate, units and discount are locked, so they
                                // must come from the details popup.
                                if ((objProductDetailsInfo.AllowBatch == true && SettingsInfo._maintainBatch == true) || SettingsInfo._maintainGodown == true || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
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
                                    // Otherwise those cells are unlocked again on editable rows.
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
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
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {

                            if (qty != "")
                            {
                                // Picking another quantity unit converts the quantity. For example
                                // 24 with a conversion value of 12 becomes 2, and the gross value
                                // becomes quantity times rate divided by the value.
                                value = SPUnitConversion.UnitConversionRateView(productCode, qty);
                                if (quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity / value;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate / value;
                                }
                                // The unit cell is then set back to the product's own unit.
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objProdutInfo.UnitId;
                                if (SettingsInfo._freeQuantity == true)
                                {
                                    if (Fquantity != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = Fquantity / value;
                                    }

                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // A new gross value gives discount = gross value times percent / 100
                            // and net value = gross value minus discount; for example 200 at 10
                            // percent gives 20 and 180.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = grossValue * discountPer / 100;
                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            {

                            }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            {

                            }
                            // The amount is the net value plus the tax amount read when the
                            // handler started.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + TaxAmt;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                            {
                                // A tax of "NA" clears and locks the tax type; any other tax
                                // unlocks it on editable rows.
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() == "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                                else
                                {
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                    }

                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "taxAmt")
                        {
                            // Excluded tax is added on top of the net value; Included tax is
                            // already part of it. For example net 100 with tax 18 gives an amount
                            // of 118 or 100.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + TaxAmt;
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                            }
                            // With tax shown, the per-tax sums in the summary grid are refreshed.
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Picking another rate unit converts the rate by the unit's value; for
                            // example a rate of 10 with a value of 12 becomes 120. The cell is
                            // then set back to the product's unit.
                            if (unit != "")
                                if (unit != objProdutInfo.UnitId)
                                {
                                    if (stockRate != 0)
                                    {
                                        value = SPUnitConversion.UnitConversionRateView(productCode, unit);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = stockRate * value;
                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate * value;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objProdutInfo.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            DataTable dtblUsedQty;

                            // When editing a stored row, free quantity cannot go below the free
                            // quantity already used, read from column 1 of the lookup.
                            if (strSalesInvoiceIdToEdit != "" && isEditFill == false)
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    dtblUsedQty = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    if (Fquantity < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString()))
                                    {
                                        Fquantity = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            DataTable dtblUsedQty;

                            // The same limit for quantity, read from column 0. For example, with 3
                            // already used, typing 2 puts 3 back.
                            if (strSalesInvoiceIdToEdit != "" && isEditFill == false)
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    dtblUsedQty = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    if (quantity < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString()))
                                    {
                                        quantity = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity;
                                    }
                                }

                            }
                            // A quantity change gives gross value = quantity times rate; for
                            // example 4 times 25 gives 100.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            // A rate change gives the same product, quantity times rate.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // A new amount rebuilds the totals.
                            CalcTotalAmt();
                        }
                        // The tax is recomputed from the net value read at the start of this pass;
                        // the taxAmt write then re-enters through the taxAmt branch.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);

                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling DataGridView CellEndEdit Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">Cell Event</param>
        /// <remarks>
        /// In this event we are enabling the value change event
        /// </remarks>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {//To change the value from more than one column in the cell value changed event of the grid
            try
            {
                // The code cell is edited through the floating combo, so its selected value is
                // copied into the cell here.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    //To get the selected value into the datagridview cell
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    DataTable dtblPCode = (DataTable)mcmbObj.DataSource;
                    // The row height and column width were stretched for the combo in
                    // CellBeginEdit; the height goes back to the template height and the combo is
                    // hidden.
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    // Everything below runs only when the code differs from the one the row had
                    // when the edit began.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        //To delete the godownproduct datagridview values for the particular row
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Batch and godown rows for the product the row held before this
                                // edit (strPrdToClear) are dropped and all other products' rows are
                                // kept. Single quotes are doubled so the code fits the Select
                                // filter.
                                DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dr);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        //To set the value change event off
                        isValueChange = false;
                        //To fill the rate cell with the rate value from hidden column(StockRate)
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            // An emptied code clears the rate; a new code gets the sale rate for
                            // the pricing level and date.
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }

                        // The row's batch, quantity, free quantity and order link are reset for
                        // the new product.
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        // A stored detail of the old product is queued for deletion, and the row
                        // then counts as new.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        // The handler is enabled again before the amount is written, so that write
                        // rebuilds the totals.
                        isValueChange = true;
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    //gv*dis%
                    decimal gv = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal dis = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // A percent above 100 is capped at 100, so the discount never exceeds the
                    // gross value.
                    if (dis > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        dis = 100;
                    }
                    // Example: gross value 200 at 15 percent gives a discount of 30 and a net
                    // value of 170.
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = gv * dis / 100;
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (gv - discount);
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal Tamt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    // Excluded tax is added to the amount; otherwise the amount equals the net
                    // value.
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + Tamt;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    //%=100*discount/gv
                    decimal gv = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    // A discount larger than the gross value is reset to 0.
                    if (discount > gv)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    // The percent is derived back from the discount; for example 30 of 200 gives
                    // 15. A zero gross value gives 0 instead of a division by zero.
                    if (gv != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100 / gv);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (gv - discount);
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal Tamt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + Tamt;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The flag is enabled again so a failure in the middle does not leave the value
                // handler muted.
                isValueChange = true;
                DravitroMessage.Show("PI45:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling DataGridView CellBeginEdit Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">Cell Event</param>
        /// <remarks>
        /// In this event we are setting scrolling.Filling Mcmb object.Filling or  selecting the combobox value
        /// </remarks>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only a product code cell of the focused grid gets the combo.
                if (dgvProduct.Focused == true && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    //Moved the mcmb to the current datagridview cell
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    //To fill the combobox with product list
                    objTransactionsGeneralFill.FillProductHavingPackageComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    //To select the value in the combobox cell which is already selected in the datagridview cell
                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            // An existing code is preselected in the combo.
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }

                    // Remembers the code before the edit, so CellEndEdit can tell whether the
                    // product changed.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI46:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling DataGridView RowsAdded Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">dataRowsAddedEventArgs </param>
        /// <remarks>
        /// In this we are setting the check cell style and the details cell text, and checking the previous row
        /// </remarks>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Mutes completeness marking while the check colour and button text are written.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // A new row means the row above is finished, so that row is checked for
                // completeness.
                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI47:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling dgvProduct_CellClick Event
        /// </summary>
        /// <param name="sender">DataGrid View</param>
        /// <param name="e">Cell EventArgs </param>
        /// <remarks>
        /// In this Event we are Calling PopUpGodownandBatch Function
        /// </remarks>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {//To call the popup form while clicking on the details cell, if the code is not null and the quantity cell is readonly
            try
            {
                // Header clicks carry -1 and are ignored.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    // Package rows are read-only and get no details popup.
                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                    {
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                        {
                            if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                            {
                                // The popup opens only when the quantity is locked, meaning
                                // quantities must come from godown or batch lines.
                                if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly == true)
                                {
                                    // Remembers the row so the popup's results are written back
                                    // into it.
                                    inCurrentRowIndex = e.RowIndex;
                                    PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling dgvProduct_Scroll Event
        /// </summary>
        /// <param name="sender">DataGrid View</param>
        /// <param name="e">Cell EventArgs</param>
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The combo was placed at a fixed cell rectangle, so it is hidden on scroll rather
            // than left over the wrong cell.
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }
        /// <summary>
        /// Calling cmbPurchaseMode_SelectedIndexChanged Event
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>  
        /// <remarks>
        /// In this Event we are checking Sales Mode.if cmbSalesmode text is "NA" the order or delivery combo is hidden.if it is "Against Order" we are Calling FillOrderCombo() Function, otherwise it will fill Delivery Note Combo.
        /// </remarks>
        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // NA hides the order list; either Against mode shows it and fills it with orders or
            // delivery notes.
            if (cmbSalesMode.Text != "")
            {
                if (cmbSalesMode.Text == "NA")
                {
                    cmbOrderorDeliveryNo.Visible = false;
                }
                else
                {
                    cmbOrderorDeliveryNo.Visible = true;
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else
                    {
                        FillDeliveryNoteCombo();
                    }

                }
            }
        }
        /// <summary>
        /// Calling txtCreditPeriod_Enter Event
        /// </summary>
        /// <param name="sender">textBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking txtCreditPeriod text value 
        /// </remarks>
        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            try
            {
                // Remembers the period once, so Leave can tell whether it changed.
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                // A zero is cleared for typing; text that cannot be parsed is cleared as well.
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
        /// <summary>
        /// Calling txtCreditPeriod_Leave Event
        /// </summary>
        /// <param name="sender">textBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking txtCreditPeriod text value 
        /// </remarks>
        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only checks that the text parses as an integer.
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                // Invalid text falls back to the party's own credit period, or to "0" when no
                // party is chosen.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo objLedgerInfo = new AccountLedgerInfo();
                    objLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = objLedgerInfo.CreditPeriod.ToString();
                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
           
            // A changed period moves the due date, so the interest parameters are discarded.
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }
        /// <summary>
        /// Calling btnAdditional_Click Event
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// If the total amount is not zero we are opening the additional cost form with the additional cost table and the total amount
        /// </remarks>
        private void btnAdditional_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the total label without the currency text.
                decimal lblInTotalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                                   
                // Additional cost can be entered only when the total is not zero.
                if (lblInTotalAmt != 0)
                {
                    // This form stays disabled until CallFromAdditonalcost re-enables it.
                    this.Enabled = false;
                    frmAdditionalcost fadd = new frmAdditionalcost();
                    fadd.MdiParent = MDIValtaTra.MDIObj;
                    fadd.WindowState = FormWindowState.Normal;
                    fadd.Show();
                    // Passes the current cost table, the total and whether the mode is Dr to the
                    // cost form.
                    if (cmbDrOrCr.Text == "Dr")
                        fadd.CallFromPSForm(this, dtblAdditionalCost, lblInTotalAmt, true);
                    else
                       fadd.CallFromPSForm(this, dtblAdditionalCost, lblInTotalAmt, false);
                   fadd.Activate();                  
                   fadd.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI62:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling cmbCurrency_SelectedValueChanged Event
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// Here we are Calling CalcTotalAmt and TaxTotal Function
        /// </remarks>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // The labels carry the currency text, so they are rebuilt after a currency change.
            CalcTotalAmt();
            TaxTotal();
        }
        /// <summary>
        /// Calling txtCreditPeriod_KeyPress Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">KeyPressEventArgs</param>
        /// <remarks>
        /// we are Calling IntigerFieldKeypress Function
        /// </remarks>
        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are accepted in the credit period.
            IntigerFieldKeypress(sender, e);
        }

        /// <summary>
        /// Calling txtBillDis_KeyPress Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">KeyPressEventArgs</param>
        /// <remarks>
        /// we are Calling DecimalFieldKeypress Function
        /// </remarks>
        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace and a single point are accepted in the bill discount.
            DecimalFieldKeypress(sender, e);
        }
        /// <summary>
        /// Calling txtBillDis_Enter Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking Null or Parse Text is Zero Then Clear Text box
        /// </remarks>
        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero discount is cleared for typing; text that cannot be parsed is cleared as
                // well.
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
        /// <summary>
        /// Calling txtBillDis_Leave Event
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// Here we are checking txtBillDiss text value.if it is null or not then we are calling CalcTotalAmt Function
        /// </remarks>
        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            try
            {
                // Text that cannot be parsed becomes "0", and the totals are rebuilt with it.
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }
        /// <summary>
        /// Calling txtBillDis_KeyDown Event
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">KeyEvent</param>
        /// <remarks>
        /// In this event we are checking KeyData Return and Select Values setting to text box
        /// </remarks>
        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the transport box; Backspace at the start returns to the narration.
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0;
                txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back) //backspace key
            {
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
        }
        #endregion
    

        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs a chosen party.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    // Opens only when interest calculation is on and the party check passes.
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        // The due date is the voucher date plus the credit period in days; for
                        // example 01-Jan plus 30 gives 31-Jan.
                        DateTime bDate = DateTime.Parse(txtVoucherDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters interestPara = new frmInterestParameters();
                        interestPara.MdiParent = this.MdiParent;
                        interestPara.CallThisFormFromPS(this, dtblInterestParameter, cmbCashOrParty.SelectedValue.ToString(), bDate);
                        // This form stays disabled until CallFromInterestParameterForm re-enables
                        // it.
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI78:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty text, seen during clearing, is ignored.
                if (cmbTaxType.Text != "")
                {
                    // Both tax accumulators restart at zero, so tax from the previous type is not
                    // carried into the grand total.
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        // Product mode shows the tax columns and refills each row's tax and tax
                        // type from its product details.
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo IProductDetails = SPProductDetails.ProductDetailsViewByBranch(dgvr.Cells["productCode"].Value.ToString());
                                dgvr.Cells["tax"].Value = IProductDetails.TaxId;
                                if (IProductDetails.TaxType != "NA")
                                {
                                    dgvr.Cells["taxType"].Value = IProductDetails.TaxType;
                                    dgvr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvr.Cells["taxType"].Value = null;
                                    dgvr.Cells["taxType"].ReadOnly = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other mode hides the tax columns and clears the tax of every row
                        // except the new row.
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if (!dgvr.IsNewRow)
                            {
                                dgvr.Cells["tax"].Value = null;
                                dgvr.Cells["taxType"].Value = null;
                                dgvr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // The summary grid, its sums and the grand total are rebuilt for the new type.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI79:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int intRowIndex = -1;
                string strTaxId = "";
                // Finds the Bill-Tax row; if several exist, the last one wins.
                if (dgvTax.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dgvr in dgvTax.Rows)
                    {
                        if (dgvr.Cells["mode"].Value != null)
                        {
                            if (dgvr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                strTaxId = dgvr.Cells["id"].Value.ToString();
                                intRowIndex = dgvr.Index;
                            }
                        }
                    }
                    if (strTaxId != "")
                    {
                        decimal dAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo ITaxMaster = SpTax.TaxMasterView(strTaxId);
                        // The Bill-Tax tax lists the taxes it is charged on; their amounts are
                        // summed at its rate. For example amounts of 100 and 40 at 10 percent give
                        // 14.
                        DataTable dtbl = SPTaxDetails.TaxDetailsViewByTaxId(strTaxId);
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            foreach (DataGridViewRow dgvr in dgvTax.Rows)
                            {
                                if (dgvr.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (dgvr.Cells["amt"].Value != null)
                                    {
                                        dAmt += decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * ITaxMaster.Rate / 100;
                                    }
                                }
                            }
                        }
                        if (intRowIndex != -1)
                        {
                            // The result is kept for CalcTotalAmt and written into the Bill-Tax
                            // row.
                            dTaxOfPrdTax = dAmt;
                            dgvTax.Rows[intRowIndex].Cells["amt"].Value = dAmt.ToString();
                        }
                    }
                    // The tax label is rebuilt from all rows.
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI80:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // Remembers the level once, so Leave can tell whether it changed.
            if (strPricinglvl == "")
            {
                strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
            }
        }

        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                // An empty level falls back to the entry with id 1 when the list has one.
                if (cmbPricingLevel.Text == "")
                {
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable tempTable = (DataTable)cmbPricingLevel.DataSource;
                        if (tempTable.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                            cmbPricingLevel.SelectedValue = 1;
                    }
                }
                // A changed level refreshes every row's rate, and each write recomputes that row's
                // values.
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) != "")
                        {
                            dgvr.Cells["rate"].Value = SPProduct.ProductRateForSale(dgvr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI82" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            objComboValidation.CheckCollection(cmbSalesMan);
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            // Remembers the date once, so Leave can tell whether it changed.
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void dtpVoucherDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtVoucherDate_TextChanged(object sender, EventArgs e)
        {
        }

        private void label13_Click(object sender, EventArgs e)
        {
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // A tax type other than NA with no taxes under it is reset to NA.
                    if (cmbTaxType.Text != "NA" && dgvTax.Rows.Count == 0)
                    {
                        // The message is not shown while the user is moving to Clear or Close,
                        // while the form closes, or when the form is not the active child.
                        if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI86:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDrOrCr_TextChanged(object sender, EventArgs e)
        {
            // Cr and Dr change whether the additional cost enters the grand total.
            CalcTotalAmt();
        }

        #region remaining Components
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    

        /// <summary>
        /// Current details add in additional coloumn in package details datatable
        /// </summary>
        public void ColumnAdd()
        {
            try
            {
                // A new table with string columns. Lines are matched by prdCode; id holds a stored
                // line id, modeId a delivery note line, and the rest the popup values.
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
                DravitroMessage.Show("PI71:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calculating tax amount of product
        /// </summary>
        /// <param name="inRowIndex">
        /// current row index
        /// </param>
        /// <param name="dNetValue">
        /// the net amount for the product
        /// </param>
        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            try
            {
                // Skips rows without a tax or a tax type.
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo taxInfo = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal dtaxAmt = 0;

                        // Included means the tax is inside the net value: net times rate / (rate +
                        // 100); for example 118 at 18 gives 18.
                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            dtaxAmt = (dNetValue * taxInfo.Rate) / (taxInfo.Rate + 100);
                        }
                        else
                        {
                            // Excluded means the tax is added on top: net times rate / 100; for
                            // example 100 at 18 gives 18.
                            dtaxAmt = (dNetValue * taxInfo.Rate) / 100;
                        }
                        // Writing the tax re-enters the value handler, which then sets the amount.
                        dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = dtaxAmt.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI72:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// allow only integer value in text box
        /// </summary>
        /// <param name="sender">
        /// the oject which called thid function</param>
        /// <param name="e">
        /// the Event it self
        /// </param>
        public void IntigerFieldKeypress(Object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtTemp = (TextBox)sender;
                // Only digits (codes 48 to 57) and backspace (8) pass.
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
                DravitroMessage.Show("PI61:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// add additional cost to business_ledger_post and additional_cost
        /// </summary>
        /// <param name="masterId">string </param>
        /// <param name="dRate">decimal type</param>
        public void AddtoAdditionalCostAndLedgerPost(string masterId, decimal dRate)
        {
            try
            {
                decimal dAmt = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // The costs are summed first; nothing is posted when there are no rows or the
                    // sum is 0.
                    dAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }
                if ((dtblAdditionalCost != null) && (dtblAdditionalCost.Rows.Count != 0) && (dAmt != 0))
                {
                    // Ledger posting
                    LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                    // One posting record is reused for every cost row, with only the ledger and
                    // amounts changed.
                    LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
                    infoLedgerPosting.VoucherType = "Sales Invoice";
                    infoLedgerPosting.Extra1 = "";
                    infoLedgerPosting.Extra2 = "";
                    infoLedgerPosting.VoucherNo = masterId;
                    infoLedgerPosting.Optional = cbxOptional.Checked;
                    infoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                    infoLedgerPosting.BranchId = PublicVariables._branchId;

                    // Additional cost
                    AdditionalCostSP spAdditionalCost = new AdditionalCostSP();
                    AdditionalCostInfo infoAdditionalCost = new AdditionalCostInfo();
                    infoAdditionalCost.VoucherType = "Sales Invoice";
                    infoAdditionalCost.VoucherNo = masterId;
                    infoAdditionalCost.Extra1 = "";
                    infoAdditionalCost.Extra2 = "";

                    foreach (DataRow dtblRow in dtblAdditionalCost.Rows)
                    {
                        // Rows without a ledger are skipped.
                        if ((dtblRow["ledgerId"] != null) && dtblRow["ledgerId"].ToString().Trim() != "")
                        {
                            // Ledger posting
                            infoLedgerPosting.LedgerId = dtblRow["ledgerId"].ToString();
                            infoLedgerPosting.Credit = 0;
                            infoLedgerPosting.Debit = 0;
                            try
                            {
                                // Cr credits each cost ledger, Dr debits it, at amount times the
                                // currency rate; for example 50 at a rate of 1.5 gives 75. An
                                // amount that cannot be parsed leaves 0.
                                if (cmbDrOrCr.Text == "Cr")
                                {
                                    infoLedgerPosting.Credit = decimal.Parse(dtblRow["amount"].ToString()) * dRate;
                                }
                                else
                                {
                                    infoLedgerPosting.Debit = decimal.Parse(dtblRow["amount"].ToString()) * dRate;
                                }
                            }
                            catch { } ;
                            spLedgerPosting.LedgerPostingAdd1(infoLedgerPosting);

                            // Additional Cost
                            infoAdditionalCost.LedgerId = dtblRow["ledgerId"].ToString();
                            infoAdditionalCost.BranchId = PublicVariables._branchId;
                            infoAdditionalCost.Credit = 0;
                            infoAdditionalCost.Debit = 0;
                            try
                            {
                                if (cmbDrOrCr.Text == "Cr")
                                {
                                    infoAdditionalCost.Credit = decimal.Parse(dtblRow["amount"].ToString()) * dRate;
                                }
                                else
                                {
                                    infoAdditionalCost.Debit = decimal.Parse(dtblRow["amount"].ToString()) * dRate;
                                }
                            }
                            catch { } ;
                            spAdditionalCost.AdditionalCostAdd(infoAdditionalCost);
                        }
                    }

                    // In Dr mode the cash or bank ledger of the first row is credited with the
                    // whole additional cost, which balances the debits above.
                    if (cmbDrOrCr.Text == "Dr")
                    {
                        infoLedgerPosting.LedgerId = dtblAdditionalCost.Rows[0]["BankAccount"].ToString();
                        infoLedgerPosting.Credit = 0;
                        infoLedgerPosting.Debit = 0;
                        try
                        {
                            infoLedgerPosting.Credit = decimal.Parse(txtAddtional.Text) * dRate;

                        }
                        catch { } ;
                        spLedgerPosting.LedgerPostingAdd1(infoLedgerPosting);
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// for adding interest parameter
        /// </summary>
        /// <param name="strLedgerId">string type</param>
        /// <param name="voucherNo">string type</param>
        /// <param name="dRate">decimal type</param>
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            try
            {
                IntrestParameterSettingsInfo infoIntrestParameterSettings = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo infoIntrestParameterDetails = new IntrestParameterDetailsInfo();
                string strParaId = "";
                DataTable dtblIntrest = new DataTable();
                // Nothing is written when no parameters were entered.
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    // Looks for an existing parameter of this voucher and ledger to decide between
                    // add and edit.
                    strParaId = Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Sales Invoice", strLedgerId);
                    infoIntrestParameterSettings.VoucherNo = voucherNo;
                    infoIntrestParameterSettings.VoucherType = "Sales Invoice";
                    infoIntrestParameterSettings.LedgerId = strLedgerId;
                    infoIntrestParameterSettings.Date = DateTime.Parse(txtVoucherDate.Text);
                    infoIntrestParameterSettings.Payable = false;
                    infoIntrestParameterSettings.Optional = cbxOptional.Checked;
                    infoIntrestParameterSettings.BranchId = PublicVariables._branchId;
                    infoIntrestParameterSettings.Extra1 = "";
                    infoIntrestParameterSettings.Extra2 = "";

                    // A new parameter is added, and its id comes back in the first cell of the
                    // returned table.
                    if (strParaId == "")
                        dtblIntrest = Spinterest.IntrestParameterSettingsAdd(infoIntrestParameterSettings);
                    else
                    {
                        infoIntrestParameterSettings.ParameterId = strParaId;
                        // An existing parameter is edited and its old detail lines are deleted
                        // before new ones are added.
                        Spinterest.IntrestParameterSettingsEdit(infoIntrestParameterSettings);
                        SpInterestDetails.IntrestParameterDetailsDelete(infoIntrestParameterSettings.ParameterId);
                    }

                    foreach (DataRow dr in dtblInterestParameter.Rows)
                    {
                        // Only lines for this ledger are saved; each keeps its dates and has its
                        // rate multiplied by dRate.
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            if (strParaId == "")
                                infoIntrestParameterDetails.ParameterId = dtblIntrest.Rows[0].ItemArray[0].ToString();
                            else
                                infoIntrestParameterDetails.ParameterId = strParaId;
                            infoIntrestParameterDetails.FromDate = DateTime.Parse(dr.ItemArray[1].ToString());
                            infoIntrestParameterDetails.Todate = DateTime.Parse(dr.ItemArray[2].ToString());
                            infoIntrestParameterDetails.Rate = decimal.Parse(dr.ItemArray[3].ToString()) * dRate;
                            infoIntrestParameterDetails.Extra1 = "";
                            infoIntrestParameterDetails.Extra2 = "";

                            SpInterestDetails.IntrestParameterDetailsAdd(infoIntrestParameterDetails);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI73:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Checking no negative stock
        /// </summary>
        /// <returns> True or False </returns>
        private bool CheckNoNegativeStock()
        {
            // This local isDo hides the form field of the same name.
            bool isDo = true;
            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
            {
                if (dgvr.Cells["check"].Value != null)
                    if (dgvr.Cells["check"].Value.ToString() != "x")
                    {
                        // Checks complete, editable rows; package rows carry no stock of their
                        // own.
                        if (!dgvr.IsNewRow && !dgvr.ReadOnly)
                        {
                            // A row whose quantity plus free quantity exceeds the available stock
                            // is turned red; for example stock 5 against 4 plus 2 fails.
                            if (SPProduct.ProductViewActiveWithStock("Sales Invoice", strSalesInvoiceIdToEdit, dgvr.Cells["productcode"].Value.ToString()) < decimal.Parse(dgvr.Cells["quantity"].Value.ToString()) + decimal.Parse(dgvr.Cells["freeQty"].Value == null ? "0" : dgvr.Cells["freeQty"].Value.ToString()))
                            {
                                dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                isDo = false;
                            }
                            else
                            {
                                dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
                            }
                        }
                    }
            }
            if (!isDo)
            {
                // The negative stock setting decides: Warn asks, Block refuses, and any other
                // value lets the save go on.
                if (SettingsInfo._negativeStockStatus == "Warn")
                {
                    if (DravitroMessage.Show("Negative stock product exists,Do you want to continue?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                    {
                        isDo = true;
                    }
                    else
                    {
                        isDo = false;
                    }
                }
                else if (SettingsInfo._negativeStockStatus == "Block")
                {
                    isDo = false;
                    DravitroMessage.Show("Cannot continue ,due to negative stock products", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                }
                else
                {
                    isDo = true;
                }
            }
            return isDo;
        }
        /// <summary>
        /// checking expiry product
        /// </summary>
        /// <returns>True or false</returns>
        private bool CheckNoExpiryProduct()
        {
            bool isDo = true;
            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
            {
                if (dgvr.Cells["check"].Value != null)
                    if (dgvr.Cells["check"].Value.ToString() != "x")
                    {
                        if (!dgvr.IsNewRow && !dgvr.ReadOnly)
                        {
                            // Checks expiry only for products with godown or batch lines.
                            if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                            {
                                DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode ='" + dgvr.Cells["productCode"].Value.ToString() + "'");

                                if (rows.Length > 0)
                                {
                                    DataSet dsVchrDetails = new DataSet();
                                    DataTable dtblGdDetails = new DataTable();
                                    dsVchrDetails.Merge(rows);
                                    dtblGdDetails = dsVchrDetails.Tables[0];
                                    bool isExp = true;
                                    foreach (DataRow dr in dtblGdDetails.Rows)
                                    {
                                        if (dr["mfd"] != null && dr["expd"] != null)
                                            if (dr["mfd"].ToString() != "" && dr["expd"].ToString() != "")
                                            {
                                                // A line whose expiry date is before the voucher
                                                // date marks its row red.
                                                if (DateTime.Parse(dr["expd"].ToString()) < DateTime.Parse(txtVoucherDate.Text))
                                                {
                                                    isDo = false;
                                                    isExp = false;
                                                }
                                            }
                                    }
                                    if (isExp)
                                    {
                                        dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
                                    }
                                    else
                                    {
                                        dgvr.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                            }
                        }
                    }
            }
            if (!isDo)
            {
                // The _extra1 setting works as the expiry rule: Warn asks, Block refuses, and any
                // other value allows.
                if (SettingsInfo._extra1 == "Warn")
                {
                    if (DravitroMessage.Show("Expired products exists,Do you want to continue?", "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                    {
                        isDo = true;
                    }
                    else
                    {
                        isDo = false;
                    }
                }
                else if (SettingsInfo._extra1 == "Block")
                {
                    isDo = false;
                    DravitroMessage.Show("Cannot continue ,due to expired products", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                }
                else
                {
                    isDo = true;
                }
            }
            return isDo;
        }


        /// <summary>
        /// cheking bank or cash acc has for additional cost
        /// </summary>
        /// <returns>true or false</returns>
        private bool CheckHasBankOrCashAccForAdditinalCost()
        {
            bool isDo = true;
            // Only Dr mode needs a cash or bank account, taken from the first cost row.
            if (cmbDrOrCr.Text == "Dr")
            {
                if ((dtblAdditionalCost != null && dtblAdditionalCost.Columns.Count > 0) && (dtblAdditionalCost.Rows.Count > 0))
                {
                    if ((dtblAdditionalCost.Rows[0]["BankAccount"] == null ? "" : dtblAdditionalCost.Rows[0]["BankAccount"].ToString()) == "")
                    {
                        isDo = false;
                        DravitroMessage.Show("Select cash/bank acocunt for additinal cost", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                    }
                }
            }
            return isDo;
        }
        /// <summary>
        /// function for both saving and updating
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                // Master values are turned into base currency by multiplying them by the
                // conversion rate for the voucher date.
                CurrencyInfo currency = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                // variable declaration
                SalesMasterInfo infoSalesMaster = new SalesMasterInfo();
                infoSalesMaster.InvoiceNo = txtInvoiceNo.Text;
                infoSalesMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                infoSalesMaster.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                infoSalesMaster.SalesAccount = cmbSalesAcc.SelectedValue.ToString();
                infoSalesMaster.PackageSale = true;
                infoSalesMaster.CustomerName = txtCustomer.Text;
                infoSalesMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
                infoSalesMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                infoSalesMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoSalesMaster.UserId = PublicVariables._currentUserId;
                infoSalesMaster.Narration = txtNarration.Text.Trim();
                // The conversion id for the currency and date; EverythingOk has already checked
                // that it exists.
                infoSalesMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo currencyConversions = SPCurrencyConversion.CurrencyConversionView(infoSalesMaster.CurrecyConversionId);
                // The grand total label without the currency text, times the rate; for example 870
                // at a rate of 2 saves 1740.
                infoSalesMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversions.Rate;
                infoSalesMaster.Optional = cbxOptional.Checked;
                infoSalesMaster.TaxType = cmbTaxType.Text;
                infoSalesMaster.AdditionalCost = decimal.Parse(txtAddtional.Text) * currencyConversions.Rate;
                infoSalesMaster.BillDiscount = decimal.Parse(txtBillDis.Text) * currencyConversions.Rate;
                infoSalesMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversions.Rate;

                // Getting tax id and tax amt ,if tax type is Na

                if (cmbTaxType.Text == "NA")
                {
                    // "1" fills both tax slots when no tax applies.
                    infoSalesMaster.TaxId1 = infoSalesMaster.TaxId2 = "1";
                    infoSalesMaster.TaxAmount1 = infoSalesMaster.TaxAmount2 = 0;
                }
                else
                {
                    // Getting tax id and tax amt ,if tax type is not Na
                    foreach (DataGridViewRow taxRow in dgvTax.Rows)
                    {
                        if (taxRow.Cells["mode"].Value != null)
                        {
                            // Product mode keeps slot 1 empty and puts the Bill-Tax row in slot 2;
                            // bill mode puts the Bill-Bill row in slot 1.
                            if (cmbTaxType.Text == "Applicable to product")
                            {
                                infoSalesMaster.TaxId1 = "1";
                                infoSalesMaster.TaxAmount1 = 0;
                                if (taxRow.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    infoSalesMaster.TaxId2 = taxRow.Cells["id"].Value.ToString();
                                    infoSalesMaster.TaxAmount2 = decimal.Parse(taxRow.Cells["amt"].Value.ToString()) * currencyConversions.Rate;
                                }
                            }
                            else if (cmbTaxType.Text == "Applicable to bill")
                            {
                                infoSalesMaster.TaxId2 = "1";
                                infoSalesMaster.TaxAmount2 = 0;
                                if (taxRow.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    infoSalesMaster.TaxId1 = taxRow.Cells["id"].Value.ToString();
                                    infoSalesMaster.TaxAmount1 = decimal.Parse(taxRow.Cells["amt"].Value.ToString()) * currencyConversions.Rate;
                                }
                            }
                        }
                    }
                    // Slots not set in the loop fall back to "1" and 0.
                    if (infoSalesMaster.TaxId2 == null)
                    {
                        infoSalesMaster.TaxId2 = "1";
                        infoSalesMaster.TaxAmount2 = 0;
                    }
                    if (infoSalesMaster.TaxId1 == null)
                    {
                        infoSalesMaster.TaxId1 = "1";
                        infoSalesMaster.TaxAmount1 = 0;
                    }
                }
                infoSalesMaster.Extra1 = "";
                infoSalesMaster.Extra2 = "";
                infoSalesMaster.LrNo = txtLRNo.Text.Trim();
                infoSalesMaster.TransportCompany = txtTransportation.Text.Trim();
                // A package sale is not linked to an order or a delivery note.
                infoSalesMaster.DeliveryNoteMasterId = "NA";
                infoSalesMaster.OrderMasterId = "NA";

                DataTable dtblReturn = new DataTable();
                //if saving
                if (strSalesInvoiceIdToEdit == "")
                {
                    // A new master returns its new id in column 0 and the assigned invoice number
                    // in column 1.
                    dtblReturn = SPSalesMaster.SalesMasterAdd(infoSalesMaster);
                }
                else
                {
                    infoSalesMaster.SalesMasterId = strSalesInvoiceIdToEdit;
                    SPSalesMaster.SalesMasterEdit(infoSalesMaster);
                    // Starting from every stored line, each line still in the godown table is
                    // filtered out; the lines that remain are deleted. For example stored 7, 8 and
                    // 9 with 8 kept deletes 7 and 9.
                    DataTable dtbl = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                        {
                            if (dr["id"].ToString() != "")
                            {
                                DataRow[] rows = dtbl.Select("id <>'" + dr["id"].ToString() + "'");
                                if (rows.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(rows);
                                    dtbl = ds.Tables[0];
                                }
                                else
                                {
                                    dtbl.Rows.Clear();
                                }
                            }
                        }
                    }
                    if (dtbl.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            SPSalesDetails2.SalesDetails2Delete(dr["id"].ToString());
                        }
                    }
                }


                // sales invoice details

                SalesDetails1Info infoSalesDetails1 = new SalesDetails1Info();
                PackageSaleInfo infoPackageSale = new PackageSaleInfo();

                #region calculationand save

                //Deleting requiring datas
                if (strSalesInvoiceIdToEdit == "")
                {
                    infoSalesDetails1.SalesMasterId = dtblReturn.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On update the old stock, ledger, cost, party balance and interest records
                    // are deleted, then written again below.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Sales Invoice", strSalesInvoiceIdToEdit);
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (strParaId != "")
                    {
                        Spinterest.IntrestParameterSettingsDelete(strParaId, "Sales Invoice");
                    }
                    // Deletes the queued details and packages up to the first empty slot of each
                    // array.
                    for (int inloopVariable = 0; strArrOfRemove[inloopVariable] != null; inloopVariable++)
                    {
                        //To Delete the Product
                        SPSalesDetails1.SalesDetails1Delete(strArrOfRemove[inloopVariable]);
                    }

                    for (int inloopVariable = 0; strArrOfParentRemove[inloopVariable] != null; inloopVariable++)
                    {
                        SPPackageSale.PackageSaleDelete(strArrOfParentRemove[inloopVariable]);
                    }

                    infoSalesDetails1.SalesMasterId = strSalesInvoiceIdToEdit;
                }
                infoSalesDetails1.Extra1 = "";
                infoSalesDetails1.Extra2 = "";


                infoPackageSale.SalesMasterId = infoSalesDetails1.SalesMasterId;
                infoPackageSale.Extra1 = "";
                infoPackageSale.Extra2 = "";

                string strParentId = "";
                // Relies on grid order: a package row sets strParentId and the component rows
                // below it are saved under that package.
                foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                {
                    if (dgvRow.Cells["check"].Value != null)
                        if (dgvRow.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dgvRow.IsNewRow)
                            {
                                if (dgvRow.ReadOnly)
                                {
                                    // A new package row is added and its id taken; a stored one
                                    // reuses its id.
                                    if ((dgvRow.Cells["detailsId"].Value == null ? "" : dgvRow.Cells["detailsId"].Value.ToString()) == "")
                                    {
                                        infoPackageSale.ProductCode = dgvRow.Cells["productCode"].Value.ToString();
                                        strParentId = SPPackageSale.PackageSaleAdd(infoPackageSale);
                                    }
                                    else
                                    {
                                        strParentId = dgvRow.Cells["detailsId"].Value.ToString();
                                    }
                                }
                                else
                                {
                                    // Component rows are saved as details without an order or
                                    // delivery link.
                                    infoSalesDetails1.OrderDetails1Id = "NA";
                                    infoSalesDetails1.DeliveryNoteDetails1Id = "NA";
                                    infoSalesDetails1.PackageSaleId = strParentId;
                                    infoSalesDetails1.ProductCode = dgvRow.Cells["productCode"].Value.ToString();
                                    ProductDetailsInfo infoPn = SPProductDetails.ProductDetailsViewByBranch(infoSalesDetails1.ProductCode);

                                    infoSalesDetails1.Qty = decimal.Parse(dgvRow.Cells["quantity"].Value.ToString());
                                    if (SettingsInfo._freeQuantity)
                                    {
                                        infoSalesDetails1.FreeQty = decimal.Parse(dgvRow.Cells["freeQty"].Value.ToString());
                                    }
                                    else
                                    {
                                        infoSalesDetails1.FreeQty = 0;
                                    }
                                    infoSalesDetails1.UnitId = dgvRow.Cells["unitPerQty"].Value.ToString();
                                    infoSalesDetails1.Rate = decimal.Parse(dgvRow.Cells["rate"].Value.ToString()) * currencyConversions.Rate;
                                    // The product's sale rate in product details is updated to
                                    // this row's converted rate.
                                    infoPn.SalesRate = infoSalesDetails1.Rate;
                                    SPProductDetails.ProductDetailsEdit(infoPn);
                                    infoSalesDetails1.GrossAmount = decimal.Parse(dgvRow.Cells["gv"].Value.ToString()) * currencyConversions.Rate;
                                    infoSalesDetails1.DiscountPercentage = decimal.Parse(dgvRow.Cells["discountPer"].Value.ToString());
                                    infoSalesDetails1.NetAmount = decimal.Parse(dgvRow.Cells["netValue"].Value.ToString()) * currencyConversions.Rate;
                                    if (dgvProduct.Columns["tax"].Visible)
                                    {
                                        infoSalesDetails1.TaxId = dgvRow.Cells["tax"].Value.ToString();
                                        string ss = dgvRow.Cells["taxType"].Value == null ? "NA" : dgvRow.Cells["taxType"].Value.ToString();
                                        infoSalesDetails1.TaxType = ss == "" ? "NA" : ss;
                                        infoSalesDetails1.TaxAmount = decimal.Parse(dgvRow.Cells["taxAmt"].Value.ToString()) * currencyConversions.Rate;
                                    }
                                    else
                                    {
                                        infoSalesDetails1.TaxId = "1";
                                        infoSalesDetails1.TaxType = "NA";
                                        infoSalesDetails1.TaxAmount = 0;
                                    }
                                    infoSalesDetails1.Amount = decimal.Parse(dgvRow.Cells["amount"].Value.ToString()) * currencyConversions.Rate;

                                    string newId = "";
                                    // New rows are added; stored rows are edited under their id.
                                    if ((dgvRow.Cells["detailsId"].Value == null ? "" : dgvRow.Cells["detailsId"].Value.ToString()) == "")
                                    {
                                        newId = SPSalesDetails1.SalesDetails1Add(infoSalesDetails1);
                                    }
                                    else
                                    {
                                        infoSalesDetails1.SalesDetails1Id = dgvRow.Cells["detailsId"].Value.ToString();
                                        newId = infoSalesDetails1.SalesDetails1Id;
                                        SPSalesDetails1.SalesDetails1Edit(infoSalesDetails1);
                                    }







                                    InfoSalesDetails2.Extra1 = "";
                                    InfoSalesDetails2.Extra2 = "";
                                    InfoSalesDetails2.SalesDetails1Id = newId;
                                    InfoSalesDetails2.UnitId = infoSalesDetails1.UnitId;


                                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                    {
                                        // A product with godown or batch lines gets one detail
                                        // line and one stock posting per line.
                                        DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode ='" + infoSalesDetails1.ProductCode + "'");

                                        if (rows.Length > 0)
                                        {
                                            isDo = false;
                                            foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                                            {
                                                if (dr["prdCode"].ToString() == infoSalesDetails1.ProductCode)
                                                {
                                                    // The popup's rate, quantities and discount are used
                                                    // only when the details column is shown and the
                                                    // quantity is locked; otherwise the row's values are
                                                    // used.
                                                    if (dgvProduct.Columns["godownOrBatch"].Visible && dgvRow.Cells["quantity"].ReadOnly)
                                                    {
                                                        InfoSalesDetails2.Rate = decimal.Parse(dr["rate"].ToString()) * currencyConversions.Rate;
                                                        InfoSalesDetails2.Qty = decimal.Parse(dr["qty"].ToString());
                                                        InfoSalesDetails2.FreeQty = decimal.Parse(dr["freeQty"].ToString() == "" ? "0" : dr["freeQty"].ToString());
                                                        InfoSalesDetails2.DiscountPercentage = decimal.Parse(dr["disPer"].ToString());
                                                    }
                                                    else
                                                    {
                                                        InfoSalesDetails2.Rate = infoSalesDetails1.Rate;
                                                        InfoSalesDetails2.Qty = infoSalesDetails1.Qty;
                                                        InfoSalesDetails2.FreeQty = infoSalesDetails1.FreeQty;
                                                        InfoSalesDetails2.DiscountPercentage = infoSalesDetails1.DiscountPercentage;
                                                    }
                                                    // An empty delivery line becomes "NA" and an empty
                                                    // godown becomes Primary Location.
                                                    InfoSalesDetails2.DeliveryNoteDetails2Id = dr["modeId"].ToString() == "" ? "NA" : dr["modeId"].ToString();
                                                    InfoSalesDetails2.GodownId = dr["godown"].ToString() == "" ? "Primary Location" : dr["godown"].ToString();

                                                    // A batch name is saved or looked up to get its id.
                                                    // A batch named NA gets fixed dates of 1/1/1753, and
                                                    // no batch gives id "1".
                                                    if (dr["batch"].ToString() != "")
                                                    {
                                                        BatchInfo infoBth = new BatchInfo();
                                                        infoBth.BatchName = dr["batch"].ToString();
                                                        if (infoBth.BatchName != "NA")
                                                        {
                                                            infoBth.Mfd = DateTime.Parse(dr["mfd"].ToString());
                                                            infoBth.Expd = DateTime.Parse(dr["expd"].ToString());
                                                        }
                                                        else
                                                        {
                                                            infoBth.Mfd = DateTime.Parse("1/1/1753");
                                                            infoBth.Expd = DateTime.Parse("1/1/1753");
                                                        }
                                                        infoBth.Extra1 = "";
                                                        infoBth.Extra2 = "";
                                                        InfoSalesDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(infoBth);
                                                    }
                                                    else
                                                    {
                                                        InfoSalesDetails2.BatchId = "1";
                                                    }
                                                    // The line amount is rate times quantity; for
                                                    // example 12 times 5 gives 60.
                                                    InfoSalesDetails2.Amount = InfoSalesDetails2.Rate * InfoSalesDetails2.Qty;

                                                    // Lines without an id are added; stored lines are
                                                    // edited.
                                                    if (dr["id"].ToString() == "")
                                                    {
                                                        SPSalesDetails2.SalesDetails2Add(InfoSalesDetails2);
                                                    }
                                                    else
                                                    {
                                                        InfoSalesDetails2.SalesDetails2Id = dr["id"].ToString();
                                                        SPSalesDetails2.SalesDetails2Edit(InfoSalesDetails2);
                                                    }
                                                    //updating product db
                                                    AddtoStockPosting(infoSalesDetails1.ProductCode, infoSalesDetails1.SalesMasterId);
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

                                    // With no godown or batch lines, one line is written at
                                    // Primary Location with batch "1" and the row's own values.
                                    if (isDo)
                                    {
                                        InfoSalesDetails2.Rate = infoSalesDetails1.Rate;
                                        InfoSalesDetails2.Qty = infoSalesDetails1.Qty;
                                        InfoSalesDetails2.FreeQty = infoSalesDetails1.FreeQty;
                                        InfoSalesDetails2.DeliveryNoteDetails2Id = "NA";
                                        InfoSalesDetails2.DiscountPercentage = infoSalesDetails1.DiscountPercentage;
                                        InfoSalesDetails2.GodownId = "Primary Location";
                                        InfoSalesDetails2.BatchId = "1";
                                        InfoSalesDetails2.Amount = infoSalesDetails1.Amount;
                                        SPSalesDetails2.SalesDetails2Add(InfoSalesDetails2);
                                        AddtoStockPosting(infoSalesDetails1.ProductCode, infoSalesDetails1.SalesMasterId);

                                    }
                                }
                            } 
                        }
                }

                // Posts the party, sales and tax ledgers, then the additional costs.
                SavePurchaseLedgerPosting(infoSalesDetails1.SalesMasterId, currencyConversions.Rate);
                AddtoAdditionalCostAndLedgerPost(infoSalesDetails1.SalesMasterId, currencyConversions.Rate);

                AccountLedgerInfo InfoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                // Interest parameters are saved only when both the ledger and the settings allow
                // interest.
                if (InfoAccountLedger.InterestOrNot && SettingsInfo._interestCalculation)
                {
                    DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), infoSalesDetails1.SalesMasterId, currencyConversions.Rate);
                }
                // A bill-by-bill party gets a New reference debited with the converted grand
                // total.
                if (InfoAccountLedger.BillByBill && SettingsInfo._billByBill)
                {
                    PartyBalanceInfo infoPartyBalance = new PartyBalanceInfo();
                    infoPartyBalance.AgainstvoucherNo = "NA";
                    infoPartyBalance.AgainstVoucherType = "NA";
                    infoPartyBalance.BranchId = PublicVariables._branchId;
                    infoPartyBalance.Credit = 0;
                    infoPartyBalance.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversions.Rate;
                    infoPartyBalance.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                    infoPartyBalance.CurrencyConversionId = currencyConversions.CurrecyConversionId;
                    infoPartyBalance.Date = DateTime.Parse(txtVoucherDate.Text);
                    infoPartyBalance.Extra1 = "";
                    infoPartyBalance.Extra2 = "";
                    infoPartyBalance.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                    infoPartyBalance.Optional = cbxOptional.Checked;
                    infoPartyBalance.ReferenceType = "New";
                    infoPartyBalance.VoucherNo = infoSalesDetails1.SalesMasterId;
                    infoPartyBalance.VoucherType = "Sales Invoice";
                    SPPartyBalance.PartyBalanceAdd(infoPartyBalance);

                }
                // message show
                if (strSalesInvoiceIdToEdit == "")
                {
                    // Tells the user when the number actually saved differs from the one shown.
                    if (dtblReturn.Rows[0].ItemArray[1].ToString() != txtInvoiceNo.Text)
                    {
                        DravitroMessage.Show("Invoice number has been changed from " + txtInvoiceNo.Text + " to " + dtblReturn.Rows[0].ItemArray[1].ToString(), "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                #endregion calculationand save
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI9:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// For posting items into ledger post
        /// </summary>
        /// <param name="strPIMId">string type</param>
        /// <param name="dConRate">decimal tyoe</param>
        public void SavePurchaseLedgerPosting(string strPIMId, decimal dConRate)
        {
            try
            {
                LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
                infoLedgerPosting.VoucherNo = strPIMId;
                infoLedgerPosting.VoucherType = "Sales Invoice";

                infoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                infoLedgerPosting.Optional = cbxOptional.Checked;
                // The party is debited with the grand total times the rate.
                infoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoLedgerPosting.Credit = 0;
                infoLedgerPosting.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                infoLedgerPosting.Extra1 = "";
                infoLedgerPosting.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);


                infoLedgerPosting.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                infoLedgerPosting.Debit = 0;
                // Cr mode credits sales with the grand total minus the additional cost and tax;
                // for example 870 - 50 - 40 gives 780, and the cost and tax credits make up the
                // rest.
                if (cmbDrOrCr.Text == "Cr")
                {
                    infoLedgerPosting.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                }
                else
                {
                    // Dr mode leaves the cost out of the grand total, so sales gets the grand
                    // total minus tax only.
                    infoLedgerPosting.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                }
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                // Each tax row with a non-zero amount credits its own ledger, and only while the
                // tax grid is shown.
                if (dgvTax.Visible)
                {
                    foreach (DataGridViewRow dgvr in dgvTax.Rows)
                    {
                        if (decimal.Parse(dgvr.Cells["amt"].Value.ToString()) != 0)
                        {
                            infoLedgerPosting.LedgerId = dgvr.Cells["ledgerId"].Value.ToString();
                            infoLedgerPosting.Debit = 0;
                            infoLedgerPosting.Credit = decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * dConRate;
                            SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI67" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

    
    }
}
