using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ValtaTra
{
    internal partial class frmSalesReturn : Form
    {
        /// <summary>
        /// Recomputes a product row after any cell change. Writing a cell here raises this event
        /// again while isValueChange is true, so edits cascade. Quantity or rate writes gv. The gv
        /// branch then writes discount, netValue and amount, and the amount branch refreshes the
        /// totals.
        /// </summary>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        ProductInfo infoProduct = new ProductInfo();
                        ProductDetailsInfo infoProductDetails = new ProductDetailsInfo();
                        string productCode = "";
                        string productName = "";
                        string quantityUnit = "";
                        string rateUnit = "";
                        decimal quantity = 0;
                        decimal freeQuantity = 0;
                        decimal rate = 0;
                        decimal factor = 1;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal netValue = 0;
                        decimal taxAmt = 0;
                        decimal amount = 0;
                        decimal grossValue = 0;
                        int checkCell = 0;

                        try
                        {
                            // This counts as soon as the cell holds any value, even an empty
                            // string.
                            productCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(); checkCell++;
                        }
                        catch { }
                        try
                        {
                            productName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = ""; }
                        // Free quantity is read before quantity so that a line with only free
                        // goods still counts as having a quantity.
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                freeQuantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch { dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0"; }
                        }
                        try
                        {
                            quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString()); if (quantity != 0 || freeQuantity != 0) checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = ""; }
                        try
                        {
                            quantityUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { }
                        try
                        {
                            rateUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString(); if (productName != "")checkCell++;
                        }
                        catch { }
                        try
                        {
                            rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()); if (rate != 0 || quantity == 0)checkCell++;
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = ""; }
                        try
                        {
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch { }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0"; }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0"; }
                        try
                        {
                            netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch { }
                        try
                        {
                            taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0"; }
                        try
                        {
                            amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch { dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = ""; }


                        // isRemove is true only while RowsAdded sets up a new row, so no
                        // completeness mark is written then.
                        if (isRemove == false)
                        {
                            // A row counts as complete only when all six checks pass: code
                            // present, non-empty name, quantity or free quantity non-zero, both
                            // unit cells filled, and a non-zero rate. A zero rate passes when
                            // quantity is zero. An untouched new row with no hits is also left
                            // unmarked.
                            if (checkCell == 6 || (checkCell == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }

                            // Cleared while the tax check marks the row, so those writes do not
                            // recompute it.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
                                    // Any tax id other than "1" needs a tax type. Without one, the
                                    // row is marked incomplete even if all six checks passed.
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() != "1")
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null)
                                        {
                                            dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                            dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                            dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                    }
                                }
                            }
                            isValueChange = true;

                        }
                        if (productCode != "")
                        {
                            // With no code, both infos stay as freshly constructed objects, so the
                            // branches below read their default values.
                            infoProduct = SPProduct.ProductView(productCode);
                            infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(productCode);
                        }
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = infoProduct.ProductName;

                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = infoProductDetails.TaxId;
                                // A TaxType of "NA" empties and locks the tax type cell. Any other
                                // value is copied and left editable.
                                if (infoProductDetails.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = infoProductDetails.TaxType;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                            }

                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, productCode, e.RowIndex);
                            if (productCode != "")
                            {
                                // Quantity, rate and discount cells are locked in three cases: the
                                // product is batch-tracked with batch maintenance on, godowns are
                                // maintained, or the batch cell is "y". Locked rows take their
                                // quantity through the godown/batch popup opened in CellClick.
                                if ((!infoProductDetails.AllowBatch || !SettingsInfo._maintainBatch) && !SettingsInfo._maintainGodown && (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = false;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = true;
                                }
                            }
                        }

                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            if (quantityUnit != "")
                            {
                                // Quantity is held in the product's own unit. The entered figure
                                // is divided by the chosen unit's factor, and the unit cell is put
                                // back to infoProduct.UnitId. Example: quantity 24, factor 12 and
                                // rate 5 give quantity 2 and gv 10. A zero factor throws and ends
                                // in the PI44 message.
                                factor = SPUnitConversion.UnitConversionRateView(productCode, quantityUnit);
                                if (quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity / factor;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (quantity * rate) / factor;
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = infoProduct.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (freeQuantity != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = freeQuantity / factor;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // Discount follows the stored percentage whenever gross value changes.
                            // Example: gv 200 at 10% gives discount 20 and net value 180. Amount
                            // here adds taxAmt for every tax type.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (grossValue * discountPer) / 100;
                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch { }

                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch { }
                            // Rounded to four places with banker's rounding, so 180.12345 becomes
                            // 180.1234.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() == "1")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "taxAmt")
                        {
                            // "Excluded" tax is added on top of the net value. For any other tax
                            // type, or none, the amount is the net value alone.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                            }
                            // Tax totals are refreshed only when the tax column is shown.
                            if (dgvProduct.Columns["tax"].Visible)
                                CalCurrtaxTotal();
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Rate goes the other way and is multiplied by the factor. Example:
                            // rate 5, factor 12 and quantity 2 give rate 60 and gv 120. This runs
                            // only when the chosen unit differs from the product's unit, and the
                            // unit cell is then reset to it.
                            if (rateUnit != "")
                                if (rateUnit != infoProduct.UnitId)
                                {
                                    if (rate != 0)
                                    {
                                        factor = SPUnitConversion.UnitConversionRateView(productCode, rateUnit);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = rate * factor;
                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate * factor;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = infoProduct.UnitId; 
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            // The cap applies only when editing a saved return and the row is tied
                            // to an invoice line through orderDtlsId. The lookup receives the
                            // current return id, and a larger entry is cut down to infoSD's
                            // figure.
                            if (strSalesReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    SalesDetails1Info infoSD = SPSalesDetails1.SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(),strSalesReturnIdToEdit );

                                    if (freeQuantity > infoSD.FreeQty)
                                    {
                                        freeQuantity = infoSD.FreeQty;
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = (infoSD.FreeQty).ToString();
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            if (strSalesReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    SalesDetails1Info infoSD = SPSalesDetails1.SIDtls1ViewBySIDtls1IdWithRemainingByNotInCurrSR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strSalesReturnIdToEdit);

                                    // Same cap for quantity. The capped value is what gv is
                                    // computed from below.
                                    if (quantity > infoSD.Qty)
                                    {
                                        quantity = infoSD.Qty;
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity;
                                    }
                                }
                            }

                            // Writing gv re-enters this handler through the gv branch, which
                            // updates discount, net value and amount.
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // Amount is the last link of the chain, so grand totals are refreshed
                            // here.
                            CalcTotalAmt();
                        }
                        // Runs for every column. netValue is the value read on entry, unless the
                        // gv branch recomputed it.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);
                    }
                }
            }
            catch(Exception e1)
            {
                // Any failure in the chain, including a failed lookup or a division by zero, is
                // only shown with the PI44 code. Cells written before the failure keep their new
                // values.
                DravitroMessage.Show("PI44:" + e1.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Handles edits that are applied once editing ends: the product picked in the overlay
        /// combo, and the discount percentage or amount.
        /// </summary>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // The value comes from the overlay combo, not from text typed into the cell.
                    // This write raises CellValueChanged, which fills in name, tax and units.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    
                    DataTable dtablMulti = (DataTable)mcmbObj.DataSource;
                    // Undoes the taller row and the visible combo set up in CellBeginEdit.
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;

                    mcmbObj.Visible = false;

                    // strPrdToClear holds the code captured in CellBeginEdit. Dependent cells are
                    // reset only when the product actually changed.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        //Remove godown and batch details of the product
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                ProductInfo infoProd = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());

                                // Quotes are doubled so a code containing an apostrophe does not
                                // break the Select filter expression. Rows of other products are
                                // kept, and if none remain the table is emptied.
                                DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + (infoProd.ProductCode ?? "").Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet dset = new DataSet();
                                    // Merging the kept rows into a new DataSet yields a table
                                    // holding only those rows.
                                    dset.Merge(dr);
                                    dtblGdnAndBthDetails = dset.Tables[0];
                                }
                                else
                                    dtblGdnAndBthDetails.Rows.Clear();
                            }
                        }

                        // Off while the row is reset so these writes do not recompute it. Amount
                        // is written after the flag is back on, so the amount branch refreshes
                        // totals for the cleared row.
                        isValueChange = false;
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            // Price for the selected pricing level and voucher date. An existing
                            // rate is kept only when the looked-up price is zero. A voucher date
                            // that is not a valid date throws and ends in PI45.
                            decimal rate = decimal.Parse((SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), Convert.ToDateTime(txtVoucherDate.Text))).ToString());
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || rate != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = rate.ToString();
                            }
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    // Null or empty cells parse as zero.
                    decimal grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // The percentage is capped at 100. At 100%, a gv of 250 gives discount 250 and
                    // net value 0.
                    if (discountPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        discountPer = 100;
                    }

                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (grossValue * discountPer) / 100;

                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    decimal grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    // A discount above the gross value is reset to 0 rather than capped.
                    if (discount > grossValue)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    // The percentage is derived back from the amount: discount 25 on gross 200
                    // gives 12.5. A zero gross sets 0% instead of dividing by zero.
                    if (grossValue != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100) / grossValue;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }

                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((netValue + taxAmt), 4));
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round(netValue, 4));
                    }
                }
               
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI45:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string columnName = dgvProduct.Columns[e.ColumnIndex].Name;
                // Once an invoice is picked, only quantity and free quantity can be edited, and
                // every other cell edit is cancelled.
                if (cmbInvoiceNo.SelectedValue != null && columnName != "quantity" && columnName != "freeQty")
                {
                    e.Cancel = true;
                }
                else if (dgvProduct.Focused && dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // The product combo is laid over the cell, with the row and column resized to
                    // fit it. This happens only when the grid itself has focus.
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;

                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,PublicVariables._branchId,false,"");

                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }
                    // Remembered so CellEndEdit can tell whether the product changed.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI46:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Marks these setup writes so CellValueChanged skips the completeness mark for the
                // new row.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // The first row has no row above it to check.
                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI47:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                            // Only rows whose quantity is locked by the godown/batch rule in
                            // CellValueChanged open the popup. inCurrentRowIndex is set first so
                            // it names this row.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }

                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("PI53:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The overlay combo sits at a fixed spot and does not move with the grid, so it is
            // hidden on scroll.
            mcmbObj.Visible = false;
        }
        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace returns to the voucher date with the caret at the start.
                    txtVoucherDate.Focus(); txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                }
            }
            catch (Exception ett)
            {
                DravitroMessage.Show("Sales60:" + ett.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                txtVoucherDate.Focus(); txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
            }
        }
        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next enabled header control and ends at the first product
                // cell. Backspace steps back through the enabled controls.
                if (cmbSalesAcc.Enabled) cmbSalesAcc.Focus();
                else if (cmbSalesMan.Enabled) cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled) cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus(); dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbPricingLevel.Enabled)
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
                else if (txtVoucherDate.ReadOnly == false)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
                DropDownCombo(e);
        }
        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSalesMan.Enabled) cmbSalesMan.Focus();
                else if (cmbCurrency.Enabled) cmbCurrency.Focus();
                else
                {
                    dgvProduct.Focus(); dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace leaves the field only when it is empty or the caret is at the start,
                // so it still deletes text otherwise.
                if (cmbSalesAcc.Text.Trim() == "" || cmbSalesAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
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
                    else if (txtVoucherDate.ReadOnly == false)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0; txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
                DropDownCombo(e);
        }
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Totals are recomputed when the currency changes.
            CalcTotalAmt(); TaxTotal();
        }
        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }
    }
}
