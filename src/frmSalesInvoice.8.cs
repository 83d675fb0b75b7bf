using System.Drawing;
using System.Windows.Forms;
using System;
using System.Data;
using dgv = System.Windows.Forms.DataGridView;
using ValtaTra;
namespace ValtaTra
{
    partial class frmSalesInvoice : Form
    {
        #region Events



        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Style of the check column is set during Row Added event
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                // Godown Item Cell value is assigned in row added event so that while updating the Sales
                // i.e., while calling dgvProduct_CellValueChanged event, if Godown details is null then again gets updated to Details.
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // Row 0 has no row above it. For every later row, adding it triggers the check of
                // the row before.
                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            // The godown and batch popup opens only for a row with a product code
                            // whose quantity cell is read-only.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly == true)
                            {
                                // The row index is set before PopUpGodownAndBatch runs, so it is
                                // already in place during that call.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // On Scrolling the DataGridView
            // The multiculumncomboboxes in the grid becomes out of place from their original cell location.
            // When user clicks on the new cell position with mouse pointer then in 'Cell_Enter' event , MCMCB controls visibility is set to false,
            // so user sees no change when he select a different cell when he scrolls
            // To handle that we use the following code
            mcmbObj.Visible = false;
        }

        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text does nothing. "NA" hides the order/delivery selector, and any text other
            // than "Against Order" loads delivery notes.
            if (cmbSalesMode.Text != "")
            {
                if (cmbSalesMode.Text == "NA")
                {
                    cmbOrderorDeliveryNo.Visible = false;
                    lblOrderReceipt.Visible = false;
                }
                else
                {
                    cmbOrderorDeliveryNo.Visible = true;
                    lblOrderReceipt.Visible = true;
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        lblOrderReceipt.Text = "Order No :";
                        FillOrderCombo();
                    }
                    else
                    {
                        lblOrderReceipt.Text = "Delivery Note No :";
                        FillDeliveryNoteCombo();
                    }
                }
            }
        }

        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            try
            {
                // strCrdPeriod is captured only while it is still empty, so later entries keep the
                // earlier baseline.
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                // A zero period is shown blank for typing, and unparseable text is cleared as
                // well.
                if (int.Parse(txtCreditPeriod.Text) == 0)
                {
                    txtCreditPeriod.Text = "";
                }
            }
            catch
            {
                txtCreditPeriod.Text = "";
            }
        }

        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Checking whether the entered value is numeric value, cache error if the value is character
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                // Non-numeric or blank text falls back to the selected party's ledger credit
                // period, or to 0 when no party is chosen.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo objInfo = new AccountLedgerInfo();
                    objInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = objInfo.CreditPeriod.ToString();
                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
            // The interest table is rebuilt only when the credit period differs from the last
            // remembered value, and that value is updated first.
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }

        private void btnAdditional_Click(object sender, EventArgs e)
        {
            try
            {

                // The currency text is stripped from the total label before parsing. "USD 1250.50"
                // with currency "USD" gives 1250.50.
                decimal totalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                // A zero total opens no additional cost form.
                if (totalAmt != 0)
                {
                    // This form stays disabled while the additional cost form is open, and the
                    // catch below re-enables it if opening fails.
                    this.Enabled = false;
                    frmAdditionalcost objAC = new frmAdditionalcost();
                    objAC.MdiParent = MDIValtaTra.MDIObj;
                    objAC.WindowState = FormWindowState.Normal;
                    objAC.Show();

                    // "Dr" passes true to the additional cost form; every other value passes
                    // false.
                    if (cmbDrOrCr.Text == "Dr")
                        objAC.CallFromSIForm(this, dtblAdditionalCost, totalAmt, true);
                    else
                        objAC.CallFromSIForm(this, dtblAdditionalCost, totalAmt, false);
                    objAC.Activate();
                    objAC.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true; DravitroMessage.Show("PI62:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A currency change recomputes both the bill total and the tax total.
        /// </summary>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }

        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalFieldKeypress(sender, e);
        }

        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero discount is shown blank for typing.
                if (decimal.Parse(txtBillDis.Text) == 0)
                {
                    txtBillDis.Text = "";
                }
            }
            catch
            {
                txtBillDis.Text = "";
            }
        }

        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            try
            {
                // Checking whether the entered value is numeric value, cache error if the value is character
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                // Unparseable discount text becomes 0, and the totals are recomputed in every
                // case.
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }

        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0; txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace goes back to the narration only when the box is empty or the caret is
                // at the start.
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0; txtNarration.SelectionLength = 0;
                }
            }
        }

        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    // The interest form opens only when interest calculation is switched on and
                    // the party check for the selected ledger passes.
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        // The due date is the voucher date plus the credit period in days; a
                        // period of 30 gives a date 30 days after the voucher date. A bad date or
                        // period ends in the catch below.
                        DateTime dtDate = System.DateTime.Parse(txtVoucherDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters objInterestParameters = new frmInterestParameters();
                        objInterestParameters.MdiParent = this.MdiParent;
                        objInterestParameters.CallThisFormFromSI(this, dtblInterestParameter, cmbCashOrParty.SelectedValue.ToString(), dtDate);
                        // This form stays disabled until the interest form enables it again.
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            { DravitroMessage.Show("PI78:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // Both tax accumulators are reset before the mode switches, so no amount from
                    // the old mode carries over.
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo info = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = info.TaxId;
                                // A product whose tax type is "NA" gets an empty, read-only tax
                                // type cell.
                                if (info.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = info.TaxType;
                                    dr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dr.Cells["taxType"].Value = null;
                                    dr.Cells["taxType"].ReadOnly = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only "NA" hides the tax grid and its totals. Any other mode that is not
                        // per product keeps them visible and hides just the product tax columns.
                        if (cmbTaxType.Text == "NA")
                        {
                            dgvTax.Visible = false;
                            lblTaxTotal.Visible = false;
                            lblTaxAmt.Visible = false;
                        }
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // The new-row placeholder is left untouched.
                            if (dr.IsNewRow != true)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // The tax grid is refilled before the tax total and the bill total are
                    // recomputed, because both read from it.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }

            }
            catch (Exception ex)
            { DravitroMessage.Show("PI79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int i = -1;
                string taxID = "";
                if (dgvTax.Rows.Count > 0)
                {
                    // The loop does not stop at the first match, so if several rows have mode
                    // "Bill-Tax", the last one is the row that gets recalculated.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")

                            {
                                taxID = dr.Cells["id"].Value.ToString(); i = dr.Index;
                            }
                        }
                    }
                    if (taxID != "")
                    {
                        decimal totalAmt = 0;
                        TaxDetailsSP SPDetails = new TaxDetailsSP();
                        TaxMasterInfo info = SpTax.TaxMasterView(taxID);
                        DataTable dt = SPDetails.TaxDetailsViewByTaxId(taxID);
                        // The bill tax is the sum of the amounts of the tax rows it is based on,
                        // times its own rate. Based-on amounts of 100 and 50 at a rate of 10 give
                        // 15.
                        foreach (DataRow dr in dt.Rows)
                        {
                            foreach (DataGridViewRow row in dgvTax.Rows)
                            {
                                if (row.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (row.Cells["amt"].Value != null)
                                    {
                                        totalAmt = totalAmt + (decimal.Parse(row.Cells["amt"].Value.ToString()) * info.Rate / 100);
                                    }
                                }
                            }
                        }
                        if (i != -1)
                        {
                            // The bill tax is rounded to four places before it is stored in
                            // dTaxOfPrdTax and written back to the grid.
                            totalAmt = System.Math.Round(totalAmt, 4);
                            dTaxOfPrdTax = totalAmt;
                            dgvTax.Rows[i].Cells["amt"].Value = totalAmt.ToString();
                        }
                    }
                    TaxTotal();
                }
            }
            catch (Exception ex)
            { DravitroMessage.Show("PI80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // The level is remembered on first entry so that Leave can tell whether it changed.
            if (strPricinglvl == "")
            {
                strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
            }
        }

        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                if (cmbPricingLevel.Text == "")
                {
                    // A blank pricing level falls back to pricingLevelId 1, but only if the bound
                    // list contains that id.
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                        if (dtbl.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                        {
                            cmbPricingLevel.SelectedValue = 1;
                        }
                    }
                }
                // Assign Product Rate During ComboBox changes
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            // The sale rate depends on the voucher date as well as the product and
                            // pricing level, so txtVoucherDate must hold a parseable date here.
                            decimal decRate = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), System.DateTime.Parse(txtVoucherDate.Text)).ToString());
                            // A zero rate from the lookup overwrites the cell only when the cell
                            // is empty, so a rate already in the row survives a level that has no
                            // price for that product.
                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || decRate != 0)
                            {
                                dr.Cells["rate"].Value = decRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI82" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            objComboValidation.CheckCollection(cmbSalesMan);
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            // The date is remembered only on the first entry, while strDate is still empty.
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA")
                    {
                        if (dgvTax.Rows.Count == 0)
                        {
                            // The warning is shown only when focus is not moving to Clear or
                            // Close, the form is not closing, and it is the active MDI child. The
                            // reset to "NA" happens in every case.
                            if (!(btnClear.Focused) && !(btnClose.Focused) && !(isFormClosing) && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                            {
                                DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            cmbTaxType.Text = "NA";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI86:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbDrOrCr_TextChanged(object sender, EventArgs e)
        {
            CalcTotalAmt();
        }



        #endregion
    }
}
