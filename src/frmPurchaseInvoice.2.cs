namespace ValtaTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Excel = Microsoft.Office.Interop.Excel;

    internal partial class frmPurchaseInvoice : Form
    {

        /// <summary>
        /// Builds the location and batch table used by saving and row removal. Columns.Add with a
        /// name alone gives string columns, so values are parsed where they are used.
        /// </summary>
        public void ColumnAdd()
        {
            try
            {
                this.dtblGdnAndBthDetails = new DataTable();
                this.dtblGdnAndBthDetails.Columns.Add("prdCode");
                this.dtblGdnAndBthDetails.Columns.Add("id");
                this.dtblGdnAndBthDetails.Columns.Add("modeId");
                this.dtblGdnAndBthDetails.Columns.Add("godown");
                this.dtblGdnAndBthDetails.Columns.Add("batch");
                this.dtblGdnAndBthDetails.Columns.Add("mfd");
                this.dtblGdnAndBthDetails.Columns.Add("expd");
                this.dtblGdnAndBthDetails.Columns.Add("qty");
                this.dtblGdnAndBthDetails.Columns.Add("freeQty");
                this.dtblGdnAndBthDetails.Columns.Add("unitPerQty");
                this.dtblGdnAndBthDetails.Columns.Add("rate");
                this.dtblGdnAndBthDetails.Columns.Add("unitPerRate");
                this.dtblGdnAndBthDetails.Columns.Add("disPer");
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI71:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Sets taxAmt for one grid row from dNetValue. For "Included" tax is extracted, so 118 at
        /// 18% gives 18. Otherwise it is added on top, so 100 at 18% gives 18.
        /// </summary>
        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            try
            {
                // Both tax and taxType must be non-empty. Otherwise taxAmt keeps its current
                // value.
                if ((this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo infoTaxMasterView = this.SpTax.TaxMasterView(this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal num = new decimal(0);
                        if (this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            num = (dNetValue * infoTaxMasterView.Rate) / (infoTaxMasterView.Rate + new decimal(100));
                        }
                        else
                        {
                            num = (dNetValue * infoTaxMasterView.Rate) / new decimal(100);
                        }
                        this.dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = num.ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI72:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void IntigerFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox btbTextBox = (TextBox)sender;
                // Only the digits 0 to 9 (between '/' and ':') and backspace pass, and every other
                // key is swallowed.
                if (((e.KeyChar > '/') && (e.KeyChar < ':')) || (e.KeyChar == '\b'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI61:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Posts each additional-cost row as a debit to its ledger and records it in the
        /// additional-cost table, both converted by dRate.
        /// </summary>
        public void AddtoAdditionalCostAndLedgerPost(string masterId, decimal dRate)
        {
            try
            {
                decimal num = new decimal(0);
                // Compute is called only when rows exist. A zero total skips all posting below.
                if (dtblAdditionalCost.Rows.Count > 0) 
                {
                    num = decimal.Parse(this.dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }
                if ((this.dtblAdditionalCost != null) && ((this.dtblAdditionalCost.Rows.Count != 0) && (num != new decimal(0))))
                {
                    LedgerPostingSP lSp = new LedgerPostingSP();
                    // One info object is reused for every row, so each field that varies is
                    // reassigned per row.
                    LedgerPostingInfo ledgerInfo = new LedgerPostingInfo();
                    ledgerInfo.VoucherType = "Purchase Invoice";
                    ledgerInfo.Extra1 = "";
                    ledgerInfo.Extra2 = "";
                    ledgerInfo.VoucherNo = masterId;
                    ledgerInfo.Optional = cbxOptional.Checked;
                    ledgerInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    ledgerInfo.BranchId = PublicVariables._branchId;
                    AdditionalCostSP additionalSp = new AdditionalCostSP();
                    AdditionalCostInfo additionalCostInfo = new AdditionalCostInfo();
                    additionalCostInfo.VoucherType = "Purchase Invoice";
                    additionalCostInfo.VoucherNo = masterId;
                    additionalCostInfo.Extra1 = "";
                    additionalCostInfo.Extra2 = "";
                    foreach (DataRow row in this.dtblAdditionalCost.Rows)
                    {
                        // Rows without a ledger id are ignored.
                        if ((row["ledgerId"] != null) && (row["ledgerId"].ToString().Trim() != ""))
                        {
                            ledgerInfo.LedgerId = row["ledgerId"].ToString();
                            ledgerInfo.Credit = new decimal(0);
                            try
                            {
                                ledgerInfo.Debit = decimal.Parse(row["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            lSp.LedgerPostingAdd1(ledgerInfo);

                            additionalCostInfo.LedgerId = row["ledgerId"].ToString();
                            additionalCostInfo.BranchId = PublicVariables._branchId;
                            additionalCostInfo.Credit = new decimal(0);
                            additionalCostInfo.Debit = new decimal(0);
                            try
                            {
                                additionalCostInfo.Debit = decimal.Parse(row["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            additionalSp.AdditionalCostAdd(additionalCostInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show(exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Writes interest settings for one ledger and voucher. Existing settings are edited and
        /// their details replaced, and otherwise new settings are added.
        /// </summary>
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            try
            {
                IntrestParameterSettingsInfo intrestParameterSettingsInfo = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo detailsInfo = new IntrestParameterDetailsInfo();
                string id = "";
                DataTable dtblIntrestParameterSettings = new DataTable();
                if (this.dtblInterestParameter.Rows.Count > 0)
                {
                    id = this.Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Purchase Invoice", strLedgerId);
                    intrestParameterSettingsInfo.VoucherNo = voucherNo;
                    intrestParameterSettingsInfo.VoucherType = "Purchase Invoice";
                    intrestParameterSettingsInfo.LedgerId = strLedgerId;
                    intrestParameterSettingsInfo.Date = DateTime.Parse(this.txtVoucherDate.Text);
                    intrestParameterSettingsInfo.Payable = false;
                    intrestParameterSettingsInfo.Optional = this.cbxOptional.Checked;
                    intrestParameterSettingsInfo.BranchId = PublicVariables._branchId;
                    intrestParameterSettingsInfo.Extra1 = "";
                    intrestParameterSettingsInfo.Extra2 = "";
                    if (id == "")
                        dtblIntrestParameterSettings = this.Spinterest.IntrestParameterSettingsAdd(intrestParameterSettingsInfo);
                    else
                    {
                        intrestParameterSettingsInfo.ParameterId = id;
                        this.Spinterest.IntrestParameterSettingsEdit(intrestParameterSettingsInfo);
                        // Old detail rows are deleted so the loop below re-adds the full set
                        // rather than appending to it.
                        this.SpInterestDetails.IntrestParameterDetailsDelete(intrestParameterSettingsInfo.ParameterId);
                    }
                    foreach (DataRow row in this.dtblInterestParameter.Rows)
                    {
                        // Column 0 holds the ledger id, columns 1 and 2 the from and to dates, and
                        // column 3 the rate. Only rows for this ledger are written.
                        if (row.ItemArray[0].ToString() == strLedgerId)
                        {
                            if (id == "")
                                detailsInfo.ParameterId = dtblIntrestParameterSettings.Rows[0].ItemArray[0].ToString();
                            else
                                detailsInfo.ParameterId = id;
                            detailsInfo.FromDate = DateTime.Parse(row.ItemArray[1].ToString());
                            detailsInfo.Todate = DateTime.Parse(row.ItemArray[2].ToString());
                            detailsInfo.Rate = decimal.Parse(row.ItemArray[3].ToString()) * dRate;
                            detailsInfo.Extra1 = "";
                            detailsInfo.Extra2 = "";
                            this.SpInterestDetails.IntrestParameterDetailsAdd(detailsInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI73:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SaveOrEdit()
        {
            try
            {
                //Currency convrtn
                CurrencyInfo cInfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());

                PurchaseMasterInfo pim = new PurchaseMasterInfo();
                pim.InvoiceNo = txtVoucherNo.Text;
                pim.VendorInvoiceNo = txtInvoiceNo.Text;
                pim.Date = DateTime.Parse(txtVoucherDate.Text);
                pim.InvoiceDate = DateTime.Parse(txtInvoiceDate.Text);
                pim.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                pim.PurchaseAccount = cmbPurchaseAcc.SelectedValue.ToString();
                pim.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                pim.UserId = PublicVariables._currentUserId;
                pim.Narration = txtNarration.Text.Trim();

                //Currency convrtn
                pim.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                // The conversion rate comes from the entry selected by currency, voucher date and
                // branch. Every amount below is multiplied by conInfo.Rate.
                CurrencyConversionInfo conInfo = SPCurrencyConversion.CurrencyConversionView(pim.CurrecyConversionId);

                // The label text includes the currency name, which is stripped before parsing. The
                // result is converted with the voucher-date rate; for example, 100.00 at rate 80
                // gives 8000.
                pim.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;


                pim.Optional = cbxOptional.Checked;
                pim.TaxType = cmbTaxType.Text;
                pim.AdditionalCost = decimal.Parse(txtAddtional.Text) * conInfo.Rate;
                pim.BillDiscount = decimal.Parse(txtBillDis.Text) * conInfo.Rate;
                pim.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;
                if (cmbTaxType.Text == "NA")
                {
                    // Tax id "1" with amount 0 serves as the no-tax value for both header tax
                    // slots.
                    pim.TaxId2 = pim.TaxId1 = "1";
                    pim.TaxAmount1 = pim.TaxAmount2 = new decimal(0);
                }
                else
                {
                    // With product tax, only "Bill-Tax" rows fill slot 2. With bill tax, only
                    // "Bill-Bill" rows fill slot 1. The last matching row wins.
                    foreach (DataGridViewRow dgvr in dgvTax.Rows)
                    {
                        if (dgvr.Cells["mode"].Value != null)
                        {
                            if (this.cmbTaxType.Text == "Applicable to product")
                            {
                                pim.TaxId1 = "1";
                                pim.TaxAmount1 = new decimal(0);
                                if (dgvr.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    pim.TaxId2 = dgvr.Cells["id"].Value.ToString();
                                    pim.TaxAmount2 = decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * conInfo.Rate;
                                }
                            }
                            else if (this.cmbTaxType.Text == "Applicable to bill")
                            {
                                pim.TaxId2 = "1";
                                pim.TaxAmount2 = new decimal(0);
                                if (dgvr.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    pim.TaxId1 = dgvr.Cells["id"].Value.ToString();
                                    pim.TaxAmount1 = decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * conInfo.Rate;
                                }
                            }
                        }
                    }
                    // If no tax row matched, the unset slot falls back to id "1" and amount 0.
                    if (pim.TaxId2 == null)
                    {
                        pim.TaxId2 = "1";
                        pim.TaxAmount2 = new decimal(0);
                    }
                    if (pim.TaxId1 == null)
                    {
                        pim.TaxId1 = "1";
                        pim.TaxAmount1 = new decimal(0);
                    }
                }
                pim.Extra1 = "";
                pim.Extra2 = "";
                pim.LrNo = txtLRNo.Text.Trim();
                pim.TransportCompany = txtTransportation.Text.Trim();
                // Only the selected source type gets a real id. The other is set to "NA", and both
                // are "NA" when the purchase is not against an order or a receipt.
                if (this.cmbPurchaseMode.Text == "Against Order")
                {
                    pim.ReceiptMasterId = "NA";
                    pim.OrderMasterId = this.cmbOrderorReceiptNo.SelectedValue == null ? "" : this.cmbOrderorReceiptNo.SelectedValue.ToString();
                }
                else if (this.cmbPurchaseMode.Text == "Against Receipt")
                {
                    pim.OrderMasterId = "NA";
                    pim.ReceiptMasterId = this.cmbOrderorReceiptNo.SelectedValue == null ? "" : this.cmbOrderorReceiptNo.SelectedValue.ToString();
                }
                else
                {
                    pim.ReceiptMasterId = "NA";
                    pim.OrderMasterId = "NA";
                }
                DataTable dtbl = new DataTable();
                if (this.strPurchaseInvoiceIdToEdit == "")
                    dtbl = this.SPPurchaseMaster.PurchaseMasterAdd(pim);
                else
                {
                    pim.PurchaseMasterId = this.strPurchaseInvoiceIdToEdit;
                    this.SPPurchaseMaster.PurchaseMasterEdit(pim);
                    DataTable dtblPDetailsGdnandBth = this.SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterId(this.strPurchaseInvoiceIdToEdit);
                    // In edit mode this works out which stored location and batch rows the user
                    // has dropped. Each in-memory row that carries an id is filtered out of the
                    // stored set, and whatever is left is deleted below. For example, stored ids
                    // 5, 6 and 7 with in-memory ids 5 and 7 leave 6, which gets deleted.
                    if (this.dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow row in this.dtblGdnAndBthDetails.Rows)
                        {
                            if (row["id"].ToString() != "")
                            {
                                DataRow[] dr = dtblPDetailsGdnandBth.Select("id <>'" + row["id"].ToString().Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dr);
                                    // Select returns rows of the old table, so Merge copies them
                                    // into a fresh table that replaces it. The next pass then
                                    // filters the already-reduced set.
                                    dtblPDetailsGdnandBth = ds.Tables[0];
                                }
                                else
                                    dtblPDetailsGdnandBth.Rows.Clear();
                            }
                        }
                    }
                    if (dtblPDetailsGdnandBth.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtblPDetailsGdnandBth.Rows)
                        {
                            SPPurchaseDetails2.PurchaseDetails2Delete(row["id"].ToString());
                        }
                    }
                }
                PurchaseDetails1Info pdils = new PurchaseDetails1Info();
                if (strPurchaseInvoiceIdToEdit == "")
                {
                    // The first column of the returned row is the new master id, and the second is
                    // the voucher number actually assigned.
                    strPrintId = dtbl.Rows[0].ItemArray[0].ToString();
                    pdils.PurchaseMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // Stock, ledger, additional cost and party balance postings for this voucher
                    // are removed before the loops below post them again, so that a re-save
                    // replaces the entries rather than adding to them.
                    this.SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice", PublicVariables._branchId);
                    this.SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    this.SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Purchase Invoice", this.strPurchaseInvoiceIdToEdit);
                    this.SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    if (this.strParaId != "")
                    {
                        this.Spinterest.IntrestParameterSettingsDelete(this.strParaId, "Purchase Invoice");
                    }
                    // The loop stops at the first null entry. strArrOfRemove must therefore hold a
                    // null right after the last queued id, or indexing runs past its end.
                    for (int i = 0; this.strArrOfRemove[i] != null; i++)
                    {
                        this.SPPurchaseDetails1.PurchaseDetails1Delete(this.strArrOfRemove[i]);
                    }
                    pdils.PurchaseMasterId = this.strPurchaseInvoiceIdToEdit;
                    strPrintId = this.strPurchaseInvoiceIdToEdit;
                }
                pdils.Extra1 = "";
                pdils.Extra2 = "";
                foreach (DataGridViewRow gr in this.dgvProduct.Rows)
                {
                    // Rows with a null check value or a value of "x" are skipped, and so is the
                    // grid's new row.
                    if (gr.Cells["check"].Value != null)
                        if (gr.Cells["check"].Value.ToString() != "x")
                        {
                            if (!gr.IsNewRow)
                            {
                                if (this.cmbPurchaseMode.Text == "Against Order")
                                {
                                    pdils.OrderDetails1Id = gr.Cells["orderDtlsId"].Value == null ? "" : gr.Cells["orderDtlsId"].Value.ToString();
                                    pdils.ReceiptDetails1Id = "NA";
                                }
                                else if (this.cmbPurchaseMode.Text == "Against Receipt")
                                {
                                    pdils.ReceiptDetails1Id = gr.Cells["orderDtlsId"].Value == null ? "" : gr.Cells["orderDtlsId"].Value.ToString();
                                    pdils.OrderDetails1Id = "NA";
                                }
                                else
                                {
                                    pdils.OrderDetails1Id = "NA";
                                    pdils.ReceiptDetails1Id = "NA";
                                }
                                pdils.ProductCode = gr.Cells["productCode"].Value.ToString();
                                ProductDetailsInfo pdInfo = this.SPProductDetails.ProductDetailsViewByBranch(pdils.ProductCode);
                                pdils.Qty = decimal.Parse(gr.Cells["quantity"].Value.ToString());
                                if (SettingsInfo._freeQuantity)
                                    pdils.FreeQty = decimal.Parse(gr.Cells["freeQty"].Value.ToString());
                                else
                                    pdils.FreeQty = new decimal(0);
                                pdils.UnitId = gr.Cells["unitPerQty"].Value.ToString();
                                pdils.Rate = decimal.Parse(gr.Cells["rate"].Value.ToString()) * conInfo.Rate;
                                //Update rate to pdinfo
                                pdInfo.PurchaseRate = pdils.Rate;
                                this.SPProductDetails.ProductDetailsEdit(pdInfo);
                                pdils.GrossAmount = decimal.Parse(gr.Cells["gv"].Value.ToString()) * conInfo.Rate;
                                pdils.DiscountPercentage = decimal.Parse(gr.Cells["discountPer"].Value.ToString());
                                pdils.NetAmount = decimal.Parse(gr.Cells["netValue"].Value.ToString()) * conInfo.Rate;
                                // When the tax column is hidden, the line is saved with
                                // placeholder tax id "1", type "NA" and zero tax.
                                if (this.dgvProduct.Columns["tax"].Visible)
                                {
                                    pdils.TaxId = gr.Cells["tax"].Value.ToString();
                                    string taxType = gr.Cells["taxType"].Value == null ? "NA" : gr.Cells["taxType"].Value.ToString();
                                    pdils.TaxType = taxType == "" ? "NA" : taxType;
                                    pdils.TaxAmount = decimal.Parse(gr.Cells["taxAmt"].Value.ToString()) * conInfo.Rate;
                                }
                                else
                                {
                                    pdils.TaxId = "1";
                                    pdils.TaxType = "NA";
                                    pdils.TaxAmount = new decimal(0);
                                }
                                pdils.Amount = decimal.Parse(gr.Cells["amount"].Value.ToString()) * conInfo.Rate;
                                string purchaseDetails1Id = "";
                                // An empty detailsId means the line is new and gets a fresh id.
                                // Otherwise the existing line is updated in place.
                                if ((gr.Cells["detailsId"].Value == null ? "" : gr.Cells["detailsId"].Value.ToString()) == "")
                                {
                                    purchaseDetails1Id = this.SPPurchaseDetails1.PurchaseDetails1Add(pdils);
                                }
                                else
                                {
                                    pdils.PurchaseDetails1Id = purchaseDetails1Id = gr.Cells["detailsId"].Value.ToString();
                                    this.SPPurchaseDetails1.PurchaseDetails1Edit(pdils);
                                }
                                //Details 2 adding
                                this.InfoPurchaseDetails2.Extra1 = "";
                                this.InfoPurchaseDetails2.Extra2 = "";
                                this.InfoPurchaseDetails2.PurchaseDetails1Id = purchaseDetails1Id;
                                this.InfoPurchaseDetails2.UnitId = pdils.UnitId;
                                if ((this.dtblGdnAndBthDetails != null) && (this.dtblGdnAndBthDetails.Columns.Count > 0))
                                {
                                    if (this.dtblGdnAndBthDetails.Select("prdCode ='" + pdils.ProductCode.Replace("'", "''") + "'").Length > 0)
                                    {
                                        // isDo is decided per grid row. It stays false when
                                        // location or batch entries exist for the product, and
                                        // otherwise it triggers the single default detail row
                                        // further down.
                                        this.isDo = false;
                                        foreach (DataRow row in this.dtblGdnAndBthDetails.Rows)
                                        {
                                            if (row["prdCode"].ToString() == pdils.ProductCode)
                                            {
                                                // Per-entry quantity, rate and discount are used
                                                // only when the location column is shown and the
                                                // line quantity is read-only. Otherwise every entry
                                                // gets the line's own figures.
                                                if ((this.dgvProduct.Columns["godownOrBatch"].Visible) && gr.Cells["quantity"].ReadOnly)
                                                {
                                                    this.InfoPurchaseDetails2.Rate = decimal.Parse(row["rate"].ToString()) * conInfo.Rate;
                                                    this.InfoPurchaseDetails2.Qty = decimal.Parse(row["qty"].ToString());
                                                    // An empty free quantity counts as 0. The other
                                                    // columns must hold parseable text, since ColumnAdd
                                                    // creates them all as string columns.
                                                    this.InfoPurchaseDetails2.FreeQty = decimal.Parse(row["freeQty"].ToString() == "" ? "0" : row["freeQty"].ToString());
                                                    this.InfoPurchaseDetails2.DiscountPercentage = decimal.Parse(row["disPer"].ToString());
                                                }
                                                else
                                                {
                                                    this.InfoPurchaseDetails2.Rate = pdils.Rate;
                                                    this.InfoPurchaseDetails2.Qty = pdils.Qty;
                                                    this.InfoPurchaseDetails2.FreeQty = pdils.FreeQty;
                                                    this.InfoPurchaseDetails2.DiscountPercentage = pdils.DiscountPercentage;
                                                }
                                                this.InfoPurchaseDetails2.ReceiptDetails2Id = row["modeId"].ToString() == "" ? "NA" : row["modeId"].ToString();
                                                this.InfoPurchaseDetails2.GodownId = row["godown"].ToString() == "" ? "Primary Location" : row["godown"].ToString();
                                                if (row["batch"].ToString() != "")
                                                {
                                                    BatchInfo bInfo = new BatchInfo();
                                                    bInfo.BatchName = row["batch"].ToString();
                                                    // Batch "NA" gets the fixed 1/1/1753 dates for
                                                    // manufacture and expiry instead of the row's dates.
                                                    if (bInfo.BatchName != "NA")
                                                    {
                                                        bInfo.Mfd = DateTime.Parse(row["mfd"].ToString());
                                                        bInfo.Expd = DateTime.Parse(row["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        bInfo.Mfd = DateTime.Parse("1/1/1753");
                                                        bInfo.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    bInfo.Extra1 = "";
                                                    bInfo.Extra2 = "";
                                                    this.InfoPurchaseDetails2.BatchId = this.SPBatch.BatchSaveorEditandGetId(bInfo);
                                                }
                                                else
                                                    this.InfoPurchaseDetails2.BatchId = "1";
                                                // The amount excludes discount. Rate 10 and quantity
                                                // 3 give 30, whatever disPer holds.
                                                this.InfoPurchaseDetails2.Amount = this.InfoPurchaseDetails2.Rate * this.InfoPurchaseDetails2.Qty;
                                                // An empty id marks an entry that is not yet stored,
                                                // so it is added. Otherwise the existing row is
                                                // edited.
                                                if (row["id"].ToString() == "")
                                                {
                                                    this.SPPurchaseDetails2.PurchaseDetails2Add(this.InfoPurchaseDetails2);
                                                }
                                                else
                                                {
                                                    this.InfoPurchaseDetails2.PurchaseDetails2Id = row["id"].ToString();
                                                    this.SPPurchaseDetails2.PurchaseDetails2Edit(this.InfoPurchaseDetails2);
                                                }
                                                // This is called once for each matching location or
                                                // batch entry, not once per grid line.
                                                this.AddtoStockPosting(pdils.ProductCode, pdils.PurchaseMasterId);
                                            }
                                        }
                                    }
                                    else
                                        this.isDo = true;
                                }
                                else
                                    this.isDo = true;
                                // This is the default path: one detail row at Primary Location
                                // with batch id "1", carrying the line's converted rate, quantity
                                // and amount.
                                if (this.isDo)
                                {
                                    this.InfoPurchaseDetails2.Rate = pdils.Rate;
                                    this.InfoPurchaseDetails2.Qty = pdils.Qty;
                                    this.InfoPurchaseDetails2.FreeQty = pdils.FreeQty;
                                    this.InfoPurchaseDetails2.ReceiptDetails2Id = "NA";
                                    this.InfoPurchaseDetails2.DiscountPercentage = pdils.DiscountPercentage;
                                    this.InfoPurchaseDetails2.GodownId = "Primary Location";
                                    this.InfoPurchaseDetails2.BatchId = "1";
                                    this.InfoPurchaseDetails2.Amount = pdils.Amount;
                                    this.SPPurchaseDetails2.PurchaseDetails2Add(this.InfoPurchaseDetails2);
                                    this.AddtoStockPosting(pdils.ProductCode, pdils.PurchaseMasterId);
                                }
                            }
                        }
                }
                //LedgerPosting
                this.SavePurchaseLedgerPosting(pdils.PurchaseMasterId, conInfo.Rate);
                // pdils.PurchaseMasterId is set before the line loop, so postings still get the
                // master id when no line was saved.
                this.AddtoAdditionalCostAndLedgerPost(pdils.PurchaseMasterId, conInfo.Rate);
                AccountLedgerInfo lInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                // Interest settings are written only when both the party ledger and the global
                // setting enable interest.
                if (lInfo.InterestOrNot && SettingsInfo._interestCalculation)
                    this.DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), pdils.PurchaseMasterId, conInfo.Rate);
                // A party balance entry is written only when both the ledger and the global
                // setting use bill-by-bill.
                if (lInfo.BillByBill && SettingsInfo._billByBill)
                {
                    PartyBalanceInfo pbInfo = new PartyBalanceInfo();
                    pbInfo.AgainstvoucherNo = "NA";
                    pbInfo.AgainstVoucherType = "NA";
                    pbInfo.BranchId = PublicVariables._branchId;


                    //Amount conversion
                    pbInfo.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;

                    pbInfo.Debit = new decimal(0);
                    pbInfo.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                    pbInfo.CurrencyConversionId = conInfo.CurrecyConversionId;
                    pbInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    pbInfo.Extra1 = "";
                    pbInfo.Extra2 = "";
                    pbInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                    pbInfo.Optional = cbxOptional.Checked;
                    pbInfo.ReferenceType = "New";
                    pbInfo.VoucherNo = pdils.PurchaseMasterId;
                    pbInfo.VoucherType = "Purchase Invoice";
                    SPPartyBalance.PartyBalanceAdd(pbInfo);
                }
                if (this.strPurchaseInvoiceIdToEdit == "")
                {
                    // The stored voucher number can differ from the one typed. The user is told
                    // the number that was used.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI9:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Posts the invoice to the ledger. The party is credited with the grand total, the
        /// purchase account is debited with the grand total less additional cost and tax, and each
        /// non-zero tax row is debited.
        /// </summary>
        public void SavePurchaseLedgerPosting(string strPIMId, decimal dConRate)
        {
            try
            {
                LedgerPostingInfo lpInfo = new LedgerPostingInfo();
                lpInfo.VoucherNo = strPIMId;
                lpInfo.VoucherType = "Purchase Invoice";
                lpInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                lpInfo.Optional = cbxOptional.Checked;
                lpInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                lpInfo.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) *dConRate;
                lpInfo.Debit = new decimal(0);
                lpInfo.Extra1 = "";
                lpInfo.Extra2 = "";
                this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                lpInfo.LedgerId = this.cmbPurchaseAcc.SelectedValue.ToString();
                // For example, grand 1180, additional 80 and tax 100 debit the purchase account
                // with 1000, then multiplied by dConRate.
                lpInfo.Debit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) *dConRate;
                lpInfo.Credit = new decimal(0);
                this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                if (this.dgvTax.Visible)
                {
                    foreach (DataGridViewRow gr in this.dgvTax.Rows)
                    {
                        // Zero-amount tax rows produce no posting.
                        if (decimal.Parse(gr.Cells["amt"].Value.ToString()) != new decimal(0))
                        {
                            lpInfo.LedgerId = gr.Cells["ledgerId"].Value.ToString();
                            lpInfo.Debit = decimal.Parse(gr.Cells["amt"].Value.ToString()) * dConRate;
                            lpInfo.Credit = new decimal(0);
                            this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI67" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //to remove a row in datagriview

        public void RemoveRow()
        {
            try
            {
                bool removeable = true;
                // The column is captured before removal so the caret can return to the same column
                // on whichever row becomes current.
                int colIndex = this.dgvProduct.CurrentCell.ColumnIndex;
                if (!this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            removeable = false;
                        }
                        else
                        {
                            // A row without detailsId has never been saved, so it needs no
                            // reference check and nothing to queue.
                            if ((this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                if (this.SPPurchaseDetails1.PurchaseDetails1ReferenceCheck(this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    removeable = false;
                                }
                                else
                                {
                                    // A saved, unreferenced line is only queued here. Its
                                    // PurchaseDetails1 row is deleted when an existing invoice is
                                    // saved through SaveOrEdit.
                                    this.strArrOfRemove[this.inArrOfRemoveIndex] = this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    this.inArrOfRemoveIndex++;
                                }
                            }
                        }
                    }
                    if (removeable)
                    {
                        if ((this.dtblGdnAndBthDetails != null) && (this.dtblGdnAndBthDetails.Columns.Count > 0))
                        {
                            if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Location and batch entries are matched by product code alone.
                                // Every entry with this code is dropped, and the remaining entries
                                // are copied into a new table.
                                DataRow[] dr = this.dtblGdnAndBthDetails.Select("prdCode <>'" + this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dr);
                                    this.dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                    this.dtblGdnAndBthDetails = new DataTable();
                            }
                        }
                        this.dgvProduct.Rows.RemoveAt(this.dgvProduct.CurrentRow.Index);
                        if (this.dgvProduct.CurrentRow != null)
                        {
                            this.dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[colIndex];
                            this.dgvProduct.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // The grid's uncommitted new row cannot be removed, so its cells are blanked
                    // instead.
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell cbunit = (DataGridViewComboBoxCell)this.dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, this.dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell cbunitper = (DataGridViewComboBoxCell)this.dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, this.dgvProduct.CurrentRow.Index];
                    this.dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, this.dgvProduct.CurrentRow.Index].Value = null;
                    this.dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, this.dgvProduct.CurrentRow.Index].Value = null;
                    cbunit.DataSource = null;
                    cbunitper.DataSource = null;
                    // isRemove is true only while the header and check cells are cleared.
                    this.isRemove = true;
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    this.isRemove = false;
                    this.dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[colIndex];
                    this.dgvProduct.Focus();
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI10:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The master delete reports false when references exist, and nothing else is touched in
        /// that case.
        /// </summary>
        public void DeletePurchaseInvoice()
        {
            try
            {
                if (!this.SPPurchaseMaster.PurchaseMasterDelete(this.strPurchaseInvoiceIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                else
                {
                    // Stock and ledger postings are removed only after the master row has gone.
                    this.SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice", PublicVariables._branchId);
                    this.SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // A form opened from elsewhere closes after deletion. Otherwise it is cleared
                    // for a new entry.
                    if (this.isFromOther)
                    {
                        this.Close();
                    }
                    else
                    {
                        this.ClearPurchaseInvoice();
                        this.dtblGdnAndBthDetails = new DataTable();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI11:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
    }
}
