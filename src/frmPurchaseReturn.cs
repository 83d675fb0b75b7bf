using System;
using System.Data;
using System.Windows.Forms;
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
        string strPurchaseReturnIdToEdit = "";
        string strPrdToClear = "";
        string strDate = "";
        string strParaId = "";
        string strOldLedgerId = "";
        bool isInvoiceFil = false;
        PurchaseReturnDetails2Info InfoPurchaseReturnDetails2 = new PurchaseReturnDetails2Info();
        bool isDo = false;
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        bool isEditFill = false;
        bool isValueChange = true;

        public frmPurchaseReturn()
        {
            InitializeComponent();
        }

        //-------Starting settings>>>>>----------
        //function for initial setting for save
        public void InitialSettingsForSave()
        {
            try
            {
                // A voucher that has not been saved yet has nothing to delete.
                btnDelete.Enabled = false;
                //generating IV no
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Purchase Return");
                //current date put as voucher date
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //fuction to set form settings.
        public void CommonInitialSettings()
        {
            try
            {
                // The voucher date picker is limited to the current financial year.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                // The removed-ids list starts empty for each voucher.
                strArrOfRemove = new string[100];                //creared array to store removed detailsids
                inArrOfRemoveIndex = 0;
                // One hidden multi-column combo is placed inside the product grid so it can be
                // reused for cell editing.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);

                //taxtype combo filling
                if (taxType.Items.Count == 0)
                    taxType.Items.AddRange(new object[2] { "Included", "Excluded" });
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbPurchaseAcc, "23");
                AccountLedgerInfo _axAccountledgerInfo = SpAccountLedger.AccountLedgerViewByName("Purchase Account");
                // Defaults the purchase account to the ledger named "Purchase Account".
                cmbPurchaseAcc.SelectedValue = _axAccountledgerInfo.LedgerId;
                //filling combos 
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);

                cmbTaxType.Text = "NA";
                FillTaxInGrid();

                dgvProduct.Rows.Clear();

                //check settings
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
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                    lblTaxType.Visible = false;
                }
                if (!SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = false;
                }

                // The godown/batch column stays visible if either godowns or batches are
                // maintained.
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
            try
            {
                cmbInvoiceNo.DataSource = null;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPurchaseAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                // Product rows are cleared only when they were filled from an invoice. Rows
                // entered by hand are kept.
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
            try
            {
                //filling cashorparty combo
                cmbCashOrParty.DataSource = null;
                DataTable _dtblCashOrParty = SpAccountLedger.AccountLedgerGetWithBalance();
                cmbCashOrParty.DataSource = _dtblCashOrParty;
                if (_dtblCashOrParty.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // If a ledger named "Cash" exists it becomes the default. The first column of
                    // that row is used as its value.
                    DataRow[] rowCash = _dtblCashOrParty.Select("ledgerName ='Cash'");
                    if (rowCash.Length > 0)
                    {
                        DataSet _dstCash = new DataSet();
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
            try
            {
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // While a combo is being bound, SelectedValue and Text can be the row object
                    // instead of the ledger id. Skip the lookup until they hold real values.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // isInvoiceFil is true only while the invoice combo is being refilled.
                        isInvoiceFil = true;
                        // strPurchaseReturnIdToEdit is passed so the invoices listed depend on the
                        // return being edited as well as on the party.
                        cmbInvoiceNo.DataSource = SPPurchaseMaster.GetPINoCorrespondingtoLedgerAndBranchByNotInCurrPR(cmbCashOrParty.SelectedValue.ToString(), strPurchaseReturnIdToEdit);
                        if (cmbInvoiceNo.DataSource != null)
                        {
                            cmbInvoiceNo.DisplayMember = "invoiceNo";
                            cmbInvoiceNo.ValueMember = "purchaseMasterId";
                            // No invoice is preselected after a refill. The user has to choose
                            // one.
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
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Space sends F4, which opens the combo's drop-down list.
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
            try
            {
                StockPostingInfo StkInfo = new StockPostingInfo();
                //for stock posting
                StkInfo.BatchId = InfoPurchaseReturnDetails2.BatchId;
                // The posting date is parsed from the text box, not the picker, so the text must
                // hold a valid date.
                StkInfo.Date = Convert.ToDateTime(txtVoucherDate.Text);
                StkInfo.Extra1 = "";
                StkInfo.Extra2 = "";
                StkInfo.GodownId = InfoPurchaseReturnDetails2.GodownId;
                StkInfo.InwardQty = 0;
                StkInfo.Optional = cbxOptional.Checked;
                // Stock leaves through outward quantity only. Free quantity goes out with the
                // billed quantity, so 10 billed plus 2 free posts 12 outward and 0 inward.
                StkInfo.OutwardQty = InfoPurchaseReturnDetails2.Qty + InfoPurchaseReturnDetails2.FreeQty;
                StkInfo.ProductCode = StrPrd;
                StkInfo.Rate = InfoPurchaseReturnDetails2.Rate;
                StkInfo.UnitId = InfoPurchaseReturnDetails2.UnitId;
                StkInfo.VoucherNo = strMaster;
                StkInfo.VoucherType = "Purchase Return";
                SPStockPosting.StockPostingAdd(StkInfo);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //function to check everything ok or not
        public bool EverythingOk()
        {
            bool functionReturnValue = true;
            try
            {
                // Checks run in this order and stop at the first failure. Only that field gets the
                // message and focus.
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
                    int inCouUn = 0;
                    // Counts the valid rows. Rows whose header is "+" are invalid, and rows with
                    // no header value are not counted at all.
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
                    // Invalid rows are listed with 1-based numbers, for example "Rows 2, 5
                    // contains invalid entries". The first one is kept so focus can return to it.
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

                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // Answering Yes drops every invalid row and recalculates totals,
                                // so saving goes ahead with the valid rows only.
                                functionReturnValue = true;
                                for (int rwIndex = 0; rwIndex < dgvProduct.Rows.Count; rwIndex++)
                                {
                                    if ((dgvProduct.Rows[rwIndex].HeaderCell.Value == null ? "" : dgvProduct.Rows[rwIndex].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[rwIndex].IsNewRow)
                                        {
                                            if ((dgvProduct.Rows[rwIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[rwIndex].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                // A row that already has a detailsId is recorded in
                                                // strArrOfRemove before it leaves the grid.
                                                // inArrOfRemoveIndex always points at the next free
                                                // slot of the 100.
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[rwIndex].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex += 1;
                                            }
                                            dgvProduct.Rows.RemoveAt(rwIndex);
                                        }
                                        else
                                        {
                                            // The grid's new-row placeholder cannot be removed, so
                                            // an invalid new row is blanked instead. This includes
                                            // its unit combo sources.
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
                                            // isRemove is true only while the header and check
                                            // cells are being cleared.
                                            isRemove = true;

                                            dgvProduct.Rows[rwIndex].HeaderCell.Value = "";
                                            dgvProduct.Rows[rwIndex].Cells["check"].Value = "";

                                            isRemove = false;
                                        }
                                        // Step back so the same index is checked again. After
                                        // RemoveAt the next row has moved into this slot. The new
                                        // row is cleared instead of removed, and its header is no
                                        // longer "+", so it is not picked up a second time.
                                        rwIndex -= 1;
                                    }
                                }
                                CalcTotalAmt();
                            }
                            else
                            {
                                // Answering No leaves the grid as it is and selects the first
                                // empty or zero field of the first invalid row. The order is code,
                                // quantity, unit, rate, rate unit.
                                isFocused = true;
                                dgvProduct.Focus();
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
                        // The duplicate check runs only when the grid was not handed back to the
                        // user. It stops at the first repeated product code, where a repeat means
                        // the same code on two different rows, and selects the second of the two.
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
                        // Reached when no row passed the valid count, including an empty grid.
                        DravitroMessage.Show("Can't save purchase return without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        functionReturnValue = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception makes the check fail, so nothing is saved after an error here.
                functionReturnValue = false;
                DravitroMessage.Show("PR8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return functionReturnValue;
        }

        //function to add colum in datatable
        public void ColumnAdd()
        {
            try
            {
                // Replaces the table on every call. Columns added by name only are string columns,
                // so quantities and rates are kept as text.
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
                            // For "Included" the rate is already inside dNetValue, so the tax is
                            // taken out of the gross: 118 at 18% gives 118 * 18 / 118 = 18. For
                            // "Excluded" it is added on top: 100 at 18% gives 18.
                            _dTaxAmt = (dNetValue * _axTaxMInfo.Rate) / (_axTaxMInfo.Rate + 100);
                        }
                        else
                        {
                            _dTaxAmt = (dNetValue * _axTaxMInfo.Rate) / 100;
                        }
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
            try
            {
                TextBox txt = ((TextBox)sender);
                // Only the digits 0–9 and backspace are let through. Every other key, including
                // minus and the decimal point, is swallowed.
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
            try
            {
                decimal _inTotalAmountOfAddCost = 0;
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    _inTotalAmountOfAddCost = Convert.ToDecimal(dtblAdditionalCost.Compute("Sum(amount)", String.Empty).ToString());
                }
                // Posting happens only when there are rows and their amounts do not sum to zero.
                // Rows with a blank ledgerId are skipped.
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
                                // The debit is the amount times dRate. For example, 50 at a rate
                                // of 2 posts 100. Credit is always 0.
                                _loLedgerPosting.Debit = Convert.ToDecimal(dr["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            SpLedgerPosting.LedgerPostingAdd1(_loLedgerPosting);

                            // The same AdditionalCostInfo and LedgerPostingInfo objects are reused
                            // for every row, and only their per-row fields are overwritten.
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
            try
            {
                IntrestParameterSettingsInfo infoIntPar = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo infoIntDet = new IntrestParameterDetailsInfo();
                string stringParaId = "";
                DataTable _datatbl = new DataTable();
                // Nothing is written, not even the header, when no interest rows were entered.
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    stringParaId = Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Purchase Invoice", strLedgerId);
                    infoIntPar.VoucherNo = voucherNo;
                    infoIntPar.VoucherType = "Purchase Invoice";
                    infoIntPar.LedgerId = strLedgerId;
                    infoIntPar.Date = Convert.ToDateTime(txtVoucherDate.Text);
                    // Payable is always false for these terms.
                    infoIntPar.Payable = false;
                    infoIntPar.Optional = cbxOptional.Checked;
                    infoIntPar.BranchId = PublicVariables._branchId;
                    infoIntPar.Extra1 = "";
                    infoIntPar.Extra2 = "";
                    // With no existing parameter a new one is added, and its id is read from the
                    // first cell of the returned table. With an existing one, the header is edited
                    // and all its detail rows are deleted, so the rows added below replace the old
                    // terms instead of adding to them.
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
                        // Only interest rows whose first column is this ledger are saved. Rows for
                        // other ledgers in dtblInterestParameter are ignored.
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            infoIntDet.ParameterId = stringParaId == "" ? _datatbl.Rows[0].ItemArray[0].ToString() : stringParaId;
                            infoIntDet.FromDate = Convert.ToDateTime(dr.ItemArray[1].ToString());
                            infoIntDet.Todate = Convert.ToDateTime(dr.ItemArray[2].ToString());
                            // The stored rate is the entered rate times dRate. For example, 12
                            // with dRate 1 stays 12.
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
    }
}
