using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValtaTra
{
    internal partial class frmSalesInvoice : Form
    {
        #region Functions

        /// <summary>
        /// Replaces the grid with the lines of the note selected in cmbOrderorDeliveryNo and locks
        /// currency and pricing level. Does nothing while isEditFill is true.
        /// </summary>
        public void FillDeliveryNoteDetails()
        {
            try
            {
                if (isEditFill == false)
                {
                    dgvProduct.Rows.Clear();

                    DataTable dtbl = SPDeliveryNoteMaster.DeliveryNoteMasterViewByDeliveryNoteMasterId(cmbOrderorDeliveryNo.SelectedValue.ToString());
                    // Rows[0] throws when the note has no master row. The catch then shows PI58
                    // with the grid already cleared.
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbCurrency.Enabled = false;

                    cmbPricingLevel.Enabled = false;

                    DataTable dtblGDNRegister = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);

                    dtblGdnAndBthDetails = new DataTable();

                    foreach (DataRow dr in dtblGDNRegister.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // The row just added is second from last because the grid keeps its
                        // trailing new row. Without that row, every write here would land one row
                        // too high.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr.ItemArray[0].ToString();

                        // The current cell moves to the new row's productCode before
                        // FillProductComboForGridCell, which is given the whole grid rather than a
                        // row index.
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[2].ToString();

                        // Every loaded line starts with a discount percentage of 0.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr.ItemArray[4].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr.ItemArray[5].ToString();

                        // Item positions 0, 2, 3, 4, 5 and 7 are fixed column positions in the
                        // procedure's result; reordering that result would fill the wrong cells
                        // without an error.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr.ItemArray[7].ToString();

                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }

                    //Fill Godown And Batch Details For SalesInvoice
                    dtblGdnAndBthDetails = SPDeliveryNoteDetails2.DeliveryNoteDtls2ViewByDeliveryNoteMasterIdWithRemainingByNotInCurrSI(cmbOrderorDeliveryNo.SelectedValue.ToString(), strSalesInvoiceIdToEdit);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI58:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TaxTotal()
        {
            try
            {
                decimal decTaxTotal = new decimal(0);
                // Null amt cells are skipped, but an empty string reaches decimal.Parse and
                // throws, so the label is not updated and PI76 is shown.
                foreach (DataGridViewRow dr in dgvTax.Rows)
                {
                    if (dr.Cells["amt"].Value != null)
                    {
                        decTaxTotal += decimal.Parse(dr.Cells["amt"].Value.ToString());
                    }
                }
                decTaxTotal = Math.Round(decTaxTotal, 4); //Currency Rounding
                lblTaxAmt.Text = decTaxTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI76:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void CalCurrtaxTotal()
        {
            try
            {
                if (cmbTaxType.Text == "Applicable to product")
                {
                    // Each tax row's amt becomes the sum of taxAmt over product rows whose tax
                    // cell equals that row's id. Rows with a null or empty tax or taxAmt are
                    // skipped. Flagged rows are not excluded here, unlike in CalcTotalAmt.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        decimal decCurrTaxTotal = new decimal(0);
                        foreach (DataGridViewRow drpd in dgvProduct.Rows)
                        {
                            if (drpd.Cells["taxAmt"].Value != null && drpd.Cells["tax"].Value != null)
                            {
                                if (drpd.Cells["taxAmt"].Value.ToString() != "" && drpd.Cells["tax"].Value.ToString() != "")
                                {
                                    if (drpd.Cells["tax"].Value.ToString() == dr.Cells["id"].Value.ToString())
                                    {
                                        decCurrTaxTotal += decimal.Parse(drpd.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        decCurrTaxTotal = Math.Round(decCurrTaxTotal, 4); //Currency Rounding
                        dr.Cells["amt"].Value = decCurrTaxTotal.ToString();
                    }
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    // lblTotal holds "<amount> <currency>" as written by CalcTotalAmt, so the
                    // currency text is stripped before parsing.
                    decimal decTotalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());

                    if (dgvTax.Rows.Count > 0)
                    {
                        // Bill mode uses only the first tax row's rate and applies it to the total
                        // before bill discount and additional cost. For example, 1000 at rate 5
                        // gives 50.
                        TaxMasterInfo infTaxMaster = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = decTotalAmt * infTaxMaster.Rate / 100;
                        dBillTax = Math.Round(dBillTax, 4); //Currency Rounding
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI77:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Grand total = sum of unflagged row amounts - bill discount + additional cost (Cr only) +
        /// tax, rounded to 4 places. Example: rows 600 and 400, bill discount 50, Cr additional 20,
        /// bill tax rate 5. lblTotal shows 1000, tax is 5% of 1000 = 50, and lblGrand shows 1000 -
        /// 50 + 20 + 50 = 1020.
        /// </summary>
        private void CalcTotalAmt()
        {
            try
            {
                decimal decTotalAmt = new decimal(0);

                foreach (DataGridViewRow drpd in dgvProduct.Rows)
                {
                    // Rows flagged "x" by the row checks are left out of the total.
                    if ((drpd.Cells["check"].Value == null ? "" : drpd.Cells["check"].Value.ToString()) != "x")
                    {
                        if (drpd.Cells["amount"].Value != null)
                        {
                            if (drpd.Cells["amount"].Value.ToString() != "")
                            {
                                decTotalAmt += decimal.Parse(drpd.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }

                lblTotal.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;

                // txtBillDis, and txtAddtional when Cr, must hold parseable numbers. Empty text
                // throws here, leaving lblGrand at its previous value while lblTotal already shows
                // the new sum.
                decTotalAmt -= decimal.Parse(txtBillDis.Text);

                if (cmbDrOrCr.Text == "Cr")
                {
                    decTotalAmt += decimal.Parse(txtAddtional.Text);
                }

                lblGrand.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;

                // In bill mode CalCurrtaxTotal reads lblTotal, so it must run after lblTotal is
                // written above. Called earlier, it would tax the previous total.
                CalCurrtaxTotal(); //Calcuting Currency Tax Total

                if (cmbTaxType.Text == "Applicable to product")
                {
                    // Product mode adds dTaxOfPrdTax, which CalCurrtaxTotal does not update. Bill
                    // mode adds dBillTax, which keeps its last value when dgvTax has no rows.
                    decTotalAmt += dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    decTotalAmt += dBillTax;
                }
                decTotalAmt = Math.Round(decTotalAmt, 4);       //Currency Rounding
                lblGrand.Text = decTotalAmt.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception Ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI63:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Allows only the digits 0x30 to 0x39 ('0' to '9'), backspace (8) and one dot; every other
        /// key, minus included, is swallowed. The dot key itself is never inserted: a dot is
        /// appended to the end of the text, so one typed mid-text lands at the end, and one typed
        /// into empty text gives "0.".
        /// </summary>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                if ((e.KeyChar > 0x2F && e.KeyChar < 0x3A) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == 0x2E)
                {
                    if (txt.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI64:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Replaces any existing interest table with an empty one. The four columns are given no
        /// type, so they default to string.
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                dtblInterestParameter = new DataTable();

                DataColumn dcol = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dcol);
                dcol = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dcol);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI65:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A lighter check for a newly added row. Only code and name count, and both must be
        /// non-empty for m to reach 2. It can set the "+"/"x" flag but never clears it.
        /// </summary>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            var tmcode = "";
            var nmeee = "";
            int m = 0;
            try
            {
                // A null cell makes ToString throw, and the empty catch simply leaves m uncounted.
                tmcode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (tmcode != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                nmeee = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            if (m != 2)
            {
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        private void OkRowCkecking(int inIndex)
        {
            var tmcode = "";
            var nmeee = "";
            var taxType = "";
            var digitMode = "";
            decimal qty = new decimal(0);
            decimal freeQty = new decimal(0);
            decimal rate = new decimal(0);
            decimal amnt = new decimal(0);
            decimal disPR = new decimal(1);
            decimal dis = new decimal(0);
            decimal gv = new decimal(0);
            decimal netValue = new decimal(0);

            decimal taxAmt = new decimal(0);

            int m = 0;

            try
            {
                // Unlike the row-add check, any readable code counts here, even an empty one.
                tmcode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                m = m + 1;
            }
            catch
            {
            }

            try
            {
                nmeee = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }

            // Free quantity is read only when the setting is on. Otherwise it stays 0, and only
            // quantity can satisfy the next test.
            if (SettingsInfo._freeQuantity)
            {
                try
                {
                    freeQty = decimal.Parse(dgvProduct.Rows[inIndex].Cells["freeQty"].Value.ToString());
                }
                catch
                {
                    dgvProduct.Rows[inIndex].Cells["freeQty"].Value = "0";
                }
            }

            try
            {
                qty = decimal.Parse(dgvProduct.Rows[inIndex].Cells["quantity"].Value.ToString());

                if (qty != new decimal(0) || freeQty != new decimal(0))
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["quantity"].Value = "";
            }
            try
            {
                // Only readability and a non-empty name count here; the unit value itself is not
                // checked.
                digitMode = dgvProduct.Rows[inIndex].Cells["unitPerQty"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                digitMode = dgvProduct.Rows[inIndex].Cells["unitPerRate"].Value.ToString();
                if (nmeee != "")
                {
                    m = m + 1;
                }
            }
            catch
            {
            }
            try
            {
                rate = decimal.Parse(dgvProduct.Rows[inIndex].Cells["rate"].Value.ToString());

                // A zero rate counts only when quantity is also zero.
                if (rate != new decimal(0) || qty == new decimal(0))
                {
                    m = m + 1;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["rate"].Value = "";
            }

            try
            {
                // gv, netValue, taxAmt and amount are read but never add to m.
                gv = decimal.Parse(dgvProduct.Rows[inIndex].Cells["gv"].Value.ToString());
            }
            catch
            {
            }

            try
            {
                disPR = decimal.Parse(dgvProduct.Rows[inIndex].Cells["discountPer"].Value.ToString());
                m = m + 1;
            }
            catch
            {
                // A default written back in a catch here does not add to m. A row whose discount
                // percentage was blank is therefore still flagged on this pass and clears only
                // when it is checked again.
                dgvProduct.Rows[inIndex].Cells["discountPer"].Value = "0";
            }

            try
            {
                dis = decimal.Parse(dgvProduct.Rows[inIndex].Cells["discount"].Value.ToString());
                m = m + 1;
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["discount"].Value = "0";
            }

            try
            {
                netValue = decimal.Parse(dgvProduct.Rows[inIndex].Cells["netValue"].Value.ToString());
            }
            catch
            {
            }

            try
            {
                taxAmt = decimal.Parse(dgvProduct.Rows[inIndex].Cells["taxAmt"].Value.ToString());
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["taxAmt"].Value = "0";
            }

            try
            {
                amnt = decimal.Parse(dgvProduct.Rows[inIndex].Cells["amount"].Value.ToString());
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["amount"].Value = "";
            }

            // While isRemove is true the counts are still gathered and missing cells still
            // defaulted, but no flag is set or cleared.
            if (isRemove == false)
            {
                // A row is complete at m == 8: code readable, name non-empty, quantity or free
                // quantity non-zero, unitPerQty and unitPerRate readable while the name is set,
                // rate non-zero or quantity zero, and discountPer and discount both parseable. m
                // == 0 is an untouched row and is also left unflagged. Any count in between marks
                // the row with "+" and "x". For example, a fresh blank row has no code or name, so
                // m stays 0 and the row stays clear even though its empty cells get their "0" or
                // "" defaults written.
                if (m == 8 || m == 0)
                {
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "";
                }
                else
                {
                    dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                    dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                    dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // isValueChange is false only while this tax check may write the flag. It is set
                // back to true afterwards, whatever it was on entry.
                isValueChange = false;
                // Even a row with m == 8 is flagged when the tax column is shown, its tax value is
                // anything other than "1", and taxType is still null.
                if (dgvProduct.Columns["tax"].Visible == true)
                {
                    if (dgvProduct.Rows[inIndex].Cells["tax"].Value != null)
                    {
                        if(dgvProduct.Rows[inIndex].Cells["tax"].Value.ToString() != "1")
                        {
                            if (dgvProduct.Rows[inIndex].Cells["taxType"].Value == null)
                            {
                                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }
                    }
                }     
                isValueChange = true;
            }
        }

        /// <summary>
        /// Takes the godown/batch lines chosen for the current grid row, swaps them in for that
        /// product's earlier lines, and writes the summed quantities back to the row.
        /// </summary>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {

            try
            {
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    // With no details yet, the popup's table is adopted as it is, schema included.
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    //Remove Previous Product Details
                    DataRow[] drRemove = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");

                    if (drRemove.Length > 0)
                    {
                        DataSet dstTemp = new DataSet();
                        dstTemp.Merge(drRemove);
                        dtblGdnAndBthDetails = dstTemp.Tables[0];
                    }
                    else
                    {
                        // When only this product's lines existed, the table restarts empty and
                        // takes its columns from the merge below.
                        dtblGdnAndBthDetails = new DataTable();
                    }

                    //Add New Product Details
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);

                }

                // An empty selection leaves the grid row unchanged, although this product's
                // earlier lines were already removed above.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decQty = new decimal(0);
                    decimal decFreeQty = new decimal(0);

                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        // Quantities add up across all lines, while disPer and rate come from the
                        // first line only. For example, batches with qty 3 and 2 and free 0 and 1
                        // give quantity 5 and freeQty 1.
                        decQty += decimal.Parse(dr["qty"].ToString());
                        decFreeQty += decimal.Parse(dr["freeQty"].ToString());
                    }

                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = decFreeQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();

                    // Raises the end-edit handler for the discountPer cell, so the row goes
                    // through the same handling as after a manual edit.
                    DataGridViewCellEventArgs en = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    dgvProduct_CellEndEdit(this, en);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI21:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Every CallFrom method runs this same sequence and differs only in which opener field it
        /// sets. strSalesInvoiceIdToEdit and the order combo must be in place before
        /// SalesInvoiceView, which runs with isOrderOrDeliveryFil true. CheckWhenQuiting returns to
        /// the first opener field it finds set, so only one should be set per opening.
        /// </summary>
        public void CallFromSalesInvoiceRegister(frmSalesInvoiceRegister frm, string strSIMId)
        {
            try
            {
                isFromOther = true;
                objfrmSalesInvoiceRegister = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI81:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromCashFlow(rptCashFlow frm, string strSIMId)
        {
            try
            {
                isFromOther = true;
                objrptcashflow = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromMarketwiseSalseReport(rptMarketwiseSales frm, string strSIMId)
        {
            try
            {
                isFromOther = true;
                objrptMarket = frm;
                strSalesInvoiceIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();

                isOrderOrDeliveryFil = true;
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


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
                SalesInvoiceView();
                isOrderOrDeliveryFil = false;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI56:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Openers are tried in a fixed order: register, voucher search, then the reports. Only the
        /// first non-null one is re-enabled, activated, refilled through FillGrid and brought to
        /// front. Nothing happens unless isFromOther is set.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromOther)
                {
                    if (objfrmSalesInvoiceRegister != null)
                    {
                        objfrmSalesInvoiceRegister.Enabled = true;
                        objfrmSalesInvoiceRegister.Activate();
                        objfrmSalesInvoiceRegister.FillGrid();                        
                        objfrmSalesInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptSales != null)
                    {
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
                    else if (objrptcashflow != null)
                    {
                        objrptcashflow.Enabled = true;
                        objrptcashflow.Activate();
                        objrptcashflow.FillGrid();
                        objrptcashflow.BringToFront();
                    }
                    else if (objrptMarket != null)
                    {
                        objrptMarket.Enabled = true;
                        objrptMarket.Activate();
                        objrptMarket.FillGrid();
                        objrptMarket.BringToFront();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI23:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// With isSave false the existing dtblInterestParameter is kept. Either way the form is
        /// re-enabled and restored from minimized.
        /// </summary>
        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                this.Enabled = true;

                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }

                this.WindowState = FormWindowState.Normal;
                this.Activate();

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI66:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Events

        private void frmSalesInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave();
                // Freezing check keeps it, and every column to its left, in view while scrolling
                // horizontally.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI24:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI35:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// In the five numeric columns any non-number key is swallowed. Backspace is let through
        /// afterwards, and a dot is appended by hand as in DecimalFieldKeypress.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        var clName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;

                        if (clName == "quantity" || clName == "freeQty" || clName == "rate" || clName == "discountPer" || clName == "discount")
                        {
                            if (char.IsNumber(e.KeyChar) == false)
                            {
                                e.Handled = true;
                            }
                        }

                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        // In the numeric columns the typed dot was already swallowed above, so
                        // this appended dot is the only one that reaches the cell.
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI36:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                // An empty party after validation also clears the order/delivery selection and
                // resets the balance to a black 0.00.
                if (cmbCashOrParty.Text == "")
                {
                    OrderOrDeliveryClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI37:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                // Falls back to the default currency when no item is selected.
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI38:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                objDateValidation.DateValidationFunction(txtVoucherDate);

                // An empty date becomes today's date in dd-MMM-yyyy form.
                if(txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // Rates are fetched again only when the date differs from the one last kept in
                // strDate. If a lookup or parse throws partway through, rows above are already
                // updated and strDate already changed, so leaving again does not retry.
                if (strDate != txtVoucherDate.Text)
                {
                    strDate = txtVoucherDate.Text;
                    decimal decPrdRate;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            // cmbPricingLevel must have a selected value, and the date is parsed
                            // with the current culture.
                            decPrdRate = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());

                            // A price-list rate of zero keeps the rate already in the cell unless
                            // that cell is empty. For example, with a typed rate of 12.50, a
                            // lookup of 0 keeps 12.50 and a lookup of 11 replaces it with 11.
                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || decPrdRate != new decimal(0))
                            {
                                dr.Cells["rate"].Value = decPrdRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI39:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                // Whitespace-only text is reset to empty, and any other text is left as typed.
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }  
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI83:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
    }
}
