/*
 * Runs a physical stock voucher form. The user lists products in dgvProduct with quantity, units
 * and rate. Saving writes a master record, one first-level detail per grid row, one second-level
 * detail per godown or batch entry, and a stock posting that moves book stock to the counted
 * quantity. CellValueChanged drives entry: it marks rows complete or "x", fills name, units and
 * rate, and keeps amount and lblTotal current. Godown and batch splits sit in
 * dtblGdnAndBthDetails, filled by the popup callback or DamageStockView and read by SaveOrEdit. An
 * empty strPhysicalStockMAsterId means a new voucher; the CallFrom methods load a stored one and
 * remember the caller for CheckWhenQuiting.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace ValtaTra
{
   internal partial class frmPhysicalStock : Form
    {
        #region  Constructor
        
        public frmPhysicalStock()
        {
            InitializeComponent();
        }
       
        #endregion

        #region Common Methods

        /// <summary>
        /// Initial Settings 
        /// To  Save Symbols and Date
        /// </summary>
        public void InitialSettingsForSave()
        {
            //Voucher Number Generate and Date
            try
            {
                // A fresh voucher has nothing stored yet, so deletion is switched off here; the
                // CallFrom methods turn it back on when an existing voucher is loaded for editing.
                btnDelete.Enabled = false;

                // General writes the next number for this voucher type into txtVoucherNo; on a new
                // save SaveOrEdit compares it with the number the database returns and tells the
                // user if they differ.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Physical Stock");
                // The text box holds the date that SaveOrEdit and AddtoStockPosting parse, so it
                // is written in the same dd-MMM-yyyy pattern that dtpDate_CloseUp uses.
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                // Keeps the picker on the same day as the text, so the dropdown opens at the
                // current date.
                dtpDate.Value = PublicVariables._currentDate;

            }
            catch (Exception ex)
            {
                // Errors are only shown; the form stays open with whatever fields were already set
                // before the failure.
                DravitroMessage.Show("DS1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Common Initial Settings
        /// Works fine while form loading or clearing
        /// </summary>
        public void CommonInitialSettings()
        {
            // Shared by form load and ClearPhysicalStock; it resets date bounds, the removal list,
            // the product combo and the grid, while voucher number and date come from
            // InitialSettingsForSave.
            try
            {

                //To Set Date
                dtpDate.MinDate = PublicVariables._fromDate;
                // Bounds the picker to the financial year between _fromDate and _toDate; a typed
                // date is checked separately by DateValidation when txtDate loses focus.
                dtpDate.MaxDate = PublicVariables._toDate;

                //To clear store of removed Row details
                strArrOfRemove = new string[100];
                // Resets the ids of stored first-level details dropped in EverythingOk; SaveOrEdit
                // reads this array from index 0 until the first null, so a fresh array also resets
                // where that loop stops.
                inArrOfRemoveIndex = 0;

                //To Add Multicolumncombo
                mcmbObj = new MultiColumnComboBox();
                // The combo is the editor for productCode cells: CellBeginEdit fills, positions
                // and shows it, CellEndEdit copies its SelectedValue into the cell and hides it,
                // and scrolling hides it.
                mcmbObj.Visible = false;
                // Placing the combo inside the grid's Controls puts it in the grid's coordinates,
                // which is what GetCellDisplayRectangle returns in CellBeginEdit.
                dgvProduct.Controls.Add(mcmbObj);
                // After clearing, only the grid's trailing new row remains, which later code
                // reaches as Rows[0].
                dgvProduct.Rows.Clear();

                //Hide GodownAndBatch in DatagridView
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    // With neither godown nor batch kept, the Details button has nothing to edit,
                    // so its column is hidden; SaveOrEdit also reads this column's visibility to
                    // decide whether split rows carry their own quantity and rate.
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                //To Focus
                txtDate.Focus();
                // Caret at the start, so typing begins at the front of the date.
                txtDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// To Add into stock Posting
        /// </summary>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            // Called by SaveOrEdit once per second-level detail, after it has filled the shared
            // InfoDetails2 field; quantity, rate, godown, batch and unit come from that field, and
            // the parameters give only product code and master id.
            try
            {
                StockPostingInfo InfostockPosting = new StockPostingInfo();

                decimal decPhysicalQty = InfoDetails2.Qty;
                // Book stock for the same product, godown and batch is read before this posting is
                // added, so the posted movement is the gap between the counted and the book
                // quantity.
                decimal CurrentStock = SPStockPosting.ProductGetCurrentStock(StrPrd, InfoDetails2.GodownId, InfoDetails2.BatchId);
                decimal decVariance;

                // Every sign case below ends the same way: inward is physical minus current when
                // that is positive, outward is current minus physical when that is positive, and
                // the other side is zero. Example: physical 10, current 7 gives inward 3; physical
                // 5, current 8 gives outward 3.
                if (decPhysicalQty >= 0)
                {
                    if (CurrentStock >= 0)
                    {
                        decVariance = decPhysicalQty - CurrentStock;
                        if (decVariance >= 0)
                        {
                            InfostockPosting.InwardQty = decVariance;
                            InfostockPosting.OutwardQty = 0;

                        }
                        else
                        {
                            InfostockPosting.InwardQty = 0;
                            InfostockPosting.OutwardQty = -(decVariance);
                        }
                    }
                    else
                    {
                        // Book stock is negative here: physical 4 with current -2 posts inward 6,
                        // taking stock from -2 to 4.
                        InfostockPosting.InwardQty = -CurrentStock + decPhysicalQty;
                        InfostockPosting.OutwardQty = 0;
                    }
                }
                else
                {
                    if (CurrentStock >= 0)
                    {

                        InfostockPosting.InwardQty = 0;
                        // Negative count with non-negative stock: physical -3 with current 5 posts
                        // outward 8.
                        InfostockPosting.OutwardQty = -decPhysicalQty + CurrentStock;
                    }
                    else
                    {
                        // Both negative: physical -3 with current -5 gives -2 here, so inward 2;
                        // physical -5 with current -3 gives 2, so outward 2.
                        decVariance = -decPhysicalQty + CurrentStock;
                        if (decVariance >= 0)
                        {
                            InfostockPosting.InwardQty = 0;
                            InfostockPosting.OutwardQty = decVariance;
                        }
                        else
                        {
                            InfostockPosting.InwardQty = -decVariance;
                            InfostockPosting.OutwardQty = 0;
                        }
                    }
                }
                InfostockPosting.BatchId = InfoDetails2.BatchId; ;
                // The posting date is parsed from the text box, not taken from dtpDate, so a typed
                // date that passed validation is the one posted.
                InfostockPosting.Date = DateTime.Parse(txtDate.Text);
                InfostockPosting.Extra1 = "";
                InfostockPosting.Extra2 = "";
                InfostockPosting.GodownId = InfoDetails2.GodownId;
                InfostockPosting.Optional = cbxOptional.Checked;
                InfostockPosting.ProductCode = StrPrd;
                InfostockPosting.Rate = InfoDetails2.Rate;
                InfostockPosting.UnitId = InfoDetails2.UnitId;
                // The posting's voucher number is the master id passed in; on update SaveOrEdit
                // gives the same master id to
                // StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch, so both calls use one
                // key.
                InfostockPosting.VoucherNo = strMaster;
                InfostockPosting.VoucherType = "Physical Stock";
                SPStockPosting.StockPostingAdd(InfostockPosting);
            }
            catch (Exception ex)
            {
                // Errors are shown here and then passed on, so SaveOrEdit stops and does not
                // report success.
                DravitroMessage.Show("DS7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
        }

        /// <summary>
        ///To Calculate total amount of Physical Stock
        /// </summary>
        /// <returns></returns>
        public decimal CalculateTotalAmount()
        {
            // Sums amount over rows not marked "x", shows the sum with the currency symbol in
            // lblTotal and returns it, which SaveOrEdit stores as the master total. Example:
            // amounts 100, 50 marked "x", and 25 give 125.
            decimal decProductionTotal = 0;
            CurrencyInfo infoCurrency = new CurrencyInfo();
            CurrencySP spCurrency = new CurrencySP();
            // The currency is read on every call, and CellValueChanged calls this after each
            // handled cell change.
            infoCurrency = spCurrency.CurrencyView(PublicVariables._currencyId);

            foreach (DataGridViewRow row in dgvProduct.Rows)
            {
                // A null check cell counts as valid here, while EverythingOk and SaveOrEdit skip
                // rows whose check is null.
                if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                {
                    if (row.Cells["amount"].Value != null)
                        if (row.Cells["amount"].Value.ToString() != "")
                        {
                            // decimal.Parse throws on text that is not a number; every caller has
                            // its own catch that shows the message.
                            decProductionTotal += decimal.Parse(row.Cells["amount"].Value.ToString());
                        }
                }
            }
            lblTotal.Text = decProductionTotal.ToString() + " " + infoCurrency.CurrencySymbol;
            return decProductionTotal;
        }

        /// <summary>
        /// To Check Whether Save Operation Everything Ok
        /// </summary>
        /// <returns></returns>
        public bool EverythingOk()
        {
            // Checks run in order: a date is present, at least one complete row exists, invalid
            // rows are either dropped with the user's consent or focused for fixing, and no
            // product code appears twice. The first failure shows its message and makes the result
            // false.
            bool blnEverythingIsOk = true;
            try
            {

                //To Check Whether date is empty
                if (txtDate.Text == "")
                {
                    blnEverythingIsOk = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // Focus goes back to the date so the user can type one.
                    txtDate.Focus();
                }
                else
                {
                    // Counts committed rows whose check cell holds a value other than "x"; rows
                    // whose check was never written are not counted, so they alone lead to the "at
                    // least one product" message.
                    int inCount = 0;
                    //To count valid entries
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!row.IsNewRow)
                                {
                                    inCount++;
                                }
                            }
                    }

                    //To check whether any error exists on Datagridview
                    if (inCount > 0)
                    {
                        //To check whether any error exists on Datagridview
                        string strMessage = "Rows ";
                        // flag tells whether a row number is already in the message, for comma
                        // placement; inNext keeps the first invalid row to focus if the user
                        // declines. Example: invalid grid indexes 1 and 4 give "Rows 2, 5 contains
                        // invalid entries".
                        int flag = 0;
                        int inNext = 0;
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if (row.Cells["check"].Value != null)
                                if (row.Cells["check"].Value.ToString() == "x")
                                {
                                    blnEverythingIsOk = false;
                                    if (flag == 0)
                                    {
                                        // Row numbers shown to the user are one-based: grid index
                                        // 1 appears as 2.
                                        strMessage += System.Convert.ToString(row.Index + 1);
                                        inNext = row.Index;
                                        flag++;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + System.Convert.ToString(row.Index + 1);
                                    }
                                }
                        }

                        // Set when the user chooses to fix invalid rows; that skips the duplicate
                        // check below and leaves the result false.
                        bool flgRemove = false;

                        if (!blnEverythingIsOk)
                        {
                            strMessage += " contains invalid entries. Do you want to continue?";


                            // Yes drops the invalid rows and lets the save go on with the rest; No
                            // keeps them and moves focus to the first bad cell.
                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                blnEverythingIsOk = true;
                                // Rows.Count is read on each pass, so removing a row shortens the
                                // loop, and the i-- after each handled row looks again at the row
                                // that moved into index i.
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].Cells["check"].Value == null ? "" : dgvProduct.Rows[i].Cells["check"].Value.ToString()) == "x")
                                    {

                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            //To Clear From DB If Edit
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {

                                            // The grid's new row cannot be removed, so its product
                                            // fields are blanked and its unit combos emptied
                                            // instead; RemoveRow does the same for that row.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";

                                            DataGridViewComboBoxCell celUnitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];

                                            DataGridViewComboBoxCell celUnitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];

                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;

                                            celUnitPerQty.DataSource = null;
                                            celUnitPerRate.DataSource = null;

                                            // isRemove stops CellValueChanged from writing "x"
                                            // back while the check cell is reset; after that, the
                                            // i-- revisit finds "" and moves on.
                                            isRemove = true;
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;

                                        }
                                        i--;
                                    }
                                }

                                // Refreshes lblTotal after the removals; the returned total is not
                                // needed here.
                                CalculateTotalAmount();
                            }
                            else
                            {
                                flgRemove = true;
                                // Focus lands on the first invalid row, on the first cell that
                                // fails: product, quantity, unit per quantity, rate, then unit per
                                // rate, with a zero quantity or rate counting as missing.
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[inNext].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inNext].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inNext].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inNext].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inNext].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inNext].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inNext].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inNext].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inNext].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inNext].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inNext].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inNext].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inNext].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inNext].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inNext].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inNext].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inNext].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inNext].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inNext].Cells["unitPerRate"].Selected = true;
                            }

                        }

                        //To check whether repeated entry of same product exists
                        if (!flgRemove)
                        {
                            // Compares every ordered pair of distinct rows by product code.
                            // Example: codes P1, P2, P1 at indexes 0, 1, 2 meet first as row1 0
                            // and row2 2, so row 2's code cell is selected.
                            foreach (DataGridViewRow row1 in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow row2 in dgvProduct.Rows)
                                {

                                    if (row1.Index != row2.Index)
                                    {
                                        if (row1.Cells["productCode"].Value != null && row2.Cells["productCode"].Value != null)
                                            if (row1.Cells["productCode"].Value.ToString() != "" && row2.Cells["productCode"].Value.ToString() != "")
                                                if (row1.Cells["productCode"].Value.ToString() == row2.Cells["productCode"].Value.ToString())
                                                {
                                                    blnEverythingIsOk = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    row2.Cells["productCode"].Selected = true;
                                                    // break leaves only the inner loop; the check on
                                                    // blnEverythingIsOk below ends the outer one.
                                                    break;
                                                }
                                    }
                                }
                                if (!blnEverythingIsOk)
                                {
                                    break;
                                }
                            }
                        }

                    }
                    else
                    {
                        // Reached when no committed row counts as complete, for example when every
                        // row is marked "x" or the grid holds only its new row.
                        DravitroMessage.Show("Can't save physical stock without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blnEverythingIsOk = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;

                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception here, such as a non-numeric quantity met while choosing the focus
                // cell, makes the check fail so nothing is saved.
                blnEverythingIsOk = false;
                DravitroMessage.Show("DS8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }


            //If All the values are ok then return blnEverythingIsOk variable as set
            return blnEverythingIsOk;
        }
        /// <summary>
        /// To Save or Edit Physical Stock
        /// </summary>
        public void SaveOrEdit()
        {
            // Cleared first so btnSave_Click sees false when anything below throws; it becomes
            // true only after every detail and posting write has finished.
            isSaveDone = false;
            try
            {

                //Physical Stock Master Settups
                PhysicalStockMasterInfo InfoMaster = new PhysicalStockMasterInfo();
                // The total is taken from the grid at save time, after EverythingOk has removed or
                // blanked rows marked "x".
                InfoMaster.TotalAmount = CalculateTotalAmount();
                InfoMaster.PhysicalStockNo = txtVoucherNo.Text;
                InfoMaster.Date = DateTime.Parse(txtDate.Text);
                InfoMaster.UserId = PublicVariables._currentUserId;
                InfoMaster.Narration = txtNarration.Text.Trim();
                InfoMaster.BranchId = PublicVariables._branchId;
                InfoMaster.Optional = cbxOptional.Checked;
                InfoMaster.Extra1 = "";
                InfoMaster.Extra2 = "";



                // Receives the row returned by PhysicalStockMasterAdd; for a new voucher its first
                // column is used as the master id and its second is compared with txtVoucherNo.
                DataTable dtbl = new DataTable();
                //To Save or Edit

                if (strPhysicalStockMAsterId == "")
                {
                    dtbl = SpMAster.PhysicalStockMasterAdd(InfoMaster);
                }
                else
                {
                    InfoMaster.PhysicalStockMasterId = strPhysicalStockMAsterId;
                    SpMAster.PhysicalStockMasterEdit(InfoMaster);
                    // Loads the stored second-level rows of this voucher, then narrows them to
                    // those whose id does not appear in dtblGdnAndBthDetails; what is left is
                    // deleted below.
                    DataTable dtblCheck = SpDetails2.PhysicalStockDetails2ViewByMasterId(strPhysicalStockMAsterId);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                        {
                            if (dr["id"].ToString() != "")
                            {
                                // Each pass keeps only stored rows whose id differs from this
                                // in-memory id. Example: stored ids 1, 2, 3 and in-memory ids 1
                                // and 3 leave row 2.
                                DataRow[] drArrcheckbHC = dtblCheck.Select("id <>'" + dr["id"].ToString() + "'");
                                if (drArrcheckbHC.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    // Merging the row array into an empty DataSet gives a new
                                    // table holding those rows, which becomes dtblCheck for the
                                    // next pass.
                                    ds.Merge(drArrcheckbHC);
                                    dtblCheck = ds.Tables[0];

                                }
                                else
                                {
                                    // No stored row is left, so nothing will be deleted below.
                                    dtblCheck.Rows.Clear();
                                }

                            }
                        }

                    }

                    //Physical Stock Details Delete Entire
                    if (dtblCheck.Rows.Count > 0)
                    {
                        foreach (DataRow dr1 in dtblCheck.Rows)
                        {
                            SpDetails2.PhysicalStockDetails2Delete(dr1["id"].ToString());
                        }
                    }



                }

                //Physical Stock Details 1 Settings
                PhysicalStockDetails1Info InfoDetails1 = new PhysicalStockDetails1Info();

                //For Add or Edit
                if (strPhysicalStockMAsterId == "")
                {
                    InfoDetails1.PhysicalStockMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // All postings of this voucher are deleted before any new posting is added, so
                    // the current-stock reads in AddtoStockPosting happen after this deletion.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strPhysicalStockMAsterId, "Physical Stock", PublicVariables._branchId);

                    //To Delete if Any Removed Row
                    for (int inDelete = 0; strArrOfRemove[inDelete] != null; inDelete++)
                    {
                        SpDetails1.PhysicalStockDetails1Delete(strArrOfRemove[inDelete]);
                    }

                    InfoDetails1.PhysicalStockMasterId = strPhysicalStockMAsterId;
                }

                InfoDetails1.Extra1 = "";
                InfoDetails1.Extra2 = "";

                // One first-level detail is written per committed row whose check holds a value
                // other than "x"; rows whose check is null are skipped.
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            if (!row.IsNewRow)
                            {
                                // The check value comes from CellValueChanged, which clears it
                                // only when code, name, both units, rate and amount are all
                                // present; these ToString and Parse calls read those cells.
                                InfoDetails1.ProductCode = row.Cells["productCode"].Value.ToString();

                                InfoDetails1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());

                                InfoDetails1.UnitId = row.Cells["unitPerQty"].Value.ToString();
                                InfoDetails1.Rate = decimal.Parse(row.Cells["rate"].Value.ToString());
                                InfoDetails1.Amount = decimal.Parse(row.Cells["amount"].Value.ToString());
                                string strId = "";
                                // A row without detailsId is new and gets the id returned by
                                // PhysicalStockDetails1Add; a loaded row keeps its id and is
                                // edited, and either id links the second-level rows below.
                                if (row.Cells["detailsId"].Value == null || row.Cells["detailsId"].Value.ToString() == "")
                                {
                                    strId = SpDetails1.PhysicalStockDetails1Add(InfoDetails1);
                                }
                                else
                                {
                                    strId = InfoDetails1.PhysicalStockDetails1Id = row.Cells["detailsId"].Value.ToString();
                                    SpDetails1.PhysicalStockDetails1Edit(InfoDetails1);
                                }


                                // InfoDetails2 is a field shared with AddtoStockPosting, which
                                // reads its quantity, rate, godown, batch and unit, so every value
                                // it needs is set before each posting call.
                                InfoDetails2.Extra1 = "";
                                InfoDetails2.Extra2 = "";
                                InfoDetails2.PhysicalStockDetails1Id = strId;
                                InfoDetails2.UnitId = InfoDetails1.UnitId;
                                // Split rows are used only when the table exists with a schema and
                                // holds rows for this product; otherwise isDo sends the row down
                                // the single-entry path below.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + InfoDetails1.ProductCode + "'").Length > 0)
                                    {
                                        isDo = false;
                                        // Each split row of this product becomes its own
                                        // second-level detail and its own stock posting.
                                        foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (dr["prdCode"].ToString() == InfoDetails1.ProductCode)
                                            {
                                                // When Details is shown and quantity is read-only,
                                                // the row was filled from the popup, so each split
                                                // uses its own rate and quantity; otherwise every
                                                // split copies the grid row's rate and quantity.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && row.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoDetails2.Rate = decimal.Parse(dr["rate"].ToString());
                                                    InfoDetails2.Qty = decimal.Parse(dr["qty"].ToString());
                                                }
                                                else
                                                {
                                                    InfoDetails2.Rate = InfoDetails1.Rate;
                                                    InfoDetails2.Qty = InfoDetails1.Qty;
                                                }

                                                // An empty godown falls back to the same location
                                                // name the single-entry path uses.
                                                InfoDetails2.GodownId = dr["godown"].ToString() == "" ? "Primary Location" : dr["godown"].ToString();
                                                // A named batch is stored through
                                                // BatchSaveorEditandGetId to get its id; batch "NA"
                                                // gets the fixed date text for both dates, and an
                                                // empty batch uses the id "1", as the single-entry
                                                // path does.
                                                if (dr["batch"].ToString() != "")
                                                {
                                                    BatchInfo InfoBatch = new BatchInfo();
                                                    InfoBatch.BatchName = dr["batch"].ToString();
                                                    if (InfoBatch.BatchName != "NA")
                                                    {
                                                        // Dates of a batch other than "NA" are parsed from
                                                        // the split row's mfd and expd columns.
                                                        InfoBatch.Mfd = DateTime.Parse(dr["mfd"].ToString());
                                                        InfoBatch.Expd = DateTime.Parse(dr["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        InfoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                        InfoBatch.Expd = DateTime.Parse("1/1/1753");
                                                    }

                                                    InfoBatch.Extra1 = "";
                                                    InfoBatch.Extra2 = "";
                                                    InfoDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(InfoBatch);
                                                }
                                                else
                                                {
                                                    InfoDetails2.BatchId = "1";
                                                }
                                                // Amount is rate times quantity of this split.
                                                // Example: rate 12.5 and quantity 4 give 50.
                                                InfoDetails2.Amount = InfoDetails2.Rate * InfoDetails2.Qty;
                                                //For DatatableDetails Settings
                                                if (dr["id"].ToString() == null || dr["id"].ToString() == "")
                                                {
                                                    SpDetails2.PhysicalStockDetails2Add(InfoDetails2);
                                                }
                                                else
                                                {
                                                    InfoDetails2.PhysicalStockDetails2Id = dr["id"].ToString();
                                                    SpDetails2.PhysicalStockDetails2Edit(InfoDetails2);
                                                }
                                                // Posting follows each split write, using the
                                                // product code and the master id set above.
                                                AddtoStockPosting(InfoDetails1.ProductCode, InfoDetails1.PhysicalStockMasterId);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isDo = true;
                                    }
                                }
                                else
                                {
                                    isDo = true;
                                }

                                // Single-entry path: one second-level detail in the fixed location
                                // and batch, carrying the grid row's own rate, quantity and
                                // amount, followed by its posting.
                                if (isDo)
                                {
                                    InfoDetails2.Rate = InfoDetails1.Rate;
                                    InfoDetails2.Qty = InfoDetails1.Qty;
                                    InfoDetails2.GodownId = "Primary Location";
                                    InfoDetails2.BatchId = "1";
                                    InfoDetails2.Amount = InfoDetails1.Amount;
                                    SpDetails2.PhysicalStockDetails2Add(InfoDetails2);
                                    AddtoStockPosting(InfoDetails1.ProductCode, InfoDetails1.PhysicalStockMasterId);
                                }
                            }
                        }
                }


                isSaveDone = true;
                //To Show Message If any Changes Occur during back ground saving
                if (strPhysicalStockMAsterId == "")
                {
                    // The database may store a different voucher number than the one shown; the
                    // user is told which number was kept.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                // AddtoStockPosting rethrows into this catch, so a posting error also stops the
                // row loop and skips the success messages.
                DravitroMessage.Show("DS9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Remove Entire Product
        /// </summary>
        public void RemoveRow()
        {
            // Removes the current row when it is committed; for the grid's new row, which cannot
            // be removed, the product fields and unit lists are blanked instead. Focus returns to
            // the same column afterwards.
            try
            {
                // The column is saved first because removing a row moves CurrentRow.
                int inColumn = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                    // CurrentRow is checked before use because it may be null after the removal.
                    if (dgvProduct.CurrentRow != null)
                    {
                        dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[inColumn];
                        dgvProduct.Focus();
                    }
                }
                else
                {

                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";

                    DataGridViewComboBoxCell celUnitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];

                    DataGridViewComboBoxCell celUnitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];

                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;

                    celUnitPerQty.DataSource = null;
                    celUnitPerRate.DataSource = null;

                    // isRemove keeps CellValueChanged from marking the blanked row with "x" while
                    // its check is reset.
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;

                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[inColumn];
                    dgvProduct.Focus();
                }


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Clear all
        /// </summary>
        public void ClearPhysicalStock()
        {
            // Returns the form to a new voucher: grid and text emptied, new number and date,
            // button captions restored, and any calling form closed.
            try
            {
                //To Make Starting Values
                strPhysicalStockMAsterId = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                cbxPrint.Checked = false;
                // InitialSettingsForSave runs before CommonInitialSettings, the same order as form
                // load.
                InitialSettingsForSave();
                CommonInitialSettings();

                //To Focus On New Row
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                txtDate.ReadOnly = false;
                dtpDate.Enabled = true;
                // Closing each remembered caller and setting it to null means CheckWhenQuiting
                // later finds none, so no caller is refreshed when this form closes.
                if (isFromOther)
                {
                    if (objfrmRegister != null)
                    {
                        objfrmRegister.Close();
                        objfrmRegister = null;
                    }

                    if (objfrmVoucherSearch != null)
                    {
                        objfrmVoucherSearch.Close();
                        objfrmVoucherSearch = null;
                    }

                    if (objDetails != null)
                    {
                        objDetails.Close();
                        objDetails = null;
                    }

                    if (objRptDayBook != null)
                    {
                        objRptDayBook.Close();
                        objRptDayBook = null;
                    }

                    if (objRptPhysicalStock != null)
                    {
                        objRptPhysicalStock.Close();
                        objRptPhysicalStock = null;
                    }
                }
                this.BringToFront();
                cbxOptional.Checked = false;
                // From here the form acts as standalone entry: saving clears instead of closing,
                // and the 30-voucher count in btnSave_Click applies again.
                isFromOther = false;

                // Resets lblTotal to zero with the currency symbol, since the grid is now empty.
                CalculateTotalAmount();
                // Gives dtblGdnAndBthDetails an empty table with the split schema, discarding
                // splits of the previous voucher.
                ColumnAdd();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Add column for store details
        /// </summary>
        public void ColumnAdd()
        {
            // These names are the ones SaveOrEdit, PopUpGodownAndBatch and
            // CallFromGodownAndBatchPopup read; columns added without a type hold strings, so
            // quantities, rates and dates are parsed where they are used.
            dtblGdnAndBthDetails = new DataTable();
            dtblGdnAndBthDetails.Columns.Add("prdCode");
            dtblGdnAndBthDetails.Columns.Add("id");
            dtblGdnAndBthDetails.Columns.Add("godown");
            dtblGdnAndBthDetails.Columns.Add("batch");
            dtblGdnAndBthDetails.Columns.Add("mfd");
            dtblGdnAndBthDetails.Columns.Add("expd");
            dtblGdnAndBthDetails.Columns.Add("qty");
            dtblGdnAndBthDetails.Columns.Add("freeQty");
            dtblGdnAndBthDetails.Columns.Add("unitPerQty");
            dtblGdnAndBthDetails.Columns.Add("rate");
            dtblGdnAndBthDetails.Columns.Add("unitPerRate");


        }

        /// <summary>
        /// To Fill Multiple Product
        /// </summary>
        /// <param name="dtblProduct"></param>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            // Adds one row per product code found in the first column of dtblProduct, skipping
            // codes already in the grid, then selects the first row's product code.
            try
            {
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    // flag stays true only when no grid row already holds this code.
                    bool flag = true;
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (row.Cells["productCode"].Value != null)
                            if (row.Cells["productCode"].Value.ToString() == dr.ItemArray[0].ToString())
                            {
                                flag = false;
                            }
                    }
                    if (flag)
                    {
                        // The grid keeps its new row last, so the added row is at Count - 2.
                        // Example: two product rows plus the new row make Count 3; Rows.Add makes
                        // it 4 and the added row is index 2.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product combo is filled while the added row's productCode is the
                        // current cell, before the code is written.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        // Writing the code raises CellValueChanged, which fills name, units,
                        // purchase rate and read-only state for the row.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[0].ToString();
                    }

                }

                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Search Product
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                // Only one product popup is kept: an open one is closed before the new one is
                // handed this form.
                frmProductPopUp frmProduct = new frmProductPopUp();

                //To Set Multiple Product
                frmProductPopUp frmOpen = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frmOpen != null)
                {
                    frmOpen.Close();
                }
                frmProduct.CallFromPhysicalStock(this);
                frmProduct.Cursor = Cursors.Default;
                frmProduct.MdiParent = MdiParent;
                // This form is disabled after the popup is set up; the popup holds this form
                // through CallFromPhysicalStock.
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Open GodownAndBatchPopup
        /// </summary>
        /// <param name="strPrdCode"></param>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped once FormClosing has set isFormClosing, so no popup opens during close.
                if (!isFormClosing)
                {

                    frmGodownAndBatchPopUp frmPopUp = new frmGodownAndBatchPopUp();


                    DataTable dtblPgb = new DataTable();

                    // Only this product's split rows are passed, copied into a new table through
                    // DataSet.Merge; with no table or no rows the popup gets an empty table.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] drArrPgb = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (drArrPgb.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(drArrPgb);
                            dtblPgb = ds.Tables[0];

                        }
                    }


                    frmPopUp.CallFromPhysicalStock(this, strPrdCode, dtblPgb);
                    frmPopUp.Cursor = Cursors.Default;
                    frmPopUp.MdiParent = MdiParent;
                    Enabled = false;

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To View Physical Stock
        /// </summary>
        public void DamageStockView()
        {
            // Loads the voucher named by strPhysicalStockMAsterId: master fields, one grid row per
            // first-level detail, and all second-level rows into dtblGdnAndBthDetails.
            try
            {
                //First Currency
                CurrencyInfo infoCurrency = new CurrencyInfo();
                CurrencySP spCurrency = new CurrencySP();
                infoCurrency = spCurrency.CurrencyView(PublicVariables._currencyId);

                //View Master
                DataTable dtbl = SpMAster.PhysicalStockMasterViewByMAsterId(strPhysicalStockMAsterId);
                // Rows[0] is read directly, so an id with no master row ends in the catch with its
                // message.
                txtVoucherNo.Text = dtbl.Rows[0]["physicalStockNo"].ToString();
                txtDate.Text = dtbl.Rows[0]["date"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                // Adding grid rows below raises CellValueChanged, which recomputes lblTotal from
                // the grid.
                lblTotal.Text = dtbl.Rows[0]["totalAmount"].ToString() + " " + infoCurrency.CurrencySymbol;

                //DataTable Details1(Source)
                DataTable dtblDetails1 = SpDetails1.PhysicalStockDetails1ViewAllByMAsterId(strPhysicalStockMAsterId);

                //To Fill Details1 To Grid
                foreach (DataRow dr in dtblDetails1.Rows)
                {
                    //To add in grid
                    dgvProduct.Rows.Add();
                    // detailsId is written first; it marks the row as stored, so SaveOrEdit edits
                    // it and EverythingOk queues its id if the row is dropped.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["physicalStockDetails1Id"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    // Setting the code raises CellValueChanged, which fills name, units, purchase
                    // rate and read-only state; the stored quantity, rate and amount are written
                    // after it, so they replace what it set.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();

                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                }

                // The empty schema is replaced at once by the stored second-level rows.
                ColumnAdd();
                dtblGdnAndBthDetails = SpDetails2.PhysicalStockDetails2ViewByMasterId(strPhysicalStockMAsterId);

                // freeQty is added so the loaded table has the column that the ColumnAdd schema
                // and popup tables carry.
                DataColumn dc = new DataColumn("freeQty");
                dtblGdnAndBthDetails.Columns.Add(dc);




            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Call From Godown and Batch Popup
        /// </summary>
        /// <param name="dtblPrdDtls"></param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            // Receives the popup's rows for the product at inCurrentRowIndex, replaces that
            // product's earlier rows in dtblGdnAndBthDetails with them, and writes rate and total
            // quantity back to the grid row.
            try
            {

                // With no table or no schema yet, the popup's table becomes the store as it is.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Keeps rows of other products; when none remain an empty ColumnAdd table is
                    // used, and the popup rows are merged in either way.
                    DataRow[] drArr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
                    if (drArr.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(drArr);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        ColumnAdd();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }

                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dec = 0;
                    // The rate comes from the first popup row only.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        try
                        {
                            // Quantities that do not parse are skipped. Example: qty 4, 6 and an
                            // empty value sum to 10.
                            dec += decimal.Parse(dr["qty"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    // Writing quantity raises CellValueChanged, which sets amount to quantity
                    // times rate and refreshes the total.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dec;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To open from other form um Register
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strMRMId"></param>
        public void CallFromRegister(frmPhysicalStockRegister frm, string strMRMId)
        {
            // Opens a stored voucher from the register: the caller is remembered for
            // CheckWhenQuiting, the master id makes saving an update, Delete is enabled, and Clear
            // and Save are relabelled New and Update.
            try
            {

                // isFromOther also makes save and delete close the form instead of clearing it,
                // and skips the 30-voucher count in btnSave_Click.
                isFromOther = true;
                objfrmRegister = frm;
                strPhysicalStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                //To select saved data
                DamageStockView();
                //To Make Starting Changes
                btnClear.Text = "New";
                btnSave.Text = "Update";
                // Drops the selection left by loading rows.
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same steps as CallFromRegister for a call from rptProfitAndLossDetails, with the caller
        /// kept in objDetails.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMRMId)
        {
            try
            {

                isFromOther = true;
                objDetails = frm;
                strPhysicalStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                //To select saved data
                DamageStockView();
                //To Make Starting Changes
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Same steps as CallFromRegister for a call from rptDayBook, with the caller kept in
        /// objRptDayBook.
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strMRMId)
        {
            try
            {

                isFromOther = true;
                objRptDayBook = frm;
                strPhysicalStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                //To select saved data
                DamageStockView();
                //To Make Starting Changes
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To open from the physical stock report
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strMRMId"></param>
        public void CallFromReport(rptPhysicalStock frm, string strMRMId)
        {
            // Same steps as CallFromRegister for a call from rptPhysicalStock, with the caller
            // kept in objRptPhysicalStock.
            try
            {

                isFromOther = true;
                objRptPhysicalStock = frm;
                strPhysicalStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                //To select saved data
                DamageStockView();
                //To Make Starting Changes
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS56" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        /// <summary>
        /// Same steps as CallFromRegister for a call from frmVoucherSearch, with the caller kept in
        /// objfrmVoucherSearch.
        /// </summary>
        public void CallFromVoucherSearch(frmVoucherSearch frm, string strMRMId)
        {
            try
            {

                isFromOther = true;
                objfrmVoucherSearch = frm;
                strPhysicalStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                //To select saved data
                DamageStockView();
                //To Make Starting Changes
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Refresh the calling form when quitting
        /// </summary>
        public void CheckWhenQuiting()
        {
            // Runs from FormClosing; when opened from another form it re-enables, activates,
            // refreshes with FillGrid and brings forward the first non-null caller, checked in the
            // order register, voucher search, details report, day book, physical stock report.
            // Only one caller is refreshed.
            try
            {
                if (isFromOther)
                {
                    if (objfrmRegister != null)
                    {
                        objfrmRegister.Enabled = true;
                        objfrmRegister.Activate();
                        objfrmRegister.FillGrid();
                        objfrmRegister.BringToFront();
                    }
                    else if (objfrmVoucherSearch != null)
                    {
                        objfrmVoucherSearch.Enabled = true;
                        objfrmVoucherSearch.Activate();
                        objfrmVoucherSearch.FillGrid();
                        objfrmVoucherSearch.BringToFront();
                    }
                    else if (objDetails != null)
                    {
                        objDetails.Enabled = true;
                        objDetails.Activate();
                        objDetails.FillGrid();
                        objDetails.BringToFront();
                    }
                    else if (objRptDayBook != null)
                    {
                        objRptDayBook.Enabled = true;
                        objRptDayBook.Activate();
                        objRptDayBook.FillGrid();
                        objRptDayBook.BringToFront();
                    }
                    else if (objRptPhysicalStock != null)
                    {
                        objRptPhysicalStock.Enabled = true;
                        objRptPhysicalStock.Activate();
                        objRptPhysicalStock.FillGrid();
                        objRptPhysicalStock.BringToFront();
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #endregion

        #region Variable Declaration

        #region Class Objects
        /// <summary>
        /// Helper objects for the data calls above, created once per form instance.
        /// </summary>
        General objGeneral = new General();
        DateValidation objDateValidation = new DateValidation();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();

        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        PhysicalStockMasterSP SpMAster = new PhysicalStockMasterSP();
        PhysicalStockDetails1SP SpDetails1 = new PhysicalStockDetails1SP();
        PhysicalStockDetails2SP SpDetails2 = new PhysicalStockDetails2SP();
        /// <summary>
        /// Replaced by a new combo in CommonInitialSettings on every load and clear.
        /// </summary>
        MultiColumnComboBox mcmbObj = new MultiColumnComboBox();
        /// <summary>
        /// Set by CallFromRegister; like the other caller fields, closed in ClearPhysicalStock and
        /// refreshed in CheckWhenQuiting.
        /// </summary>
        frmPhysicalStockRegister objfrmRegister;
        frmVoucherSearch objfrmVoucherSearch;
        /// <summary>
        /// Split rows for godown and batch, keyed by prdCode; null until ColumnAdd, the popup
        /// callback or DamageStockView sets it, which is why readers check for null and an empty
        /// schema.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        #endregion

        #region Variables
        /// <summary>
        /// Counts consecutive Enter presses in txtNarration; two in a row move focus to Save.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Grid row whose Details button opened the popup; CallFromGodownAndBatchPopup writes back
        /// to this row.
        /// </summary>
        int inCurrentRowIndex = 0;
        /// <summary>
        /// True while the form shows a voucher opened from another form.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// Ids of stored first-level details dropped in EverythingOk, deleted by SaveOrEdit on
        /// update and read until the first null.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Empty for a new voucher; otherwise the stored master id, which turns save into update
        /// and is used by delete.
        /// </summary>
        string strPhysicalStockMAsterId = "";
        /// <summary>
        /// Shared by SaveOrEdit and AddtoStockPosting; each split's values are written here before
        /// the posting call reads them.
        /// </summary>
        PhysicalStockDetails2Info InfoDetails2 = new PhysicalStockDetails2Info();
        /// <summary>
        /// Set in SaveOrEdit when the current row has no split rows, choosing the single-entry
        /// path.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// While true, CellValueChanged leaves the check cell as it is.
        /// </summary>
        bool isRemove = false;
        rptProfitAndLossDetails objDetails;
        rptDayBook objRptDayBook;
        rptPhysicalStock objRptPhysicalStock;
        /// <summary>
        /// While false, CellValueChanged does nothing; turned off around writes that must not start
        /// a recalculation.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// Code a productCode cell held when editing began; CellValueChanged reloads rate and
        /// read-only state only when the new code differs, then clears it.
        /// </summary>
        string strOldProductCode = "";
        /// <summary>
        /// Text editor of the cell being edited, read by the key filter for its current text.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Set in FormClosing so no godown popup opens during close.
        /// </summary>
        bool isFormClosing = false;
        #endregion

        #endregion

        #region KeyDown Events

        /// <summary>
        /// To move frontend controls
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right move focus from Clear to Delete, or to Close when Delete is disabled,
            // and from Delete to Close; Left reverses this. Other keys and other focused controls
            // get base handling.
            if (keyData == Keys.Tab || keyData == Keys.Right)
            {
                if (btnClear.Focused)
                {
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClose.Focus();
                    }
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    base.ProcessDialogKey(keyData);
                    // For other controls the base method runs and true is returned, marking the
                    // key as processed.
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                if (btnClose.Focused)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClear.Focus();
                    return false;
                }
                else
                {
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else
            {
                base.ProcessDialogKey(keyData);
                // Keys other than Tab, Right and Left still get base processing, but false is
                // returned.
                return false;
            }

        }

        /// <summary>
        /// To Come To Last Row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace in an empty narration, or with the caret at the start, returns to the
                // grid's last row on its amount cell.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        // RowCount - 1 is the grid's trailing new row.
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Move To Save Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Two Enters in a row move to Save; any other key resets the count below.
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        btnSave.Focus();
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering narration resets the Enter count, drops the grid selection and current
                // cell, and puts the caret at the end of the trimmed text, or at the start when
                // empty.
                inKeyPrsCou = 0;
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To move to narration from the last row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the trailing new row moves to narration when the grid has other rows
                // and the cursor is either on product code with no amount or on the amount cell.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        if (dgvProduct.CurrentRow.IsNewRow)
                        {
                            if (dgvProduct.Rows.Count > 1)
                            {
                                if (dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                                {
                                    // && binds tighter than ||, so this reads (amount empty and on
                                    // productCode) or on amount.
                                    if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                                    {
                                        txtNarration.Focus();
                                        dgvProduct.ClearSelection();
                                        // Handled stops the grid's own Enter move after focus has
                                        // left.
                                        e.Handled = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Move Dgvproduct
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the date moves to the first grid row's product code.
                if (e.KeyCode == Keys.Return)
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// To Move To Narration
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace steps back through the bottom controls: Save to narration, Clear to
                // Save, Delete to Clear, Close to Delete or to Clear when Delete is disabled.
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }

        /// <summary>
        /// To Operate Escape,Control+S,Control+D,Alt+D
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPhysicalStock_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees Escape, Ctrl+S, Ctrl+D and Alt+D before the
                // focused control.
                if (e.KeyCode == Keys.Escape)
                {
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
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // Saving from the keyboard does not move focus out of txtDate, so the date is
                    // validated here before saving.
                    if (txtDate.Focused)
                    {
                        txtDate_Leave(sender, e);
                    }

                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Delete runs only when its button is enabled, which happens for a loaded
                    // voucher.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // A blank Link is made only to build the event arguments;
                    // lnklblRemove_LinkClicked does not read them.
                    LinkLabel.Link lnk = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs lnkEvent = new LinkLabelLinkClickedEventArgs(lnk);
                    lnklblRemove_LinkClicked(sender, lnkEvent);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Event Functions

        /// <summary>
        /// LinkLabel For Remove
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Removes the current row, except when the current cell is in the check column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        int inRow = dgvProduct.CurrentRow.Index;
                        int inCell = dgvProduct.CurrentCell.ColumnIndex;
                        // RowCount includes the new row, so more than one means at least one
                        // committed row exists.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                                else
                                {
                                    dgvProduct.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // Only the new row exists: the grid is cleared when that row has a
                            // product name.
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }
                        }
                        CalculateTotalAmount();
                        dgvProduct.Focus();
                        // The cursor returns to the row and column indexes saved before removal.
                        dgvProduct.CurrentCell = dgvProduct.Rows[inRow].Cells[inCell];
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Close
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {

            // Asks only when message confirmations are on; closing raises FormClosing, which
            // refreshes any calling form.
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
        /// To Save
        /// </summary>
        /// <param name="sender"></param> 
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnOkToSave = true;
                // Clearing the current cell and calling EndEdit commits the cell being edited, so
                // its CellValueChanged runs before validation.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtblCheck = new DataTable();
                // All stored vouchers are read; a save made from this form while standalone is
                // refused at 30 or more, and the count is skipped when opened from another form.
                dtblCheck = SpMAster.PhysicalStockMasterViewAll();
                if (!isFromOther)
                {
                    if (dtblCheck.Rows.Count >= 30)
                    {
                        blnOkToSave = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (blnOkToSave)
                {
                    // For a closed financial year the user may reopen it through
                    // FinancialYearchangeStatus(false) and go on; declining stops the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SPFinancialYear = new FinancialYearSP();
                            SPFinancialYear.FinancialYearchangeStatus(false);
                            blnOkToSave = true;
                        }
                        else
                        {
                            blnOkToSave = false;
                        }
                    }

                    if (blnOkToSave)
                    {
                        // EverythingOk may remove rows or move focus, and shows its own message
                        // when it returns false.
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to " + (strPhysicalStockMAsterId == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // The privilege checked is Add for a new voucher and Edit for
                                    // a loaded one.
                                    if (checkuserprivilege.CheckPrivilage("Physical Stock", (strPhysicalStockMAsterId == "" ? "Add" : "Edit")))
                                    {
                                        // SaveOrEdit shows its own errors and returns normally; the
                                        // form keeps the user's entries unless the save went through.
                                        SaveOrEdit();

                                        if (isSaveDone && isFromOther)
                                        {
                                            Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearPhysicalStock();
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
                                if (checkuserprivilege.CheckPrivilage("Physical Stock", (strPhysicalStockMAsterId == "" ? "Add" : "Edit")))
                                {
                                    // Same as the confirmed path above, without the question.
                                    SaveOrEdit();
                                    if (isSaveDone && isFromOther)
                                    {
                                        Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearPhysicalStock();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("DS41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool blnOkToSave = true;
                // Same closed-year step as saving.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SPFinancialYear = new FinancialYearSP();
                        SPFinancialYear.FinancialYearchangeStatus(false);
                        blnOkToSave = true;
                    }
                    else
                    {
                        blnOkToSave = false;
                    }
                }

                if (blnOkToSave)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Physical Stock", "Delete"))
                            {
                                // Deletes the stored voucher by master id, then closes when opened
                                // from another form so the caller is refreshed, or clears for a
                                // new voucher.
                                SpMAster.PhysicalStockDeleteDetails(strPhysicalStockMAsterId);
                                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                if (isFromOther)
                                {
                                    Close();
                                }
                                else
                                {
                                    ClearPhysicalStock();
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
                        if (checkuserprivilege.CheckPrivilage("Physical Stock", "Delete"))
                        {
                            SpMAster.PhysicalStockDeleteDetails(strPhysicalStockMAsterId);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            if (isFromOther)
                            {
                                Close();
                            }
                            else
                            {
                                ClearPhysicalStock();
                            }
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
                DravitroMessage.Show("DS42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Clear
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearPhysicalStock();

        }

        /// <summary>
        /// To Search
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchProduct();
        }

        /// <summary>
        /// To Load Unit in Qty and Rate On Change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report -1 indexes and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // isValueChange false silences the whole handler; it is turned off around
                    // writes made here and in CellBeginEdit.
                    if (isValueChange)
                    {
                        //To Declare
                        ProductInfo InfoProduct = new ProductInfo();
                        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();

                        string strPrdCode = "";
                        string strPrdName = "";
                        string strQtyUnit = "";
                        string strRateUnit = "";

                        decimal decQty = 0;
                        decimal decRate = 0;
                        decimal decAmt = 0;

                        // Unit conversion factor, left at 1 unless a unit branch below reads one.
                        decimal testValue = 1;
                        // Counts parts present: code, name, unit per quantity, unit per rate, a
                        // rate that is non-zero or paired with zero quantity, and a numeric
                        // amount. Quantity itself is not counted; six means complete.
                        int inCountCheck = 0;
                        try
                        {
                            // Each read has its own try, so a null cell only leaves its part
                            // uncounted.
                            strPrdCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            inCountCheck++;
                        }
                        catch
                        {
                        }

                        //Product Name
                        try
                        {
                            strPrdName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            inCountCheck++;
                        }
                        catch
                        {
                            // Writing a fallback value raises this handler again for that cell
                            // before the current pass goes on.
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }

                        //Qty
                        try
                        {
                            decQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                        }
                        catch
                        {
                            // A quantity that is missing or not numeric becomes "0", and decQty
                            // stays 0.
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "0";
                        }


                        //Unit Per Qty
                        try
                        {
                            strQtyUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            inCountCheck++;
                        }
                        catch
                        {
                        }

                        //Unit Per Rate
                        try
                        {
                            strRateUnit = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            inCountCheck++;
                        }
                        catch
                        {
                        }

                        //Rate
                        try
                        {
                            decRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // Example: quantity 5 with rate 0 is not counted, but quantity 0 with
                            // rate 0 is.
                            if (decRate != 0 || decQty == 0)
                            {
                                inCountCheck++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }

                        //Amount
                        try
                        {
                            decAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                            inCountCheck++;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }

                        // RowsAdded, RemoveRow and EverythingOk set isRemove while writing cells,
                        // so the check cell keeps what they set.
                        if (!isRemove)
                        {
                            // Example: code, name, both units, rate 12 and amount 60 count 6 and
                            // clear the mark; a missing rate unit leaves 5 and writes "x".
                            if (inCountCheck == 6)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }


                        //To Get itemValues
                        if (strPrdCode != "")
                        {
                            InfoProduct = SPProduct.ProductView(strPrdCode);
                            InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strPrdCode);
                        }

                        //To Check Values
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            //To Check
                            if ((dgvProduct.Rows[e.RowIndex].Cells["productName"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString()) != "")
                            {
                                //To Check
                                if (InfoProduct.ProductName != dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString())
                                {
                                    // When a different product replaces one already shown, the old
                                    // product's split rows are dropped from dtblGdnAndBthDetails,
                                    // found through the old product name.
                                    if (dtblGdnAndBthDetails != null)
                                    {
                                        if (dtblGdnAndBthDetails.Rows.Count > 0)
                                        {

                                            ProductInfo InfoPPrd = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());

                                            DataRow[] drArrPPrd = dtblGdnAndBthDetails.Select("prdCode <>'" + InfoPPrd.ProductCode + "'");
                                            if (drArrPPrd.Length > 0)
                                            {
                                                DataSet ds = new DataSet();
                                                ds.Merge(drArrPPrd);
                                                dtblGdnAndBthDetails = ds.Tables[0];
                                            }
                                            else
                                            {
                                                dtblGdnAndBthDetails.Rows.Clear();
                                            }
                                        }
                                    }

                                    // Rate, batch and quantity are cleared with the handler
                                    // silenced; amount is then set to "0" with it on, which reruns
                                    // the handler and refreshes the total.
                                    isValueChange = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                                    dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                                    isValueChange = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";

                                }
                            }

                            //To Set
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = InfoProduct.ProductName;

                            //To Fill
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strPrdCode, e.RowIndex);

                            if (strPrdCode != "")
                            {
                                // Rate and read-only state reload only when the code really
                                // changed, so reopening a cell on the same product keeps the row's
                                // edited rate.
                                if (strPrdCode != strOldProductCode)
                                {
                                    //To Set
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForPurchase(strPrdCode).ToString();

                                    //To Check
                                    if (InfoProductDetails.AllowBatch || SettingsInfo._maintainGodown || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
                                    {
                                        // Batch, godown, or a batch mark of "y" means quantity,
                                        // units and rate come from the Details popup, so they are
                                        // locked; SaveOrEdit and CellClick read quantity's
                                        // ReadOnly to tell how the row was filled.
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                        dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                        dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    }
                                    else
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                        dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                        dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                        // Without splits the popup has nothing to do, so Details
                                        // is locked.
                                        dgvProduct.Rows[e.RowIndex].Cells["godownOrBatch"].ReadOnly = true;
                                    }
                                }
                            }
                            // Cleared so a later change is compared against no earlier code.
                            strOldProductCode = "";
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            if (strQtyUnit != "")
                            {
                                // A quantity in another unit is divided by the factor, and the
                                // unit cell is set back to the product's unit. Example: quantity
                                // 24, rate 2, factor 12 give quantity 2 and amount 4.
                                testValue = SPUnitConversion.UnitConversionRateView(strPrdCode, strQtyUnit);
                                //To Check
                                if (decQty != 0)
                                {
                                    //To Set
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = decQty / testValue;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate / testValue;
                                }
                                //To Set
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = InfoProduct.UnitId;
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            //To Check
                            if (strRateUnit != "")
                                if (strRateUnit != InfoProduct.UnitId)
                                {
                                    //To Check
                                    if (decRate != 0)
                                    {
                                        //To Set
                                        testValue = SPUnitConversion.UnitConversionRateView(strPrdCode, strRateUnit);
                                        // A rate in another unit is multiplied by the factor, and
                                        // the unit is reset to the product's unit. Example: rate
                                        // 2, quantity 3, factor 12 give rate 24 and amount 72.
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate * testValue;
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate * testValue;
                                    }
                                    //To Set
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = InfoProduct.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            // Example: quantity 5 and rate 12.5 give amount 62.5.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate;
                        }
                        // Runs after every handled change, so lblTotal follows each edit.
                        CalculateTotalAmount();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To set the selected product after cell edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Leaving a productCode edit copies the combo's selected value into the cell,
                // which raises CellValueChanged; the row height returns to the template and the
                // combo is hidden.
                if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    dgvProduct.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dtblPrd = (DataTable)mcmbObj.DataSource;
                    //To Set
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
                }

        /// <summary>
        /// To Show Multicolumn Combobox On Cell Begin Edit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Runs only while the grid has focus and the product code column is being edited.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    // The handler is silenced while the combo is filled and preselected.
                    isValueChange = false;
                    // The row and column are sized to the combo, which is then placed over the
                    // cell's display rectangle.
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");

                    strOldProductCode = "";
                    if (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value != null)
                    {
                        if (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString() != "")
                        {

                            // The existing code is preselected and kept in strOldProductCode, so
                            // CellValueChanged can tell whether the product changed.
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                            strOldProductCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                        }
                    }
                    isValueChange = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// To set defaults on added rows
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Each new row gets a grey check cell and the Details caption; isRemove keeps the
                // CellValueChanged raised by that caption from marking the row "x".
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";

                isRemove = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Load godown and BatchPopUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    // The Details button opens the popup only for a row with a product whose
                    // quantity is locked, the state CellValueChanged sets for godown or batch
                    // products.
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // Saved so CallFromGodownAndBatchPopup writes back to this row.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Invisible Multicolumn comboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The combo sits at fixed coordinates over a cell, so it is hidden when the grid
            // scrolls.
            mcmbObj.Visible = false;
        }


        private void cbxOptional_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Control Event Functions

        private void frmPhysicalStock_Load(object sender, EventArgs e)
        {
            try
            {
                // Voucher number and date are set, the check column is frozen so it stays in view
                // when scrolling sideways, then grid state is reset.
                InitialSettingsForSave();
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text editors get the key filter; combo and button cells give null here.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        // In quantity and rate every key that is not a digit is blocked at first;
                        // backspace, '.' and '-' are dealt with below.
                        if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "quantity" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "rate")
                        {
                            if (!char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        if (e.KeyChar == (char)8)
                        {
                            e.Handled = false;
                        }
                        // The '.' and '-' rules apply to any text cell being edited. A second
                        // point is blocked; a first one is written by code, as "0." when the box
                        // is empty.
                        if (e.KeyChar == (char)46)
                        {
                            // In quantity and rate the key is already handled by this point, so
                            // only the point written by code appears.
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
                        else if (e.KeyChar == '-')
                        {
                            // A minus is allowed only as the first character: an empty box becomes
                            // "-", otherwise the key is blocked.
                            if (TextBoxControl.Text.Contains("-"))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "-";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    e.Handled = true;
                                }

                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // DateValidation checks the typed date; Ctrl+S also calls this before saving.
                objDateValidation.DateValidationFunction(txtDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is copied into txtDate in the pattern the rest of the form
                // parses.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPhysicalStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set first so PopUpGodownAndBatch stops opening popups, then any calling form is
                // refreshed.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

      
    }
}
