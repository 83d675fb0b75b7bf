using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ATMWizard;
using System.Web;
using System.Drawing.Printing;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Interacts with Sales Invoice
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal partial class frmPackageSale : Form
    {
        #region Event
        /// <summary>
        /// Calling DataGridView CellValueChanged Event
        /// </summary>
        /// <remarks>
        /// <para>
        /// In this event We are getting a currentcell|
        /// </para>
        /// <para>
        /// disableing the value change event of the cell|
        /// </para>
        /// <para>
        /// for calcculation we are calling CalcTotalAmt|
        /// </para>
        /// <para>
        /// called CalculateTaxAmtofProduct for calc tax amount|
        /// </para>
        /// </remarks>
        /// <param name="sender">Datagrid View</param>
        /// <param name="e">Cell Event</param>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            /* ---------------------------------------------------------------
                                Functions       
                  ---------------------------------------------------------------
             * 1. Calculate Amount
             * 2. Calculate Total Amount                  
         
            --------------------------------------------------------------- */
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Writes to cells below run while this flag is still true, so each one raises
                    // this event again for the written column. That is how a change cascades:
                    // quantity or rate writes gv, the gv branch writes discount, netValue and
                    // amount, and the amount branch calls CalcTotalAmt. Turning the flag off
                    // around a write stops that cascade for the write.
                    if (isValueChange == true)
                    {
                        // These start as new objects, so the branches below still read their
                        // fields when the product code is empty and no lookup is done.
                        ProductInfo objProdutInfo = new ProductInfo();
                        ProductDetailsInfo objProductDetailsInfo = new ProductDetailsInfo();
                        string productCode = "";
                        string productName = "";
                        string qty = "";
                        string unit = "";
                        string rate = "";
                        decimal quantity = 0;
                        decimal Fquantity = 0;
                        decimal stockRate = 0;
                        decimal amount = 0;
                        // This defaults to 1 so that a missing conversion lookup leaves quantities
                        // and rates unchanged.
                        decimal value = 1;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal TaxAmt = 0;
                        decimal grossValue = 0;
                        decimal netValue = 0;
                        int columnCount = 0;
                        //Column count is to count how many columns are currently having values
                        try
                        {
                            productCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            columnCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            productName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        // Free quantity is read only when the setting is on. Otherwise it stays 0
                        // and does not count toward the quantity test.
                        if (SettingsInfo._freeQuantity == true)
                        {
                            try
                            {
                                Fquantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }
                        try
                        {
                            quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            if (quantity != 0 || Fquantity != 0)
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }

                        try
                        {
                            qty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            unit = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (productName != "")
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            stockRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // A rate counts when it is non-zero, or when there is no quantity yet.
                            if (stockRate != 0 || quantity == 0)
                            {
                                columnCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        {

                        }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0";
                        }
                        try
                        {
                            netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                        }
                        catch
                        {

                        }

                        try
                        {
                            TaxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }
                        try
                        {
                            amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }
                        //The column count should be greater than 1 in the current row
                        //Row header is set to "+" symbol if the current row doesnot have 
                        //either "pcode","pname","qty","unit","rate" cells having values
                        //The check box style is changed to normal if not row is not read only
                        if (isRemove == false)
                        {
                            // The row counts as complete only at 6. The six counts are code,
                            // non-empty name, a non-zero paid or free quantity, the two unit cells
                            // and the rate. The unit cells count when the name is non-empty, not
                            // by their own value. An untouched new row with nothing counted is
                            // also left unmarked.
                            if (columnCount == 6 || (columnCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow == true))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                {
                                    dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "+";
                                    dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                    dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                            }

                            // The flag is off while the check cell is written below, so marking
                            // the row does not start another pass through this handler.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {
                                if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                {
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                    {
                                        // When the tax column is shown, a tax value other than "1"
                                        // that has no tax type also marks the row with "+" and
                                        // "x", even if all six cells are filled.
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
                            }
                            isValueChange = true;
                        }
                        if (productCode != "")
                        {
                            objProdutInfo = SPProduct.ProductView(productCode);
                            objProductDetailsInfo = SPProductDetails.ProductDetailsViewByBranch(productCode);
                            // A package sold as components locks its row and greys it. It also
                            // clears its incomplete markers, because a read-only row is never
                            // marked.
                            if (objProductDetailsInfo.AllowComponentSale == true)
                            {

                                dgvProduct.Rows[e.RowIndex].ReadOnly = true;
                                dgvProduct.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = "";
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }

                        }

                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            // Components are expanded only on a live product change. While an
                            // invoice is loaded for edit, isEditFill is true and the component
                            // rows are not added again.
                            if (objProductDetailsInfo.AllowComponentSale == true && isEditFill == false)
                            {
                                FillComponentProducts(objProductDetailsInfo.ProductDetailsId, objProdutInfo.ProductCode);
                            }
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objProdutInfo.ProductName;
                            dgvProduct.Rows[e.RowIndex].Cells["mrp"].Value = objProductDetailsInfo.Mrp;
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {

                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = objProductDetailsInfo.TaxId;

                                if (objProductDetailsInfo.TaxType != "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = objProductDetailsInfo.TaxType;
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                        {
                                            dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                        }

                                    }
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


                            // The current cell is moved back to the product code cell before the
                            // unit combo for this row is filled.
                            dgvProduct.CurrentCell = dgvProduct.Rows[e.RowIndex].Cells["productcode"];
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, productCode, e.RowIndex);


                            if (productCode != "")
                            {
                                // Rows that take batch or godown details get quantity, rate, units
                                // and discounts locked. Those values then come in through the
                                // popup. CellClick opens the popup only when quantity is
                                // read-only, so this lock is what enables the Details cell.
                                if ((objProductDetailsInfo.AllowBatch == true && SettingsInfo._maintainBatch == true) || SettingsInfo._maintainGodown == true || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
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
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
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
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {

                            if (qty != "")
                            {
                                // The entered quantity is divided by the unit's conversion value,
                                // and the unit cell is reset to the product's base unit. For
                                // example, quantity 24 with a value of 12 becomes 2, and gv
                                // becomes 24 × rate / 12. Writing the unit cell raises this event
                                // again for unitPerQty with the base unit.
                                value = SPUnitConversion.UnitConversionRateView(productCode, qty);
                                if (quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity / value;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate / value;
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objProdutInfo.UnitId;
                                if (SettingsInfo._freeQuantity == true)
                                {
                                    if (Fquantity != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = Fquantity / value;
                                    }

                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // The discount comes from the stored percent: gv 500 at 10% gives
                            // discount 50 and net value 450. The discount and net value are read
                            // back from their cells because the writes have re-entered this
                            // handler.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = grossValue * discountPer / 100;
                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            {

                            }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = grossValue - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            {

                            }
                            // Here tax is added whatever the tax type is. The Excluded or included
                            // rule is applied when the taxAmt column changes.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + TaxAmt;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() == "NA")
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = true;
                                }
                                else
                                {
                                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                    }

                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "taxAmt")
                        {
                            // Only an "Excluded" tax type adds tax on top of the net value. For
                            // example, net 450 with tax 45 gives amount 495. Any other type, or no
                            // type, leaves amount equal to the net value.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + TaxAmt;
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                            }
                            if (dgvProduct.Columns["tax"].Visible == true)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // The rate is multiplied by the conversion value of the chosen unit,
                            // then the unit is reset to the base unit. For example, rate 5 with a
                            // value of 12 becomes 60, and gv becomes quantity × 60. A zero rate is
                            // left as it is, but the unit is still reset.
                            if (unit != "")
                                if (unit != objProdutInfo.UnitId)
                                {
                                    if (stockRate != 0)
                                    {
                                        value = SPUnitConversion.UnitConversionRateView(productCode, unit);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = stockRate * value;
                                        dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate * value;
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objProdutInfo.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            DataTable dtblUsedQty;

                            // This check runs only when editing a saved invoice, and not while the
                            // grid is being loaded. Free quantity cannot go below the used amount
                            // in column 1 of the first row of the used-quantity table. For
                            // example, if 5 is used and 3 is typed, the cell goes back to 5. An
                            // empty table throws, and the error is shown with the PI44 prefix.
                            if (strSalesInvoiceIdToEdit != "" && isEditFill == false)
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    dtblUsedQty = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    if (Fquantity < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString()))
                                    {
                                        Fquantity = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            DataTable dtblUsedQty;

                            if (strSalesInvoiceIdToEdit != "" && isEditFill == false)
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    dtblUsedQty = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // This is the same floor for paid quantity, taken from column
                                    // 0. gv is then recomputed from the possibly raised quantity.
                                    if (quantity < decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString()))
                                    {
                                        quantity = decimal.Parse(dtblUsedQty.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity;
                                    }
                                }

                            }
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = quantity * stockRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            CalcTotalAmt();
                        }
                        // This runs after every branch. It uses the net value read at the start of
                        // this call, not values written by the branch above.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);

                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling DataGridView CellEndEdit Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">Cell Event</param>
        /// <remarks>
        /// In this event we are enabling the value change event
        /// </remarks>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {//To change the value from more than one column in the cell value changed event of the grid
            try
            {
                // The product code comes from the floating multi-column combo laid over the cell
                // in CellBeginEdit. The row height is restored and the combo hidden after the
                // value is taken.
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    //To get the selected value into the datagridview cell
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    DataTable dtblPCode = (DataTable)mcmbObj.DataSource;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    // Row reset happens only when the code differs from the one captured in
                    // CellBeginEdit. Re-selecting the same product keeps the row's values.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        //To delete the godownproduct datagridview values for the particular row
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Batch and godown rows for this row's product are dropped and all
                                // other products' rows are kept. The product is found by the name
                                // in the row. Single quotes are doubled so the name fits the
                                // Select filter.
                                ProductInfo objProducts = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());
                                DataRow[] dr = dtblGdnAndBthDetails.Select("prdCode <>'" + (objProducts.ProductCode == null ? "" : objProducts.ProductCode.ToString().Replace("'", "''")) + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    // Merging the kept rows into a new DataSet rebuilds the table
                                    // from them. When no rows remain, the existing table is
                                    // cleared instead.
                                    ds.Merge(dr);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        //To set the value change event off
                        isValueChange = false;
                        //To fill the rate cell with the rate value from hidden column(StockRate)
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            // The sale rate depends on the pricing level and the voucher date. A
                            // voucher date that does not parse throws, and the error is shown with
                            // the PI45 prefix.
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text)).ToString();
                        }

                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        // A row that was already saved has its details id queued in the remove
                        // list before the id is cleared.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        // Events are back on before amount is set, so the "0" goes through the
                        // amount branch and totals are refreshed.
                        isValueChange = true;
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    //gv*dis%
                    decimal gv = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal dis = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // The discount percent is capped at 100 and the cell is corrected. For
                    // example, gv 200 at 15% gives discount 30 and net value 170.
                    if (dis > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        dis = 100;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = gv * dis / 100;
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (gv - discount);
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal Tamt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    // The same tax rule as in the taxAmt branch: only "Excluded" adds the tax
                    // amount to the net value.
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + Tamt;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    //%=100*discount/gv
                    decimal gv = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    decimal discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    // A discount larger than gv is reset to 0.
                    if (discount > gv)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    // The percent is found from the amount: 30 off 200 gives 15. A gv of 0 gives
                    // 0% instead of dividing by zero.
                    if (gv != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100 / gv);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (gv - discount);
                    decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    decimal Tamt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());

                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue + Tamt;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = netValue;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI45:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling DataGridView CellBeginEdit Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">Cell Event</param>
        /// <remarks>
        /// In this event we are setting scrolling.Filling Mcmb object.Filling or  selecting the combobox value
        /// </remarks>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The combo is placed only when the grid has focus and the code column is current.
                // Row height and column width are made to fit the combo.
                if (dgvProduct.Focused == true && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    //Moved the mcmb to the current datagridview cell
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    //To fill the combobox with product list
                    objTransactionsGeneralFill.FillProductHavingPackageComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    //To select the value in the combobox cell which is already selected in the datagridview cell
                    if (dgvProduct.CurrentCell.Value != null)
                    {
                        if (dgvProduct.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                        }
                    }

                    // This is the code before editing, compared in CellEndEdit to decide whether
                    // the row must be reset.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI46:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling DataGridView RowsAdded Event
        /// </summary>
        /// <param name="sender">DataGrid view</param>
        /// <param name="e">dataRowsAddedEventArgs </param>
        /// <remarks>
        /// In this we are setting the check cell style and the details cell text, and checking the previous row
        /// </remarks>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // isRemove stops CellValueChanged from marking the row while its check style and
                // Details text are set.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // Adding a row validates the row above it. The first row has none.
                if (e.RowIndex != 0)
                {
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI47:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        /// <summary>
        /// Calling dgvProduct_CellClick Event
        /// </summary>
        /// <param name="sender">DataGrid View</param>
        /// <param name="e">Cell EventArgs </param>
        /// <remarks>
        /// In this Event we are Calling PopUpGodownandBatch Function
        /// </remarks>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {//To call the popup form while clicking on the details cell, if the code is not null and the quantity cell is readonly
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Rows[e.RowIndex].ReadOnly != true)
                    {
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                        {
                            // The popup opens only for an editable row with a product code whose
                            // quantity is locked. The row index is stored for the popup to write
                            // back to.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly == true)
                                {
                                    inCurrentRowIndex = e.RowIndex;
                                    PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling dgvProduct_Scroll Event
        /// </summary>
        /// <param name="sender">DataGrid View</param>
        /// <param name="e">Cell EventArgs</param>
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The combo was placed at a fixed cell rectangle, so it is hidden on scroll rather
            // than left over the wrong cell.
            mcmbObj.Visible = false;
        }
        /// <summary>
        /// Calling cmbPurchaseMode_SelectedIndexChanged Event
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">EventArgs</param>  
        /// <remarks>
        /// In this Event we are checking Sales Mode.if cmbSalesmode text is "NA" the order or delivery combo is hidden.if it is "Against Order" we are Calling FillOrderCombo() Function, otherwise it will fill Delivery Note Combo.
        /// </remarks>
        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empty text does nothing. "NA" hides the order or delivery combo. "Against Order"
            // fills orders, and any other mode fills delivery notes.
            if (cmbSalesMode.Text != "")
            {
                if (cmbSalesMode.Text == "NA")
                {
                    cmbOrderorDeliveryNo.Visible = false;
                }
                else
                {
                    cmbOrderorDeliveryNo.Visible = true;
                    if (cmbSalesMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else
                    {
                        FillDeliveryNoteCombo();
                    }

                }
            }
        }
        /// <summary>
        /// Calling txtCreditPeriod_Enter Event
        /// </summary>
        /// <param name="sender">textBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking txtCreditPeriod text value 
        /// </remarks>
        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            try
            {
                // The credit period is captured only once, while the stored value is empty. Leave
                // compares against it.
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                // A zero or non-numeric period is cleared so the user types over an empty box.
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
        /// <summary>
        /// Calling txtCreditPeriod_Leave Event
        /// </summary>
        /// <param name="sender">textBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking txtCreditPeriod text value 
        /// </remarks>
        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                // A period that is not a number falls back to the selected party's credit period,
                // or to "0" when no party is chosen.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo objLedgerInfo = new AccountLedgerInfo();
                    objLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = objLedgerInfo.CreditPeriod.ToString();
                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
           
            // The interest table is rebuilt only when the period differs from the last stored
            // value.
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }
        /// <summary>
        /// Calling btnAdditional_Click Event
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// If the total amount is not zero we are opening the additional cost form with the additional cost table and the total amount
        /// </remarks>
        private void btnAdditional_Click(object sender, EventArgs e)
        {
            try
            {
                // The total label carries the currency text, which is stripped before parsing. The
                // form opens only for a non-zero total.
                decimal lblInTotalAmt = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                                   
                if (lblInTotalAmt != 0)
                {
                    // This form is disabled while the additional cost form is open. It is
                    // re-enabled here only if opening fails.
                    this.Enabled = false;
                    frmAdditionalcost fadd = new frmAdditionalcost();
                    fadd.MdiParent = MDIValtaTra.MDIObj;
                    fadd.WindowState = FormWindowState.Normal;
                    fadd.Show();
                    // A "Dr" selection passes true to the additional cost form and "Cr" passes
                    // false.
                    if (cmbDrOrCr.Text == "Dr")
                        fadd.CallFromPSForm(this, dtblAdditionalCost, lblInTotalAmt, true);
                    else
                       fadd.CallFromPSForm(this, dtblAdditionalCost, lblInTotalAmt, false);
                   fadd.Activate();                  
                   fadd.BringToFront();
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI62:" + ex.Message, "Akount Suite-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Calling cmbCurrency_SelectedValueChanged Event
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// Here we are Calling CalcTotalAmt and TaxTotal Function
        /// </remarks>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Totals are recomputed before tax totals in the newly chosen currency.
            CalcTotalAmt();
            TaxTotal();
        }
        /// <summary>
        /// Calling txtCreditPeriod_KeyPress Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">KeyPressEventArgs</param>
        /// <remarks>
        /// we are Calling IntigerFieldKeypress Function
        /// </remarks>
        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            IntigerFieldKeypress(sender, e);
        }

        /// <summary>
        /// Calling txtBillDis_KeyPress Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">KeyPressEventArgs</param>
        /// <remarks>
        /// we are Calling DecimalFieldKeypress Function
        /// </remarks>
        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalFieldKeypress(sender, e);
        }
        /// <summary>
        /// Calling txtBillDis_Enter Event
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// In this Event we are checking Null or Parse Text is Zero Then Clear Text box
        /// </remarks>
        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero or unparsable bill discount is cleared on entry.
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
        /// <summary>
        /// Calling txtBillDis_Leave Event
        /// </summary>
        /// <param name="sender">Combobox</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// Here we are checking txtBillDiss text value.if it is null or not then we are calling CalcTotalAmt Function
        /// </remarks>
        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            try
            {
                // An invalid bill discount becomes "0" so that CalcTotalAmt can parse it.
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }
        /// <summary>
        /// Calling txtBillDis_KeyDown Event
        /// </summary>
        /// <param name="sender">Textbox</param>
        /// <param name="e">KeyEvent</param>
        /// <remarks>
        /// In this event we are checking KeyData Return and Select Values setting to text box
        /// </remarks>
        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0;
                txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back) //backspace key
            {
                // Backspace on an empty box, or with the caret at the start, moves focus back to
                // the narration.
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
        }
        #endregion
    }
}
