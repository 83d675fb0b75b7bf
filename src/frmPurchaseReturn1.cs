using System;
using System.Data;
using System.Management;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmPurchaseReturn : Form
    {
        /// <summary>
        /// method for saving or editing the purchase return
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                CurrencyInfo objInfoCurrency = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                PurchaseReturnMasterInfo objInfoPurchaseReturnMaster = new PurchaseReturnMasterInfo();

                objInfoPurchaseReturnMaster.ReturnNo = txtVoucherNo.Text;

                #region PurchaseReturnMaster

                #region Fixed value

                objInfoPurchaseReturnMaster.AdditionalCost = 0;
                objInfoPurchaseReturnMaster.BillDiscount = 0;

                #endregion
                // An empty string marks a return not tied to a purchase invoice. The forex,
                // product rate and party balance steps below all test for this empty string.
                objInfoPurchaseReturnMaster.PurchaseMasterId = cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                objInfoPurchaseReturnMaster.PurchaseAccount = cmbPurchaseAcc.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                objInfoPurchaseReturnMaster.UserId = PublicVariables._currentUserId;
                objInfoPurchaseReturnMaster.Narration = txtNarration.Text.Trim();
                // The conversion rate is picked by currency, voucher date and branch. The same
                // rate is applied to every amount saved below.
                objInfoPurchaseReturnMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo objInfoConCurrencyConversion = SPCurrencyConversion.CurrencyConversionView(objInfoPurchaseReturnMaster.CurrecyConversionId);
                // Totals are stored in the base currency. The label text minus the currency name
                // is parsed and multiplied by the conversion rate. For example, "100 USD" at rate
                // 3.5 is stored as 350.
                objInfoPurchaseReturnMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyConversion.Rate;
                objInfoPurchaseReturnMaster.Optional = cbxOptional.Checked;
                objInfoPurchaseReturnMaster.TaxType = cmbTaxType.Text;
                objInfoPurchaseReturnMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * objInfoConCurrencyConversion.Rate;

                if (cmbTaxType.Text == "NA")
                {
                    objInfoPurchaseReturnMaster.TaxId1 = objInfoPurchaseReturnMaster.TaxId2 = "1";
                    objInfoPurchaseReturnMaster.TaxAmount1 = objInfoPurchaseReturnMaster.TaxAmount2 = 0;
                }
                else
                {
                    // Each tax row that has a mode overwrites the master tax fields, so when
                    // several rows match, the last one wins. For product-level tax the bill slot
                    // is TaxId2 and TaxId1 is reset to "1". For bill-level tax the roles are
                    // swapped.
                    foreach (DataGridViewRow row in dgvTax.Rows)
                    {
                        if (row.Cells["mode"].Value != null)
                        {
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

                    // If no tax row matched, the ids are still null here. They are given the same
                    // "1" and zero amount used for the NA tax type, so the master never saves a
                    // null tax id.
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

                // An empty edit id means a new return. Any other value is the id of the return
                // being edited.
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
                    // The add call returns the new master id in the first column and the stored
                    // return number in the second column, which is used further down.
                    objInfoPurchaseReturnDetails1.ReturnMasterId = dtblRet.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    #region Deleting StockPosting and LedgerPosting

                    // When editing, the earlier stock, ledger, party balance and detail rows for
                    // this return are removed before everything is written again. Without this
                    // step, an edit would add a second set of postings on top of the first.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strPurchaseReturnIdToEdit, "Purchase Return", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPurchaseReturnIdToEdit, "Purchase Return");
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strPurchaseReturnIdToEdit, "Purchase Return");
                    SPPurchaseReturnMaster.PurchaseReturnDtls1andDtls2DeleteByPRMasterId(strPurchaseReturnIdToEdit);

                    #endregion
                    objInfoPurchaseReturnDetails1.ReturnMasterId = strPurchaseReturnIdToEdit;
                }

                #region PurchaseMasterInfo

                if (objInfoPurchaseReturnMaster.PurchaseMasterId != "")
                {
                    PurchaseMasterInfo InfoPM = SPPurchaseMaster.PurchaseMasterView(objInfoPurchaseReturnMaster.PurchaseMasterId);
                    {
                        // A linked invoice saved at a different conversion rate gives rise to a
                        // forex difference. The same grand total is converted at the invoice's old
                        // rate and at the return's rate, and only the gap is posted.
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
                                // This uses the detail object's ReturnMasterId, so it must stay
                                // after the master id has been set above for both the new and the
                                // edit paths.
                                InfoLPForex.VoucherNo = objInfoPurchaseReturnDetails1.ReturnMasterId;
                                InfoLPForex.LedgerId = objInfoForexAccLdr.LedgerId;
                                InfoLPForex.Optional = cbxOptional.Checked;
                                InfoLPForex.BranchId = PublicVariables._branchId;
                                InfoLPForex.Extra1 = "";
                                InfoLPForex.Extra2 = "";
                                // For example, a grand total of 100 at an old rate of 3.5 gives
                                // 350. At the new rate of 3.0 it gives 300. The "Forex Gain/Loss"
                                // ledger is then credited 50. The reverse case debits it instead,
                                // and equal amounts post nothing.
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
                // Only committed grid rows are saved, and only when their check cell is set and is
                // not "x".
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

                                // A product's purchase rate is overwritten with the converted grid
                                // rate only for returns not tied to an invoice.
                                if (objInfoPurchaseReturnMaster.PurchaseMasterId == "")
                                {
                                    // If multi currency selected save the rate converted according to currency conversion.
                                    ProductDetailsInfo InfoProduct = SPProductDetails.ProductDetailsViewByBranch(objInfoPurchaseReturnDetails1.ProductCode);
                                    InfoProduct.PurchaseRate = decimal.Parse(row.Cells["rate"].Value.ToString()) * objInfoConCurrencyConversion.Rate;
                                    SPProductDetails.ProductDetailsEdit(InfoProduct);
                                }

                                #endregion

                                objInfoPurchaseReturnDetails1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());
                                // Free quantity is read from the grid only when the free quantity
                                // setting is on. Otherwise it is saved as zero.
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

                                // When the tax column is hidden, each line is saved with tax id
                                // "1", type NA and zero tax.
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

                                string strPurchaseReturnDtls1Id = "";
                                // The details1 id returned here links every details2 row written
                                // for this line.
                                strPurchaseReturnDtls1Id = SPPurchaseReturnDetails1.PurchaseReturnDetails1Add(objInfoPurchaseReturnDetails1);

                                #endregion

                                #region PurchaseReturnDetails2

                                InfoPurchaseReturnDetails2.Extra1 = "";
                                InfoPurchaseReturnDetails2.Extra2 = "";
                                InfoPurchaseReturnDetails2.ReturnDetails1Id = strPurchaseReturnDtls1Id;
                                InfoPurchaseReturnDetails2.UnitId = objInfoPurchaseReturnDetails1.UnitId;

                                // When godown/batch rows exist for this product, one details2 row
                                // is written for each of them. Otherwise isDo is set and a single
                                // default row is written below. isDo is set on every path before
                                // it is read.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    // Single quotes are doubled so that a product code containing
                                    // a quote does not break the DataTable.Select filter
                                    // expression.
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + objInfoPurchaseReturnDetails1.ProductCode.Replace("'", "''") + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow dtrBthDtls in dtblGdnAndBthDetails.Rows)
                                        {
                                            // check product code for different godown and batch
                                            if (dtrBthDtls["prdCode"].ToString() == objInfoPurchaseReturnDetails1.ProductCode)
                                            {
                                                // Rate, quantity, free quantity and discount are
                                                // taken from the batch row only when the
                                                // godown/batch column is shown and the grid quantity
                                                // is read-only. In every other case the line's own
                                                // values are used.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && row.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoPurchaseReturnDetails2.Rate = decimal.Parse(dtrBthDtls["rate"].ToString()) * objInfoConCurrencyConversion.Rate;
                                                    InfoPurchaseReturnDetails2.Qty = decimal.Parse(dtrBthDtls["qty"].ToString());
                                                    // An empty free quantity in the batch row is read as
                                                    // 0 rather than failing the parse.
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
                                                // A batch row with no godown falls back to "Primary
                                                // Location", which matches the default used for rows
                                                // without batch details.
                                                InfoPurchaseReturnDetails2.GodownId = dtrBthDtls["godown"].ToString() == "" ? "Primary Location" : dtrBthDtls["godown"].ToString();

                                                #region Selecting BatchId

                                                if (dtrBthDtls["batch"].ToString() != "")
                                                {
                                                    BatchInfo InfoBatch = new BatchInfo();
                                                    InfoBatch.BatchName = dtrBthDtls["batch"].ToString();

                                                    // A batch named NA carries no manufacturing or
                                                    // expiry date, so both are set to the same fixed
                                                    // date. Because the day and month are both 1, this
                                                    // parse gives the same date whatever the day/month
                                                    // order of the culture.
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
                                                    // A batch row with an empty batch name is saved with
                                                    // batch id "1", the same value used for the default
                                                    // row.
                                                    InfoPurchaseReturnDetails2.BatchId = "1";
                                                }
                                                // The amount is rate times quantity, and free
                                                // quantity is not counted. For example, a rate of 20
                                                // and a quantity of 5 give 100.
                                                InfoPurchaseReturnDetails2.Amount = InfoPurchaseReturnDetails2.Rate * InfoPurchaseReturnDetails2.Qty;

                                                #endregion
                                                // Stock posting is called once for each details2 row
                                                // written. A product split over three godown/batch
                                                // rows is therefore posted three times, once per
                                                // row.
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

                                if (isDo)
                                {
                                    InfoPurchaseReturnDetails2.Rate = objInfoPurchaseReturnDetails1.Rate;
                                    InfoPurchaseReturnDetails2.Qty = objInfoPurchaseReturnDetails1.Qty;
                                    InfoPurchaseReturnDetails2.FreeQty = objInfoPurchaseReturnDetails1.FreeQty;
                                    InfoPurchaseReturnDetails2.PurchaseDetails2Id = "";
                                    InfoPurchaseReturnDetails2.DiscountPercentage = objInfoPurchaseReturnDetails1.DiscountPercentage;
                                    InfoPurchaseReturnDetails2.GodownId = "Primary Location";
                                    InfoPurchaseReturnDetails2.BatchId = "1";
                                    // Unlike the batch path, the default row takes the line amount
                                    // as it stands instead of recomputing rate times quantity.
                                    InfoPurchaseReturnDetails2.Amount = objInfoPurchaseReturnDetails1.Amount;
                                    SPPurchaseReturnDetails2.PurchaseReturnDetails2Add(InfoPurchaseReturnDetails2);
                                    AddtoStockPosting(objInfoPurchaseReturnDetails1.ProductCode, objInfoPurchaseReturnDetails1.ReturnMasterId);
                                }
                                #endregion
                            }
                        }
                }

                // Ledger postings are written only after all lines have been saved, using the
                // final master id and the same conversion rate.
                SavePurchaseLedgerPosting(objInfoPurchaseReturnDetails1.ReturnMasterId, objInfoConCurrencyConversion.Rate);
                if (objInfoPurchaseReturnMaster.PurchaseMasterId != "")
                {
                    AccountLedgerInfo objInfoAccLdr = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    // A party balance against the original invoice is written only when both the
                    // party ledger and the bill-by-bill setting are on. The return is recorded as
                    // the against voucher, and the invoice is recorded as the voucher it reduces.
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
                if (strPurchaseReturnIdToEdit == "")
                {
                    // The stored return number can differ from the one typed in, so the user is
                    // told which number was actually used.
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
            try
            {
                // One posting object is reused for every entry. Each entry overwrites LedgerId,
                // Debit and Credit, while the voucher number, type, date and optional flag carry
                // over.
                LedgerPostingInfo objInfoLedgerPosting = new LedgerPostingInfo();
                objInfoLedgerPosting.VoucherNo = strPrMId;
                objInfoLedgerPosting.VoucherType = "Purchase Return";
                objInfoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                objInfoLedgerPosting.Optional = cbxOptional.Checked;
                objInfoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                objInfoLedgerPosting.Credit = 0;
                // The party is debited the grand total. The purchase account is credited the total
                // minus tax, and each non-zero tax row is credited its own amount. For example, a
                // grand total of 118 with tax of 18 at rate 1 gives Dr party 118, Cr purchase 100
                // and Cr tax 18.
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

                // Tax ledgers are posted only while the tax grid is visible. Rows with a zero
                // amount are skipped so that no empty postings are written.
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
            }
        }

        /// <summary>
        /// method for removing a row in productgrid
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                Boolean hasRef = true;
                // The column index is kept so that the cursor can return to the same column after
                // the row is removed.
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
                                // The godown/batch table is rebuilt from the rows of every other
                                // product. If no rows remain, an empty table with no columns takes
                                // its place, and the column-count checks elsewhere treat that as
                                // "no details".
                                DataRow[] dtblFoundRow =
                                    dtblGdnAndBthDetails.Select("prdCode <>'" +
                                                                dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");

                                if (dtblFoundRow.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    // Merging the selected rows into a DataSet yields a table with
                                    // the same columns that holds only those rows.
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

                        // The details are removed first, while the current row still points at the
                        // product being deleted.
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
                    // The uncommitted new row is cleared in place rather than removed. Its unit
                    // combo sources are reset so that units from the previous product are not left
                    // behind.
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
                    // isRemove is true only while the header and check cells are cleared.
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
                // The master row is deleted first, then the stock and ledger postings recorded
                // under the same id and voucher type.
                SPPurchaseReturnMaster.PurchaseReturnMasterDelete(strPurchaseReturnIdToEdit);

                //Delete stockposting and ledgerposting
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strPurchaseReturnIdToEdit, "Purchase Return", PublicVariables._branchId);
                SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPurchaseReturnIdToEdit, "Purchase Return");

                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A return opened from another form closes after deletion. Otherwise the form is
                // cleared and the godown/batch details are reset for a new entry.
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
            try
            {
                //clear all controls
                strDate = "";
                strCrdPeriod = "";
                // The edit id is reset before the initial settings run, so the form is back in
                // new-return mode when they are applied.
                strPurchaseReturnIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                cbxOptional.Checked = false;
                // Both totals are reset to "0" followed by the currency name. This keeps the
                // format that the save code strips the currency name from before parsing.
                lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                btnSearch.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                cmbInvoiceNo.Enabled = true;

                InitialSettingsForSave();
                CommonInitialSettings();

                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;
                cmbPurchaseAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                // The currency combo is re-enabled only when multi-currency is on.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                // When the form was opened from a register, report or search form, those forms are
                // closed and the references are cleared. The flag is reset so that this cleanup
                // runs only once.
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
                // Cancelling is allowed only while the party combo is enabled. A disabled combo is
                // treated as the return having a reference.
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
                Boolean isFound;

                foreach (DataRow dtrProduct in dtblProduct.Rows)
                {
                    isFound = true;
                    // A product already present in the grid is skipped, so picking the same
                    // product twice adds only one row.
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
                        // After Rows.Add, the added row sits just above the grid's new row, which
                        // is why Count - 2 is used. The product combo is filled before the code is
                        // set, so the value is one of its items.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrProduct.ItemArray[0].ToString();
                        // The starting rate comes from the product's purchase rate and is stored
                        // as text in the cell.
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
                frmProductPopUp frmProductPopup = new frmProductPopUp();
                // Any open product popup is closed first, so only one popup is tied to this form
                // at a time.
                frmProductPopUp frmpopup = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frmpopup != null)
                {
                    frmpopup.Close();
                }
                frmProductPopup.CallFromPurchaseReturn(this);
                frmProductPopup.Cursor = Cursors.Default;
                frmProductPopup.MdiParent = MdiParent;
                // This form is disabled while the popup is in use.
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
                // No popup is opened while the form is closing.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp frmGodownAndBatchPopUp = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblPrdId = new DataTable();
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        // Only this product's godown/batch rows are passed to the popup. A null
                        // product code is treated as empty.
                        DataRow[] dtblFoundRow = dtblGdnAndBthDetails.Select("prdCode ='" + (strPrdCode ?? "").Replace("'", "''") + "'");
                        if (dtblFoundRow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(dtblFoundRow);
                            dtblPrdId = ds.Tables[0];
                        }
                    }
                    // The popup is told whether the return is tied to an invoice. It is passed
                    // true only when an invoice is selected.
                    if (cmbInvoiceNo.SelectedValue == null)
                    {
                        frmGodownAndBatchPopUp.CallFromPurchaseReturn(this, strPrdCode, dtblPrdId, false, strPurchaseReturnIdToEdit);
                    }
                    else
                    {
                        frmGodownAndBatchPopUp.CallFromPurchaseReturn(this, strPrdCode, dtblPrdId, true, strPurchaseReturnIdToEdit);
                    }
                    frmGodownAndBatchPopUp.Cursor = Cursors.Default;
                    frmGodownAndBatchPopUp.MdiParent = MdiParent;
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
                Enabled = true;
                FillCashOrPartyCombo();
                // Preference order is the ledger just created or chosen, then the previously
                // selected ledger, then no selection.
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
                // If the returned ledger id is not in the refilled list, the selection falls back
                // to the earlier ledger when there is one.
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
                CreatingInterestDatatable();
                IntrestParameterSettingsSP InfoIntrestFillNewSP = new IntrestParameterSettingsSP();
                // Interest rows are read under the "Purchase Invoice" voucher type, keyed by the
                // id in strPurchaseReturnIdToEdit.
                DataTable dt = InfoIntrestFillNewSP.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strPurchaseReturnIdToEdit);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow InvoiceInterest = dtblInterestParameter.NewRow();
                        // The row is added to the table before its fields are set, and each value
                        // is stored as text.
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
