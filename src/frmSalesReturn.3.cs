using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
namespace ValtaTra
{
	/// <summary>
	/// Description of frmSalesReturn.
	/// </summary>
	internal partial class frmSalesReturn : Form
    {
        #region "User methods"
        #region For GridCommons
        private void FillTaxGrid()
        {
            try
            {
                #region Passing tax deatail to tax grid
                // The grid is cleared first so that switching tax type never leaves rows from the
                // previous type.
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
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
                    dtbl = SpTax.TaxGetByCondition("", true, "Sales Return", strSalesReturnIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Sales Return", strSalesReturnIdToEdit);
                }
                // For "NA" the table stays empty, so no rows are added and the grid is hidden.
                foreach (DataRow dtrw in dtbl.Rows)
                {
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dtrw["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dtrw["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dtrw["taxName"].ToString();
                    // Amounts start at "0" and are set later by CalCurrtaxTotal.
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value = dtrw["calculatingMode"].ToString();
                }
                #endregion
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales75:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Tax field filling in datagrid when initial settings
        /// </summary>
        private void FillTaxInGrid()
        {
            try
            {
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Sales Return", strSalesReturnIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales74:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// when viewing Sales return to edit
        /// </summary>
        public void SalesReturnView()
        {
            try
            {
                // isEditFill stays true until the product grid and batch table are loaded.
                // FillInvoiceDetails does nothing while it is set, so selecting the saved invoice
                // below does not wipe the grid and refill it from the invoice.
                isEditFill = true;
                // The tax grid is filled while cmbTaxType still holds the value it had before the
                // saved return's tax type is set below.
                FillTaxGrid();
                DataTable dtbl = SPSalesReturnMaster.SalesReturnMasterViewByReturnMasterId(strSalesReturnIdToEdit);
                // A missing master row throws here and is reported through the catch below.
                txtVoucherNo.Text = dtbl.Rows[0]["returnNo"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtbl.Rows[0]["pricingLevelId"].ToString();
                // An empty employee id leaves the salesman combo as it was.
                if (dtbl.Rows[0]["employeeId"].ToString() != "")
                {
                    cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();

                }
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                strDate = dtbl.Rows[0]["date"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                // bool.Parse accepts only "True" or "False". Any other value throws, and the
                // fields after it are left unloaded.
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());

                #region when Sales return created with invoice reference
                // A return made against an invoice locks currency, sales account and tax type so
                // they stay as on that invoice.
                if (dtbl.Rows[0]["salesMasterId"].ToString() != "")
                {
                    // This assignment happens while isEditFill is true, so it only shows the
                    // invoice.
                    cmbInvoiceNo.SelectedValue = dtbl.Rows[0]["salesMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    cmbSalesAcc.Enabled = false;
                    cmbTaxType.Enabled = false;
                    isFromInvoice = true;
                }
                #endregion
                #region passing return details to the grid
                DataTable dtblDetails1 = SPSalesReturnDetails1.SalesReturnDetails1ViewByReturnMasterId(strSalesReturnIdToEdit);
                dgvProduct.Rows.Clear();
                foreach (DataRow dtrwDetails1 in dtblDetails1.Rows)
                {
                    dgvProduct.Rows.Add();

                    // After Rows.Add the code treats the last row as the grid's blank new row, so
                    // the row just added is Rows.Count - 2. Every cell write in this loop depends
                    // on that.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dtrwDetails1["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtrwDetails1["returnDetails1Id"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrwDetails1["salesDetails1Id"].ToString();
                    // The product combo fill is given the grid, not a row, so this row's
                    // productCode cell is made current first. The product code is assigned only
                    // after the fill.
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    this.objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false,"");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrwDetails1["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrwDetails1["qty"].ToString();
                    // The free quantity column is shown as soon as any loaded row has a non-zero
                    // free quantity. It is never hidden here.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dtrwDetails1["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrwDetails1["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrwDetails1["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtrwDetails1["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrwDetails1["discountPercentage"].ToString();
                    // A combo cell's value has to exist in the combo's data source. A saved tax
                    // that is not in the product tax list is therefore fetched and appended to
                    // that table before it is assigned to the cell.
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dtrwDetails1["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrwDetails1["taxId"].ToString();
                    else
                    {
                        DataRow ro = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo InfTaxMaster;
                        InfTaxMaster = SpTax.TaxMasterView(dtrwDetails1["taxId"].ToString());
                        ro["taxId"] = InfTaxMaster.TaxId;
                        ro["taxName"] = InfTaxMaster.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(ro);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrwDetails1["taxId"].ToString();
                    }
                    if (dtrwDetails1["taxType"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrwDetails1["taxType"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;

                    }
                    // Running end-edit on discountPer for the loaded row sends it through the same
                    // handler as a user edit, so its figures are worked out the same way.
                    DataGridViewCellEventArgs et = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                    dgvProduct_CellEndEdit(this, et);
                }
                // The godown and batch details saved with this return replace any earlier table.
                dtblGdnAndBthDetails = new DataTable();
                dtblGdnAndBthDetails = SPSalesReturnDetails2.SalesReturnDetails2ViewByReturnMasterId(strSalesReturnIdToEdit);
                // Reset only after a load that succeeds; the catch below does not clear it.
                isEditFill = false;
                #endregion
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales18:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region filling Invoice details
        /// <summary>
        /// Filling the product grid by using the invoice number selected in cmbInvoice
        /// </summary>
        public void FillInvoiceDetails()
        {
            try
            {
                // This is skipped while a saved return is being loaded, so the grid it just filled
                // is kept.
                if (!isEditFill)
                {
                    dgvProduct.Rows.Clear();
                    DataTable dtbl = SPSalesMaster.SalesMasterViewBySalesMasterId(cmbInvoiceNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbSalesAcc.SelectedValue = dtbl.Rows[0]["salesAccount"].ToString();
                    cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                    if (dtbl.Rows[0]["employeeId"].ToString() != "")
                    {
                        cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();

                    }
                    cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
                    // Once an invoice is chosen, the header fields taken from it are locked, and
                    // searching is disabled as well.
                    cmbTaxType.Enabled = false;
                    cmbSalesAcc.Enabled = false;
                    cmbCurrency.Enabled = false;
                    cmbSalesMan.Enabled = false;
                    cmbPricingLevel.Enabled = false;
                    btnSearch.Enabled = false;
                    DataTable dtblSalesDetails = SPSalesDetails1.SIDtls1ViewBySIMasterIdWithRemainingByNotInCurrSR(cmbInvoiceNo.SelectedValue.ToString(), strSalesReturnIdToEdit);
                    // The batch table is cleared here and then replaced by the invoice's remaining
                    // batch rows after the grid is filled.
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    foreach (DataRow dtrw in dtblSalesDetails.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dtrw["salesDetails1Id"].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        this.objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false,"");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtrw["productCode"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dtrw["discountPercentage"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtrw["qty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dtrw["freeQty"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtrw["rate"].ToString();
                        // Lines taken from the invoice cannot change product.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                        if (dtrw["taxId"].ToString() != "1")
                        {
                            dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dtrw["taxType"].ToString();
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dtrw["taxId"].ToString();
                    }
                    // Both the current invoice and the return being edited are passed, matching
                    // the detail query above.
                    dtblGdnAndBthDetails = SPSalesDetails2.SalesDetails2ViewBySalesMasterIdNotInCurrSR(cmbInvoiceNo.SelectedValue.ToString(), strSalesReturnIdToEdit);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales20:" + exMessage.Message, "Account Suit-Demo",
                                  DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region CallFromOtherForms
        /// <summary>
        /// Call from SalesRegister
        /// </summary>
        public void CallFromSalesReturnRegister(frmSalesReturnRegister frm, string strSalesMId)
        {
            try
            {
                // These steps are the same in every CallFrom method. Only the stored caller
                // reference and the message code differ.
                isFromOther = true;
                this.objfrmSalesReturnRegister = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                // isInvoiceFil is true only while the saved return loads.
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // Focus goes to the date only when it can be edited.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from ReturnReport
        /// </summary>
        public void CallFromSalesReturnReport(rptSalesReturn frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objrptSalesReturn = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales81:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from DetailedReport
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objrptDetailed = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from CashFlow
        /// </summary>
        public void CallFromCashFlow(rptCashFlow frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objrptcashflow = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from TaxReport
        /// </summary>
        public void CallFromTaxReport(rptTaxReport frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objTaxReport = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales83:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call from DayBook
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objrptDayBook = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales22:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call From VoucherSearch
        /// </summary>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strSalesMId)
        {
            try
            {
                isFromOther = true;
                this.objVoucherSearch = frm;
                strSalesReturnIdToEdit = strSalesMId;
                btnDelete.Enabled = true;
                FillInvoiceCombo();
                this.isInvoiceFil = true;
                SalesReturnView();
                this.isInvoiceFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }

            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales56:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Check where you are coming from
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromOther)
                {
                    // Only one caller is brought back and refreshed, checked in this fixed order.
                    // It is the first non-null reference.
                    if (this.objfrmSalesReturnRegister != null)
                    {
                        this.objfrmSalesReturnRegister.Enabled = true;
                        this.objfrmSalesReturnRegister.Activate();
                        this.objfrmSalesReturnRegister.FillGrid();
                        this.objfrmSalesReturnRegister.BringToFront();
                    }
                    else if (this.objVoucherSearch != null)
                    {
                        this.objVoucherSearch.Enabled = true;
                        this.objVoucherSearch.Activate();
                        this.objVoucherSearch.FillGrid();
                        this.objVoucherSearch.BringToFront();
                    }
                    else if (this.objrptDetailed != null)
                    {
                        this.objrptDetailed.Enabled = true;
                        this.objrptDetailed.Activate();
                        this.objrptDetailed.FillGrid();
                        this.objrptDetailed.BringToFront();
                    }
                    else if (this.objrptDayBook != null)
                    {
                        this.objrptDayBook.Enabled = true;
                        this.objrptDayBook.Activate();
                        this.objrptDayBook.FillGrid();
                        this.objrptDayBook.BringToFront();
                    }
                    else if (this.objrptSalesReturn != null)
                    {
                        this.objrptSalesReturn.Enabled = true;
                        this.objrptSalesReturn.Activate();
                        this.objrptSalesReturn.FillGrid();
                        this.objrptSalesReturn.BringToFront();
                    }
                    else if (this.objTaxReport != null)
                    {
                        this.objTaxReport.Enabled = true;
                        this.objTaxReport.Activate();
                        this.objTaxReport.FillGrid();
                        this.objTaxReport.BringToFront();
                    }
                    else if (this.objrptcashflow != null)
                    {
                        this.objrptcashflow.Enabled = true;
                        this.objrptcashflow.Activate();
                        this.objrptcashflow.FillGrid();
                        this.objrptcashflow.BringToFront();
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales23:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Calculations
        #region Total Calculation
        /// <summary>
        /// Calculate all columns' total
        /// </summary>
        private void TaxTotal()
        {
            try
            {
                decimal dTotAmt = 0;
                foreach (DataGridViewRow dtrw in dgvTax.Rows)
                {
                    if (dtrw.Cells["amt"].Value != null)
                    {
                        // amt may hold a string or a decimal (the bill tax path stores a decimal).
                        // ToString then Parse reads both, and empty rows with a null amt are
                        // skipped.
                        dTotAmt = dTotAmt + decimal.Parse(dtrw.Cells["amt"].Value.ToString());
                    }
                }
                // Totals are rounded to 4 decimals, the same as the other tax and grand totals.
                dTotAmt = Math.Round(dTotAmt, 4);
                lblTaxAmt.Text = dTotAmt.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales76:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about tax
        /// <summary>
        /// Currency conversion of tax Total
        /// </summary>
        private void CalCurrtaxTotal()
        {
            try
            {
                decimal dTot;
                if (cmbTaxType.Text == "Applicable to product")
                {
                    // For product-level tax, each tax grid row gets the sum of taxAmt over product
                    // rows whose tax matches its id. Rows with an empty tax or amount are skipped.
                    foreach (DataGridViewRow dtrwTaxGrid in dgvTax.Rows)
                    {
                        dTot = 0;
                        foreach (DataGridViewRow dtrw in dgvProduct.Rows)
                        {
                            if (dtrw.Cells["taxAmt"].Value != null && dtrw.Cells["tax"].Value != null)
                            {
                                if (dtrw.Cells["taxAmt"].Value.ToString() != "" && dtrw.Cells["tax"].Value.ToString() != "")
                                {
                                    if (dtrw.Cells["tax"].Value.ToString() == dtrwTaxGrid.Cells["id"].Value.ToString())
                                    {
                                        dTot = dTot + decimal.Parse(dtrw.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        dTot = Math.Round(dTot, 4);
                        dtrwTaxGrid.Cells["amt"].Value = dTot.ToString();
                    }
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                     // This is the pre-tax total that CalcTotalAmt wrote just before calling here,
                     // with the currency text stripped off before parsing. It is only valid when
                     // called in that order.
                     decimal grandtotal =decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim());
                    // Only the first tax grid row is used for bill tax, and its rate is read
                    // fresh. For example, a total of 1000 at 5% gives 50.0000. With no tax rows,
                    // dBillTax keeps its previous value.
                    if (dgvTax.Rows.Count > 0)
                    {
                        TaxMasterInfo InfTaxMast;
                        InfTaxMast = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        // Rate is a percentage, so for example 200 at 12.5 gives 25.0000.
                        dBillTax = (grandtotal * InfTaxMast.Rate) / 100;
                        dBillTax = Math.Round(dBillTax, 4);
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales77:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about Grand Total
        /// <summary>
        /// Calculate all columns' total
        /// </summary>
        private void CalcTotalAmt()
        {
            try
            {
                decimal grandtotal = 0;
                foreach (DataGridViewRow dtrw in dgvProduct.Rows)
                {
                    // Rows flagged "x" by OkRowCkeckingInRowAdd are left out of the total.
                    if ((dtrw.Cells["check"].Value == null ? "" : dtrw.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dtrw.Cells["amount"].Value != null)
                        {
                            if (dtrw.Cells["amount"].Value.ToString() != "")
                            {
                                grandtotal = grandtotal + decimal.Parse(dtrw.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }

                // The pre-tax total is written to lblGrand first because CalCurrtaxTotal reads it
                // back from that label to work out the bill tax. The label is then overwritten
                // with the taxed total. For example, rows of 600 and 400 give 1000 here, and a 5%
                // bill tax makes the final label 1050.
                lblGrand.Text = grandtotal.ToString() + " " + cmbCurrency.Text;
                CalCurrtaxTotal();
                if (cmbTaxType.Text == "Applicable to product")
                {
                    // The product tax is added from dTaxOfPrdTax, which this method does not
                    // recompute. Only the bill tax is refreshed by the call above.
                    grandtotal += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    grandtotal += dBillTax;
                }
                grandtotal = Math.Round(grandtotal, 4);
                lblGrand.Text = grandtotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception exMessage)
            {
                this.Enabled = true;
                DravitroMessage.Show("Sales63:" + exMessage.Message, "Account Suit-Demo",
                                     DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region calculation about 
        /// <summary>
        /// key press in decimal field is handle
        /// </summary>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                // Only digits, backspace and one '.' are accepted. All other keys are swallowed.
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    if (txt.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {

                        // The dot is added by the code, always at the end of the text, and the key
                        // itself is swallowed. An empty box becomes "0." and "12" becomes "12.".
                        if (txt.Text == "")
                        {
                            e.Handled = true;
                            txt.Clear();
                            txt.Text = "0.";
                            txt.SelectionStart = txt.Text.Length;
                        }
                        else
                        {
                            e.Handled = true;
                            txt.Text = txt.Text + ".";
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales64:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creatiing datatable for interest parameters
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                // The columns are untyped, so they hold strings.
                dtblInterestParameter = new DataTable();
                DataColumn iLedgerId = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(iLedgerId);
                DataColumn iFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(iFrom);
                DataColumn iTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(iTo);
                DataColumn iInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(iInterest);
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales65:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Call From godown details popup form
        /// in this form the total qty row is added
        /// toatal calculation is also done
        /// </summary>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // All other product godowndetails that are in the datatable is selected after that
                // selected was passed to select whose product code is not equals to curren grid
                // selected product
                // the dataset are converted to tbale because in the select result is dataset
                // the dataset are merged with grid datatble
                // grid datatable is newlyy created
                // datatable of edit and newly opened are merged
                // called from the grid after this data table is created the valuye is written in the current row
                // in the grid qty datagrid textbox
                // row total, and converted amt rocalcualted
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // This keeps the rows of every other product and drops the current product's
                    // old rows, which the popup rows then replace. Quotes are doubled so the
                    // product code works as a filter literal. For example, A×2, B×1 plus new B×3
                    // gives A×2, B×3.
                    DataRow[] dtblNotCurr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                    if (dtblNotCurr.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        // Select returns a DataRow array, so the rows are merged into a DataSet to
                        // get them back as a table with the same columns.
                        ds.Merge(dtblNotCurr);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        // When no other product has rows, the merge below starts from an empty
                        // table and takes its columns from the popup table.
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                // An empty popup result leaves the grid row untouched. Only the stored batch table
                // changes.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dQty = 0;
                    decimal dFreeqty = 0;
                    // Quantities are summed over all godown and batch rows of the product. For
                    // example, rows with qty 2 and 3 and free qty 1 and 0 give quantity 5 and
                    // freeQty 1. Discount percent and rate come from the first row only.
                    foreach (DataRow dtrwPrd in dtblPrdDtls.Rows)
                    {
                        dQty = dQty + decimal.Parse(dtrwPrd["qty"].ToString());
                        dFreeqty = dFreeqty + decimal.Parse(dtrwPrd["freeQty"].ToString());
                    }
                   
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dFreeqty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    // This recalculates the current row through the normal end-edit path after its
                    // quantity and rate have been replaced.
                    DataGridViewCellEventArgs ex = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    dgvProduct_CellEndEdit(this, ex);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales21:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Call From Interest Parameter Form
        /// </summary>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                // The form is re-enabled whether the popup saved or not. The interest table is
                // replaced only on save.
                this.Enabled = true;
                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("Sales66:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region Validation
        /// <summary>
        /// function for checking weather a particular grid rowValue is null
        /// </summary> 
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            // A row is complete only when both productCode and productName are non-empty. Each
            // counts once toward the 2 that is required.
            string strProdCode=""; string strProdName="";
            int inContinue = 0;
            try
            {
                // A null cell value throws on ToString. It is caught and counted as missing.
                strProdCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strProdCode != "")
                {
                    inContinue = inContinue + 1;
                }
            }
            catch
            {

            }
            try
            {
                strProdName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strProdName != "")
                {
                    inContinue = inContinue + 1;
                }
            }
            catch
            {
                // A null product name is replaced by "" so later ToString calls on this cell do
                // not throw.
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
                if (inContinue != 2)
                {
                    // Incomplete rows get a "+" header and an "x" check mark, and grand totals
                    // leave them out.
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                    dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }
        }
        #endregion
        #endregion

        #region Form Events
        private void frmPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave();
                // The check column is frozen so it stays visible when the grid scrolls sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI24:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI35:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        string strGridColName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
                        //In the qty , free qty , rate , discount percentage and discount amt column the textboxes 
                        //have to allow only numeric and '.'
                        if (strGridColName == "quantity" || strGridColName == "freeQty" || strGridColName == "rate" || strGridColName == "discountPer" || strGridColName == "discount")
                        {
                            // Non-digit keys are blocked in the numeric columns, and backspace is
                            // allowed again just below. A '.' is blocked here too, so in these
                            // columns the dot comes only from the append further down.
                            if (!Char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        if (e.KeyChar == '\b')
                        {
                            e.Handled = false;
                        }
                        // The '.' handling sits outside the column check, so it runs for every
                        // column.
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {

                                // An empty cell becomes "0." and text such as "5" becomes "5.",
                                // with the caret moved to the end.
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {

                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI36:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                //If there is text in the cash or party combo text it checked finally if the ext is deleted then
                //invoice is newly opened because this combo is main combo(decides accoutn)
                objComboValidation.CheckCollection(cmbCashOrParty);
                // An empty party combo means the voucher starts over. The invoice is cleared and
                // the balance is reset to 0.00.
                if (cmbCashOrParty.Text == "")
                {
                    InvoiceClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI37:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                //If there is text in the currency combo text it checked finally; if it is not valid
                //the default currency is selected
                objComboValidation.CheckCollection(cmbCurrency);
                // A currency that fails validation falls back to the default currency.
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception exMessage)
            {
                DravitroMessage.Show("PI38:" + exMessage.Message, "Account Suit-Demo",
                                 DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    } 
}
