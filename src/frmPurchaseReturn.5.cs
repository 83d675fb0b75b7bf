using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmPurchaseReturn : System.Windows.Forms.Form
    {
        /// <summary>
        /// Switches the return between product-level tax and no product tax, then rebuilds the tax
        /// grid and totals.
        /// </summary>
        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // Both tax totals are zeroed first so the recalculation below starts from
                    // nothing.
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        this.dgvProduct.Columns["tax"].Visible = true;
                        this.dgvProduct.Columns["taxType"].Visible = true;
                        this.dgvProduct.Columns["taxAmt"].Visible = true;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // Rows without a product code, including the empty new row, are
                            // skipped because there is nothing to look up.
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo InfoPrdDetails = 
                                    SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());

                                dr.Cells["tax"].Value = InfoPrdDetails.TaxId;

                                // NA means the product has no tax type, so the cell is cleared and
                                // locked to stop one being chosen.
                                if (InfoPrdDetails.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = InfoPrdDetails.TaxType;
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
                        this.dgvProduct.Columns["tax"].Visible = false;
                        this.dgvProduct.Columns["taxType"].Visible = false;
                        this.dgvProduct.Columns["taxAmt"].Visible = false;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            // Only committed rows are cleared; the placeholder new row is left
                            // alone.
                            if (!dr.IsNewRow)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;

                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    // The tax grid and totals are rebuilt only after every row has been updated,
                    // so they see the final per-row values.
                    FillTaxGrid();
                    CalCurrtaxTotal();
                    CalcTotalAmt();
                    
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR79:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }

        }

        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int index = -1;
                string taxId = "";

                if (dgvTax.Rows.Count > 0)
                {
                    // If several rows are marked Bill-Tax, the last one wins.
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                taxId = dr.Cells["id"].Value.ToString();
                                index = dr.Index;
                            }
                        }
                    }

                    if (taxId != "")
                    {
                        decimal taxAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo InfoTaxDetails = SpTax.TaxMasterView(taxId);
                        DataTable dtTax = new DataTable();
                        dtTax = SPTaxDetails.TaxDetailsViewByTaxId(taxId);
                        // Each base tax amount is charged at the bill tax's rate. For example,
                        // base amounts 50 and 20 at 5% give 2.5 + 1 = 3.5.
                        foreach (DataRow dr in dtTax.Rows)
                        {
                            foreach (DataGridViewRow d in dgvTax.Rows)
                            {
                                if (d.Cells["id"].Value.ToString() == dr["selectedTaxId"].ToString())
                                {
                                    if (d.Cells["amt"].Value != null)
                                    {
                                        taxAmt += decimal.Parse(d.Cells["amt"].Value.ToString())
                                            * InfoTaxDetails.Rate / 100;
                                    }
                                }
                            }
                        }
                        if (index != -1)
                        {
                            // Rounding to four places happens once, after the whole sum.
                            taxAmt = Decimal.Round(taxAmt, 4);
                            dTaxOfPrdTax = taxAmt;
                            // This write raises this handler again; the rerun gives the same value
                            // as long as the bill tax is not among its own base taxes.
                            dgvTax.Rows[index].Cells["amt"].Value = taxAmt.ToString();
                        }
                    }


                    TaxTotal();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR80:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }
        }

        private void cmbTaxType_Leave(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaxType.Text != "")
                {
                    // A category other than NA with no tax rows falls back to NA.
                    if (cmbTaxType.Text != "NA" && this.dgvTax.Rows.Count == 0)
                    {
                        // The warning is skipped when focus moves to Clear or Close, while the
                        // form is closing, or when another MDI child is active, but the reset to
                        // NA still happens.
                        if (btnClear.Focused == false && btnClose.Focused == false && isFormClosing == false &&
                            MDIValtaTra.MDIObj.ActiveMdiChild == this)
                        {
                            DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                DravitroMessage.Icons.Information);
                        }
                        cmbTaxType.Text = "NA";
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PR83:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                  DravitroMessage.Icons.Information);
            }
        }
    }
}
