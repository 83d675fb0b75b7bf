using System;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.IO.Ports;
namespace ValtaTra
{
    partial class frmSalesInvoice : Form
    {
        #region Function definitions
        /// <summary>
        /// Returns the form to new-invoice state. When it was opened from another screen, it also
        /// closes the register and report forms that led here.
        /// </summary>
        public void ClearSalesInvoice()
        {
            try
            {
                strDate = "";
                strPricinglvl = "";
                strCrdPeriod = "";
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strSalesInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtCustomer.Clear();
                txtAddtional.Text = txtCreditPeriod.Text = txtBillDis.Text = "0";
                cbxOptional.Checked = false;
                // Totals show zero followed by the currently selected currency text.
                lblGrand.Text = lblTaxAmt.Text = lblTotal.Text = "0 " + cmbCurrency.Text;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtCreditPeriod.ReadOnly = false;
                cmbSalesMode.Enabled = true;
                cmbOrderorDeliveryNo.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;
                // Currency is re-enabled only when multi-currency is on; otherwise its enabled
                // state is left unchanged.
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                cmbPricingLevel.Enabled = true;

                //if the user navigate from some other form
                if (isFromOther)
                {
                    // Each opener form is closed and its reference nulled, so a later clear does
                    // not close it again.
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
                    if (objVoucherSearch!=null)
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
                    if (objrptcashflow != null)
                    {
                        objrptcashflow.Close();
                        objrptcashflow = null;
                    }
                    this.BringToFront();
                    // The flag is reset so the next clear leaves other forms alone.
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool isExist;
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    // true here means the product code is not in the grid yet. Codes already
                    // present are skipped, so the same product is never added twice.
                    isExist = true;
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if (dgvr.Cells["productCode"].Value != null)
                            if (dgvr.Cells["productCode"].Value.ToString() == dr.ItemArray[0].ToString())
                            {
                                isExist = false;
                            }
                    }
                    if (isExist)
                    {
                        // The grid's last row is its new-row placeholder, so the row just added
                        // sits at Count - 2. For example, with 3 lines before the add, Count
                        // becomes 5 and the new row is index 3.
                        dgvProduct.Rows.Add();
                        // The product combo fill below receives only the grid, so the current cell
                        // is moved to the new row's product cell first.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[0].ToString();
                        // Rate comes from the selected pricing level and the voucher date. A
                        // voucher date text that does not parse, or no pricing level selected,
                        // throws and is reported as PI14.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = (SPProduct.ProductRateForSale(dr.ItemArray[0].ToString(),
                            cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text))).ToString();
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SearchProduct()
        {
            try
            {
                frmProductPopUp frmPrdPopUp = new frmProductPopUp();
                // Any product popup already open is closed, so only one is active for this
                // invoice.
                frmProductPopUp frmPrdPopUpOpenCheck = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frmPrdPopUpOpenCheck != null)
                {
                    frmPrdPopUpOpenCheck.Close();
                }
                frmPrdPopUp.CallFromSalesInvoice(this);
                frmPrdPopUp.Cursor = Cursors.Default;
                frmPrdPopUp.MdiParent = MdiParent;
                // The form stays disabled until the popup re-enables it, in the way
                // DoWhenReturningFromAccountLedgerForm does.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // No popup is opened once the form has started closing.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp frmGdnAndBth = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtblgdnbthdtls = new DataTable();
                    // Collects the godown/batch rows already entered for this product. Merging
                    // them into a DataSet gives the popup its own table with the same columns.
                    // When there are none, the popup gets an empty table.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] drrow = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drrow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(drrow);
                            dtblgdnbthdtls = ds.Tables[0];
                        }

                    }



                    decimal decrate = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text));
                    string strordrDtlsId = dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value.ToString();
                    // An empty order detail id is treated as "NA". The popup gets true only for a
                    // delivery-note invoice whose row is linked to a detail.
                    strordrDtlsId = strordrDtlsId == "" ? "NA" : strordrDtlsId;
                    if (cmbSalesMode.Text == "Against Delivery Note" && strordrDtlsId != "NA")
                    {
                        frmGdnAndBth.CallFromSalesInvoice(this, strPrdCode, dtblgdnbthdtls, decrate, true, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    }
                    else
                    {
                        frmGdnAndBth.CallFromSalesInvoice(this, strPrdCode, dtblgdnbthdtls, decrate, false, strSalesInvoiceIdToEdit, DateTime.Parse(txtVoucherDate.Text));
                    }
                    frmGdnAndBth.Cursor = Cursors.Default;
                    frmGdnAndBth.MdiParent = MdiParent;
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Called when the ledger form returns. The combo is refilled so a ledger created there can
        /// be selected.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // This form was disabled while the other form was open, and is re-enabled here.
                this.Enabled = true;
                FillCashOrPartyCombo();
                // Selection priority: the returned ledger, else the previous ledger, else nothing.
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
                // If the returned id is not in the refilled combo, SelectedValue stays null and
                // the previous ledger is restored.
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
                DravitroMessage.Show("PI17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        /// <summary>
        /// Rebuilds dtblInterestParameter from the interest terms saved for this invoice. The local
        /// dtblIntrestParameter, spelled differently, is the source. Every value is stored as text.
        /// </summary>
        public void FillInterestParameterDatatable()
        {
            try
            {
                CreatingInterestDatatable();
                IntrestParameterSettingsSP objIntrest = new IntrestParameterSettingsSP();
                DataTable dtblIntrestParameter = objIntrest.InterestParameterByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                if (dtblIntrestParameter.Rows.Count > 0)
                {
                    for (int intCount = 0; intCount < dtblIntrestParameter.Rows.Count; intCount++)
                    {
                        DataRow rw = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(rw);
                        rw["LedgerId"] = dtblIntrestParameter.Rows[intCount]["ledgerId"].ToString();
                        rw["From"] = dtblIntrestParameter.Rows[intCount]["FromDate"].ToString();
                        rw["To"] = dtblIntrestParameter.Rows[intCount]["ToDate"].ToString();
                        rw["Interest"] = dtblIntrestParameter.Rows[intCount]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SalesInvoiceView()
        {
            try
            {
                // isEditFill stays true while saved data is loaded. FillOrderDetails returns
                // without doing anything while it is set, so selecting the order or delivery
                // number at 285 or 292 does not wipe the lines loaded here.
                isEditFill = true;
                FillTaxGrid();
                DataTable dtblMaster = SPSalesMaster.SalesMasterViewBySalesMasterId(strSalesInvoiceIdToEdit);
                // A saved master row is required; with none, Rows[0] throws and the error is shown
                // as PI18.
                txtInvoiceNo.Text = dtblMaster.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtblMaster.Rows[0]["additionalCost"].ToString();
                txtVoucherDate.Text = dtblMaster.Rows[0]["date"].ToString();
                txtBillDis.Text = dtblMaster.Rows[0]["billDiscount"].ToString();
                cmbSalesAcc.SelectedValue = dtblMaster.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtblMaster.Rows[0]["taxType"].ToString();
                strDate = dtblMaster.Rows[0]["date"].ToString();
                txtCustomer.Text = dtblMaster.Rows[0]["customerName"].ToString();
                txtCreditPeriod.Text = dtblMaster.Rows[0]["creditPeriod"].ToString();
                if (dtblMaster.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtblMaster.Rows[0]["employeeId"].ToString();
                }
                cmbPricingLevel.SelectedValue = dtblMaster.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtblMaster.Rows[0]["pricingLevelId"].ToString();
                cmbCashOrParty.SelectedValue = dtblMaster.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtblMaster.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtblMaster.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtblMaster.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtblMaster.Rows[0]["narration"].ToString();
                // The optional column must hold text that bool.Parse accepts.
                cbxOptional.Checked = bool.Parse(dtblMaster.Rows[0]["optional"].ToString());
                // "NA" means no link. An order is checked before a delivery note, and either one
                // locks the currency.
                if (dtblMaster.Rows[0]["orderMasterId"].ToString() != "NA")
                {
                    cmbSalesMode.Text = "Against Order";
                    cmbOrderorDeliveryNo.SelectedValue = dtblMaster.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else if (dtblMaster.Rows[0]["deliveryNoteMasterId"].ToString() != "NA")
                {
                    cmbSalesMode.Text = "Against Delivery Note";
                    cmbOrderorDeliveryNo.SelectedValue = dtblMaster.Rows[0]["deliveryNoteMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else
                {
                    cmbSalesMode.Text = "NA";
                }
                // A master marked "y" in Refer keeps its party, currency and date fixed.
                if (dtblMaster.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }
                DataTable dtblDetails1 = SPSalesDetails1.SalesDetails1ViewBySalesMasterId(strSalesInvoiceIdToEdit);
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtblDetails1.Rows)
                {
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["salesDetails1Id"].ToString();

                    // orderDtlsId holds the delivery note detail id when there is one, otherwise
                    // the order detail id.
                    if (dr["deliveryNoteDetails1Id"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["deliveryNoteDetails1Id"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["orderDetails1Id"].ToString();
                    }
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    // The free quantity column is shown once any loaded line has a non-zero free
                    // quantity and is never hidden here. An empty value throws in decimal.Parse.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dr["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();
                    //if the particular tax id exists or not
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    else
                    {
                        // A saved line can carry a tax that the combo column's list does not
                        // contain. The tax is appended to the column's table first, so the cell
                        // value set next has a matching item.
                        DataRow taxRw = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dr["taxId"].ToString());
                        taxRw["taxId"] = objTaxMasterInfo.TaxId;
                        taxRw["taxName"] = objTaxMasterInfo.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(taxRw);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    }
                    // Lines with tax type "NA" get an empty, read-only tax type cell.
                    if (dr["taxType"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dr["taxType"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                    }
                    // Runs the grid's own end-edit handler on the discount column to recompute the
                    // line from the values just loaded. It must come after every cell of the row
                    // is set.
                    DataGridViewCellEventArgs e = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index,
                        dgvProduct.Rows.Count - 2);
                    dgvProduct_CellEndEdit(this, e);
                    // A line marked "y" in Refer keeps its product code. The sales mode and order
                    // number are locked only when an order or delivery note is selected.
                    if (dr["Refer"].ToString() == "y")
                    {
                        if (cmbOrderorDeliveryNo.SelectedValue != null)
                        {
                            cmbOrderorDeliveryNo.Enabled = false;
                            cmbSalesMode.Enabled = false;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }
                dtblGdnAndBthDetails = new DataTable();
                dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterId(strSalesInvoiceIdToEdit);

                AdditionalCostSP objAddtnlCostSP = new AdditionalCostSP();
                DataTable dtblAddCost = new DataTable();
                dtblAddCost = objAddtnlCostSP.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Sales Invoice", strSalesInvoiceIdToEdit);
                CreateDataTableFroAdditionalCost();
                foreach (DataRow drw in dtblAddCost.Rows)
                {
                    DataRow drw1 = dtblAdditionalCost.NewRow();
                    drw1["costId"] = drw["costId"];
                    drw1["ledgerId"] = drw["ledgerId"];
                    drw1["amount"] = drw["amount"];
                    dtblAdditionalCost.Rows.Add(drw1);
                }
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // The cash or bank id is kept on the first additional cost row only. A
                    // non-empty value switches the side to Dr.
                    dtblAdditionalCost.Rows[0]["BankAccount"] = SPLedgerPosting.LedgerPostingGetCashBankIdByVoucherTypeAndVoucherNo(strSalesInvoiceIdToEdit, "Sales Invoice");
                    if (dtblAdditionalCost.Rows[0]["BankAccount"].ToString() != "")
                    {
                        cmbDrOrCr.Text = "Dr";
                    }
                }
                FillInterestParameterDatatable();

                // Party is locked when interest terms for it are referenced elsewhere.
                if (Spinterest.InterestParameterReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }
                // A party balance referenced against this invoice also locks the date and credit
                // period.
                if (SPPartyBalance.PartyBalanceAgainstReferenceCheck(strSalesInvoiceIdToEdit, "Sales Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                }
                // Cleared only at the end of the try block.
                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Writes the invoice as plain text to filePath and then sends print.txt from the startup
        /// folder to the printer. The file sent is always that path, not filePath, so callers must
        /// pass the same path for the written text to be the one printed.
        /// </summary>
        private void WriteToTextFile(DataTable dtblCompanyDetails, DataTable dtblGridDetails, DataTable dtblOtherDetails,
            string filePath, string FormType, string TaxType)
        {
            // The dialog is never shown; only its printer name is used.
            PrintDialog pd = new PrintDialog();
            StreamWriter writer = null;
            int length = 0;
            try
            {
                writer = new StreamWriter(filePath, false);
                // length is the line width. Two-column lines give each side half of it, for
                // example 40 and 40 for a width of 80.
                length = RawPrinterHelper.GetLength(dtblGridDetails);
                // Only the first company row is used. CST and TIN are printed only for taxed Form
                // 8 and Form 8B.
                foreach (DataRow dr in dtblCompanyDetails.Rows)
                {
                    if (TaxType != "NA")
                    {
                        if (FormType == "Form 8" || FormType == "Form 8B")
                        {
                            RawPrinterHelper.LeftText(writer, "CST NO :" + dr.ItemArray[9].ToString(), length / 2);
                            RawPrinterHelper.RightText(writer, "TIN NO :" + dr.ItemArray[10].ToString(), length / 2);
                            writer.WriteLine();
                        }
                    }
                    RawPrinterHelper.Headder(writer, dr.ItemArray[2].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.Headder1(writer, dr.ItemArray[3].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.Headder1(writer, dr.ItemArray[4].ToString(), length);
                    writer.WriteLine();
                    break;
                }
                if (TaxType == "NA")
                {
                    RawPrinterHelper.Headder1(writer, "SALES INVOICE", length);
                }
                else
                {
                    if (FormType == "Form 8")
                    {
                        RawPrinterHelper.Headder1(writer, "THE KERALA VALUE ADDED TAX RULES, 2005", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "FORM NO.8", length);
                        writer.WriteLine();
                        RawPrinterHelper.Italics(writer, "[see rule 58(10)]", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "TAX INVOICE", length);
                    }
                    else if (FormType == "Form 8B")
                    {
                        RawPrinterHelper.Headder1(writer, "THE KERALA VALUE ADDED TAX RULES, 2005", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "FORM NO.8B", length);
                        writer.WriteLine();
                        RawPrinterHelper.CentreText(writer, "(For Customers when input tax credit is not required)", length);
                        writer.WriteLine();
                        RawPrinterHelper.Italics(writer, "[see rule 58(10)]", length);
                        writer.WriteLine();
                        RawPrinterHelper.Headder1(writer, "TAX INVOICE", length);
                    }
                }
                writer.WriteLine();
                StringBuilder sbr = new StringBuilder();
                foreach (DataRow dr in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.LeftText(writer, "Account : " + dr.ItemArray[0].ToString(), length / 2);
                    RawPrinterHelper.RightText(writer, "Date   : " + dr.ItemArray[4].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.LeftText(writer, "Address : " + dr.ItemArray[1].ToString(), length / 2);
                    // Pads the invoice number with spaces so it right-aligns under the date. For
                    // example, a date text of 11 characters and an invoice number "25" gives 9
                    // spaces, so both values end in the same column. If the invoice number is
                    // longer than the date, the count is negative and StringBuilder.Insert throws,
                    // which ends writing through the catch.
                    RawPrinterHelper.RightText(writer, "Inv No : " + sbr.Insert(0, " ", dr.ItemArray[4].ToString().Length -
                        dr.ItemArray[5].ToString().Length).ToString() + dr.ItemArray[5].ToString(), length / 2);
                    writer.WriteLine();
                    break;
                }
                RawPrinterHelper.WriteLine(writer, "=", length);
                writer.WriteLine();
                RawPrinterHelper.WriteColumnHedr(writer, dtblGridDetails);
                writer.WriteLine();
                RawPrinterHelper.WriteLine(writer, "-", length);
                writer.WriteLine();
                RawPrinterHelper.WriteTableData(writer, dtblGridDetails, "", "");
                writer.WriteLine();
                RawPrinterHelper.WriteLine(writer, "=", length);
                writer.WriteLine();
                // Second pass over the first row of other details: columns 6 to 10 hold the
                // totals, and column 11 is printed as a full-width line.
                foreach (DataRow dr in dtblOtherDetails.Rows)
                {
                    RawPrinterHelper.RightText(writer, "Total Amount    : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[6].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Total Tax       : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[7].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Additional Cost : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[8].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Discount Amt    : ", length / 2);
                    RawPrinterHelper.RightText(writer, dr.ItemArray[9].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.RightText(writer, "Grand Total     : ", length / 2);
                    RawPrinterHelper.Headder(writer, dr.ItemArray[10].ToString(), length / 2);
                    writer.WriteLine();
                    RawPrinterHelper.WriteLine(writer, "-", length);
                    writer.WriteLine();
                    RawPrinterHelper.LeftText(writer, dr.ItemArray[11].ToString(), length);
                    writer.WriteLine();
                    RawPrinterHelper.WriteLine(writer, "=", length);
                    writer.WriteLine();
                    break;
                }
                //print a new line
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                writer.WriteLine();
                // The writer is closed on both the success path and the catch path, so the file is
                // flushed and released before SendFileToPrinter reads it.
                writer.Close();
            }
            catch (Exception ex)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                DravitroMessage.Show("C100:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            //send file to printer
            RawPrinterHelper.SendFileToPrinter(pd.PrinterSettings.PrinterName, Application.StartupPath + @"\print.txt");
        }
        /// <summary>
        /// Sets the grid's tax combo column source. ValueMember taxId matches the ids that
        /// SalesInvoiceView writes into the tax cells.
        /// </summary>
        private void FillTaxInGrid()
        {
            try
            {
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Rebuilds the tax grid for the selected tax type. "NA" hides the tax grid and its totals
        /// and adds no rows. Any other unlisted text leaves visibility unchanged and the grid
        /// empty.
        /// </summary>
        private void FillTaxGrid()
        {
            try
            {
                dgvTax.Rows.Clear();
                DataTable dtblTax = new DataTable();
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
                    dtblTax = SpTax.TaxGetByCondition("", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtblTax = SpTax.TaxGetByCondition("Bill", true, "Sales Invoice", strSalesInvoiceIdToEdit);
                }
                foreach (DataRow dr in dtblTax.Rows)
                {
                    dgvTax.Rows.Add();
                    // This grid has no placeholder row in use here, so the added row is Count - 1,
                    // unlike dgvProduct.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dr["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dr["taxName"].ToString();
                    // Each tax amount starts at zero when the grid is rebuilt.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dr["calculatingMode"].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Does nothing while an invoice is being loaded for edit.
        /// </summary>
        public void FillOrderDetails()
        {
            try
            {
                if (!isEditFill)
                {

                    // Before the lines are cleared, the ids of lines already saved are recorded in
                    // strArrOfRemove, so the replaced lines stay known after the grid is emptied.
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    DataTable dtblMasterDt = SPSalesOrderMaster.SalesOrderMasterViewByOrderMasterId(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtblMasterDt.Rows[0]["currencyId"].ToString();
                    cmbPricingLevel.SelectedValue = dtblMasterDt.Rows[0]["pricingLevelId"].ToString();
                    if (dtblMasterDt.Rows[0]["employeeId"].ToString() != "")
                    {
                        cmbSalesMan.SelectedValue = dtblMasterDt.Rows[0]["employeeId"].ToString();
                    }
                    // Pricing level and currency follow the order and are locked to it.
                    cmbPricingLevel.Enabled = false;
                    cmbCurrency.Enabled = false;
                    DataTable dtblSalesOrderDetails1 = SPSalesOrderDetails1.SalesOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrSI
                        (cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                    // A fresh godown/batch table is built. ColumnAdd must run before rows are
                    // created, because the rows below set its columns by name.
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    foreach (DataRow dtRw in dtblSalesOrderDetails1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // Order detail columns used: 0 detail id, 2 product code, 3 quantity, 4
                        // free quantity, 5 rate, 7 amount.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtRw.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtRw.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtRw.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtRw.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtRw.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtRw.ItemArray[7].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                        // Each order line gets one godown/batch row with batch "NA" and zero
                        // discount. Unit values are read from the grid cells just filled, so those
                        // cells must hold a value or ToString throws.
                        DataRow drw = dtblGdnAndBthDetails.NewRow();
                        drw["prdCode"] = dtRw.ItemArray[2].ToString();
                        drw["modeId"] = "NA";
                        drw["id"] = "";
                        drw["godown"] = "";
                        drw["batch"] = "NA";
                        drw["mfd"] = "";
                        drw["expd"] = "";
                        drw["qty"] = dtRw.ItemArray[3].ToString();
                        drw["freeQty"] = dtRw.ItemArray[4].ToString();
                        drw["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        drw["rate"] = dtRw.ItemArray[5].ToString();
                        drw["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();
                        drw["disPer"] = "0";
                        dtblGdnAndBthDetails.Rows.Add(drw);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    }
}
