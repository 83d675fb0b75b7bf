using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmSalesReturn : Form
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

        int inKeyPrsCou = 0;
        int inArrOfRemoveIndex = 0;
        int inCurrentRowIndex = 0;
        bool isFromOther = false;
        bool isFormClosing = false;
        bool isFromInvoice = false;

        DataTable dtblInterestParameter = new DataTable();
        decimal dTaxOfPrdTax = 0;
        decimal dBillTax = 0;
        string[] strArrOfRemove = new string[100];
        string strSalesReturnIdToEdit = "";
        string strPrdToClear = "";
        string strDate = "";

        string strParaId = "";
        string strOldLedgerId = "";
        string strPricinglvl = "";

        bool isInvoiceFil = false;

        SalesReturnDetails2Info InfoSalesReturnDetails2 = new SalesReturnDetails2Info();


        bool isDo = false;
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();

        bool isEditFill = false;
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
                btnDelete.Enabled = false;
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Sales Return");
                // The dd-MMM-yyyy text written here is what later DateTime.Parse calls read back.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void CommonInitialSettings()
        {
            //datepicker min and max value is assigned
            try
            {
                // The date picker is limited to the financial year range held in PublicVariables.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;
                //tax ledgers are searched and filled into combo
                //cash or party combo is filled
                //pricing level combo is filled
                //salesman combo is filled
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;




                // A fresh hidden multi-column combo is added to the grid's controls each time
                // these settings run.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);

                // The guard stops Included and Excluded from being added again when these settings
                // run more than once.
                if (taxType.Items.Count == 0)
                {
                    taxType.Items.AddRange(new object[2] { "Included", "Excluded" });
                }
                objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbSalesAcc, "25");
                // Sales Account is the default sales ledger.
                AccountLedgerInfo InfoAccLedger = SpAccountLedger.AccountLedgerViewByName("Sales Account");
                cmbSalesAcc.SelectedValue = InfoAccLedger.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                cmbTaxType.Text = "NA";
                FillTaxInGrid();
                // The grid is emptied after the tax list is filled, so no earlier lines remain.
                dgvProduct.Rows.Clear();

                // Grid columns and tax controls are hidden according to the feature settings. They
                // are only ever hidden here, never shown again.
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
                // The godown/batch column is kept while either godown or batch tracking is on.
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
                cmbInvoiceNo.DataSource = null;
                // Currency is enabled again only when multi-currency is on, matching the setting
                // applied at start-up.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;
                cmbSalesMan.Enabled = true;
                cmbSalesAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                // Grid lines and godown/batch details are cleared only when they came from an
                // invoice. Manually entered lines are kept.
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
                // The data source is cleared before it is rebound. Display and value members are
                // set only when rows exist.
                cmbCashOrParty.DataSource = null;
                DataTable dtblAccLedger = SpAccountLedger.AccountLedgerGetWithBalance();
                cmbCashOrParty.DataSource = dtblAccLedger;
                if (dtblAccLedger.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // The Cash ledger is chosen by default when it is in the list. Its id is read
                    // from the first column of the matching row, so the ledger id must be the
                    // first column returned.
                    DataRow[] filteredRows = dtblAccLedger.Select("ledgerName ='Cash'");
                    if (filteredRows.Length > 0)
                    {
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
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While the data source is bound but the value member is not yet set,
                    // SelectedValue and Text give the row view's type name instead of a ledger id.
                    // Such values are skipped.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isInvoiceFil is true only while the invoice list is being replaced.
                        isInvoiceFil = true;
                        // The id of the return being edited is passed along with the party id. An
                        // empty id is passed for a new return.
                        cmbInvoiceNo.DataSource = (SPSalesMaster.GetSINoCorrespondingtoLedgerAndBranchByNotInCurrSR(cmbCashOrParty.SelectedValue.ToString(), strSalesReturnIdToEdit));
                        if (cmbInvoiceNo.DataSource != null)
                        {
                            cmbInvoiceNo.DisplayMember = "invoiceNo";
                            cmbInvoiceNo.ValueMember = "salesMasterId";
                            // No invoice is left selected after the list is filled.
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
                if (e.KeyCode == Keys.Space)
                {
                    // F4 opens the drop-down of the focused combo box, so Space acts as an open
                    // key here.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                StockPostingInfo InfoStockPosting = new StockPostingInfo();
                // Batch, godown, quantity, rate and unit come from InfoSalesReturnDetails2, so
                // that field must already hold the current line before this is called.
                InfoStockPosting.BatchId = InfoSalesReturnDetails2.BatchId;
                // The posting date is parsed from the date text box, not taken from the date
                // picker.
                InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                InfoStockPosting.Extra1 = "";
                InfoStockPosting.Extra2 = "";
                InfoStockPosting.GodownId = InfoSalesReturnDetails2.GodownId;
                // A return brings stock back in, so free quantity is posted inward together with
                // the billed quantity, for example 10 + 2 = 12. Nothing is posted outward.
                InfoStockPosting.InwardQty = InfoSalesReturnDetails2.Qty + InfoSalesReturnDetails2.FreeQty; ;
                InfoStockPosting.OutwardQty = 0;
                InfoStockPosting.Optional = cbxOptional.Checked;
                InfoStockPosting.ProductCode = StrPrd;
                InfoStockPosting.Rate = InfoSalesReturnDetails2.Rate;
                InfoStockPosting.UnitId = InfoSalesReturnDetails2.UnitId;
                InfoStockPosting.VoucherNo = strMaster;
                InfoStockPosting.VoucherType = "Sales Return";
                SPStockPosting.StockPostingAdd(InfoStockPosting);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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

                // The checks stop at the first failure, in this order: date, cash/party, sales
                // account, currency, conversion rate, then the grid lines.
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
                    everythingOK = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        
                }
                else
                {
                    int cou = 0;
                    // Only rows that have a header other than "+" and are not the new row count as
                    // complete lines. Rows with a null header are never counted.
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
                    // With no complete line, saving is refused outright, even if invalid rows
                    // exist.
                    if (cou > 0)
                    {
                        string strFinalMessage = "Rows ";
                        int inFirstRoWIndex = 0;
                        int inFirstErrRwIndx = 0;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // A "+" header marks a row holding invalid entries. Their 1-based row
                            // numbers are collected into a single prompt, such as "Rows 2, 5".
                            if (dr.HeaderCell.Value != null)
                                if (dr.HeaderCell.Value.ToString() == "+")
                                {
                                    everythingOK = false;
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
                            // Yes drops the invalid rows and lets the save go on. No keeps them
                            // and moves focus to the first bad cell.
                            if (DravitroMessage.Show(strFinalMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                everythingOK = true;

                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                // Saved lines that are dropped here have their
                                                // detailsId queued for removal. The array has 100
                                                // slots and is reset only in CommonInitialSettings,
                                                // so each dropped saved line uses one slot until
                                                // then.
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            // The new row cannot be removed from the grid, so only
                                            // rows that are not new are deleted. The new row is
                                            // blanked below instead.
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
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
                                            // isRemove is true only while the header and check
                                            // cells of the new row are being cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // Step back one row because RemoveAt shifts the next row
                                        // into index i. In the new-row case the header is now "",
                                        // so that row is not matched again.
                                        --i;

                                    }
                                }
                                // Totals are recalculated because invalid rows have just been
                                // removed or blanked.
                                CalcTotalAmt();
                            }
                            else
                            {
                                isNoProd = true;
                                dgvProduct.Focus();
                                // Cells are checked in the order product code, quantity, unit per
                                // quantity, rate, unit per rate, and the first empty or zero one
                                // is selected. A value that does not parse as a decimal throws and
                                // ends up in the catch, which returns false.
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

                        // The duplicate check is skipped when the user chose to fix invalid rows.
                        // It runs after any invalid rows have been removed.
                        if (isNoProd == false)
                        {
                            // Every pair of rows is compared, and the check stops at the first
                            // repeated non-empty product code. The selected cell is the later of
                            // the two rows.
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
                        DravitroMessage.Show("Can't save sales return without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        everythingOK = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception raised while checking blocks the save.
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
                // A new table replaces any earlier one. Every column is added untyped, so all
                // values are stored as strings.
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
                // The tax amount is written only when the row has both a tax and a tax type.
                // Otherwise the taxAmt cell keeps whatever value it already had.
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo InfoTax = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal dTax = 0;
                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            // Included means the rate is already inside the net value, so the tax
                            // is taken out of it. With net 105 and a rate of 5, the tax is 105 * 5
                            // / 105 = 5.
                            dTax = (dNetValue * InfoTax.Rate) / (InfoTax.Rate + 100);
                        }
                        else
                        {
                            // Excluded means the tax is added on top of the net value. With net
                            // 100 and a rate of 5, the tax is 100 * 5 / 100 = 5.
                            dTax = (dNetValue * InfoTax.Rate) / 100;
                        }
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
                // The cast throws when the sender is not a TextBox. That exception goes to the
                // catch and shows a message.
                TextBox txtbox = (TextBox)sender;
                // Only the digits 0 to 9 (codes 48 to 57) and Backspace (code 8) get through.
                // Minus signs, decimal points and other characters are blocked.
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


    }
}
