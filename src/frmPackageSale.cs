#region NameSpaces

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


#endregion

namespace ValtaTra
{
    #region Class frmPackageSale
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
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.TextBox txtVoucherDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.TextBox txtInvoiceNo;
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
        private System.Windows.Forms.ComboBox cmbOrderorDeliveryNo;
        private System.Windows.Forms.ComboBox cmbSalesMode;
        private System.Windows.Forms.Label label15;
        private MultiColumnComboBox cmbSalesAcc;
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.TextBox txtCreditPeriod;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private dgv.DataGridViewEnter dgvTax;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblTaxAmt;
        private System.Windows.Forms.Label lblTaxTotal;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAdditional;
        private System.Windows.Forms.Button btnInterest;
        private System.Windows.Forms.TextBox txtAddtional;
        private System.Windows.Forms.TextBox txtBillDis;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ledgerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn amt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbPricingLevel;
        private System.Windows.Forms.Label label17;
        private MultiColumnComboBox cmbSalesMan;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        private System.Windows.Forms.DataGridViewTextBoxColumn parent;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn gv;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn netValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn tax;
        private System.Windows.Forms.DataGridViewComboBoxColumn taxType;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.ComboBox cmbDrOrCr;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Objects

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
        MultiColumnComboBox mcmbObj;
        IntrestParameterDetailsSP SpInterestDetails =
            new IntrestParameterDetailsSP();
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
        DataTable dtblGdnAndBthDetails;
        DataTable dtblAdditionalCost;
        int inKeyPrsCou = 0;
        int inArrOfRemoveIndex = 0;
        int inCurrentRowIndex = 0;
        int inArrOfParentRemoveIndex = 0;
        bool isFromOther = false;
        bool isFormClosing = false;
        bool isFromOrder = false;
        string strCrdPeriod;
        DataTable dtblInterestParameter = new DataTable();
        rptCashFlow rptcash;
        rptProfitAndLossDetails objrptDetailed;
        rptTaxReport objTaxReport;
        rptDayBook objrptDayBook;
        rptBillPayable objrptBillReceivable;
        decimal dTaxOfPrdTax = 0;
        decimal dBillTax = 0;
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Queues of stored detail ids and parent entries to remove, with room for 100 each.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        string[] strArrOfParentRemove = new string[100];
        string strSalesInvoiceIdToEdit = "";
        string strPrdToClear = "";
        string strDate = "";
        string strParaId = "";
        string strOldLedgerId = "";
        string strPricinglvl = "";
        bool isOrderOrDeliveryFil = false;
        SalesDetails2Info InfoSalesDetails2 = new SalesDetails2Info();
        bool isDo = false;
        bool isRemove = false;
        bool isEditFill = false;
        TaxMasterSP SpTax = new TaxMasterSP();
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
                btnDelete.Enabled = false;
                // A new voucher number for "Sales Invoice" is written into txtInvoiceNo, and
                // Delete stays disabled for a new invoice.
                objGeneral.GenerateVoucherNumber(txtInvoiceNo, "Sales Invoice");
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
                // The date picker is limited to the current financial year range.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;
                // The removal queues are reset to 100 empty slots, and their write indexes go back
                // to 0.
                strArrOfRemove = new string[100];
                strArrOfParentRemove = new string[100];
                inArrOfRemoveIndex = 0;
                inArrOfParentRemoveIndex = 0;
                // One hidden multi-column combo is hosted inside the product grid.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);
                taxType.Items.AddRange("Included", "Excluded");
                objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbSalesAcc, "25");
                AccountLedgerInfo objAccountLedgerInfo;
                // The default sales account is the ledger named "Sales Account".
                objAccountLedgerInfo = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = objAccountLedgerInfo.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                cmbSalesMode.Text = "NA";
                // "Cr" is the default, so additional cost counts toward the bill discount limit
                // unless it is changed.
                cmbDrOrCr.Text = "Cr";
                cmbTaxType.Text = "NA";
                cmbOrderorDeliveryNo.Visible = false;
                FillTaxInGrid();
                CreateDataTableFroAdditionalCost();
                ColumnAdd();
                CreatingInterestDatatable();
                dgvProduct.Rows.Clear();
                // Columns and controls for features switched off in settings are hidden.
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
                // The godown/batch column is hidden only when both godown and batch tracking are
                // off.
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
                cmbOrderorDeliveryNo.DataSource = null;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;
                // The product grid and godown/batch details are cleared only when the rows came
                // from an order. Rows entered by hand stay.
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
                // The old source is dropped before rebinding. Display and value members are set
                // only when the ledger table has rows.
                cmbCashOrParty.DataSource = null;
                DataTable dtblLedger = new DataTable();
                dtblLedger = SpAccountLedger.AccountLedgerGetWithBalance();
                cmbCashOrParty.DataSource = dtblLedger;
                if (dtblLedger.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // The default party is the ledger named 'Cash'. Its first column is assigned
                    // to SelectedValue, which is compared against ValueMember "ledgerId". So this
                    // relies on the first column of the ledger table holding the ledger id.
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
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While a combo is being bound, SelectedValue can be the DataRowView itself,
                    // which happens before ValueMember is set. Such values are not real ledger ids
                    // and are skipped.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isOrderOrDeliveryFil is true only while the order list is being rebound.
                        isOrderOrDeliveryFil = true;
                        // The id of the invoice being edited is passed along with the ledger.
                        cmbOrderorDeliveryNo.DataSource = SPSalesOrderMaster.GetSalesOrderNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (cmbOrderorDeliveryNo.DataSource != null)
                        {
                            cmbOrderorDeliveryNo.DisplayMember = "orderNo";
                            cmbOrderorDeliveryNo.ValueMember = "orderMasterId";
                            // No order is preselected. The user has to pick one, and EverythingOk
                            // rejects "Against Order" while SelectedValue is null.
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
                        // isOrderOrDeliveryFil is true only while the delivery note list is being
                        // rebound.
                        isOrderOrDeliveryFil = true;
                        cmbOrderorDeliveryNo.DataSource = SPDeliveryNoteMaster.GetDeliveryNoteNoCorrespondingtoLedgerAndBranchByNotInCurrSI(cmbCashOrParty.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                        if (cmbOrderorDeliveryNo.DataSource != null)
                        {
                            cmbOrderorDeliveryNo.DisplayMember = "deliveryNoteNo";
                            cmbOrderorDeliveryNo.ValueMember = "deliveryNoteMasterId";
                            // No delivery note is preselected. EverythingOk rejects "Against
                            // Delivery Note" until one is chosen.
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
                dtblAdditionalCost = dtbl;
                decimal Val = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Sum runs over the decimal "amount" column. For example, amounts 20 and 30.5
                    // give 50.5. With no rows the additional cost is shown as "0".
                    Val = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                    txtAddtional.Text = Val.ToString();
                }
                else
                {
                    txtAddtional.Text = "0";
                }
                // The total is recalculated before the form is re-enabled and brought to the
                // front, so the new additional cost is shown at once.
                CalcTotalAmt();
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
                dtblAdditionalCost = new DataTable();
                DataColumn tblCol = new DataColumn("costId");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("ledgerId");
                dtblAdditionalCost.Columns.Add(tblCol);
                tblCol = new DataColumn("amount");
                // Only "amount" is typed as decimal, which lets Compute("Sum(amount)") add the
                // values as numbers. The other columns stay strings.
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
                if (e.KeyCode == Keys.Space)
                {
                    // Space sends F4, which opens the focused combo's drop-down list.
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
                StockPostingInfo infoStockPosting = new StockPostingInfo();
                // Batch, godown, quantities, rate and unit come from the InfoSalesDetails2 field,
                // so the caller must fill it for the current row first.
                infoStockPosting.BatchId = InfoSalesDetails2.BatchId;
                // The voucher date text uses the "dd-MMM-yyyy" form written in
                // InitialSettingsForSave and is parsed back here.
                infoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                infoStockPosting.Extra1 = "";
                infoStockPosting.Extra2 = "";
                infoStockPosting.GodownId = InfoSalesDetails2.GodownId;
                infoStockPosting.InwardQty = 0;
                infoStockPosting.Optional = cbxOptional.Checked;
                // Outward quantity includes free quantity, and inward quantity is always 0 for a
                // sale. Example: a quantity of 10 with 2 free posts 12 outward.
                infoStockPosting.OutwardQty = InfoSalesDetails2.Qty + InfoSalesDetails2.FreeQty;
                infoStockPosting.ProductCode = StrPrd;
                infoStockPosting.Rate = InfoSalesDetails2.Rate;
                infoStockPosting.UnitId = InfoSalesDetails2.UnitId;
                infoStockPosting.VoucherNo = strMaster;
                infoStockPosting.VoucherType = "Sales Invoice";
                SPStockPosting.StockPostingAdd(infoStockPosting);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI7:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Everything Ok
        /// <summary>
        ///  To check any validation  before save or edit button clicking
        /// </summary>
        public bool EverythingOk()
        {
            // Each failed check shows a message and focuses the offending control, and only the
            // first failure is reported. The bill discount check runs only when every earlier
            // check passed.
            bool blContinue = true;
            try
            {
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
                    int i = 0;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        // Only rows with a header other than "+" count as complete. Rows with a
                        // null header, the new row and read-only rows are left out. When the count
                        // is zero, the "no product" message below is shown instead.
                        if (dr.HeaderCell.Value != null && dr.HeaderCell.Value.ToString() != "+" && !dr.IsNewRow && !dr.ReadOnly)
                        {
                            i++;
                        }
                    }
                    if (i > 0)
                    {
                        string merror = "Rows ";
                        int inCount = 0;
                        int Index = 0;
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            // Each row marked "+" is collected as a 1-based row number, and Index
                            // keeps the first one. For example, flagged rows at indexes 2 and 4
                            // give "Rows 3, 5 contains invalid entries...".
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
                            // Yes drops every "+" row and recalculates the total. No keeps them
                            // and moves the selection to the first missing value in the first
                            // flagged row.
                            if (DravitroMessage.Show(merror, "Akount Suite-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                blContinue = true;
                                for (int inDelete = 0; inDelete < dgvProduct.Rows.Count; inDelete++)
                                {
                                    if ((dgvProduct.Rows[inDelete].HeaderCell.Value == null ? "" : dgvProduct.Rows[inDelete].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[inDelete].IsNewRow)
                                        {
                                            // A non-empty detailsId means the row was already
                                            // stored. Its id is queued in strArrOfRemove so the
                                            // stored detail can be dealt with later. The array
                                            // holds 100 ids, and the write index only grows until
                                            // CommonInitialSettings resets it.
                                            if ((dgvProduct.Rows[inDelete].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[inDelete].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[inDelete].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            // The parent code is read before RemoveAt, because the
                                            // row is gone afterwards.
                                            string strParent = "";
                                            if ((dgvProduct.Rows[inDelete].Cells["parent"].Value == null ? "" : dgvProduct.Rows[inDelete].Cells["parent"].Value.ToString()) != "")
                                            {
                                                strParent = dgvProduct.Rows[inDelete].Cells["parent"].Value.ToString();
                                            }
                                            dgvProduct.Rows.RemoveAt(inDelete);
                                            // When the last child row of a parent has been
                                            // removed, the parent row itself is removed too. That
                                            // is the row whose productCode equals the child's
                                            // parent value. The parent is kept while any other row
                                            // still names it.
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
                                                            dgvProduct.Rows.RemoveAt(drFndParnt.Index);
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The grid's uncommitted new row cannot be removed
                                            // with RemoveAt, so it is blanked in place instead.
                                            // Its cells, unit combos and "+" header are cleared.
                                            dgvProduct.Rows[inDelete].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["productName"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["rate"].Value = "";
                                            dgvProduct.Rows[inDelete].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cmbClmQty = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerQty"].Index, inDelete]);
                                            DataGridViewComboBoxCell cmbClmRate = (DataGridViewComboBoxCell)(dgvProduct[dgvProduct.Columns["unitPerRate"].Index, inDelete]);
                                            // The unit cell values are set to null before their
                                            // DataSource is dropped. This keeps each combo cell's
                                            // value in line with its empty item list.
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, inDelete].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, inDelete].Value = null;
                                            cmbClmQty.DataSource = null;
                                            cmbClmRate.DataSource = null;
                                            // isRemove is true only while the header and check
                                            // cells of the blanked new row are being reset.
                                            isRemove = true;
                                            dgvProduct.Rows[inDelete].HeaderCell.Value = "";
                                            dgvProduct.Rows[inDelete].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // Stepping the index back makes the loop look at the same
                                        // position again. After RemoveAt, the next row has moved
                                        // into that position. A blanked new row has its header
                                        // reset to "", so it does not match "+" a second time.
                                        inDelete--;
                                    }
                                }
                                CalcTotalAmt();
                            }
                            else
                            {
                                // isTransaction stops the duplicate-product check, so the user
                                // stays on the cell that needs input. The cells are checked in
                                // order: product code, empty or zero quantity, quantity unit,
                                // empty or zero rate, then rate unit.
                                isTransaction = true;
                                dgvProduct.Focus();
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
                        if (isTransaction == false)
                        {

                            // Every pair of distinct rows is compared, and empty or null product
                            // codes are skipped, so the blank new row never counts as a duplicate.
                            // The inner break leaves only the inner loop. The check below ends the
                            // outer loop after the first repeat found.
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
                                                    // The later of the two matching rows is selected, so
                                                    // the user lands on the repeat.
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
                        DravitroMessage.Show("Can't save package sale without atleast one product with complete details", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blContinue = false;
                        dgvProduct.Focus();
                        // With more than one row the second row's product cell is selected,
                        // otherwise the first row's.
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
                if (blContinue)
                {
                    // lblTotal shows the currency text next to the number, so that text is
                    // stripped before parsing.
                    decimal totalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    // Additional cost raises the discount limit only when it is credited. Example:
                    // a total of 1000 and additional cost of 50 give a limit of 1050 with "Cr" and
                    // 1000 with "Dr". A bill discount of 1100 is rejected either way.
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
                // Any exception in the checks, such as a date or amount that does not parse, makes
                // the method return false.
                blContinue = false;
                DravitroMessage.Show("PI8:" + Ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blContinue;
        }

        #endregion

        #endregion



    }

    #endregion
}
