using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;

namespace ValtaTra
{
    internal partial class frmPurchaseInvoice : Form
    {
        #region Variables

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
        MultiColumnComboBox mcmbObj;
        frmPurchaseInvoiceRegister objfrmPurchaseInvoiceRegister;
        rptPurchase objrptPurchase;
        frmVoucherSearch objVoucherSearch;
        PurchaseOrderDetails1SP SPPurchaseOrderDetails1 = new PurchaseOrderDetails1SP();
        DataTable dtblGdnAndBthDetails;
        DataTable dtblAdditionalCost;
        PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        int inKeyPrsCou = 0;
       
      
        int inArrOfRemoveIndex = 0;
        int inCurrentRowIndex = 0;
        string strCrdPeriod;
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptCashFlow;
        rptTaxReport objTaxReport;
        rptBillPayable objrptBillPayable;
        rptDayBook objrptDayBook;
        bool isFromOther = false;
        bool isFormClosing = false;
        bool isFromOrder = false;
        DataTable dtblInterestParameter = new DataTable();
        decimal dTaxOfPrdTax = 0;
        decimal dBillTax = 0;
        string[] strArrOfRemove = new string[100];
        string strPurchaseInvoiceIdToEdit = "";
        string strPrdToClear = "";
        string strDate = "";
        string strParaId = "";
        string strOldLedgerId = "";
        bool isOrderOrReceiptFil = false;
        PurchaseDetails2Info InfoPurchaseDetails2 = new PurchaseDetails2Info();
        bool isDo = false;
        string strPrintId = "";
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        bool isEditFill = false;
        bool isValueChange = true;   
 
        #endregion
      
        #region Constructor
        public frmPurchaseInvoice()
        {
            InitializeComponent();
        }
        #endregion
        
        #region Functions

        #region General Functions


        /// <summary>
        /// Common function for set up settings at time of Saving.
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                //Disabling delete button at time of save.
                btnDelete.Enabled = false;

                //Generate voucher number to be shown.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Purchase Invoice");

                //Assign current date to voucher date and show it.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                // Setting Value throws when the date lies outside the picker's MinDate to MaxDate
                // range. The exception then surfaces as the PI1 message.
                dtpVoucherDate.Value = PublicVariables._currentDate;

                //Assign current date to invoice date and show it.
                txtInvoiceDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpInvoiceDate.Value = PublicVariables._currentDate;
            }
            catch (Exception ex)
            {
                // Each method uses its own code prefix, so the message shows which method failed.
                DravitroMessage.Show("PI1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Common function for setup settings when form loaded.Setup in while saving as well as while editing.
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                //DateTimePicker Minimum and Maximum values to set.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                //Clear string array on deleted rows in the grid.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;

                //Creating object for multicolumncombobox containg product's details and adding it to gridcell.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);

                //Adding items into tax type too.
                if (taxType.Items.Count == 0)
                {
                    // The guard keeps repeated calls from adding the tax types twice.
                    taxType.Items.AddRange(new object[2] { "Included",
                                                           "Excluded"});
                }
                
                 //Fill combo boxes.
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbPurchaseAcc, "23");

                //Show "Purchase Account", a default purchase account.
                AccountLedgerInfo infoLedger = SpAccountLedger.AccountLedgerViewByName("Purchase Account");
                // The default selection relies on a ledger named exactly "Purchase Account".
                cmbPurchaseAcc.SelectedValue = infoLedger.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                cmbPurchaseMode.Text = "NA";
                cmbTaxType.Text = "NA";
                cmbOrderorReceiptNo.Visible = false;
                lblOrderReceipt.Visible = false;
                FillTaxInGrid();
                CreateDataTableFroAdditionalCost();
                CreatingInterestDatatable();

                //Clear data grid.
                dgvProduct.Rows.Clear();

                //Check if setting is on.Hide if it's off.
                if (SettingsInfo._freeQuantity == false)
                {
                    // Columns and controls are only hidden here, never shown again. Turning a
                    // setting back on takes effect only in a new form.
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                
                if (SettingsInfo._tax == false)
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

                if (SettingsInfo._multiCurrency == false)
                {
                    cmbCurrency.Enabled = false;
                }

                // The godown/batch column stays visible if either godown or batch tracking is on.
                if (SettingsInfo._maintainGodown == false && SettingsInfo._maintainBatch == false)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                //Focus fells into the voucher date.
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Clear Order no, if changed.
        /// </summary>
        public void OrderClear()
        {
            try
            {
                //Null order or receipt number dropdown combo.
                cmbOrderorReceiptNo.DataSource = null;

                //Make currency enable if it is true in setting.
                if (SettingsInfo._multiCurrency == true)
                {
                    // Currency is only re-enabled here, and only when multi-currency is on.
                    cmbCurrency.Enabled = true;
                }

                //Clear Datagrid.
                if (isFromOrder == true)
                {
                    // Only rows loaded from an order are cleared. The flag is reset so a second
                    // call leaves a manually filled grid alone.
                    dgvProduct.Rows.Clear();
                    dtblGdnAndBthDetails = new DataTable();
                    isFromOrder = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill cash or party combo.
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                //Null cashorparty combo.
                cmbCashOrParty.DataSource = null;
                //Fill combo with accountledgers alone.
                DataTable dtbl = SpAccountLedger.AccountLedgerGetWithBalance();
                cmbCashOrParty.DataSource = dtbl;

                //Select cash as default.
                if (dtbl.Rows.Count > 0)
                {
                    // The members are set after DataSource, so until then the combo reports
                    // DataRowView values. FillOrderCombo and FillMaterialReceiptCombo skip those
                    // values.
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // The ledger name must match exactly. Without a "Cash" ledger the combo keeps
                    // whatever the binding selected.
                    DataRow[] foundrow = dtbl.Select("ledgerName ='Cash'");
                    if (foundrow.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(foundrow);
                        // This reads the first column of the copied row, so it relies on that
                        // column holding the ledger id used as ValueMember.
                        cmbCashOrParty.SelectedValue = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill Order number combo.
        /// </summary>
        public void FillOrderCombo()
        {
            try
            {
                //Checking Ledger id combo and null it.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While a DataSource is bound before ValueMember is set, SelectedValue and
                    // Text report the row object as "System.Data.DataRowView". No lookup runs in
                    // that state.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // The flag is true only while the list is rebound, and it is set back to
                        // false afterwards.
                        isOrderOrReceiptFil = true;
                        // strPurchaseInvoiceIdToEdit is "" for a new invoice and is passed so the
                        // lookup can take the invoice being edited into account.
                        cmbOrderorReceiptNo.DataSource = SPPurchaseOrderMaster.GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI(cmbCashOrParty.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                        if (cmbOrderorReceiptNo.DataSource != null)
                        {
                            cmbOrderorReceiptNo.DisplayMember = "orderNo";
                            cmbOrderorReceiptNo.ValueMember = "orderMasterId";
                            // No order is preselected. In "Against Order" mode EverythingOk
                            // refuses to save until one is chosen.
                            cmbOrderorReceiptNo.SelectedIndex = -1;
                        }
                        isOrderOrReceiptFil = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill Material Receipt number combo.
        /// </summary>
        public void FillMaterialReceiptCombo()
        {
            try
            {
                //Checking Ledger id combo and null it.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        isOrderOrReceiptFil = true;
                        // This follows the same pattern for receipts. In "Against Receipt" mode
                        // EverythingOk requires a selection.
                        cmbOrderorReceiptNo.DataSource = SPMaterialReceiptMaster.GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI(cmbCashOrParty.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                        if (cmbOrderorReceiptNo.DataSource != null)
                        {
                            cmbOrderorReceiptNo.DisplayMember = "receiptNo";
                            cmbOrderorReceiptNo.ValueMember = "receiptMasterId";
                            cmbOrderorReceiptNo.SelectedIndex = -1;
                        }
                        isOrderOrReceiptFil = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI57:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Addtional Cost Functions

        /// <summary>
        /// Calling from additional cost. 
        /// </summary>
        /// <param name="dtbl">Datatable contaion additional cost</param>
        public void CallFromAdditonalcost(DataTable dtbl)
        {
            try
            {
                // The caller's table becomes the form's additional cost table; it is held by
                // reference.
                dtblAdditionalCost = dtbl;
                decimal _decAmt = 0;

                //Total amount from additional Cost.
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Sum works on amount because that column is decimal. An empty table shows "0"
                    // without computing.
                    _decAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", String.Empty).ToString());
                    txtAddtional.Text = _decAmt.ToString();
                }
                else
                {
                    txtAddtional.Text = "0";
                }

                // The totals are recalculated because the additional cost feeds them.
                CalcTotalAmt();

                //Enable form after closing additionalcost form.
                this.Enabled = true;
                this.Activate();
                this.BringToFront();
                txtNarration.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI68:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creation of additional cost deatils in the table structure. 
        /// </summary>
        public void CreateDataTableFroAdditionalCost()
        {
            try
            {
                // Each call discards any additional costs already entered.
                dtblAdditionalCost = new DataTable();
                DataColumn dtcol = new DataColumn("costId");
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("ledgerId");
                dtblAdditionalCost.Columns.Add(dtcol);
                // Only amount is typed decimal, which Compute needs to sum it; the other columns
                // default to string.
                dtcol = new DataColumn("amount", typeof(decimal));
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("branchId");
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("BankAccount");
                dtblAdditionalCost.Columns.Add(dtcol);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI70:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Key Pessed in ComboBox

        /// <summary>
        /// On pressing space bar dropdown the combo
        /// </summary>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // F4 opens a combo's drop-down in Windows, so Space opens the focused combo's
                    // list.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To entry datas to stock posting table
        /// </summary>
        /// <param name="StrPrd"> product id</param>
        /// <param name="strMaster">Purchase invoice master id</param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                //Set values to StockpostingInfo.
                StockPostingInfo InfoStockPosting = new StockPostingInfo();
                InfoStockPosting.BatchId = InfoPurchaseDetails2.BatchId;
                // The date comes from the text box, not the picker, and is parsed with the current
                // culture. It relies on the text holding a parsable date, such as the dd-MMM-yyyy
                // form written by InitialSettingsForSave.
                InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                InfoStockPosting.Extra1 = "";
                InfoStockPosting.Extra2 = "";
                InfoStockPosting.GodownId = InfoPurchaseDetails2.GodownId;
                // Free quantity is received stock too, so it is added to the inward quantity. 10
                // bought and 2 free post 12 in.
                InfoStockPosting.InwardQty = InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty;
                InfoStockPosting.Optional = cbxOptional.Checked;
                InfoStockPosting.OutwardQty = 0;
                InfoStockPosting.ProductCode = StrPrd;
                InfoStockPosting.Rate = InfoPurchaseDetails2.Rate;
                InfoStockPosting.UnitId = InfoPurchaseDetails2.UnitId;
                InfoStockPosting.VoucherNo = strMaster;
                InfoStockPosting.VoucherType = "Purchase Invoice";

                //Add it to Stocpostingatble
                SPStockPosting.StockPostingAdd(InfoStockPosting);

                //Reduce purchase order qty and free qty.
                if (InfoPurchaseDetails2.ReceiptDetails2Id != "NA" && cmbOrderorReceiptNo.SelectedValue != null)
                {
                    // This second posting runs only for lines taken from a material receipt ("NA"
                    // marks the others) while a receipt is selected in the combo. It takes the
                    // received stock back out under the receipt's own voucher.
                    MaterialReceiptDetails2Info InfoMRD2 = new MaterialReceiptDetails2Info();
                    InfoMRD2 = SPMaterialReceiptDetails2.MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI(InfoPurchaseDetails2.ReceiptDetails2Id, InfoPurchaseDetails2.PurchaseDetails1Id);
                    // Both quantity and free quantity count toward what remains on the receipt
                    // line.
                    decimal decMRDQty = InfoMRD2.Qty + InfoMRD2.FreeQty;

                    // The same info object is filled again for the receipt entry, so each field of
                    // the first posting is set anew. ReferenceNo and ReferenceType are set only on
                    // this second entry and tie it to the invoice.
                    InfoStockPosting.BatchId = InfoPurchaseDetails2.BatchId;
                    InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                    InfoStockPosting.Extra1 = "";
                    InfoStockPosting.Extra2 = "";
                    InfoStockPosting.GodownId = InfoPurchaseDetails2.GodownId;
                    InfoStockPosting.ProductCode = StrPrd;
                    InfoStockPosting.UnitId = InfoPurchaseDetails2.UnitId;
                    InfoStockPosting.Optional = cbxOptional.Checked;
                    // The outward quantity is capped at what the receipt line still holds. With 8
                    // bought and 2 free against 7 left on the receipt, 7 goes out. With 4 bought
                    // and 1 free, 5 goes out.
                    if ((InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty) >= decMRDQty)
                        InfoStockPosting.OutwardQty = decMRDQty;
                    else
                        InfoStockPosting.OutwardQty = InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty;

                    // This must be reset, since the object still carries the inward quantity of
                    // the invoice posting.
                    InfoStockPosting.InwardQty = 0;

                    // The receipt master, and so its conversion rate, comes from the receipt
                    // currently selected in the combo, not from the detail line.
                    MaterialReceiptMasterInfo infoMR = SPMaterialReceiptMaster.MaterialReceiptMasterView(cmbOrderorReceiptNo.SelectedValue.ToString());
                    CurrencyConversionInfo infoCur = SPCurrencyConversion.CurrencyConversionView(infoMR.CurrecyConversionId);

                    // The counter entry is valued at the receipt line's rate times the conversion
                    // rate stored on the receipt, not the invoice's currency. A receipt rate of
                    // 12.50 with a conversion rate of 3 posts at 37.50.
                    InfoStockPosting.Rate = InfoMRD2.Rate * infoCur.Rate;
                    // The receipt entry is filed under the receipt master id, with the invoice
                    // master id as its reference.
                    InfoStockPosting.VoucherNo = cmbOrderorReceiptNo.SelectedValue.ToString();
                    InfoStockPosting.VoucherType = "Material Receipt";
                    InfoStockPosting.ReferenceNo = strMaster;
                    InfoStockPosting.ReferenceType = "Purchase Invoice";
                    SPStockPosting.StockPostingAddAgainst(InfoStockPosting);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Check all the conditions to save in the datagridview
        /// </summary>
        public bool EverythingOk()
        {
            // The header checks run in a fixed order and stop at the first failure, which shows a
            // message and focuses the field concerned. The method returns true only when every
            // check passes.
            bool blnFlag = true;
            try
            {
                if (txtVoucherDate.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else if (txtInvoiceNo.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Enter invoice number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtInvoiceNo.Focus();
                }
                else if (txtInvoiceDate.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select invoice date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtInvoiceDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (txtCreditPeriod.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Enter credit period", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCreditPeriod.Focus();
                }
                else if (cmbPurchaseMode.Text == "Against Order" && cmbOrderorReceiptNo.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select order number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseMode.Text == "Against Receipt" && cmbOrderorReceiptNo.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select receipt number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseAcc.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select purchase account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    // An empty id means no conversion rate exists for this currency on the voucher
                    // date in the current branch.
                    blnFlag = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    //Check no of non-blank rows in grid.
                    int inRows = 0;
                    // A row counts as filled only when its header cell has a value other than "+"
                    // and it is not the new row. Rows whose header is still null are not counted.
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if (dr.HeaderCell.Value != null)
                            if (dr.HeaderCell.Value.ToString() != "+")
                                if (!dr.IsNewRow)
                                {
                                    inRows++;
                                }
                    }
                    if (inRows > 0)
                    {
                        //Message to be given.
                        string strMsg = "Rows ";
                        //Row count to take no of rows to give message.
                        int inRowCount = 0;
                        //To save row index to be removed since we need to change tax values.
                        int inRemoveIndex = 0;
                        // A "+" header marks an incomplete row. Row numbers in the message are
                        // one-based, and inRemoveIndex keeps the index of the first such row. With
                        // bad rows at indexes 1 and 4, the text reads "Rows 2, 5 contains invalid
                        // entries".
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if (row.HeaderCell.Value != null)
                                if (row.HeaderCell.Value.ToString() == "+")
                                {
                                    blnFlag = false;
                                    if (inRowCount == 0)
                                    {
                                        strMsg = strMsg + Convert.ToString(row.Index + 1);
                                        inRemoveIndex = row.Index;
                                        inRowCount = inRowCount + 1;
                                    }
                                    else
                                    {
                                        strMsg = strMsg + ", " + Convert.ToString(row.Index + 1);
                                    }
                                }
                        }
                        bool isJump = false;
                        if (blnFlag == false)
                        {
                            strMsg = strMsg + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strMsg, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {

                                // On Yes the flag is restored and every "+" row is dropped before
                                // the duplicate check runs.
                                blnFlag = true;
                                //Remove invalid rows in grid.
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (dgvProduct.Rows[i].IsNewRow == false)
                                        {
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                // Ids of rows that already carry a detailsId are
                                                // recorded in strArrOfRemove. The array has 100
                                                // slots; a 101st id runs past its end, and the
                                                // exception fails the whole check.
                                                // CommonInitialSettings empties the array and resets
                                                // the index.
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                                            }
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The grid's new row cannot be removed, so its cells
                                            // are emptied instead.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cmbboxUnitQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            DataGridViewComboBoxCell cmbboxUnitRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            cmbboxUnitQty.DataSource = null;
                                            cmbboxUnitRate.DataSource = null;
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // Row i is examined again. After RemoveAt it holds the
                                        // following row, and a cleared new row no longer has "+",
                                        // so the loop still advances.
                                        i = i - 1;
                                    }
                                }
                                CalcTotalAmt();
                            }
                            else
                            {
                                // On No the flag stays false, the duplicate check is skipped and
                                // the first invalid row gets focus. The first of its cells that is
                                // empty or zero is selected, checking product code, then quantity,
                                // unit and rate.
                                isJump = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRemoveIndex].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["unitPerRate"].Selected = true;
                            }
                        }
                        // Every pair of rows is compared by product code, skipping empty codes.
                        // The first repeat stops both loops and selects the later row of the pair.
                        // With the same code at indexes 0 and 3, the row at index 3 is selected.
                        if (isJump == false)
                        {
                            //Check for duplicate entries.
                            foreach (DataGridViewRow row in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow row1 in dgvProduct.Rows)
                                {
                                    if (row.Index != row1.Index)
                                    {
                                        if (row.Cells["productCode"].Value != null && row1.Cells["productCode"].Value != null)
                                            if (row.Cells["productCode"].Value.ToString() != "" && row1.Cells["productCode"].Value.ToString() != "")
                                                if (row.Cells["productCode"].Value.ToString() == row1.Cells["productCode"].Value.ToString())
                                                {
                                                    blnFlag = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    row1.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (blnFlag == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This is also reached when the grid holds only "+" rows, blank rows or
                        // the new row.
                        DravitroMessage.Show("Can't save purchase invoice without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blnFlag = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                // This runs only when every earlier check passed.
                if (blnFlag == true)
                {
                    // The currency text shown in lblTotal is removed before parsing. The discount
                    // may equal total plus additional cost but not exceed it: with 1000 and 50, a
                    // discount of 1050 passes and 1050.01 fails.
                    decimal total = (decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) + decimal.Parse(txtAddtional.Text));
                    if (decimal.Parse(txtBillDis.Text) > total)
                    {
                        blnFlag = false;
                        DravitroMessage.Show("Bill discount cannot be greater than sum of total amount and additional cost", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a date or amount that does not parse, counts as a
                // failed check.
                blnFlag = false;
                DravitroMessage.Show("PI8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blnFlag;
        }
        #endregion
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSearch;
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
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label lblOrderReceipt;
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
        private System.Windows.Forms.ComboBox cmbOrderorReceiptNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbPurchaseMode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private MultiColumnComboBox cmbPurchaseAcc;
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.TextBox txtInvoiceDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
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
        private DataGridViewTextBoxEditingControl TextBoxControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ledgerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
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
        
    #endregion

    }
}
