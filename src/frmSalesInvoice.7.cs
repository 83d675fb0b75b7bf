using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace ValtaTra
{
    /// <summary>
    /// This is the form used to create new or editting the Sales Invoice
    /// </summary>
    internal partial class frmSalesInvoice : Form
    {
        #region Private Functions

        /// <summary>
        /// This event was occured when close button clicked
        /// </summary>
        void btnClose_Click(object sender, EventArgs e)
        {
            // Confirmation is asked only when message boxes are enabled in settings.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// This event was occured when save or edit button clicked
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool resultForSaveOrEdit = true;
                // Clearing the current cell and ending the edit commits any value still being
                // typed, so the checks below see it.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtblmaster = new DataTable();
                dtblmaster = SPSalesMaster.SalesMasterViewAll();
                if (!isFromOther)
                {
                    // The cap counts every saved sales master. It is skipped when isFromOther is
                    // set.
                    if (dtblmaster.Rows.Count >= 30)//30 voucher saving allowed in demo
                    {
                        resultForSaveOrEdit = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (resultForSaveOrEdit)
                {
                    // When the financial year is closed the user may reopen it; declining stops
                    // the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP open = new FinancialYearSP();
                            open.FinancialYearchangeStatus(false);
                            resultForSaveOrEdit = true;
                        }
                        else
                        {
                            resultForSaveOrEdit = false;
                        }
                    }
                    if (resultForSaveOrEdit)
                    {
                        // Each check runs only if the previous one passed. A failing check stops
                        // the save without any message from this handler.
                        if (EverythingOk())
                        {
                            if (CheckNoNegativeStock())
                            {
                                if (CheckNoExpiryProduct())
                                {
                                    if (CheckHasBankOrCashAccForAdditinalCost())
                                    {
                                        if (SettingsInfo._messageBox)
                                        {
                                            // An empty edit id means a new invoice, so the prompt
                                            // says "save" and the privilege checked is "Add".
                                            // Otherwise the prompt says "update" and "Edit" is
                                            // checked.
                                            if (DravitroMessage.Show("Do you want to " + (strSalesInvoiceIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                            {
                                                if (checkuserprivilege.CheckPrivilage("Sales Invoice", (strSalesInvoiceIdToEdit == "" ? "Add" : "Edit")))
                                                {
                                                    SaveOrEdit();

                                                    if (cbxPrint.Checked)
                                                    {
                                                    }
                                                    // With isFromOther set, the form closes after
                                                    // saving. Otherwise it is cleared for the next
                                                    // invoice, together with the godown and batch
                                                    // details.
                                                    if (isFromOther)
                                                    {
                                                        Close();
                                                    }
                                                    else
                                                    {
                                                        ClearSalesInvoice();
                                                        dtblGdnAndBthDetails = new DataTable();
                                                    }
                                                }
                                                else
                                                {
                                                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without the confirmation setting, the same privilege
                                            // check and save run with no prompt.
                                            if (checkuserprivilege.CheckPrivilage("Sales Invoice", (strSalesInvoiceIdToEdit == "" ? "Add" : "Edit")))
                                            {
                                                SaveOrEdit();

                                                if (cbxPrint.Checked)
                                                {
                                                }
                                                if (isFromOther)
                                                {
                                                    Close();
                                                }
                                                else
                                                {
                                                    ClearSalesInvoice();
                                                    dtblGdnAndBthDetails = new DataTable();
                                                }
                                            }
                                            else
                                            {
                                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Each handler's message prefix identifies which handler failed.
                DravitroMessage.Show("PI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// This event was occured when delete button clicked
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {

                bool resultForDelete = true;
                // Follows the same closed-year rule as saving: declining to reopen the year stops
                // the delete.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP open = new FinancialYearSP();
                        open.FinancialYearchangeStatus(false);
                        resultForDelete = true;
                    }
                    else
                    {
                        resultForDelete = false;
                    }
                }
                if (resultForDelete)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
                            {
                                DeleteSalesInvoice();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Sales Invoice", "Delete"))
                        {
                            DeleteSalesInvoice();
                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when clear button clicked
        /// </summary>
        void btnClear_Click(object sender, EventArgs e)
        {
            ClearSalesInvoice();
            dtblGdnAndBthDetails = new DataTable();
        }

        /// <summary>
        /// This event was occured when search button clicked
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }

        /// <summary>
        /// This event was occured when new ledger button clicked
        /// </summary>
        void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // The current ledger is remembered before the ledger form opens, or an
                        // empty string when nothing is selected.
                        strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }
                    frmAccountLedger frmAccLed = new frmAccountLedger();
                    frmAccLed.MdiParent = MdiParent;
                    frmAccLed.CallThisFormFromSalesInvoice(this);
                    // This form stays disabled while the ledger form is open. The catch re-enables
                    // it if opening fails.
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI43" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when the value of gridview column cell is changed
        /// </summary>
        void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report an index of -1 and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // This flag is cleared around programmatic writes so they do not rerun this
                    // handler. While it is set, every cell written below raises this event again
                    // for that column, which is how a change cascades. For example, quantity or
                    // rate rewrites "gv", "gv" rewrites discount, net value and amount, and amount
                    // refreshes the totals.
                    if (isValueChange)
                    {
                        int checkEmptynessOfRow = 0;

                        ProductInfo objPrdInfo = new ProductInfo();
                        ProductDetailsInfo objPrdDtlsInfo = new ProductDetailsInfo();
                        string prdId = "";
                        string prdName = "";
                        string unitPerQty = "";
                        string unitPerRate = "";
                        decimal Qty = 0;
                        decimal FreeQty = 0;
                        decimal Rate = 0;
                        decimal taxAmt = 0;
                        decimal conRate = 1;
                        decimal dCostVal = 0;
                        decimal grossValue = 0;
                        decimal discountPer = 0;
                        decimal discount = 0;
                        decimal netValue = 0;

                        try
                        {
                            // A non-null code counts even when it is an empty string. Only a null
                            // value, which makes ToString throw, leaves the row uncounted here.
                            prdId = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
                        }
                        catch
                        {
                        }

                        try
                        {
                            prdName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                // Free quantity is read before quantity because the quantity test
                                // below counts the row when either of the two is nonzero.
                                FreeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }
                        try
                        {
                            Qty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            if (Qty != 0 || FreeQty != 0)
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        try
                        {
                            unitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            // Both unit cells count only when the product name is not empty.
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            unitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (prdName != "")
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            Rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // A zero rate still counts as filled when quantity is also zero, so a
                            // line with no paid quantity is not flagged for its rate alone.
                            if (Rate != 0 || Qty == 0)
                            {
                                checkEmptynessOfRow = checkEmptynessOfRow + 1;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                        }
                        catch
                        { }
                        try
                        {
                            discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0";
                        }
                        try
                        {
                            discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            checkEmptynessOfRow = checkEmptynessOfRow + 1;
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
                        { }
                        try
                        {
                            taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                        }
                        try
                        {
                            grossValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        if (!isRemove)
                        {
                            // The counters above reach 8 only when code, name, quantity, both
                            // units, rate, discount percent and discount are all present. Such a
                            // row, or a new row with nothing at all, is left unmarked. Any partly
                            // filled row gets "+" in its header and "x" in the check column.
                            if (checkEmptynessOfRow == 8 || (checkEmptynessOfRow == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("");
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("+");
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                            // Cleared so that writing the check cell below does not rerun this
                            // handler; it is restored at the end of this block.
                            isValueChange = false;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                                {
                                    // A row whose tax is anything other than "1" but has no tax
                                    // type is flagged as incomplete, even when all eight fields
                                    // were counted.
                                    if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value.ToString() != "1")
                                    {
                                        if (dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null)
                                        {
                                            dgvProduct.Rows[e.RowIndex].HeaderCell.Value = Convert.ToString("+");
                                            dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                            dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                        }
                                    }
                                }
                            }
                            isValueChange = true;
                        }

                        if (prdId != "")
                        {
                            // Without a product code both info objects stay freshly constructed,
                            // so the product columns are filled from their defaults.
                            objPrdInfo = SPProduct.ProductView(prdId);
                            objPrdDtlsInfo = SPProductDetails.ProductDetailsViewByBranch(prdId);
                        }
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = objPrdInfo.ProductName;
                            dgvProduct.Rows[e.RowIndex].Cells["mrp"].Value = objPrdDtlsInfo.Mrp;
                            dgvProduct.Rows[e.RowIndex].Cells["purchaseRate"].Value = objPrdDtlsInfo.PurchaseRate;
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = objPrdDtlsInfo.TaxId;
                                // A tax type of "NA" clears the tax type cell and locks it.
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
                                // With the tax column hidden, the row carries no tax and a zero
                                // tax amount.
                                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = null;
                                dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0";
                            }
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, prdId, e.RowIndex);
                            if (prdId != "")
                            {
                                // Unwrapped, this test is true when batch tracking applies (the
                                // product allows batches and batches are maintained), when godowns
                                // are maintained, or when the batch cell holds "y". In any of
                                // these cases the quantity, rate, unit and discount cells are
                                // locked; otherwise they are unlocked.
                                if (!(!(objPrdDtlsInfo.AllowBatch && SettingsInfo._maintainBatch) && !(SettingsInfo._maintainGodown) && !((dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")))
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
                            if (unitPerQty != "")
                            {
                                conRate = SPUnitConversion.UnitConversionRateView(prdId, unitPerQty);
                                if (Qty != 0)
                                {
                                    // Converts into the product's base unit and then resets the
                                    // unit cell to it. With conRate 12, quantity 24 and rate 5,
                                    // quantity becomes 2 and gv becomes 24 * 5 / 12 = 10. A
                                    // conversion rate of zero throws DivideByZeroException, which
                                    // the outer catch reports as PI44.
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Qty / conRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate) / conRate;
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = objPrdInfo.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (FreeQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = FreeQty / conRate;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
                        {
                            // The discount comes from the percent. For example, gv 200 at 10
                            // percent gives 20, net value 180, and amount 180 plus the tax amount,
                            // rounded to four places. Values are read back from the cells so the
                            // later steps use what was stored.
                            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (dCostVal * discountPer) / 100;

                            try
                            {
                                discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = dCostVal - discount;
                            try
                            {
                                netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                            }
                            catch
                            { }
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "tax")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                            {
                                // Tax "1" clears and locks the tax type; any other tax unlocks it.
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
                            // An "Excluded" tax type adds the tax on top of the net value; any
                            // other type treats it as already included. With net 100 and tax 18,
                            // the amount is 118 when excluded and 100 otherwise.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                            }
                            if (dgvProduct.Columns["tax"].Visible)
                            {
                                CalCurrtaxTotal();
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            if (unitPerRate != "" && unitPerRate != objPrdInfo.UnitId)
                            {
                                if (Rate != 0)
                                {
                                    // Converts the rate by multiplying. For example, rate 2 with
                                    // conRate 12 becomes 24, and gv becomes quantity * 24. The
                                    // unit cell is then reset to the base unit, which also happens
                                    // when the rate is zero and no conversion is done.
                                    conRate = SPUnitConversion.UnitConversionRateView(prdId, unitPerRate);
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = Rate * conRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate * conRate);
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = objPrdInfo.UnitId;
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            if (strSalesInvoiceIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    DataTable dtblfetch = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // When editing a saved invoice, free quantity cannot drop
                                    // below what has already been used against this line, taken
                                    // from column 1 of the lookup. Lower entries are raised back
                                    // to that value.
                                    if (FreeQty < decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString()))
                                    {
                                        FreeQty = decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblfetch.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            if (strSalesInvoiceIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    DataTable dtblfetch = SPSalesDetails1.SalesUsedQtyGetBySalesDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // The same rule applies to paid quantity, using column 0 of
                                    // the lookup. The gv is then recomputed from the clamped
                                    // quantity.
                                    if (Qty < decimal.Parse(dtblfetch.Rows[0].ItemArray[0].ToString()))
                                    {
                                        Qty = decimal.Parse(dtblfetch.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = Qty;
                                    }
                                }
                            }
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = Qty * Rate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (Qty * Rate);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            CalcTotalAmt();
                        }
                        // This runs for every column change. It uses the net value read at the top
                        // of this handler, or the recomputed one after a "gv" change.
                        CalculateTaxAmtofProduct(e.RowIndex, netValue);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when leaving the value of gridview column cell
        /// </summary>
        void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                {
                    // The value comes from the overlay combo shown in CellBeginEdit. The combo is
                    // hidden here and the row height restored.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    // strPrdToClear holds the code from when editing began, so the row is reset
                    // only when the product actually changed.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                ProductInfo objprdInfo = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());
                                // Keeps only the godown and batch details whose product code
                                // differs from the newly chosen product. Quotes are doubled so
                                // that a quote in the code does not break the filter expression.
                                DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode <>'" + ("" + objprdInfo.ProductCode).Replace("'", "''") + "'");
                                if (drow.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    // Merging the selected rows builds a fresh table with the same
                                    // columns. When no rows are left, the existing table is
                                    // emptied instead.
                                    ds.Merge(drow);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        // Cleared so the resets below do not trigger recalculation. It is restored
                        // before the amount is written, so the amount change still refreshes the
                        // totals.
                        isValueChange = false;
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            // The sale rate depends on the selected pricing level and the voucher
                            // date. An unparsable date throws and is reported as PI45.
                            decimal decimalRate = decimal.Parse(SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), (DateTime.Parse(txtVoucherDate.Text))).ToString());
                            // A zero rate from the lookup keeps a rate already in the cell, while
                            // an empty cell always takes the lookup result, even zero.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || (decimalRate != 0))
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decimalRate.ToString();
                            }
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            // The saved line's id is recorded in strArrOfRemove at the next free
                            // index before the details id is cleared.
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
                {
                    decimal dCostVal = 0; decimal discountPer = 0; decimal discount = 0; decimal netValue = 0; decimal taxAmt = 0;
                    dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // The percent is capped at 100, so the discount cannot exceed gv.
                    if (discountPer > 100)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        discountPer = 100;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (dCostVal * discountPer) / 100;
                    discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (dCostVal - discount);
                    netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                    }
                }
                else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
                {
                    decimal dCostVal = 0; decimal discountPer = 0; decimal discount = 0; decimal netValue = 0; decimal taxAmt = 0;
                    dCostVal = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
                    discount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    // A discount above gv is reset to zero rather than capped. The percent is then
                    // derived from the discount, so 20 of 200 gives 10. A zero gv gives a percent
                    // of 0 instead of dividing by zero.
                    if (discount > dCostVal)
                    {
                        discount = 0;
                        dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    if (dCostVal != 0)
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (discount * 100) / dCostVal;
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = (dCostVal - discount);
                    netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
                    taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
                    if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
                    }
                    else
                    {
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// This event was occured when beginning the edit of  value of gridview column cell
        /// </summary>
        void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Applies only to the product code column of a focused grid. The combo is laid
                // over the cell, the column is widened to match it, and the current code is
                // preselected.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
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
                    // Remembered so that CellEndEdit can tell whether the product changed.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
    }
}
