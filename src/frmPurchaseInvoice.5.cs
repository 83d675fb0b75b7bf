using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
  internal partial class frmPurchaseInvoice : Form
  {
    #region Save....

    /// <summary>
    /// save purchase invoice. if isFromOther-App closed else values are cleared.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      try
      {
        bool isProceed = true;
        // Clearing the current cell and ending edit commits any value still being typed, so it is
        // included in validation and save.
        dgvProduct.CurrentCell = null;
        dgvProduct.EndEdit();
        System.Data.DataTable dtblCount = new System.Data.DataTable();
        // Counts every saved purchase invoice. At 30 or more, saving is blocked unless the form
        // was opened from another screen. Updates count the same as new invoices.
        dtblCount = cus_pu_transaction.SPPurchaseMaster.PurchaseMasterViewAll();
        if (!isFromOther && dtblCount.Rows.Count >= 30)
        {
          isProceed = false;
          DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
        if (isProceed)
        {
          // A closed year must be reopened before saving. Answering No abandons the save.
          if (PublicVariables._closed)
          {
            if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
            {
              FinancialYearSP objFinancialYearSP = new FinancialYearSP();
              objFinancialYearSP.FinancialYearchangeStatus(false);
              isProceed = true;
            }
            else
              isProceed = false;
          }
          if (isProceed)
          {
            if (EverythingOk())
            {
              // With confirmation prompts turned off, the same privilege check and save run
              // without asking.
              if (SettingsInfo._messageBox)
              {
                // An empty strPurchaseInvoiceIdToEdit means a new invoice. It selects both the
                // prompt wording and the privilege checked, Add or Edit.
                if (DravitroMessage.Show("Do you want to "+ (strPurchaseInvoiceIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                  if (cus_co_prevliges_cyberAccounting.checkuserprivilege.CheckPrivilage("Purchase Invoice", strPurchaseInvoiceIdToEdit == "" ? "Add" : "Edit"))
                  {
                    SaveOrEdit();

                    if (this.cbxPrint.Checked)
                    {
                    }
                    // When opened from another screen, the form closes after saving. Otherwise it
                    // is cleared, and the godown/batch details are reset so they do not carry into
                    // the next invoice.
                    if (isFromOther)
                      Close();
                    else
                    {
                      ClearPurchaseInvoice();
                      dtblGdnAndBthDetails = new System.Data.DataTable();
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
                if (cus_co_prevliges_cyberAccounting.checkuserprivilege.CheckPrivilage("Purchase Invoice", strPurchaseInvoiceIdToEdit == "" ? "Add" : "Edit"))
                {
                  SaveOrEdit();

                  if (this.cbxPrint.Checked)
                  {
                  }
                  if (isFromOther)
                    Close();
                  else
                  {
                    ClearPurchaseInvoice();
                    dtblGdnAndBthDetails = new System.Data.DataTable();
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
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI41:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }
    #endregion

    #region Delete

    /// <summary>
    /// delete purchase invoice
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      try
      {
        bool isProceed = true;
        // Same reopen prompt as saving. Deleting has no invoice-count limit.
        if (PublicVariables._closed)
        {
          if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
          {
            FinancialYearSP objFinancialYearSP = new FinancialYearSP();
            objFinancialYearSP.FinancialYearchangeStatus(false);
            isProceed = true;
          }
          else
            isProceed = false;
        }
        if (isProceed)
        {
          if (SettingsInfo._messageBox)
          {
            if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
            {
              if (cus_co_prevliges_cyberAccounting.checkuserprivilege.CheckPrivilage("Purchase Invoice", "Delete"))
              {
                DeletePurchaseInvoice();
              }
              else
              {
                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
              }
            }
          }
          else
          {
            if (cus_co_prevliges_cyberAccounting.checkuserprivilege.CheckPrivilage("Purchase Invoice", "Delete"))
            {
              DeletePurchaseInvoice();
            }
            else
            {
              DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
          }
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI42:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }
    #endregion

    #region Clear

    /// <summary>
    /// clear purchase invoice
    /// </summary>
    private void btnClear_Click(object sender, EventArgs e)
    {
      ClearPurchaseInvoice();
      dtblGdnAndBthDetails = new System.Data.DataTable();
    }
    #endregion

    #region Search

    /// <summary>
    /// call search product
    /// </summary>
    private void btnSearch_Click(object sender, EventArgs e)
    {
      SearchProduct();
    }

    #endregion

    #region New Ledger

    /// <summary>
    /// call account ledger form
    /// </summary>
    private void btnNewLedger_Click(object sender, EventArgs e)
    {
      try
      {
        if (cus_co_prevliges_cyberAccounting.checkuserprivilege.CheckPrivilage("Account Ledger", ""))
        {
          // The current ledger selection is remembered before the ledger form opens.
          if (cmbCashOrParty.SelectedValue != null)
            strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
          else
            strOldLedgerId = "";
          frmAccountLedger objfrmAccountLedger = new frmAccountLedger();
          objfrmAccountLedger.MdiParent = MdiParent;
          objfrmAccountLedger.CallThisFormFromPurchaseInvoice(this);
          // This form stays disabled while the ledger form is open. Only the catch below
          // re-enables it here.
          this.Enabled = false;
        }
        else
        {
          DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
      }
      catch (Exception Ex)
      {
        this.Enabled = true;
        DravitroMessage.Show("PI43" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }
    #endregion

    #region Grid Related

    /// <summary>
    /// this event used for grid related calculation
    /// </summary>
    private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        // Header cells report -1 and carry no product data.
        if (e.RowIndex != -1 && e.ColumnIndex != -1)
        {
          // Handlers clear isValueChange while they write cells, so those writes do not rerun this
          // calculation. Any cell written while it is true raises this event again for that
          // column.
          if (isValueChange)
          {
            ProductInfo Proinfo = new ProductInfo();
            ProductDetailsInfo prodetailsinfo = new ProductDetailsInfo();
            string strProCode = "", strProName = "", strProQty = "", strPrRate = "";
            decimal decProQty = 0, decProFreeQty = 0, decRate = 0, decAmount = 0, decProUntQty = 1, decProTaxPer = 0, decNetVlu = 0, decGvAmount = 0,
                    decTaxAmt = 0, decDiscount = 0;
            // i counts the checks the row passes: code present, name non-empty, quantity or free
            // quantity non-zero, unitPerQty set, unitPerRate set, and rate non-zero (or quantity
            // zero). The row is complete only at 6.
            int i = 0;
            // A null cell makes Value.ToString() throw, so the counter is only bumped when the
            // code cell holds a value, even an empty one.
            try { strProCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(); ++i; }
            catch { }
            try
            {
              strProName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
              if (strProName != "") { ++i; }
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = ""; }
            if (SettingsInfo._freeQuantity)
            {
              try
              { decProFreeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString()); }
              catch { dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0"; }
            }
            try
            {
              decProQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
              if (decProQty != 0 || decProFreeQty != 0) { ++i; }
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = ""; }
            try
            {
              strProQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
              if (strProName != "") { ++i; }
            }
            catch { }
            try
            {
              strPrRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
              if (strProName != "") { ++i; }
            }
            catch { }
            try
            {
              decRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
              if (decRate != 0 || decProQty == 0) { ++i; }
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = ""; }
            try
            {
              decGvAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());

            }
            catch { }
            try
            {
              // decProTaxPer holds the discount percentage, not a tax rate. It is used only by the
              // gv branch below.
              decProTaxPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = "0"; }
            try
            {
              decDiscount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = "0"; }
            try
            {
              decNetVlu = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
            }
            catch { }
            try
            {
              decTaxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value = "0"; }
            try
            {
              decAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = ""; }
            // isRemove is true while RowsAdded writes its defaults. Row flagging is skipped then.
            if (!isRemove)
            {
              // && binds tighter than ||, so this reads i == 6 || (i == 0 && IsNewRow). A row with
              // all six checks passed, or the untouched new row, gets a blank header. Anything in
              // between is flagged with "+" in the header and "x" in the check column.
              if (i == 6 || i == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow)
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
              isValueChange = false;
              if (dgvProduct.Columns["tax"].Visible)
              {
                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                {
                  // Any tax id other than "1" needs a tax type. Without one, the row is flagged
                  // incomplete even when i is 6.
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
            // With an empty code, Proinfo and prodetailsinfo stay as freshly constructed objects.
            // Their default values are then written by the productCode branch.
            if (strProCode != "")
            {
              Proinfo = SPProduct.ProductView(strProCode);
              prodetailsinfo = SPProductDetails.ProductDetailsViewByBranch(strProCode);
            }
            if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
            {
              dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = Proinfo.ProductName;
              if (dgvProduct.Columns["tax"].Visible)
              {
                dgvProduct.Rows[e.RowIndex].Cells["tax"].Value = prodetailsinfo.TaxId;
                if (prodetailsinfo.TaxType != "NA")
                {
                  dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value = prodetailsinfo.TaxType;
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
              objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProCode, e.RowIndex);
              if (strProCode != "")
              {
                // && binds tighter than ||. Quantity, rate and discount cells are locked when the
                // product allows batches and batches are maintained, when godowns are maintained,
                // or when the batch cell holds "y".
                if (prodetailsinfo.AllowBatch && SettingsInfo._maintainBatch || SettingsInfo._maintainGodown ||
                    (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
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
              if (strProQty != "")
              {
                decProUntQty = SPUnitConversion.UnitConversionRateView(strProCode, strProQty);
                if (decProQty != 0)
                {
                  // The quantity is divided by the unit's conversion rate. With rate 12, a
                  // quantity of 24 becomes 2. A conversion rate of 0 throws DivideByZeroException,
                  // shown as PI44.
                  dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = decProQty / decProUntQty;
                  dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (decProQty * decRate) / decProUntQty;
                }
                // The unit cell is set back to the product's base unit once the quantity is
                // converted. This write raises this event again for unitPerQty.
                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = Proinfo.UnitId;
                if (SettingsInfo._freeQuantity)
                {
                    if (decProFreeQty != 0)
                    {
                      dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decProFreeQty / decProUntQty;
                    }
                }
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
            {
              // Discount = gv × percentage / 100. For example, gv 200 at 5% gives 10, net 190, and
              // amount 190 plus taxAmt.
              dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (decGvAmount * decProTaxPer) / 100;
              try
              { decDiscount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString()); }
              catch { }
              dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = decGvAmount - decDiscount;
              try
              {
                decNetVlu = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
              }
              catch { }
              dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decNetVlu + decTaxAmt;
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
              // Only the "Excluded" tax type adds tax on top of net value. For any other type, or
              // none, amount equals net value. For example, net 100 and tax 12 gives 112 or 100.
              // Both are rounded to 4 places.
              if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" :
                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
              {
                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(decNetVlu + decTaxAmt), 4);
              }
              else
              {
                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(decNetVlu), 4);
              }
              if (dgvProduct.Columns["tax"].Visible)
              {
                CalCurrtaxTotal();
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
            {
              if (strPrRate != "")
              {
                if (strPrRate != Proinfo.UnitId)
                {
                  if (decRate != 0)
                  {
                    decProUntQty = SPUnitConversion.UnitConversionRateView(strProCode, strPrRate);
                    // The rate is multiplied by the conversion rate. For example, a rate of 5 with
                    // conversion 12 becomes 60, and gv becomes quantity × 60.
                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate * decProUntQty;
                    dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = decProQty * decRate * decProUntQty;
                  }
                  dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = Proinfo.UnitId;
                }
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
            {
              System.Data.DataTable dtblTemp1;
              if (strPurchaseInvoiceIdToEdit != "")
              {
                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                {
                  dtblTemp1 = SPPurchaseDetails1.PurchaseUsedQtyGetByPurchaseDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                  // When editing a saved line, free quantity cannot drop below the used quantity
                  // from column 1 of the lookup. For example, used 4 and typed 3 snaps back to 4.
                  // If the lookup returns no row, Rows[0] throws and the error is shown as PI44.
                  if (decProFreeQty < decimal.Parse(dtblTemp1.Rows[0].ItemArray[1].ToString()))
                  {
                    decProFreeQty = decimal.Parse(dtblTemp1.Rows[0].ItemArray[1].ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtblTemp1.Rows[0].ItemArray[1].ToString());
                  }
                }
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
            {
              System.Data.DataTable dtblTemp1;
              if (strPurchaseInvoiceIdToEdit != "")
              {
                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                {
                  dtblTemp1 = SPPurchaseDetails1.PurchaseUsedQtyGetByPurchaseDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                  // Same floor for quantity, using column 0. gv below is then built from the
                  // corrected quantity.
                  if (decProQty < decimal.Parse(dtblTemp1.Rows[0].ItemArray[0].ToString()))
                  {
                    decProQty = decimal.Parse(dtblTemp1.Rows[0].ItemArray[0].ToString());
                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = decProQty;
                  }
                }
              }
              dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = decProQty * decRate;
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
            {
              dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = decProQty * decRate;
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
            {
              CalcTotalAmt();
            }
            // This runs after every column branch. It uses decNetVlu as read at the top, or as
            // refreshed by the gv branch.
            CalculateTaxAmtofProduct(e.RowIndex, decNetVlu);
          }
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI44:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }

    /// <summary>
    /// this event is used for grid calculations when end edit and also for taking the product
    /// from combo box
    /// </summary>
    private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      try
      {

        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
        {
          // The code comes from the floating combo laid over the cell, not from the cell editor.
          // The row height set at begin-edit is restored.
          dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
          System.Data.DataTable dtbl = (System.Data.DataTable)mcmbObj.DataSource;
          dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
          mcmbObj.Visible = false;
          // strPrdToClear is the code captured when editing began. The reset below runs only when
          // the product actually changed.
          if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
          {
            if (dtblGdnAndBthDetails != null)
            {
              if (dtblGdnAndBthDetails.Rows.Count > 0)
              {
                ProductInfo proInfo = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());
                // Keeps only the godown/batch detail rows whose prdCode differs from the product
                // named on the row. Single quotes are doubled so the name cannot break the filter
                // expression.
                System.Data.DataRow[] dRow = dtblGdnAndBthDetails.Select("prdCode <>'" + (proInfo.ProductCode ?? "").Replace("'", "''") + "'");
                if (dRow.Length > 0)
                {
                  // Merge copies the matching rows into a new table with the same columns.
                  DataSet ds = new DataSet();
                  ds.Merge(dRow);
                  dtblGdnAndBthDetails = ds.Tables[0];
                }
                else
                {
                  // When no rows remain, the existing table is emptied instead. Merging an empty
                  // array would leave the DataSet with no table, and Tables[0] would throw.
                  dtblGdnAndBthDetails.Rows.Clear();
                }
              }
            }

            isValueChange = false;
            if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
            {
              dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
            }
            else
            {
              // The product's purchase rate replaces the cell unless that rate is 0 and the cell
              // already holds a value. In that case the typed rate is kept.
              decimal decRate = decimal.Parse(SPProduct.ProductRateForPurchase(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()).ToString());
              if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" ||
                decRate != 0)
              {
                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate.ToString();
              }
            }


            dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
            dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";

            //this block which move the removed product  details id to an array later it is used for
            //deleting each detaild id and it associated tables while editing purchaseinvoice
            if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
            {
              // The replaced line's detailsId is queued so it and its related records can be
              // deleted on update. An index past the array's length throws, shown as PI45.
              strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
              inArrOfRemoveIndex++;
            }

            dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
            isValueChange = true;

            // Written after isValueChange is back on, so the amount branch recalculates the
            // totals.
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
          }
        }
        else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
        {
          // Null and empty cells are read as 0 so that decimal.Parse does not throw.
          decimal gvAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
          decimal discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
          // The percentage is capped at 100, so the discount never exceeds gv.
          if (discountPer > 100) { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100; discountPer = 100; }
          dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (decimal)(gvAmount * discountPer) / 100;
          decimal disAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
          dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = gvAmount - disAmount;
          decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
          decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
          if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" :
                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(netValue + taxAmt), 4);
          }
          else
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(netValue), 4);
          }
        }
        else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
        {
          decimal gvAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
          decimal disAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
          // A discount larger than gv is reset to 0, not capped. For example, gv 50 and discount
          // 60 gives discount 0.
          if (disAmount > gvAmount)
          {
            disAmount = 0;
            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
          }
          // The percentage is derived from the amount: 10 off 200 gives 5. When gv is 0, it is set
          // to 0 to avoid dividing by zero.
          if (gvAmount != 0)
          { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = (disAmount * 100) / gvAmount; }
          else
          { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 0; }
          dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = gvAmount - disAmount;
          decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
          decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
          if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" :
                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(netValue + taxAmt), 4);
          }
          else
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((decimal)(netValue), 4);
          }
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI45:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }

    /// <summary>
    /// this event is used for grid cell style when begin edit and also for product typing option
    /// to combo box
    /// </summary>
    private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      try
      {

        // Only when the grid has focus and the product column is being edited. The combo is placed
        // over the cell, and the row and column are resized to fit it.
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
          //this is used for  removing detailid from array
          strPrdToClear = (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI46:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }

    /// <summary>
    /// this event is used now for highlight the added rows and to add header value for the rows
    /// </summary>
    private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      try
      {
        // isRemove stops CellValueChanged from flagging the row while these styling values are
        // written.
        isRemove = true;
        dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
        dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
        isRemove = false;

        //this function is used for the ok checking of the previous row on grid row added
        if (e.RowIndex != 0)
        {
          OkRowCkeckingInRowAdd(e.RowIndex - 1);
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI47:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }
    #endregion
  }
}
