using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DravitroAccounting.DAL;
using DravitroAccounting.BLL;


namespace ValtaTra
{
    /// <summary>
    /// Class design for package sale
    /// </summary>
    partial class frmPackageSale : Form
    {
        /// <summary>
        /// Current details add in additional coloumn in package details datatable
        /// </summary>
        public void ColumnAdd()
        {
            try
            {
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
                if ((dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo taxInfo = SpTax.TaxMasterView(dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal dtaxAmt = 0;

                        if (dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            dtaxAmt = (dNetValue * taxInfo.Rate) / (taxInfo.Rate + 100);
                        }
                        else
                        {
                            dtaxAmt = (dNetValue * taxInfo.Rate) / 100;
                        }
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
                    dAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }
                if ((dtblAdditionalCost != null) && (dtblAdditionalCost.Rows.Count != 0) && (dAmt != 0))
                {
                    // Ledger posting
                    LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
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
                        if ((dtblRow["ledgerId"] != null) && dtblRow["ledgerId"].ToString().Trim() != "")
                        {
                            // Ledger posting
                            infoLedgerPosting.LedgerId = dtblRow["ledgerId"].ToString();
                            infoLedgerPosting.Credit = 0;
                            infoLedgerPosting.Debit = 0;
                            try
                            {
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
                if (dtblInterestParameter.Rows.Count > 0)
                {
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

                    if (strParaId == "")
                        dtblIntrest = Spinterest.IntrestParameterSettingsAdd(infoIntrestParameterSettings);
                    else
                    {
                        infoIntrestParameterSettings.ParameterId = strParaId;
                        Spinterest.IntrestParameterSettingsEdit(infoIntrestParameterSettings);
                        SpInterestDetails.IntrestParameterDetailsDelete(infoIntrestParameterSettings.ParameterId);
                    }

                    foreach (DataRow dr in dtblInterestParameter.Rows)
                    {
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
            bool isDo = true;
            foreach (DataGridViewRow dgvr in dgvProduct.Rows)
            {
                if (dgvr.Cells["check"].Value != null)
                    if (dgvr.Cells["check"].Value.ToString() != "x")
                    {
                        if (!dgvr.IsNewRow && !dgvr.ReadOnly)
                        {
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
                infoSalesMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo currencyConversions = SPCurrencyConversion.CurrencyConversionView(infoSalesMaster.CurrecyConversionId);
                infoSalesMaster.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversions.Rate;
                infoSalesMaster.Optional = cbxOptional.Checked;
                infoSalesMaster.TaxType = cmbTaxType.Text;
                infoSalesMaster.AdditionalCost = decimal.Parse(txtAddtional.Text) * currencyConversions.Rate;
                infoSalesMaster.BillDiscount = decimal.Parse(txtBillDis.Text) * currencyConversions.Rate;
                infoSalesMaster.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * currencyConversions.Rate;

                // Getting tax id and tax amt ,if tax type is Na

                if (cmbTaxType.Text == "NA")
                {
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
                infoSalesMaster.DeliveryNoteMasterId = "NA";
                infoSalesMaster.OrderMasterId = "NA";

                DataTable dtblReturn = new DataTable();
                //if saving
                if (strSalesInvoiceIdToEdit == "")
                {
                    dtblReturn = SPSalesMaster.SalesMasterAdd(infoSalesMaster);
                }
                else
                {
                    infoSalesMaster.SalesMasterId = strSalesInvoiceIdToEdit;
                    SPSalesMaster.SalesMasterEdit(infoSalesMaster);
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
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strSalesInvoiceIdToEdit, "Sales Invoice", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Sales Invoice", strSalesInvoiceIdToEdit);
                    SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (strParaId != "")
                    {
                        Spinterest.IntrestParameterSettingsDelete(strParaId, "Sales Invoice");
                    }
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
                foreach (DataGridViewRow dgvRow in dgvProduct.Rows)
                {
                    if (dgvRow.Cells["check"].Value != null)
                        if (dgvRow.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dgvRow.IsNewRow)
                            {
                                if (dgvRow.ReadOnly)
                                {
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
                                        DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode ='" + infoSalesDetails1.ProductCode + "'");

                                        if (rows.Length > 0)
                                        {
                                            isDo = false;
                                            foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                                            {
                                                if (dr["prdCode"].ToString() == infoSalesDetails1.ProductCode)
                                                {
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
                                                    InfoSalesDetails2.DeliveryNoteDetails2Id = dr["modeId"].ToString() == "" ? "NA" : dr["modeId"].ToString();
                                                    InfoSalesDetails2.GodownId = dr["godown"].ToString() == "" ? "Primary Location" : dr["godown"].ToString();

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
                                                    InfoSalesDetails2.Amount = InfoSalesDetails2.Rate * InfoSalesDetails2.Qty;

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

                SavePurchaseLedgerPosting(infoSalesDetails1.SalesMasterId, currencyConversions.Rate);
                AddtoAdditionalCostAndLedgerPost(infoSalesDetails1.SalesMasterId, currencyConversions.Rate);

                AccountLedgerInfo InfoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                if (InfoAccountLedger.InterestOrNot && SettingsInfo._interestCalculation)
                {
                    DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), infoSalesDetails1.SalesMasterId, currencyConversions.Rate);
                }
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
                infoLedgerPosting.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                infoLedgerPosting.Credit = 0;
                infoLedgerPosting.Debit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "")) * dConRate;
                infoLedgerPosting.Extra1 = "";
                infoLedgerPosting.Extra2 = "";
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);


                infoLedgerPosting.LedgerId = cmbSalesAcc.SelectedValue.ToString();
                infoLedgerPosting.Debit = 0;
                if (cmbDrOrCr.Text == "Cr")
                {
                    infoLedgerPosting.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                }
                else
                {
                    infoLedgerPosting.Credit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) * dConRate;
                }
                SPLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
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
