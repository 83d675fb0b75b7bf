using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ACCledgerDLL;
using ACCdataAccessLayerDLL;
namespace ValtaTra
{
    /// <summary>
    /// Form for entering and editing package sales, with product and tax grids.
    /// </summary>
    internal partial class frmPackageSale : Form
    {
        #region Functions

        /// <summary>
        /// Find out tax total of each tax in the controls in the tax grid 
        /// </summary>
        private void TaxTotal()
        {
            try
            {
                decimal dGridTaxTotal = new decimal(0);
                foreach (DataGridViewRow dRow in dgvTax.Rows)
                {
                    // Null cells are skipped. An empty string would fail the parse and show the
                    // message below instead.
                    if (dRow.Cells["amt"].Value != null)
                    {
                        dGridTaxTotal += decimal.Parse(dRow.Cells["amt"].Value.ToString());
                    }
                }
                // The sum is rounded to 4 places, for example 12.345678 becomes 12.3457, and the
                // currency name is added after a space.
                dGridTaxTotal = Math.Round(dGridTaxTotal, 4);
                lblTaxAmt.Text = dGridTaxTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI76:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        
        private void CalCurrtaxTotal()
        {
            try
            {
                #region Tax applicable to product

                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dRow in dgvTax.Rows)
                    {
                        decimal decTemp = new decimal(0);
                        foreach (DataGridViewRow dRowProduct in dgvProduct.Rows)
                        {
                            if (dRowProduct.Cells["taxAmt"].Value != null && dRowProduct.Cells["tax"].Value != null)
                            {
                                if (dRowProduct.Cells["taxAmt"].Value.ToString() != "" && dRowProduct.Cells["tax"].Value.ToString() != "")
                                {
                                    // A product line counts toward a tax row only when its "tax"
                                    // cell holds that row's id. A tax row with no matching lines
                                    // gets "0".
                                    if (dRowProduct.Cells["tax"].Value.ToString() == dRow.Cells["id"].Value.ToString())
                                    {
                                        decTemp += decimal.Parse(dRowProduct.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        // The sum is stored as text. TaxTotal parses it back, so the cell must
                        // stay numeric text.
                        dRow.Cells["amt"].Value = decTemp.ToString();
                    }
                }

                #endregion

                #region Tax applicable to bill

                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    // The bill-tax base is read back from the label text, so it relies on
                    // CalcTotalAmt having written lblTotal as "<amount> <currency>" first. It is
                    // the line total before the bill discount and additional charges, e.g.
                    // lblTotal "1000 INR" gives a base of 1000.
                    decimal decTaxCalcBase = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (dgvTax.Rows.Count > 0)
                    {
                        TaxMasterInfo InfTaxMaster = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        // Only the first tax row is used in bill mode, and its rate is a
                        // percentage. For example, a base of 1000 at rate 5 gives 50, which
                        // CalcTotalAmt later adds to the grand total through dBillTax.
                        dBillTax = decTaxCalcBase * InfTaxMaster.Rate / 100;
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI77:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calculates the total amount from product grid and shows in the total cell.
        /// </summary>
        /// <Returns>Sum of the discounted price in the corresponding products</Returns>
        private void CalcTotalAmt()
        {
            try
            {
                decimal decTotalAmount = new decimal(0);
                foreach (DataGridViewRow dRow in dgvProduct.Rows)
                {
                    // Rows marked "x" by OkRowCkeckingInRowAdd have no product code or no name, so
                    // they add nothing to the total.
                    if ((dRow.Cells["check"].Value == null ? "" : dRow.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dRow.Cells["amount"].Value != null)
                        {
                            if (dRow.Cells["amount"].Value.ToString() != "")
                            {
                                decTotalAmount += decimal.Parse(dRow.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }
                decTotalAmount = Math.Round(decTotalAmount, 4);

                lblTotal.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;

                // An empty or non-numeric discount box makes the parse throw. The rest of the
                // totals are then skipped, and the catch below shows the message.
                decTotalAmount -= decimal.Parse(txtBillDis.Text);

                if (cmbDrOrCr.Text == "Cr")
                {
                    // Additional charges raise the total only when the type is "Cr". For any other
                    // type, txtAddtional is neither parsed nor added.
                    decTotalAmount += decimal.Parse(txtAddtional.Text);
                }
                // This first write shows the grand total without tax. It is overwritten below once
                // the tax has been added.
                lblGrand.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;

                // lblTotal must be written before this call, because bill-mode tax reads its base
                // from that label.
                CalCurrtaxTotal();
                if (cmbTaxType.Text == "Applicable to product")
                {
                    decTotalAmount += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    decTotalAmount += dBillTax;
                }

                // Worked example: lines 1000, bill discount 50, additional 20 with "Cr", bill tax
                // 5% gives 1000 - 50 + 20 + 50 = 1020. The tax is taken on 1000, the total before
                // the discount.
                lblGrand.Text = decTotalAmount.ToString() + " " + cmbCurrency.Text;//Displays the grand total amount
            }
            catch (Exception ex)
            {
                // The form is enabled again on failure, so a caller that disabled it before
                // recalculating does not leave it locked.
                this.Enabled = true;
                DravitroMessage.Show("PI63:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For decimal containing fields when key press occurs in those fields
        /// </summary>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The sender must be a TextBox. Otherwise the cast throws and only the message is
                // shown.
                TextBox txtTextBox = (TextBox)sender;
                // Key codes 48 to 57 are the digits 0 to 9, and 8 is Backspace. These are passed
                // through unchanged.
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    // 46 is the dot. Its key press is always suppressed, and the dot is appended
                    // by code instead, so it always lands at the end of the text.
                    if (e.KeyChar == 46)
                    {
                        // A second dot is refused, so the value keeps at most one decimal point.
                        if (txtTextBox.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            if (txtTextBox.Text == "")
                            {
                                e.Handled = true;//To add 0 before dot if nothing is entered before the dot
                                txtTextBox.Clear();
                                txtTextBox.Text = "0.";
                                txtTextBox.SelectionStart = txtTextBox.Text.Length;
                            }
                            else
                            {
                                e.Handled = true;
                                txtTextBox.Text = txtTextBox.Text + ".";
                                txtTextBox.SelectionStart = txtTextBox.Text.Length;
                            }
                        }
                    }
                    else
                    {
                        // Every other key, including minus, is blocked, so these fields take only
                        // non-negative values.
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI64:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creating dtbl for saving the interest parameter
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                // Replaces any existing table, so all earlier interest rows are discarded. The
                // columns are untyped, so values are held as strings.
                dtblInterestParameter = new DataTable();
                DataColumn dLedgerId = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dLedgerId);
                DataColumn dFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dFrom);
                DataColumn dTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dTo);
                DataColumn dInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dInterest);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI65:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Function for maintaining the data tables with data coming from the godown and batchPopUp
        /// </summary>
        /// <param name="dtblPrdDtls"></param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                //Merging datatables

                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    // On first use, the popup table is adopted as the store itself, not copied.
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Keeps only the stored rows of the other products. The current product's
                    // earlier godown and batch rows are then replaced by the merge below.
                    DataRow[] drdtblGdnAndBatchDetails = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");

                    if (drdtblGdnAndBatchDetails.Length > 0)
                    {
                        DataSet dstTempGodownDetails = new DataSet();
                        dstTempGodownDetails.Merge(drdtblGdnAndBatchDetails);
                        dtblGdnAndBthDetails = dstTempGodownDetails.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // Merging into a new, empty DataTable brings in both the schema and the rows
                    // of the popup table.
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }

                // When the popup returns no rows, the grid cells are left as they were. The
                // current product's stored rows have still been removed above.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dQty = new decimal(0), dFreeQty = new decimal(0);
                    foreach (DataRow dRow in dtblPrdDtls.Rows)
                    {
                        dQty += decimal.Parse(dRow["qty"].ToString());
                        dFreeQty += decimal.Parse(dRow["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dFreeQty.ToString();
                    // Discount percent and rate come from the first popup row only, while quantity
                    // and free quantity are summed over all rows. For example, rows of 3 and 2
                    // give a quantity of 5.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();

                    DataGridViewCellEventArgs dEvent = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    // Runs the cell-end-edit logic for the discount column so the line is
                    // recalculated with the new quantity, rate and discount.
                    dgvProduct_CellEndEdit(this, dEvent); 
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI21:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Function for calling the SalesInvoice form from SalesInvoiceRegister so that a updation of record can be done.
        /// </summary>
        /// <param name="frm">SalesInvoiceRegister form's name</param>
        /// <param name="strSIMId">strSIMId to be edited.</param>
        public void CallFromSalesInvoiceRegister(frmSalesInvoiceRegister frm, string strSIMId)
        {
            try
            {
                // isFromOther tells CheckWhenQuiting to re-enable and refresh the calling form
                // when this form closes.
                isFromOther = true;
                objfrmSalesInvoiceRegister = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                // isOrderOrDeliveryFil stays true while the saved invoice is shown. This makes
                // cmbOrderorReceiptNo_SelectedValueChanged skip loading order or delivery details
                // over it.
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // Focus is moved to the date only when it can be edited.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// for report calling
        /// </summary>
        public void CallFromSalesInvoiceReport(rptSales frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptSales = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI81:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromCashFlow(rptCashFlow frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                rptcash = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI81:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSIMId)
        {
            try
            {
                isFromOther = true;
                objrptDetailed = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromTaxReport(rptTaxReport frm, string strSIMId)
        {
            try
            {
                isFromOther = true;
                objTaxReport = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptDayBook = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromBillsReceivable(rptBillPayable frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objrptBillReceivable = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();

                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception e)
            {
                DravitroMessage.Show("PI22:" + e.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens the record chosen in the voucher search form for editing
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strPIMId"></param>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            try
            {
                isFromOther = true;
                objVoucherSearch = frm;
                strSalesInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrDeliveryFil = true;
                SalesInvoiceView();//Displays the data to be edited in the form
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI56:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        public void CheckWhenQuiting()
        {
            try
            {
                // Each CallFrom method sets only its own caller field. If more than one were set,
                // only the first non-null one in this order would be restored.
                if (isFromOther)
                {
                    // if SalesInvoiceRegister form have a SalesInvoiceForm window opened
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Enabled = true;
                        objfrmSalesInvoiceRegister.Activate();
                        // The caller's grid is refreshed so the updated or deleted invoice shows
                        // there.
                        objfrmSalesInvoiceRegister.FillGrid();//Updating the grid in SalesInvoiceRegister form
                        objfrmSalesInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();//Updating the grid in VoucherSearch form
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        //if ReportDetailed, form have a salesinvoice window opened
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();//Updating the grid in ReportDetailed form
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        //if ReportDayBook, form have a salesinvoice window opened
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptSales != null)
                    {
                        //if ReportSales, form have a salesinvoice window opened
                        objrptSales.Enabled = true;
                        objrptSales.Activate();
                        objrptSales.FillGrid();
                        objrptSales.BringToFront();
                    }
                    else if (objrptBillReceivable != null)
                    {
                        objrptBillReceivable.Enabled = true;
                        objrptBillReceivable.Activate();
                        objrptBillReceivable.FillGrid();
                        objrptBillReceivable.BringToFront();
                    }
                    else if (objTaxReport != null)
                    {
                        objTaxReport.Enabled = true;
                        objTaxReport.Activate();
                        objTaxReport.FillGrid();
                        objTaxReport.BringToFront();
                    }
                    else if (rptcash != null)
                    {
                        rptcash.Enabled = true;
                        rptcash.Activate();
                        rptcash.FillGrid();
                        rptcash.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI23:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For transferring back the datatable from iterestparamter form
        /// </summary>
        /// <param name="dtbl">Datatable to be transferred back from interestforms</param>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                // This form is re-enabled before being restored and activated.
                this.Enabled = true;
                if (isSave)
                {
                    // A cancelled interest form leaves the previous parameter table in place. Only
                    // a save replaces it.
                    dtblInterestParameter = dtbl;
                }
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI66:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Ok row checking in rowadd event
        /// </summary>
        /// <param name="inIndex"></param>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            // A null cell value makes ToString throw. The empty catch then leaves that field
            // uncounted, so a missing code or name marks the row.
            string strProductCode = "", strProductName = "";
            int inCount = 0;
            try
            {
                strProductCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strProductCode != "")
                {
                    inCount++;
                }
            }
            catch
            {
            }
            try
            {
                strProductName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strProductName != "")
                {
                    inCount++;
                }
            }
            catch
            {
                // A null product name is replaced by "" so later reads of the cell do not fail.
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            // The row counts as a product line only when both code and name are non-empty.
            // Otherwise it gets the "+" header and the "x" marker that the totals skip.
            if (!(inCount == 2))
            {
                // isValueChange is off only while the marker cells are written. It is set back to
                // true afterwards, even if it was false before.
                isValueChange = false;
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                isValueChange = true;
            }
        }

        #endregion
        #region EventHandler

        /// <summary>
        /// Performing some actions at the opening time of the form
        /// </summary>
        private void frmSalesInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave(); //Datagrid settings and checking the data exist or not
                // The marker column is frozen so it stays visible when the grid is scrolled
                // sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI24:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Datagridview1_EditingControlShowing event handler for handling the 
        /// keypress events. If the cell is the currency, amount the entry
        /// is numeric with two decimal places. If particular column is a discount
        /// column, then entry is integer only. Rest of the column will have text for
        /// entry
        /// </summary>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The editing control is kept in a field because the key-press handler reads its
                // text.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;

                if (TextBoxControl != null)
                {
                    //this event handles if the key press is numeric, dot or delete button
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI35:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        string strheader;
                        strheader = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;

                        // The quantity, rate and discount columns accept digits only. Any other
                        // key is suppressed here unless it is re-allowed below.
                        if (strheader == "quantity" || strheader == "freeQty" || strheader == "rate" || strheader == "discountPer" || strheader == "discount")
                        {
                            if (!char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is re-allowed after the digit check, so it still works in the
                        // numeric columns.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }

                        if (e.KeyChar == 46)
                        {
                            // Only one decimal point is allowed in the cell.
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }

                            else
                            {
                                // In the numeric columns the typed dot is already suppressed
                                // above, so only this appended dot appears, always at the end of
                                // the text.
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";//To add 0 before dot if nothing is entered before the dot

                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text += ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI36:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Dealing with empty combo box for cashOrParty combo .
        /// </summary>
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                // An empty party clears the order or delivery details and resets the balance
                // display to zero in black.
                if (cmbCashOrParty.Text == "")
                {
                    OrderOrDeliveryClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI37:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Dealing with empty combo box for currency combo .
        /// </summary>
        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    // With no valid selection, the currency falls back to the default currency in
                    // PublicVariables._currencyId.
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Voucher date is validated and changed in to a specific format; when it changes, the product rates are refreshed.
        /// </summary>
        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    // An empty date falls back to the current working date, in the same
                    // dd-MMM-yyyy format that is parsed below.
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // Rates are fetched again only when the date actually changed. Leaving the box
                // with the same date keeps any rates entered by hand.
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    foreach (DataGridViewRow dRow in dgvProduct.Rows)
                    {
                        // Rows without a product code are skipped, and each rate comes from the
                        // selected pricing level at the new date.
                        if ((dRow.Cells["productCode"].Value == null ? "" : dRow.Cells["productCode"].Value.ToString()) != "")
                        {
                            dRow.Cells["rate"].Value = SPProduct.ProductRateForSale(dRow.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(),
                                DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI39:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //Handling the empty combo

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            try
            {
                // Whitespace-only text is reduced to an empty string.
                if (cmbBox.Text.Trim() == "")
                {
                    cmbBox.Text = cmbBox.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI83:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// initialising the datepicker
        /// </summary>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is written in the same dd-MMM-yyyy format that the date box
                // validates and parses.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Getting the current balance when the party changes
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Order or delivery details from the previously chosen party are cleared before
                // the new party's values are applied.
                OrderOrDeliveryClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infAccountLedger = new AccountLedgerInfo();

                    //Function to detect whether the ledger selected is cash or party
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // Skips the binding moment when the selected item is still a DataRowView,
                        // so no ledger lookup is made with that text.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());//Values for AccountLedgerInfo are passed through AccountLedgerView method, which takes AccountLedgerID as parameter
                            // The party's ledger supplies the currency, credit period and pricing
                            // level, overwriting what was entered.
                            cmbCurrency.SelectedValue = infAccountLedger.CurrencyId;
                            txtCreditPeriod.Text = infAccountLedger.CreditPeriod.ToString();
                            cmbPricingLevel.SelectedValue = infAccountLedger.PricingLevelId;
                            // The reference check uses the ledger id in the first stored interest
                            // row. The table is then recreated empty, so interest parameters set
                            // for the previous party are dropped.
                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strSalesInvoiceIdToEdit, "Sales Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            CreatingInterestDatatable();
                        }
                    }

                    // The order or delivery note list depends on the party, so it is refilled for
                    // the new one.
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else if (cmbSalesMode.Text == "Against Delivery Note")
                    {
                        FillDeliveryNoteCombo();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmSalesInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // isFormClosing is set before the caller is restored, so anything that checks the
                // flag during that step sees the form as closing.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace on an empty box, or with the caret at the start, moves back to the
                    // previous field instead of deleting.
                    if (cmbOrderorDeliveryNo.Text.Trim() == "" || cmbOrderorDeliveryNo.SelectionStart == 0)
                    {
                        if (cmbSalesMode.Enabled)
                            cmbSalesMode.Focus();
                        else
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (!txtCustomer.ReadOnly)
                    {
                        txtCustomer.Focus();
                        txtCustomer.SelectionStart = 0;
                        txtCustomer.SelectionLength = 0;
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else
                {
                    // Space opens the combo's drop-down list.
                    if (e.KeyCode == Keys.Space)
                        DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI51:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtLRNo.Text.Trim() == "" || txtLRNo.SelectionStart == 0)
                    {
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI52:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This is ignored while an existing invoice is being displayed, so choosing its
                // order or delivery note in the combo does not reload the lines.
                if (!isOrderOrDeliveryFil)
                {
                    if ((cmbOrderorDeliveryNo.SelectedValue == null ? "" : cmbOrderorDeliveryNo.SelectedValue.ToString()) != "")
                    {
                        // This guards the binding moment, when the combo's value or text is still
                        // the DataRowView itself and not an id.
                        if (cmbOrderorDeliveryNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorDeliveryNo.Text != "System.Data.DataRowView")
                        {
                            isFromOrder = true;
                            if (cmbSalesMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                FillDeliveryNoteDetails();

                                DeliveryNoteMasterInfo infDeliveryNoteMaster = new DeliveryNoteMasterInfo();
                                DeliveryNoteMasterSP spDeliveryNoteMaster = new DeliveryNoteMasterSP();
                                infDeliveryNoteMaster = spDeliveryNoteMaster.DeliveryNoteMasterView(cmbOrderorDeliveryNo.SelectedValue.ToString());

                                if (cmbPricingLevel.DataSource != null)
                                {
                                    DataTable dtblTemp = (DataTable)cmbPricingLevel.DataSource;
                                    // The delivery note's pricing level is applied only if it
                                    // exists in the combo's list. Otherwise the current selection
                                    // is kept.
                                    if (dtblTemp.Select("pricingLevelId ='" + infDeliveryNoteMaster.PricingLevelId + "'").Length > 0)
                                    {
                                        cmbPricingLevel.SelectedValue = infDeliveryNoteMaster.PricingLevelId;
                                    }
                                }

                                // The salesman is copied only when the note names one and that
                                // employee is in the combo's list.
                                if (cmbSalesMan.DataSource != null && infDeliveryNoteMaster.EmployeeId != "")
                                {
                                    DataTable dtblTemp = (DataTable)cmbSalesMan.DataSource;

                                    if (dtblTemp.Select("employeeId ='" + infDeliveryNoteMaster.EmployeeId + "'").Length > 0)
                                    {
                                        cmbSalesMan.SelectedValue = infDeliveryNoteMaster.EmployeeId;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    }
}
