using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmSalesReturn : Form
    {
        #region SaveOrEdit
        /// <summary>
        /// Saves the screen as a new return when strSalesReturnIdToEdit is empty, otherwise as an
        /// edit of that return. Screen amounts are in the selected currency and are multiplied by
        /// the conversion rate before storing.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                CurrencyInfo currencyInfoObj = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                #region InfoSalesReturnMaster
                SalesReturnMasterInfo infoSaleReturnMaster = new SalesReturnMasterInfo();
                infoSaleReturnMaster.ReturnNo = txtVoucherNo.Text;
                infoSaleReturnMaster.AdditionalCost = 0;
                infoSaleReturnMaster.BillDiscount = 0;
                infoSaleReturnMaster.SalesMasterId = cmbInvoiceNo.SelectedValue == null ? "" : cmbInvoiceNo.SelectedValue.ToString();
                infoSaleReturnMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                infoSaleReturnMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                infoSaleReturnMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
                infoSaleReturnMaster.SalesAccount = cmbSalesAcc.SelectedValue.ToString();
                infoSaleReturnMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoSaleReturnMaster.UserId = PublicVariables._currentUserId;
                infoSaleReturnMaster.Narration = txtNarration.Text.Trim();
                infoSaleReturnMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo currencyConversionInfoObj = SPCurrencyConversion.CurrencyConversionView(infoSaleReturnMaster.CurrecyConversionId);
                // Label text is the amount followed by the currency text (see ClearSalesReturn),
                // so the currency is stripped before parsing. For example, "150.00 USD" at rate
                // 3.5 stores 525.00.
                infoSaleReturnMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                infoSaleReturnMaster.Optional = cbxOptional.Checked;

                infoSaleReturnMaster.TaxType = cmbTaxType.Text;
                infoSaleReturnMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                // Both tax slots always get a value. "1" with a zero amount fills a slot that has
                // no tax.
                if (cmbTaxType.Text == "NA")
                {
                    infoSaleReturnMaster.TaxId1 = infoSaleReturnMaster.TaxId2 = "1";
                    infoSaleReturnMaster.TaxAmount1 = infoSaleReturnMaster.TaxAmount2 = 0;
                }
                else
                {
                    // For product-level tax, slot 1 is "1" and slot 2 takes the "Bill-Tax" row.
                    // For bill-level tax it is the reverse with the "Bill-Bill" row. If several
                    // rows match, the last one wins.
                    foreach (DataGridViewRow dgvRow in dgvTax.Rows)
                    {
                        if (dgvRow.Cells["mode"].Value != null)
                        {
                            if (cmbTaxType.Text == "Applicable to product")
                            {
                                infoSaleReturnMaster.TaxId1 = "1";
                                infoSaleReturnMaster.TaxAmount1 = 0;
                                if (dgvRow.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    infoSaleReturnMaster.TaxId2 = dgvRow.Cells["id"].Value.ToString();
                                    infoSaleReturnMaster.TaxAmount2 = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                                }
                            }
                            else if (cmbTaxType.Text == "Applicable to bill")
                            {
                                infoSaleReturnMaster.TaxId2 = "1";
                                infoSaleReturnMaster.TaxAmount2 = 0;
                                if (dgvRow.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    infoSaleReturnMaster.TaxId1 = dgvRow.Cells["id"].Value.ToString();
                                    infoSaleReturnMaster.TaxAmount1 = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                                }
                            }
                        }
                    }
                    // Ids are still null here when no tax row has a mode or the tax type matches
                    // neither text.
                    if (infoSaleReturnMaster.TaxId2 == null)
                    {
                        infoSaleReturnMaster.TaxId2 = "1";
                        infoSaleReturnMaster.TaxAmount2 = 0;
                    }
                    if (infoSaleReturnMaster.TaxId1 == null)
                    {
                        infoSaleReturnMaster.TaxId1 = "1";
                        infoSaleReturnMaster.TaxAmount1 = 0;
                    }
                }
                infoSaleReturnMaster.Extra1 = "";
                infoSaleReturnMaster.Extra2 = "";
                infoSaleReturnMaster.LrNo = txtLRNo.Text.Trim();
                infoSaleReturnMaster.TransportCompany = txtTransportation.Text.Trim();
                #endregion

                DataTable dtbl = new DataTable();
                // For a new return, the add call returns the new id in column 0 and the stored
                // return number in column 1 of its first row.
                if (strSalesReturnIdToEdit == "")
                {
                    dtbl = SPSalesReturnMaster.SalesReturnMasterAdd(infoSaleReturnMaster);
                }
                else
                {
                    infoSaleReturnMaster.ReturnMasterId = strSalesReturnIdToEdit;
                    SPSalesReturnMaster.SalesReturnMasterEdit(infoSaleReturnMaster);
                }

                #region SalesReturnDetails1
                // This one object is reused for every grid row. ReturnMasterId is set once, and
                // every other field is overwritten per row before it is added.
                SalesReturnDetails1Info salesReturnDetails1InfoObj = new SalesReturnDetails1Info();
                if (strSalesReturnIdToEdit == "")
                {
                    salesReturnDetails1InfoObj.ReturnMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On edit, the old stock postings, ledger postings, party balances and detail
                    // rows are removed first so the steps below re-add them without duplicates.
                    // This must run before the forex posting, which uses the same voucher type and
                    // number and would otherwise be deleted too.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesReturnIdToEdit, "Sales Return", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesReturnIdToEdit, "Sales Return");
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesReturnIdToEdit, "Sales Return");
                    SPSalesReturnMaster.SalesReturnDtls1andDtls2DeleteBySRMasterId(strSalesReturnIdToEdit);
                    salesReturnDetails1InfoObj.ReturnMasterId = strSalesReturnIdToEdit;
                }

                if (infoSaleReturnMaster.SalesMasterId != "")
                {
                    //---------------FOREX-GAIN/LOSS--------------//
                    SalesMasterInfo salesMasterInfoObj = SPSalesMaster.SalesMasterView(infoSaleReturnMaster.SalesMasterId);
                    // Forex gain or loss is posted only for a return linked to an invoice whose
                    // conversion rate id differs from the return's.
                    if (infoSaleReturnMaster.CurrecyConversionId != salesMasterInfoObj.CurrecyConversionId)
                    {
                        CurrencyConversionInfo salesCurrencyConversionInfoObj = SPCurrencyConversion.CurrencyConversionView(salesMasterInfoObj.CurrecyConversionId);
                        // Values the grand total at the invoice's rate. For a grand total of 100,
                        // an invoice rate of 3.6 and a return rate of 3.5, this gives 360 against
                        // 350, so 10 is debited. If the return value is higher, the difference is
                        // credited. Equal values post nothing.
                        decimal SalesMTotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * salesCurrencyConversionInfoObj.Rate;
                        if (SalesMTotalAmount != infoSaleReturnMaster.TotalAmount)
                        {
                            LedgerPostingInfo infoLedgerObj = new LedgerPostingInfo();
                            // The ledger is found by name, so a ledger named exactly "Forex
                            // Gain/Loss" must exist.
                            AccountLedgerInfo infoAccountLedger = SpAccountLedger.AccountLedgerViewByName("Forex Gain/Loss");
                            infoLedgerObj.Date = DateTime.Parse(txtVoucherDate.Text);
                            infoLedgerObj.VoucherType = "Sales Return";
                            infoLedgerObj.VoucherNo = salesReturnDetails1InfoObj.ReturnMasterId;
                            infoLedgerObj.LedgerId = infoAccountLedger.LedgerId;
                            infoLedgerObj.Optional = cbxOptional.Checked;
                            infoLedgerObj.BranchId = PublicVariables._branchId;
                            infoLedgerObj.Extra1 = "";
                            infoLedgerObj.Extra2 = "";
                            if (SalesMTotalAmount > infoSaleReturnMaster.TotalAmount)
                            {
                                infoLedgerObj.Debit = SalesMTotalAmount - infoSaleReturnMaster.TotalAmount;
                                infoLedgerObj.Credit = 0;
                                SPLedgerPosting.LedgerPostingAdd(infoLedgerObj);
                            }
                            else if (infoSaleReturnMaster.TotalAmount > SalesMTotalAmount)
                            {
                                infoLedgerObj.Debit = 0;
                                infoLedgerObj.Credit = infoSaleReturnMaster.TotalAmount - SalesMTotalAmount;
                                SPLedgerPosting.LedgerPostingAdd(infoLedgerObj);
                            }
                        }
                    }
                }

                salesReturnDetails1InfoObj.Extra1 = "";
                salesReturnDetails1InfoObj.Extra2 = "";
                foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                {
                    // Rows whose check cell is null or "x" are not saved.
                    if (dgvRow.Cells["check"].Value != null)
                        if (dgvRow.Cells["check"].Value.ToString() !="x") 
                    {
                        if (!dgvRow.IsNewRow)
                        {
                            salesReturnDetails1InfoObj.SalesDetails1Id = dgvRow.Cells["orderDtlsId"].Value == null ? "" : dgvRow.Cells["orderDtlsId"].Value.ToString();
                            salesReturnDetails1InfoObj.ProductCode = dgvRow.Cells["productCode"].Value.ToString();
                            if (infoSaleReturnMaster.SalesMasterId == "")
                            {
                                ProductDetailsInfo infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(salesReturnDetails1InfoObj.ProductCode);
                                infoProductDetails.SalesRate = salesReturnDetails1InfoObj.Rate;
                                SPProductDetails.ProductDetailsEdit(infoProductDetails);
                            }
                            salesReturnDetails1InfoObj.Qty = decimal.Parse(dgvRow.Cells["quantity"].Value.ToString());
                            // The free quantity cell is read only when the free quantity setting
                            // is on; otherwise it is stored as 0.
                            if (SettingsInfo._freeQuantity)
                            {
                                salesReturnDetails1InfoObj.FreeQty = decimal.Parse(dgvRow.Cells["freeQty"].Value.ToString());
                            }
                            else
                            {
                                salesReturnDetails1InfoObj.FreeQty = 0;
                            }
                            salesReturnDetails1InfoObj.UnitId = dgvRow.Cells["unitPerQty"].Value.ToString();
                            salesReturnDetails1InfoObj.Rate = decimal.Parse(dgvRow.Cells["rate"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            salesReturnDetails1InfoObj.GrossAmount = decimal.Parse(dgvRow.Cells["gv"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            salesReturnDetails1InfoObj.DiscountPercentage = decimal.Parse(dgvRow.Cells["discountPer"].Value.ToString());
                            salesReturnDetails1InfoObj.NetAmount = decimal.Parse(dgvRow.Cells["netValue"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            // When the tax column is hidden, the row stores tax "1", type "NA" and
                            // zero tax. A null or empty tax type also becomes "NA".
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                salesReturnDetails1InfoObj.TaxId = dgvRow.Cells["tax"].Value.ToString();
                                string comboVal = dgvRow.Cells["taxType"].Value == null ? "NA" : dgvRow.Cells["taxType"].Value.ToString();
                                salesReturnDetails1InfoObj.TaxType = comboVal == "" ? "NA" : comboVal;
                                salesReturnDetails1InfoObj.TaxAmount = decimal.Parse(dgvRow.Cells["taxAmt"].Value.ToString()) * currencyConversionInfoObj.Rate;
                            }
                            else
                            {
                                salesReturnDetails1InfoObj.TaxId = "1";
                                salesReturnDetails1InfoObj.TaxType = "NA";
                                salesReturnDetails1InfoObj.TaxAmount = 0;
                            }
                            salesReturnDetails1InfoObj.Amount = decimal.Parse(dgvRow.Cells["amount"].Value.ToString()) * currencyConversionInfoObj.Rate;

                            string strSRDtls1Id = "";
                            strSRDtls1Id = SPSalesReturnDetails1.SalesReturnDetails1Add(salesReturnDetails1InfoObj);


                            #region InfoSalesReturnDetails2
                            InfoSalesReturnDetails2.Extra1 = "";
                            InfoSalesReturnDetails2.Extra2 = "";
                            InfoSalesReturnDetails2.ReturnDetails1Id = strSRDtls1Id;
                            InfoSalesReturnDetails2.UnitId = salesReturnDetails1InfoObj.UnitId;
                            // If the godown/batch table has rows for this product, one details2
                            // row and one stock posting are added per matching row. Otherwise a
                            // single row goes to "Primary Location" with batch "1" (the isDo
                            // branch).
                            if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                            {
                                if (dtblGdnAndBthDetails.Select("prdCode ='" + salesReturnDetails1InfoObj.ProductCode + "'").Length > 0)
                                {
                                    isDo = false;
                                    foreach (DataRow dRow in dtblGdnAndBthDetails.Rows)
                                    {
                                        if (dRow["prdCode"].ToString() == salesReturnDetails1InfoObj.ProductCode)
                                        {
                                            // Quantity, rate, free quantity and discount come from
                                            // the popup row only when the godown column is shown
                                            // and the grid quantity is read-only. Otherwise every
                                            // matching popup row takes the whole grid row's
                                            // values.
                                            if (dgvProduct.Columns["godownOrBatch"].Visible && dgvRow.Cells["quantity"].ReadOnly)
                                            {
                                                InfoSalesReturnDetails2.Rate = decimal.Parse(dRow["rate"].ToString()) * currencyConversionInfoObj.Rate;
                                                InfoSalesReturnDetails2.Qty = decimal.Parse(dRow["qty"].ToString());
                                                InfoSalesReturnDetails2.FreeQty = decimal.Parse(dRow["freeQty"].ToString() == "" ? "0" : dRow["freeQty"].ToString());
                                                InfoSalesReturnDetails2.DiscountPercentage = decimal.Parse(dRow["disPer"].ToString());
                                            }
                                            else
                                            {
                                                InfoSalesReturnDetails2.Rate = salesReturnDetails1InfoObj.Rate;
                                                InfoSalesReturnDetails2.Qty = salesReturnDetails1InfoObj.Qty;
                                                InfoSalesReturnDetails2.FreeQty = salesReturnDetails1InfoObj.FreeQty;
                                                InfoSalesReturnDetails2.DiscountPercentage = salesReturnDetails1InfoObj.DiscountPercentage;
                                            }
                                            InfoSalesReturnDetails2.SalesDetails2Id = dRow["modeId"].ToString();
                                            // An empty godown is stored as "Primary Location".
                                            InfoSalesReturnDetails2.GodownId = dRow["godown"].ToString() == "" ? "Primary Location" : dRow["godown"].ToString();

                                            if (dRow["batch"].ToString() != "")
                                            {
                                                BatchInfo infoBatch = new BatchInfo();
                                                infoBatch.BatchName = dRow["batch"].ToString();
                                                // Batch "NA" has no manufacture or expiry dates, so
                                                // 1/1/1753 is stored for both.
                                                if (infoBatch.BatchName != "NA")
                                                {
                                                    infoBatch.Mfd = DateTime.Parse(dRow["mfd"].ToString());
                                                    infoBatch.Expd = DateTime.Parse(dRow["expd"].ToString());
                                                }
                                                else
                                                {
                                                    infoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                    infoBatch.Expd = DateTime.Parse("1/1/1753");
                                                }
                                                infoBatch.Extra1 = "";
                                                infoBatch.Extra2 = "";
                                                // Saves the batch, or edits it, and returns the id
                                                // that the details2 row refers to.
                                                InfoSalesReturnDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(infoBatch);
                                            }
                                            else
                                            {
                                                // An empty batch name maps to batch "1".
                                                InfoSalesReturnDetails2.BatchId = "1";
                                            }
                                            // Rate times quantity with no discount applied. For
                                            // example, 12.5 × 4 = 50.
                                            InfoSalesReturnDetails2.Amount = InfoSalesReturnDetails2.Rate * InfoSalesReturnDetails2.Qty;
                                            SPSalesReturnDetails2.SalesReturnDetails2Add(InfoSalesReturnDetails2);
                                            AddtoStockPosting(salesReturnDetails1InfoObj.ProductCode, salesReturnDetails1InfoObj.ReturnMasterId);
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
                                InfoSalesReturnDetails2.Rate = salesReturnDetails1InfoObj.Rate;
                                InfoSalesReturnDetails2.Qty = salesReturnDetails1InfoObj.Qty;
                                InfoSalesReturnDetails2.FreeQty = salesReturnDetails1InfoObj.FreeQty;
                                InfoSalesReturnDetails2.SalesDetails2Id = "";
                                InfoSalesReturnDetails2.DiscountPercentage = salesReturnDetails1InfoObj.DiscountPercentage;
                                InfoSalesReturnDetails2.GodownId = "Primary Location";
                                InfoSalesReturnDetails2.BatchId = "1";
                                // The fallback row takes the grid row's amount rather than rate
                                // times quantity.
                                InfoSalesReturnDetails2.Amount = salesReturnDetails1InfoObj.Amount;
                                SPSalesReturnDetails2.SalesReturnDetails2Add(InfoSalesReturnDetails2);
                                AddtoStockPosting(salesReturnDetails1InfoObj.ProductCode, salesReturnDetails1InfoObj.ReturnMasterId);
                            }
                            #endregion
                        }
                    }
                }
                #endregion

                // Runs after all rows are saved. ReturnMasterId is the same for new and edited
                // returns here.
                SaveSalesLedgerPosting(salesReturnDetails1InfoObj.ReturnMasterId, currencyConversionInfoObj.Rate);

                #region PartyBalanceAdd
                // A bill-wise balance is recorded only for a return linked to an invoice, and only
                // when both the party ledger and the global setting use bill-by-bill.
                if (infoSaleReturnMaster.SalesMasterId != "")
                {
                    AccountLedgerInfo infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    if (infoAccountLedger.BillByBill && SettingsInfo._billByBill)
                    {
                        PartyBalanceInfo infoPartyBalance = new PartyBalanceInfo();
                        infoPartyBalance.AgainstvoucherNo = salesReturnDetails1InfoObj.ReturnMasterId;
                        infoPartyBalance.AgainstVoucherType = "Sales Return";
                        infoPartyBalance.BranchId = PublicVariables._branchId;
                        infoPartyBalance.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversionInfoObj.Rate;
                        infoPartyBalance.Debit = 0;
                        infoPartyBalance.CurrencyConversionId = currencyConversionInfoObj.CurrecyConversionId;
                        infoPartyBalance.CreditPeriod = infoAccountLedger.CreditPeriod;
                        infoPartyBalance.Date = DateTime.Parse(txtVoucherDate.Text);
                        infoPartyBalance.Extra1 = "";
                        infoPartyBalance.Extra2 = "";
                        infoPartyBalance.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                        infoPartyBalance.Optional = cbxOptional.Checked;
                        infoPartyBalance.ReferenceType = "Against";
                        // The credit is recorded against the sales invoice (type "Sales Invoice",
                        // reference "Against"), not against the return itself.
                        infoPartyBalance.VoucherNo = infoSaleReturnMaster.SalesMasterId;
                        infoPartyBalance.VoucherType = "Sales Invoice";
                        SPPartyBalance.PartyBalanceAdd(infoPartyBalance);
                    }
                }
                #endregion

                if (strSalesReturnIdToEdit == "")
                {
                    // The stored return number may differ from the one typed, so the user is told
                    // the new number.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Return number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("Sales9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region SaveSalesLedgerPosting
        /// <summary>
        /// Posts the return: the party is credited with the grand total, the sales account is
        /// debited with the grand total minus tax, and each non-zero tax row is debited. For a
        /// grand total of 110, tax of 10 and rate 1, this is credit 110 against debits of 100 and
        /// 10. One posting object is reused, so voucher, date and optional flag carry over.
        /// </summary>
        public void SaveSalesLedgerPosting(string strPrMId, decimal dConRate)
        {
            try
            {
                LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();
                #region Credit
                infoLedgerPosting.VoucherNo = strPrMId;
                infoLedgerPosting.VoucherType = "Sales Return";
                infoLedgerPosting.Optional = cbxOptional.Checked;
                infoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                infoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                // decimal.Parse accepts the space left after removing the currency, so there is no
                // Trim here.
                infoLedgerPosting.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                infoLedgerPosting.Debit = 0;
                infoLedgerPosting.Extra1 = "";
                infoLedgerPosting.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                infoLedgerPosting.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                infoLedgerPosting.Debit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim())
                                        - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                infoLedgerPosting.Credit = 0;
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                // Tax ledgers are posted only while the tax grid is visible, and rows with a zero
                // amount are skipped.
                if (dgvTax.Visible)
                {
                    foreach (DataGridViewRow dgvRow in dgvTax.Rows)
                    {
                        if (decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) != 0)
                        {
                            infoLedgerPosting.LedgerId = dgvRow.Cells["ledgerId"].Value.ToString();
                            infoLedgerPosting.Debit = decimal.Parse(dgvRow.Cells["amt"].Value.ToString()) * dConRate;
                            infoLedgerPosting.Credit = 0;
                            SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales67" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region RemoveRow
        /// <summary>
        /// A committed row is removed together with its godown/batch entries. The grid's new-row
        /// placeholder cannot be removed, so its cells are cleared instead.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                Boolean isRefExist = true;
                int coloumnIndx = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (isRefExist)
                    {
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Keeps only the other products' entries. When none remain, the
                                // table is replaced by one with no columns, which the
                                // Columns.Count checks treat as no split at all.
                                DataRow[] ss = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                if (ss.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(ss);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new DataTable();
                                }
                            }
                        }
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                        // After removal there may be no current row, for example when the grid is
                        // left with no rows. Otherwise focus returns to the same column.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[coloumnIndx];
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
                    DataGridViewComboBoxCell unitCell = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell unitCellRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    // Values are set to null before the lists are detached so the combo cells
                    // never hold a value missing from their list.
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    unitCell.DataSource = null;
                    unitCellRate.DataSource = null;
                    // isRemove is true only while the header and check cells are being cleared.
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[coloumnIndx];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region DeleteSalesReturn
        /// <summary>
        /// Deletes the return being edited, with its stock and ledger postings. A screen opened
        /// from another form closes; otherwise it is reset for a new entry.
        /// </summary>
        public void DeleteSalesReturn()
        {
            try
            {
                SPSalesReturnMaster.SalesReturnMasterDelete(this.strSalesReturnIdToEdit);
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strSalesReturnIdToEdit, "Sales Return", PublicVariables._branchId);
                SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strSalesReturnIdToEdit, "Sales Return");
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                if (isFromOther)
                {
                    Close();
                }
                else
                {
                    ClearSalesReturn();
                    // The godown/batch split of the deleted return must not carry over to the next
                    // entry.
                    dtblGdnAndBthDetails = new DataTable();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region ClearSalesReturn,Refresh
        /// <summary>
        /// Resets the screen to a new, unsaved return. Emptying strSalesReturnIdToEdit makes the
        /// next save an add.
        /// </summary>
        public void ClearSalesReturn()
        {
            try
            {
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strCrdPeriod = "";
                strSalesReturnIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                strPricinglvl = "";
                cbxOptional.Checked = false;
                // Keeps the "amount currency" label format that the save code parses.
                lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                btnSearch.Enabled = true;
                cmbInvoiceNo.Enabled = true;
                InitialSettingsForSave();
                CommonInitialSettings();

                txtLRNo.Clear();
                txtTransportation.Clear();

                btnClear.Text = "Clear";
                btnSave.Text = "Save";

                cmbSalesMan.Enabled = true;
                cmbPricingLevel.Enabled = true;
                cmbCashOrParty.Enabled = true;
                cmbSalesAcc.Enabled = true;
                cmbTaxType.Enabled = true;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                // When the screen was opened from another form, the tracked forms are closed and
                // cleared, and the screen stops being treated as opened from another form.
                if (isFromOther)
                {
                    if (objfrmSalesReturnRegister != null)
                    {
                        objfrmSalesReturnRegister.Close();
                        objfrmSalesReturnRegister = null;
                    }
                    if (objrptSalesReturn != null)
                    {
                        objrptSalesReturn.Close();
                        objrptSalesReturn = null;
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
                    this.BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region FillProductToGrid
        /// <summary>
        /// Adds each product code from column 0 of the table, skipping codes already in the grid.
        /// </summary>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                Boolean isAdd;
                foreach (DataRow dtRow in dtblProduct.Rows)
                {
                    isAdd = true;
                    foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                    {
                        if (dgvRow.Cells["productCode"].Value != null)
                            if (dgvRow.Cells["productCode"].Value.ToString() == dtRow.ItemArray[0].ToString())
                            {
                                isAdd = false;
                            }
                    }
                    if (isAdd)
                    {
                        dgvProduct.Rows.Add();
                        // Rows.Add inserts above the new-row placeholder, so Count - 2 is the row
                        // just added.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtRow.ItemArray[0].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dtRow.ItemArray[0].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region SearchProduct
        /// <summary>
        /// Only one product popup is kept open. This form stays disabled until the popup hands
        /// control back.
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                frmProductPopUp objfrmProductPopUp = new frmProductPopUp();
                frmProductPopUp fproductPop = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (fproductPop != null)
                {
                    fproductPop.Close();
                }
                objfrmProductPopUp.CallFromSalesReturn(this);
                objfrmProductPopUp.Cursor = Cursors.Default;
                objfrmProductPopUp.MdiParent = this.MdiParent;
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region PopUpGodownAndBatch
        /// <summary>
        /// Opens the godown/batch popup for one product with only that product's existing split
        /// rows, or an empty table if there are none. Nothing opens while the form is closing.
        /// </summary>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                if (!isFormClosing)
                {

                    frmInvoiceGodownAndBatchPopUp objGodownAndBatch = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblGodownBatch = new DataTable();
                    DataRow[] drRow;
                    DataSet ds;

                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        drRow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drRow.Length > 0)
                        {
                            ds = new DataSet();
                            ds.Merge(drRow);
                            dtblGodownBatch = ds.Tables[0];
                        }
                    }
                    // The default rate uses the pricing level and voucher date currently on
                    // screen.
                    decimal dRate = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));
                    // The flag passed is true only when an invoice is selected.
                    if (cmbInvoiceNo.SelectedValue == null)
                    {
                        objGodownAndBatch.CallFromSalesReturn(this, strPrdCode, dtblGodownBatch, false, strSalesReturnIdToEdit, dRate);
                    }
                    else
                    {
                        objGodownAndBatch.CallFromSalesReturn(this, strPrdCode, dtblGodownBatch, true, strSalesReturnIdToEdit, dRate);
                    }
                    objGodownAndBatch.Cursor = Cursors.Default;
                    objGodownAndBatch.MdiParent = this.MdiParent;
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion

        #region DoWhenReturningFromAccountLedgerForm

        /// <summary>
        /// Called when the ledger form returns. It re-enables this form, refills the party list,
        /// and selects the given ledger, else the previous one, else nothing.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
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
                // If the id is not in the refilled list, SelectedValue stays null, so the previous
                // ledger is tried again.
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                cmbCashOrParty.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion
    }
}
