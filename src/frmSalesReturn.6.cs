using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmSalesReturn
    {
        private void cmbTaxType_SelectedIndexChanged(object sender, System.EventArgs e)
       {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // The tax-on-tax and bill tax amounts are reset, so totals never carry values
                    // over from the previous tax type.
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // Rows without a product code, including the new-row placeholder, are
                            // skipped.
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo objProductInfo = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = objProductInfo.TaxId;
                                // "NA" means the product has no tax type, so the cell is cleared
                                // and locked.
                                if (objProductInfo.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = objProductInfo.TaxType;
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
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // The new-row placeholder is left untouched.
                            if (!dr.IsNewRow)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // These run after the row tax cells change, so the tax grid and totals reflect
                    // the new tax type.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {         
            try
            {
                int iSelIndex = -1;
                string strBillTaxId = "";
                if (dgvTax.Rows.Count > 0)
                {
                    // If several rows are marked "Bill-Tax", the last one wins for both the id and
                    // the row that receives the result.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                strBillTaxId = dr.Cells["id"].Value.ToString();
                                iSelIndex = dr.Index;
                            }
                        }
                    }
                    // When there is no bill tax row, nothing is computed, but TaxTotal still runs.
                    if (strBillTaxId != "")
                    {
                        decimal dAmtOfPrdTax = 0;
                        TaxDetailsSP tdSP = new TaxDetailsSP();
                        TaxMasterInfo tInfo = SpTax.TaxMasterView(strBillTaxId);
                        DataTable dtTax = tdSP.TaxDetailsViewByTaxId(strBillTaxId);
                        foreach (DataRow row in dtTax.Rows)
                        {
                            foreach (DataGridViewRow dRow in dgvTax.Rows)
                            {
                                if (dRow.Cells["id"].Value.ToString() == row["selectedTaxId"].ToString())
                                {
                                    if (dRow.Cells["amt"].Value != null)
                                    {
                                        // Tax charged on other taxes: each tax linked to the bill
                                        // tax adds its grid amount times the bill tax rate. For
                                        // example, linked amounts 50 and 30 at a rate of 10 give 5
                                        // + 3 = 8.
                                        dAmtOfPrdTax = dAmtOfPrdTax + (decimal.Parse(dRow.Cells["amt"].Value.ToString()) * tInfo.Rate / 100);
                                    }
                                }
                            }
                        }
                        if (iSelIndex != -1)
                        {
                            // The amount is rounded to 4 decimals and kept in dTaxOfPrdTax before
                            // it is written back as the bill tax row's amount.
                            dAmtOfPrdTax = Math.Round(dAmtOfPrdTax, 4);
                            dTaxOfPrdTax = dAmtOfPrdTax;
                            dgvTax.Rows[iSelIndex].Cells["amt"].Value = dAmtOfPrdTax.ToString();
                        }
                    }
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                // An emptied pricing level falls back to id 1, but only if the bound table
                // contains that id.
                if (cmbPricingLevel.Text == "")
                {
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                        if (dtbl.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                        {
                            cmbPricingLevel.SelectedValue = 1;
                        }
                    }
                }
                // Prices reload only when the level differs from the one remembered on Enter or on
                // the last reload.
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    decimal amount;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            // Rates are reloaded only while no invoice is selected, so rows taken
                            // from an invoice keep their rates.
                            if (cmbInvoiceNo.SelectedValue == null)
                            {
                                amount = decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString());
                                // A zero rate from the lookup never overwrites a rate already
                                // entered. It is written only into an empty rate cell.
                                if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || amount != 0)
                                {
                                    dr.Cells["rate"].Value = amount.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales82"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // The first level seen is remembered so that Leave can detect a real change.
            if(strPricinglvl=="")
            strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            // Only the first date seen on entry is kept; later entries do not overwrite it.
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next enabled field in this order. The product grid's first
                // code cell is the last stop.
                if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    cmbTaxType.Focus();
                else if (cmbSalesAcc.Enabled)
                    cmbSalesAcc.Focus();
                else if (cmbSalesMan.Enabled)
                    cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled)
                    cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }

            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace moves back only when the field is blank or the caret is at the start,
                // so ordinary deletion still works.
                if (cmbPricingLevel.Text.Trim() == "" || cmbPricingLevel.SelectionStart == 0)
                {
                    if (cmbInvoiceNo.Enabled)
                    {
                        cmbInvoiceNo.Focus();
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        // The caret is placed at the start with no selection.
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCurrency.Enabled)
                    cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }

            }

            else if (e.KeyCode == Keys.Back)
            {
                if (cmbSalesMan.Text.Trim() == "" || cmbSalesMan.SelectionStart == 0)
                {

                    // Backspace walks the fields in reverse order, stopping at the first one that
                    // is enabled or editable.
                    if (cmbSalesAcc.Enabled)
                    {
                        cmbSalesAcc.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPricingLevel.Enabled)
                    {
                        cmbPricingLevel.Focus();
                    }
                    else if (cmbInvoiceNo.Enabled)
                    {
                        cmbInvoiceNo.Focus();
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        private void cmbSalesMan_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text is emptied, so the checks for "" treat it as blank.
            if (cmbSalesMan.Text.Trim() == "") { cmbSalesMan.Text = cmbSalesMan.Text.Trim(); }
        }

        private void cmbPricingLevel_TextChanged(object sender, EventArgs e)
        {
            if (cmbPricingLevel.Text.Trim() == "") { cmbPricingLevel.Text = cmbPricingLevel.Text.Trim(); }
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // A tax type other than "NA" with an empty tax grid is forced back to "NA".
                    if (cmbTaxType.Text != "NA" && dgvTax.Rows.Count == 0)
                    {
                        // The warning is suppressed when focus leaves toward Clear or Close, while
                        // the form is closing, or when this form is not the active MDI child.
                        if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("Sales83:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
