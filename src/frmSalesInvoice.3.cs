using System;
using System.Data;
using System.Drawing;

using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net.Mail;


namespace ValtaTra
{
    internal partial class frmSalesInvoice : Form
    {
        #region Functions ......

        /// <summary>
        /// Writes the interest settings for this sales voucher and ledger. If settings already
        /// exist, they are edited and their detail rows deleted and added again, so the details are
        /// replaced, not merged.
        /// </summary>
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            try
            {
                IntrestParameterSettingsInfo InterestInfo = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo InterestDetailsInfo = new IntrestParameterDetailsInfo();
                string strIntrestParameterSettingsId = "";
                DataTable dtblIntrestParameterSettingsAdd = new DataTable();
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    // An empty id means no settings exist yet for this voucher, type and ledger,
                    // so a new settings row is added.
                    strIntrestParameterSettingsId = Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Sales Invoice", strLedgerId);
                    InterestInfo.VoucherNo = voucherNo;
                    InterestInfo.VoucherType = "Sales Invoice";
                    InterestInfo.LedgerId = strLedgerId;
                    InterestInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    // Payable is false because a sales invoice is a receivable for the party.
                    InterestInfo.Payable = false;
                    InterestInfo.Optional = cbxOptional.Checked;
                    InterestInfo.BranchId = PublicVariables._branchId;
                    InterestInfo.Extra1 = "";
                    InterestInfo.Extra2 = "";
                    if (strIntrestParameterSettingsId == "")
                        dtblIntrestParameterSettingsAdd = Spinterest.IntrestParameterSettingsAdd(InterestInfo);
                    else
                    {
                        InterestInfo.ParameterId = strIntrestParameterSettingsId;
                        Spinterest.IntrestParameterSettingsEdit(InterestInfo);
                        SpInterestDetails.IntrestParameterDetailsDelete(InterestInfo.ParameterId);
                    }
                    foreach (DataRow item1 in dtblInterestParameter.Rows)
                    {
                        // Only the interest rows whose first column holds this ledger id are
                        // copied.
                        if (item1.ItemArray[0].ToString() == strLedgerId)
                        {
                            if (strIntrestParameterSettingsId == "")
                                InterestDetailsInfo.ParameterId = dtblIntrestParameterSettingsAdd.Rows[0].ItemArray[0].ToString();
                            else
                                InterestDetailsInfo.ParameterId = strIntrestParameterSettingsId;
                            InterestDetailsInfo.FromDate = DateTime.Parse(item1.ItemArray[1].ToString());
                            InterestDetailsInfo.Todate = DateTime.Parse(item1.ItemArray[2].ToString());
                            // The stored rate is the row's rate multiplied by the passed rate,
                            // which SaveOrEdit supplies as the conversion rate. Example: 2 times
                            // 3.5 gives 7.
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
        /// Flags lines whose quantity plus free quantity exceeds the stock returned for the
        /// product. The negative stock setting then decides the result: "Warn" asks the user,
        /// "Block" stops, and any other value lets the save go on.
        /// </summary>
        private bool CheckNoNegativeStock()
        {
            bool isPositive = true;
            foreach (DataGridViewRow r in dgvProduct.Rows)
            {
                // Rows with no check value or with "x" are skipped, as is the grid's new row.
                if (r.Cells["check"].Value != null)
                    if (r.Cells["check"].Value.ToString() != "x")
                    {
                        if (!r.IsNewRow)
                        {
                            
                            // The edited invoice id is passed, and it is empty for a new invoice.
                            // A null free quantity counts as 0. Example: stock 10, qty 8 and free
                            // 3 need 11, so the row turns red.
                            if (SPProduct.ProductViewActiveWithStock("Sales Invoice", strSalesInvoiceIdToEdit, (r.Cells["productcode"].Value.ToString())) <
                                decimal.Parse(r.Cells["quantity"].Value.ToString()) + decimal.Parse(r.Cells["freeQty"].Value==null ? "0" : r.Cells["freeQty"].Value.ToString()))
                            {
                                r.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                                isPositive = false;
                            }
                            else
                            {
                                // Rows that pass are reset to the normal, non-error colour.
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
        /// Flags lines that have a batch whose expiry date is before the voucher date. A batch
        /// expiring on the voucher date still passes. The setting held in _extra1 decides the
        /// result: "Warn", "Block", or continue.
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
                                    // isRed stays true while no batch of the product has expired,
                                    // so true gives the normal colour.
                                    isRed = true;
                                    foreach (DataRow item in dtblEx.Rows)
                                    {
                                        if (item["mfd"] != null && item["expd"] != null)
                                        {
                                            // Batches missing either date are never treated as
                                            // expired.
                                            if (item["mfd"].ToString() != "" && item["expd"].ToString() != "")
                                            {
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

        /// <summary>
        /// Only in "Dr" mode, only the first additional cost row is checked for a cash or bank
        /// account. An empty or absent table passes.
        /// </summary>
        private bool CheckHasBankOrCashAccForAdditinalCost()
        {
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
            try
            {
                CurrencyInfo currinfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                SalesMasterInfo saleMaster = new SalesMasterInfo();
                saleMaster.InvoiceNo = txtInvoiceNo.Text;
                saleMaster.Date = DateTime.Parse(txtVoucherDate.Text);
                saleMaster.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                saleMaster.SalesAccount = cmbSalesAcc.SelectedValue.ToString();
                saleMaster.PackageSale = false;
                saleMaster.CustomerName = txtCustomer.Text; 
                saleMaster.PricingLevelId = cmbPricingLevel.SelectedValue.ToString();
                // The salesman is optional, so a missing selection is stored as an empty string.
                saleMaster.EmployeeId = cmbSalesMan.SelectedValue == null ? "" : cmbSalesMan.SelectedValue.ToString();
                saleMaster.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                saleMaster.UserId = PublicVariables._currentUserId;
                saleMaster.Narration = txtNarration.Text.Trim();
                // The conversion rate is the one valid for this currency, voucher date and branch,
                // so changing the date can change every stored amount.
                saleMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo convinfo = SPCurrencyConversion.CurrencyConversionView(saleMaster.CurrecyConversionId);
                // Totals are shown in the selected currency with the currency text inside the
                // label. That text is stripped and the number multiplied by the conversion rate,
                // so stored amounts are in the converted currency. Example: a label reading 100 at
                // rate 3.5 stores 350.
                saleMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * convinfo.Rate;
                saleMaster.Optional = cbxOptional.Checked;
                saleMaster.TaxType = cmbTaxType.Text;
                saleMaster.AdditionalCost = decimal.Parse(txtAddtional.Text) * convinfo.Rate;
                saleMaster.BillDiscount = decimal.Parse(txtBillDis.Text) * convinfo.Rate;
                saleMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * convinfo.Rate;
                if (cmbTaxType.Text == "NA")
                {
                    saleMaster.TaxId2 = "1";
                    saleMaster.TaxId1 = "1";
                    saleMaster.TaxAmount1 = 0;
                    saleMaster.TaxAmount2 = 0;
                }
                else
                {
                    foreach (DataGridViewRow r in dgvTax.Rows)
                    {
                        if (r.Cells["mode"].Value != null)
                        {
                            // Product-level tax fills only TaxId2, from a "Bill-Tax" row.
                            // Bill-level tax fills only TaxId1, from a "Bill-Bill" row. The other
                            // slot stays "1" with 0.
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
                    // No matching tax row was found, so the same "1" placeholder used for "NA" tax
                    // is applied.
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
                // The sales mode decides which of the order or delivery note ids is set. The other
                // is "NA", and both are "NA" for a plain sale.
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
                if (strSalesInvoiceIdToEdit == "")
                {
                    dtblSales = SPSalesMaster.SalesMasterAdd(saleMaster);
                }
                else
                {
                    saleMaster.SalesMasterId = strSalesInvoiceIdToEdit;
                    SPSalesMaster.SalesMasterEdit(saleMaster);
                    // On edit, load the stored godown/batch rows for this invoice. The loop below
                    // narrows this table down to the rows the screen no longer holds.
                    DataTable dtblSales2 = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow item in dtblGdnAndBthDetails.Rows)
                        {
                            if (item["id"].ToString() != "")
                            {
                                // Keeps only the stored rows whose id differs from this batch row.
                                // After the loop, only ids that no batch row still holds are left.
                                // Example: stored ids 5, 6 and 7 with batch rows 5 and 7 leave
                                // only 6, which is then deleted.
                                DataRow[] rows = dtblSales2.Select("id <>'" + (item["id"].ToString()) + "'");
                                if (rows.Length > 0)
                                {

                                    DataSet ds4 = new DataSet();
                                    // Merging the selected rows into a fresh DataSet turns the
                                    // DataRow array back into a table for the next pass.
                                    ds4.Merge(rows);
                                    dtblSales2 = ds4.Tables[0];
                                }
                                else
                                {
                                    // No stored row differs from this id, so nothing is left to
                                    // delete.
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
                    // On a new invoice, the first cell of the returned row is the new master id.
                    // It is used for printing and for every detail row.
                    strPrintId = dtblSales.Rows[0].ItemArray[0].ToString();
                    salesDetails1.SalesMasterId = dtblSales.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On edit, stock, ledger, additional cost and party balance records for the
                    // voucher are deleted and written again below from the current screen. They
                    // are rebuilt, not adjusted.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Sales Invoice", strSalesInvoiceIdToEdit);
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesInvoiceIdToEdit, "Sales Invoice");
                    // strParaId is empty when no interest settings were loaded for this invoice,
                    // so there is nothing to delete.
                    if (strParaId != "")
                    {
                        Spinterest.IntrestParameterSettingsDelete(strParaId, "Sales Invoice");
                    }
                    // Walks the ids that RemoveRow queued and stops at the first null slot. The
                    // ids must be packed from index 0 with a null after the last one.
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
                foreach (DataGridViewRow r in dgvProduct.Rows)
                {
                    if (r.Cells["check"].Value != null)
                        if (r.Cells["check"].Value.ToString() != "x")
                        {
                            if (!r.IsNewRow)
                            {
                                if (cmbSalesMode.Text == "Against Order")
                                {
                                    // The orderDtlsId column holds the order detail id or the
                                    // delivery note detail id, depending on the sales mode.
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
                                ProductDetailsInfo orginalPrdInfo = SPProductDetails.ProductDetailsViewByBranch(salesDetails1.ProductCode);
                                salesDetails1.Qty = decimal.Parse(r.Cells["quantity"].Value.ToString());
                                // Free quantity is stored only when the free quantity setting is
                                // on; otherwise it is 0 whatever the grid shows.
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
                                // Every saved line overwrites the product's stored sales rate with
                                // this line's rate after conversion.
                                orginalPrdInfo.SalesRate = salesDetails1.Rate;
                                SPProductDetails.ProductDetailsEdit(orginalPrdInfo);
                                salesDetails1.GrossAmount = decimal.Parse(r.Cells["gv"].Value.ToString()) *convinfo.Rate;
                                salesDetails1.DiscountPercentage = decimal.Parse(r.Cells["discountPer"].Value.ToString());
                                salesDetails1.NetAmount = decimal.Parse(r.Cells["netValue"].Value.ToString()) * convinfo.Rate;
                                // Per-line tax is read only while the tax column is visible. A
                                // hidden column stores tax "1", type "NA" and amount 0.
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
                                // An empty detailsId marks a line not yet saved, so it is
                                // inserted. Otherwise it is edited in place under its existing id.
                                if ((r.Cells["detailsId"].Value == null ? "" : r.Cells["detailsId"].Value.ToString())=="")
                                    strSalesDetails1Id = SPSalesDetails1.SalesDetails1Add(salesDetails1);
                                else
                                {
                                    salesDetails1.SalesDetails1Id = r.Cells["detailsId"].Value.ToString();
                                    strSalesDetails1Id = r.Cells["detailsId"].Value.ToString();
                                    SPSalesDetails1.SalesDetails1Edit(salesDetails1);
                                }
                                InfoSalesDetails2.Extra1 = "";
                                InfoSalesDetails2.Extra2 = "";
                                InfoSalesDetails2.SalesDetails1Id = strSalesDetails1Id;
                                InfoSalesDetails2.UnitId = salesDetails1.UnitId;
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + (salesDetails1.ProductCode) + "'").Length > 0)
                                    {
                                        // isDo is false while this product has batch rows. When it
                                        // stays true, the line is stored as one detail row in
                                        // "Primary Location" with batch "1".
                                        isDo = false;
                                        foreach (DataRow item in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (item["prdCode"].ToString() == salesDetails1.ProductCode)
                                            {
                                                // A visible godown/batch column together with a
                                                // read-only quantity means the line's quantity is
                                                // split over batch rows. Each batch row then keeps
                                                // its own rate, quantity and discount. Otherwise the
                                                // line's own values are copied.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && r.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoSalesDetails2.Rate = decimal.Parse(item["rate"].ToString()) * convinfo.Rate;
                                                    InfoSalesDetails2.Qty = decimal.Parse(item["qty"].ToString());
                                                    // An empty free quantity in a batch row counts as 0.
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

                                                // Batch rows without a delivery note detail id are
                                                // stored as "NA".
                                                InfoSalesDetails2.DeliveryNoteDetails2Id = item["modeId"].ToString()=="" ? "NA" : item["modeId"].ToString();
                                                // An empty godown falls back to "Primary Location".
                                                InfoSalesDetails2.GodownId = item["godown"].ToString() == "" ? "Primary Location" : item["godown"].ToString();
                                                if (item["batch"].ToString() != "")
                                                {
                                                    BatchInfo bInfo = new BatchInfo();
                                                    bInfo.BatchName = item["batch"].ToString();
                                                    // Only named batches have their dates parsed, so
                                                    // their mfd and expd must hold valid dates.
                                                    if (bInfo.BatchName != "NA")
                                                    {
                                                        bInfo.Mfd = DateTime.Parse(item["mfd"].ToString());
                                                        bInfo.Expd = DateTime.Parse(item["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        // An "NA" batch carries fixed placeholder dates
                                                        // instead of parsing mfd and expd.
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
                                                // The detail amount is rate times quantity only.
                                                // Free quantity and discount are left out. Example:
                                                // rate 12.50 and qty 4 give 50.
                                                InfoSalesDetails2.Amount = InfoSalesDetails2.Rate * InfoSalesDetails2.Qty;
                                                if (item["id"].ToString() == "")
                                                {
                                                    SPSalesDetails2.SalesDetails2Add(InfoSalesDetails2);

                                                }
                                                else
                                                {
                                                    InfoSalesDetails2.SalesDetails2Id = item["id"].ToString();
                                                    SPSalesDetails2.SalesDetails2Edit(InfoSalesDetails2);

                                                }
                                                // Runs once for each batch row of the product, with
                                                // the same product code and voucher each time.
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
               
                // Postings are written after all detail rows, using the master id of the saved or
                // edited invoice.
                SavePurchaseLedgerPosting(salesDetails1.SalesMasterId, convinfo.Rate);
                AddtoAdditionalCostAndLedgerPost(salesDetails1.SalesMasterId, convinfo.Rate);
                AccountLedgerInfo ledinfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                // Interest settings are written only when both the party ledger and the interest
                // calculation setting allow it.
                if (ledinfo.InterestOrNot && SettingsInfo._interestCalculation)
                {
                    DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), salesDetails1.SalesMasterId, convinfo.Rate);
                }
                // A bill-by-bill party gets a "New" reference debited with the converted grand
                // total.
                if (ledinfo.BillByBill && SettingsInfo._billByBill)
                {
                    PartyBalanceInfo partyinfo = new PartyBalanceInfo();
                    partyinfo.AgainstvoucherNo = "NA";
                    partyinfo.AgainstVoucherType = "NA";
                    partyinfo.BranchId = PublicVariables._branchId;
                    partyinfo.Credit = 0;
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
                if (strSalesInvoiceIdToEdit == "")
                {
                    // The insert returns the invoice number it actually used in the second column.
                    // The user is told when it differs from the number typed.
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
                DravitroMessage.Show("PI9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Posts the voucher to the ledgers. The party is debited with the grand total and the
        /// sales account credited with the goods value. Each tax row with a nonzero amount is
        /// credited to its own ledger. One info object is reused, so voucher, date and optional
        /// flag carry over between postings.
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
                ledPostInfo.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                ledPostInfo.Extra1 = "";
                ledPostInfo.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                ledPostInfo.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                ledPostInfo.Debit = 0;
                    // In "Cr" mode the additional cost is taken out of the sales credit. Example:
                    // grand 1180, additional 50 and tax 180 credit sales with 950. In "Dr" mode
                    // the same figures credit 1000.
                    if (cmbDrOrCr.Text == "Cr")
                    {
                        ledPostInfo.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                        SPLedgerPosting.LedgerPostingAdd(ledPostInfo);
                        if (dgvTax.Visible)
                        {
                            foreach (DataGridViewRow r in dgvTax.Rows)
                            {
                                // Tax rows with a zero amount get no posting.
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
            }
        }

        /// <summary>
        /// Removes the current product line. Lines referenced elsewhere are refused. A saved line's
        /// id is queued in strArrOfRemove and deleted only on the next save.
        /// </summary>
        public void RemoveRow()
        {

            try
            {
                bool chkCndn = true;
                // The column index is kept so focus returns to the same column after removal.
                int removeFocus = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        // A "refer" value of "y" marks a line that cannot be removed.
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
                                    // The queued ids are deleted in SaveOrEdit, stopping at the
                                    // first null slot.
                                    strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    inArrOfRemoveIndex++;
                                }
                            }                           
                        }
                    }
                    if (chkCndn)
                    {
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count>0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                // Drops every batch row with this product code, leaving the
                                // others. When nothing is left, the batch table becomes an empty
                                // table without columns.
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
                    // The grid's new row cannot be removed, so its cells are cleared instead.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";


                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell aa = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell dd = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    // Unit combo sources are dropped together with their values.
                    aa.DataSource = null;
                    dd.DataSource = null;
                    // isRemove is true only while the cells are being cleared.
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

        /// <summary>
        /// Deletes the invoice only if the master delete succeeds. That call returns false when
        /// references exist. Stock and ledger postings are removed only after it succeeds.
        /// </summary>
        public  void DeleteSalesInvoice()
        {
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
                    // When the form was opened from another screen it closes; otherwise it is
                    // cleared for a new invoice together with the batch table.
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
    }
}
