namespace ValtaTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class frmPurchaseReturn : Form
    {
        #region dgvProduct

        /// <summary>
        /// Recomputes one grid row whenever one of its cells changes. The handler writes back into
        /// the same row, so isValueChange acts as the guard that keeps those writes from re-running
        /// the whole calculation.
        /// </summary>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Index -1 means a header cell, which has no row data to work on.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        // Both start as empty instances so the reads of ProductName, TaxId and
                        // UnitId below have an object to read when the row has no product code
                        // yet.
                        ProductInfo objProInfo = new ProductInfo();
                        ProductDetailsInfo objPrdDtlsInfo = new ProductDetailsInfo();

                        string strProductId = "";
                        string strProductName = "";
                        string strUnitPerQty = "";
                        string strUnitPerRate = "";

                        decimal Quantity = 0;
                        decimal FreeQty = 0;
                        decimal Rate = 0;
                        decimal Amount = 0;
                        decimal UnitConversionRate = 1;
                        decimal Discount = 0;
                        decimal GV = 0;
                        decimal InvDisPer = 0;
                        decimal NetValue = 0;
                        decimal TaxAmount = 0;

                        // ValidCount counts the row checks that pass. A row is complete only when
                        // all six pass: product code, product name, a nonzero quantity or free
                        // quantity, the two unit checks, and the rate check.
                        int ValidCount = 0;

                        // Each cell is read on its own. A null or unparsable value leaves the
                        // local at its starting value and, for most cells, writes a blank or zero
                        // back into the cell.
                        try
                        {
                            strProductId = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            ValidCount += 1;
                        }
                        catch { }

                        try
                        {
                            strProductName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";

                        }

                        // When free quantity is turned off, FreeQty stays 0, so the quantity cell
                        // alone decides the quantity check.
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                FreeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }

                        try
                        {
                            Quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());

                            if (Quantity != 0 || FreeQty != 0)
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";

                        }

                        try
                        {
                            strUnitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();

                            // Both unit checks count whenever the unit cell reads without error
                            // and the product name is filled.
                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {                            
                        }
                        
                        try
                        {
                            strUnitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();

                            if (strProductName != "")
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {                            
                        }

                        try
                        {
                            Rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // The rate check also passes when quantity is zero, so a row with only
                            // free quantity can be complete at a zero rate.
                            if (Rate != 0 || Quantity == 0)
                            {
                                ValidCount += 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }

                        try
                        {
                            GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        {                           
                        }

                        try
                        {
                            InvDisPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }

                        try
                        {
                            Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0";
                        }

                        try
                        {
                            NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch
                        {                           
                        }

                        try
                        {
                            TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }

                        try
                        {
                            Amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        // isRemove is set while RowsAdded writes its defaults, so this marking is
                        // skipped for those writes.
                        if (!isRemove)
                        {
                            // An untouched new row counts as zero checks and is not flagged. Any
                            // partly filled row gets "+" in the header and "x" in the check
                            // column.
                            if (ValidCount == 6 || (ValidCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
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
                            // Marking is turned off while the tax cells are inspected, so that
                            // flagging the row does not start another pass of this handler.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                // Even a row that passes all six checks is flagged when the tax
                                // column is shown, a tax other than "1" is chosen, and no tax type
                                // is set. Tax "1" never needs a tax type.
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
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

                        // The product lookups run only when a code is present. Otherwise the empty
                        // instances from above are used.
                        if (strProductId != "")
                        {
                            objProInfo = SPProduct.ProductView(strProductId);
                            objPrdDtlsInfo = SPProductDetails.ProductDetailsViewByBranch(strProductId);
                        }

                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objProInfo.ProductName;

                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = objPrdDtlsInfo.TaxId;

                                if (objPrdDtlsInfo.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = objPrdDtlsInfo.TaxType;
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

                            // The unit combo for this row is refilled for the new product before
                            // the lock rule below runs.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProductId, e.RowIndex);

                            if (strProductId != "")
                            {
                                // Quantity, rate and discount cells are locked when batches are
                                // allowed and maintained, when godowns are maintained, or when the
                                // batch cell is "y". In those cases the figures come from the
                                // godown and batch popup, which CellClick opens only for locked
                                // rows.
                                if (!((!objPrdDtlsInfo.AllowBatch || !SettingsInfo._maintainBatch) && !SettingsInfo._maintainGodown
                                                  && (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y"))
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = true;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discountPer"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["discount"].ReadOnly = false;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            if (strUnitPerQty != "")
                            {
                                // Changing the quantity unit converts the typed quantity into the
                                // base unit, then sets the unit cell back to the product's unit.
                                // Example: quantity 24, rate 10, conversion 12 gives quantity 2
                                // and gv 20.
                                UnitConversionRate = SPUnitConversion.UnitConversionRateView(strProductId, strUnitPerQty);
                                if (Quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Quantity / UnitConversionRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate / UnitConversionRate;
                                }

                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objProInfo.UnitId;

                                if (SettingsInfo._freeQuantity)
                                {
                                    if (FreeQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = FreeQty / UnitConversionRate;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // A change to gv rebuilds the discount from the stored percent, then
                            // net value, then amount. Discount and net are read back from the
                            // cells, so the values that were written are the ones used.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (GV * InvDisPer) / 100;

                            try
                            {
                                Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;

                            try
                            {
                                NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            {                              
                            }
                            // Example: gv 200 at 10% gives discount 20, net 180, and with tax 18
                            // an amount of 198.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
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
                            // Tax is added to the amount only when the tax type is "Excluded".
                            // Otherwise the net value alone is the amount. Example: net 100, tax
                            // 18 gives 118 when excluded and 100 otherwise.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                            }
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Changing the rate unit scales the rate by the conversion rate, then
                            // sets the unit cell back to the product's unit. Example: rate 5 per
                            // unit with conversion 12 becomes 60, and gv becomes quantity × 60.
                            if (strUnitPerRate != "")
                                if (strUnitPerRate != objProInfo.UnitId)
                                {
                                    if (Rate != 0)
                                    {
                                        UnitConversionRate = SPUnitConversion.UnitConversionRateView(strProductId, strUnitPerRate);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = Rate * UnitConversionRate;

                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate * UnitConversionRate;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objProInfo.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            PurchaseDetails1Info objPrDtls1Info = new PurchaseDetails1Info();
                            // The cap applies only while editing a saved return and only to rows
                            // linked to an invoice line. The remaining figure leaves out what this
                            // same return already holds. Example: 5 remaining and 8 typed sets the
                            // cell to 5.
                            if (strPurchaseReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    objPrDtls1Info = SPPurchaseDetails1.PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strPurchaseReturnIdToEdit);
                                    if (FreeQty > objPrDtls1Info.FreeQty)
                                    {
                                        FreeQty = objPrDtls1Info.FreeQty;
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = objPrDtls1Info.FreeQty.ToString();
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            PurchaseDetails1Info objPrDtls1Info = new PurchaseDetails1Info();
                            if (strPurchaseReturnIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString()) != "")
                                {
                                    objPrDtls1Info = SPPurchaseDetails1.PIDtls1ViewByPIDtls1IdWithRemainingByNotInCurrPR(dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value.ToString(), strPurchaseReturnIdToEdit);
                                    // A returned quantity cannot exceed what remains on the
                                    // invoice line. The capped value is also used for gv below.
                                    if (Quantity > objPrDtls1Info.Qty)
                                    {
                                        Quantity = objPrDtls1Info.Qty;
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Quantity;
                                    }
                                }
                            }

                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Quantity * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // Only a change to the amount cell refreshes the totals.
                            CalcTotalAmt();
                        }

                        // Tax for the row is recalculated after every handled change, whichever
                        // column changed, using the net value read at the start.
                        CalculateTaxAmtofProduct(e.RowIndex, NetValue);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Finishes an edit. For the product column the combo's choice is committed, and for the
        /// discount columns the discount, net value and amount are rebuilt.
        /// </summary>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // Writing the code raises CellValueChanged, which fills productName. The name
                    // lookup below therefore sees the newly chosen product.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;

                    DataTable dtb = (DataTable)mcmbObj.DataSource;

                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;

                    // strPrdToClear holds the code captured in CellBeginEdit. The row is reset
                    // only when the product actually changed.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                ProductInfo proInfo = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());
                                // Keeps only the godown and batch rows for other products.
                                // Doubling quotes keeps a code that contains a quote from breaking
                                // the filter.
                                System.Data.DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode <>'" + (proInfo.ProductCode ?? "").Replace("'", "''") + "'");
                                if (drow.Length > 0)
                                {
                                    DataSet myDataSet = new DataSet();
                                    // Merging the selected rows into a new DataSet gives a
                                    // standalone table that replaces the old one. When no rows
                                    // remain, the existing table is cleared and keeps its columns.
                                    myDataSet.Merge(drow);
                                    dtblGdnAndBthDetails = myDataSet.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }

                        // Marking is off while the row is reset so each default does not start a
                        // recalculation. It is turned back on before the amount is zeroed so that
                        // write refreshes the totals.
                        isValueChange = false;

                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            decimal decRate = decimal.Parse(SPProduct.ProductRateForPurchase(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()).ToString());
                            // The stored purchase rate replaces the cell unless it is zero and the
                            // cell already holds a rate.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || decRate != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate.ToString();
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
                    decimal GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal divPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // A percent above 100 is clamped to 100, so the discount never exceeds gv.
                    // Example: gv 200 at 15% gives discount 30 and net 170.
                    if (divPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        divPer = 100;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (GV * divPer) / 100;
                    decimal Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;
                    decimal NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    decimal GV = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ?
                                                             "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == ""
                                                             ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());

                    decimal Discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());

                    // A discount larger than gv is reset to 0, not clamped. The percent is then
                    // derived from it. Example: gv 200 with discount 50 gives 25%.
                    if (Discount > GV)
                    {
                        Discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }

                    // When gv is zero the percent is set to 0 instead of dividing.
                    if (GV != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (Discount * 100) / GV;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = GV - Discount;
                    decimal NetValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal TaxAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue + TaxAmount, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(NetValue, 4);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // While an invoice is selected, rows come from that invoice and only the two
                // quantity columns can be edited.
                string strColumnName = dgvProduct.Columns[e.ColumnIndex].Name;

                if (cmbInvoiceNo.SelectedValue != null && strColumnName != "quantity" && strColumnName != "freeQty")
                {
                    e.Cancel = true;
                }
                else if (dgvProduct.Focused && dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;

                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");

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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // isRemove keeps CellValueChanged from marking the row while these defaults are
                // written.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;

                // When a row is added, the row before it is checked. Row 0 has no earlier row.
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
                            // The popup opens only for rows whose quantity is locked, matching the
                            // lock rule in CellValueChanged. inCurrentRowIndex records which row
                            // it belongs to.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly == true)
                            {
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
            // The combo sits at a fixed display position over a cell, so it is hidden once the
            // grid scrolls away from that position.
            mcmbObj.Visible = false;
        }
        #endregion dgvProduct

        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves forward and Backspace moves back, so the header fields can be walked
                // without a mouse.
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtVoucherDate.Focus();
                    // Places the caret at the start of the date with nothing selected.
                    txtVoucherDate.SelectionStart = 0;
                    txtVoucherDate.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PR60:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
        }

        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter skips disabled fields and falls through to the first product cell of the
                // grid.
                if (cmbPurchaseAcc.Enabled)
                    cmbPurchaseAcc.Focus();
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
                    txtVoucherDate.SelectionStart = 0;
                    txtVoucherDate.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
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
                // Backspace leaves this field only when its text is empty or the caret is at the
                // start. Otherwise it still deletes text.
                if (cmbPurchaseAcc.Text.Trim() == "" || cmbPurchaseAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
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
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Totals and tax totals are recomputed so they reflect the newly chosen currency.
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }
    }
}
