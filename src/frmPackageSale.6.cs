using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
namespace ValtaTra
{
    internal partial class frmPackageSale : Form
    {
        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                // Only runs when a party or cash account is selected. A null selection counts as
                // empty.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        // A non-date voucher date or non-integer credit period throws, and PI78 is
                        // shown.
                        DateTime bDate = DateTime.Parse(txtVoucherDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters interestPara = new frmInterestParameters();
                        interestPara.MdiParent = this.MdiParent;
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI78:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // Both tax figures are cleared before the tax state is rebuilt, so values from
                    // the previous tax type don't carry over.
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo IProductDetails = SPProductDetails.ProductDetailsViewByBranch(dgvr.Cells["productCode"].Value.ToString());
                                dgvr.Cells["tax"].Value = IProductDetails.TaxId;
                                // For "NA" products, the tax type cell is cleared and made
                                // read-only so it can't be edited.
                                if (IProductDetails.TaxType != "NA")
                                {
                                    dgvr.Cells["taxType"].Value = IProductDetails.TaxType;
                                    dgvr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvr.Cells["taxType"].Value = null;
                                    dgvr.Cells["taxType"].ReadOnly = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            // The new-row placeholder is skipped. Only real rows get their tax
                            // cleared and tax amount set to 0.
                            if (!dgvr.IsNewRow)
                            {
                                dgvr.Cells["tax"].Value = null;
                                dgvr.Cells["taxType"].Value = null;
                                dgvr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI79:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Recomputes the bill tax from the taxes it depends on. Each dependent tax's amount is
        /// multiplied by the bill tax's rate and divided by 100. For example, dependent amounts of
        /// 100 and 50 at a rate of 10 give 15.
        /// </summary>
        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int intRowIndex = -1;
                string strTaxId = "";
                if (dgvTax.Rows.Count > 0)
                {
                    // If several rows have the "Bill-Tax" mode, the last one wins, because each
                    // match overwrites the id and index.
                    foreach (DataGridViewRow dgvr in dgvTax.Rows)
                    {
                        if (dgvr.Cells["mode"].Value != null)
                        {
                            if (dgvr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                strTaxId = dgvr.Cells["id"].Value.ToString();
                                intRowIndex = dgvr.Index;
                            }
                        }
                    }
                    if (strTaxId != "")
                    {
                        decimal dAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo ITaxMaster = SpTax.TaxMasterView(strTaxId);
                        DataTable dtbl = SPTaxDetails.TaxDetailsViewByTaxId(strTaxId);
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            foreach (DataGridViewRow dgvr in dgvTax.Rows)
                            {
                                if (dgvr.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (dgvr.Cells["amt"].Value != null)
                                    {
                                        // Rows with no amount add nothing. A non-numeric amount
                                        // throws and is reported as PI80.
                                        dAmt += decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * ITaxMaster.Rate / 100;
                                    }
                                }
                            }
                        }
                        if (intRowIndex != -1)
                        {
                            // The bill tax is also kept in dTaxOfPrdTax so it can be used outside
                            // the grid.
                            dTaxOfPrdTax = dAmt;
                            dgvTax.Rows[intRowIndex].Cells["amt"].Value = dAmt.ToString();
                        }
                    }
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI80:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // Records the level only when none has been recorded yet, so Leave can tell whether it
            // changed.
            if (strPricinglvl == "")
            {
                strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
            }
        }

        /// <summary>
        /// Falls back to pricing level id 1 when the text is empty, but only if that id is in the
        /// list. If no value ends up selected, SelectedValue.ToString throws and PI82 is shown.
        /// </summary>
        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                if (cmbPricingLevel.Text == "")
                {
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable tempTable = (DataTable)cmbPricingLevel.DataSource;
                        if (tempTable.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                            cmbPricingLevel.SelectedValue = 1;
                    }
                }
                // Rates are fetched again only when the level differs from the one recorded on
                // Enter. This leaves manually edited rates alone if the user leaves without
                // changing the level.
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["productCode"].Value == null ? "" : dgvr.Cells["productCode"].Value.ToString()) != "")
                        {
                            // The rate depends on the product, the pricing level and the voucher
                            // date. An unparsable date throws before any rate is set.
                            dgvr.Cells["rate"].Value = SPProduct.ProductRateForSale(dgvr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI82" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            objComboValidation.CheckCollection(cmbSalesMan);
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {
            // Keeps the date from the first entry, for the same kind of comparison.
            if (strDate == "")
            {
                strDate = txtVoucherDate.Text;
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void dtpVoucherDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtVoucherDate_TextChanged(object sender, EventArgs e)
        {
        }

        private void label13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A tax type other than "NA" that has no taxes in the tax grid is reset to "NA".
        /// </summary>
        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA" && dgvTax.Rows.Count == 0)
                    {
                        // The message is skipped when focus has moved to Clear or Close, while the
                        // form is closing, or when another MDI child is active. The reset below
                        // still happens in all of these cases.
                        if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI86:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDrOrCr_TextChanged(object sender, EventArgs e)
        {
            CalcTotalAmt();
        }

        #region remaining Components
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
