/*
 * Records damaged stock as vouchers: products entered in a grid with quantity, unit, rate and
 * amount are checked, then saved as one master row, one detail row per product and one or more
 * godown-and-batch rows per product, each of which is also posted to stock as an outward quantity.
 * Every cell edit runs through dgvProduct_CellValueChanged, which recomputes amounts, marks
 * incomplete rows with x in the check column and refreshes the total; EverythingOk reads those
 * marks before SaveOrEdit writes anything. Godown and batch splits live in the shared table
 * dtblGdnAndBthDetails, filled by the pop-up through CallFromGodownAndBatchPopup or loaded by
 * DamageStockView, and SaveOrEdit reads it product by product. An empty strDamageStockMAsterId
 * means a new voucher; the CallFrom methods set it to open a stored one, switch the buttons to
 * Update and New, and remember the caller so that closing hands control back to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmDamageStock : Form
    {
        #region variable declarations
        General objGeneral = new General();
        DateValidation objDateValidation = new DateValidation();
        /// <summary>
        /// Single product picker shared by every productCode cell; CommonInitialSettings replaces
        /// it with a fresh hidden one inside the grid, CellBeginEdit moves it over the cell being
        /// edited, and CellEndEdit copies its selected value into that cell.
        /// </summary>
        MultiColumnComboBox mcmbObj = new MultiColumnComboBox();// Multicolumn combo box
        ProductSP SPProduct = new ProductSP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        /// <summary>
        /// Caller forms: each CallFrom method sets one of these, CheckWhenQuiting re-enables and
        /// refreshes it when this form closes, and ClearDamageStock closes it; the general fill
        /// helper on the same line fills the product picker and the unit combos.
        /// </summary>
        frmDamageStockRegister objfrmRegister = null; TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        /// <summary>
        /// Counts consecutive Enter presses in the narration box; txtNarration_KeyPress moves to
        /// Save on the second and resets the count on any other key.
        /// </summary>
        int inKeyPrsCou = 0;
        int p = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove; CommonInitialSettings resets it together with the
        /// array.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Grid row whose Details button opened the godown and batch pop-up;
        /// CallFromGodownAndBatchPopup writes the returned rate and quantity back into this row, so
        /// it must still point at the same row when the pop-up answers.
        /// </summary>
        int inCurrentRowIndex = 0;
        /// <summary>
        /// True while the voucher was opened from a register, voucher search or report form; then a
        /// successful save or delete closes this form instead of clearing it, and the voucher count
        /// limit in btnSave_Click is not applied.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// Set as soon as closing begins so PopUpGodownAndBatch opens no new pop-up while the form
        /// is going away.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// Detail ids of stored rows removed during validation; SaveOrEdit deletes them on update,
        /// reading from slot 0 until the first null, so up to 100 ids fit between resets.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Editing control of the text cell being edited, kept so the key filter can read and
        /// rewrite the text the user is typing.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Master id of the voucher being edited; empty means a new voucher, and that choice
        /// decides add versus edit in SaveOrEdit, the privilege checked, and the save or update
        /// wording.
        /// </summary>
        string strDamageStockMAsterId = "";
        /// <summary>
        /// Shared between SaveOrEdit and AddtoStockPosting: SaveOrEdit fills batch, godown,
        /// quantity, rate and unit here and only then calls AddtoStockPosting, which reads the same
        /// object back, so that order of calls must be kept.
        /// </summary>
        DamageStockDetails2Info InfoDetails2 = new DamageStockDetails2Info();
        DamagelStockMasterSP SpMAster = new DamagelStockMasterSP();
        DamageStockDetails1SP SpDetails1 = new DamageStockDetails1SP();
        DamageStockDetails2SP SpDetails2 = new DamageStockDetails2SP();
        /// <summary>
        /// Set by SaveOrEdit when a product has no rows in dtblGdnAndBthDetails, so a single
        /// default detail2 row and posting are written for it instead.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// While true, CellValueChanged does not write the check column, so rows added or cleared
        /// by code are not marked x.
        /// </summary>
        bool isRemove = false;
        /// <summary>
        /// While false, CellValueChanged does nothing; set around code that writes several cells so
        /// the nested events those writes raise are ignored.
        /// </summary>
        bool isValueChange = true;
        /// <summary>
        /// Product code present when editing of the code cell began; CellValueChanged reloads the
        /// purchase rate and the read-only state only when the newly chosen code differs from it.
        /// </summary>
        string strOldProductCode = "";
        /// <summary>
        /// Godown and batch split of every product, one row per godown or batch, matched to grid
        /// rows by prdCode; the id column holds the stored detail2 id and is empty for splits not
        /// yet saved. Null or column-less until ColumnAdd or the pop-up sets it.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        frmVoucherSearch objfrmVoucherSearch = null;
        rptProfitAndLossDetails objrptDetails = null;
        rptDayBook objrptDayBook = null;
        #endregion
        #region formOperations
        /// <summary>
        /// constructor
        /// </summary>
        public frmDamageStock()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Initial Settings for save operations
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                //Auto generating voucher number
                btnDelete.Enabled = false;
                // Puts the next number for the Damage Stock voucher type into the read-only
                // voucher box; on save the stored number may come back different, and SaveOrEdit
                // tells the user.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Damage Stock");
                // Date box and picker both start at the working date; the text uses dd-MMM-yyyy,
                // the same form the picker writes and SaveOrEdit parses back with DateTime.Parse.
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpDate.Value = PublicVariables._currentDate;
            }
            catch (Exception Ex)
            {
                // Failures are shown with a code naming the method instead of being thrown, so the
                // calling method carries on with its remaining steps.
                DravitroMessage.Show("DS1:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Common initial settings
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                //Initialise both datepickers minmum and maximum value
                dtpDate.MinDate = PublicVariables._fromDate;
                // The picker is limited to the financial year range set above; text typed into the
                // date box is checked separately by txtDate_Leave.
                dtpDate.MaxDate = PublicVariables._toDate;
                // A fresh removal list, so detail ids collected for a previous voucher are not
                // deleted on the next update.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;

                //Product combobox
                mcmbObj = new MultiColumnComboBox();
                // The new picker starts hidden and is added to the grid's own controls, so the
                // cell rectangle from GetCellDisplayRectangle can be used directly as its
                // location.
                mcmbObj.Visible = false;
                this.dgvProduct.Controls.Add(mcmbObj); 

                dgvProduct.Rows.Clear();
                // The Details button column is hidden when neither godowns nor batches are
                // maintained, so no split pop-up can be opened.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }
                txtDate.Focus(); txtDate.SelectionStart = 0;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS2:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Inserting to stock posting
        /// </summary>
        /// <param name="StrPrd">Product Code</param>
        /// <param name="strMaster">Master ID</param>
       
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                //Stock posting fields are Batch ID,Date,Extra1,Extra2,Godown ID,inword qty,outward qty,Product code,Rate,Unit ID,Voucher No,voucher Type
                StockPostingInfo info = new StockPostingInfo();

                // Batch, godown, quantity, rate and unit come from the shared InfoDetails2 filled
                // by SaveOrEdit just before this call, not from the parameters.
                info.BatchId = InfoDetails2.BatchId;
                // The voucher date is parsed from the text box, so it must hold a parseable date
                // at save time.
                info.Date = DateTime.Parse(txtDate.Text);
                info.Extra1 = "";
                info.Extra2 = "";
                info.GodownId = InfoDetails2.GodownId;
                info.InwardQty = 0;
                info.Optional = cbxOptional.Checked;
                info.OutwardQty = InfoDetails2.Qty;
                info.ProductCode = StrPrd;
                info.Rate = InfoDetails2.Rate;
                info.UnitId = InfoDetails2.UnitId;
                // The master id is stored as the voucher number, and SaveOrEdit removes the
                // voucher's postings by this same id before writing them again on update.
                info.VoucherNo = strMaster;
                info.VoucherType = "Damage Stock";

                SPStockPosting.StockPostingAdd(info);
            }
            catch (Exception Ex)
            {
                // Shown and passed on, so SaveOrEdit stops and does not report success.
                DravitroMessage.Show("DS7:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
        }
        /// <summary>
        /// To calculate the total amount
        /// </summary>
        /// <returns></returns>
        public decimal CalculateTotalAmount()
        {
            // Sums the amount column over rows not marked x, skipping null and empty amounts;
            // amounts 50 and 20.5 plus a marked row of 10 give 70.5, shown as 70.5 followed by the
            // currency symbol. The return value becomes TotalAmount in SaveOrEdit.
            decimal decTotalAmount = 0;
            CurrencyInfo CurrencyInfo = new CurrencyInfo();
            CurrencySP CurrencySP = new CurrencySP();
            // The currency is looked up on every call, and CellValueChanged calls this after each
            // handled change.
            CurrencyInfo = CurrencySP.CurrencyView(PublicVariables._currencyId);

            foreach (DataGridViewRow Row in dgvProduct.Rows)
            {
                // A row whose check cell was never set counts here as not marked, while
                // EverythingOk and SaveOrEdit skip such rows.
                if ((Row.Cells["check"].Value == null ? "" : Row.Cells["check"].Value.ToString()) != "x")
                {
                    if (Row.Cells["amount"].Value != null)
                        if (Row.Cells["amount"].Value.ToString() != "")
                        {
                            decTotalAmount += decimal.Parse(Row.Cells["amount"].Value.ToString());
                        }
                }
            }
            lblTotal.Text = decTotalAmount.ToString() + " " + CurrencyInfo.CurrencySymbol;
            return decTotalAmount;
        }
        /// <summary>
        /// To check if everything is ok
        /// </summary>
        /// <returns></returns>
        public bool EverythingOk()
        {
            // Starts true and is cleared by each failed rule; btnSave_Click calls SaveOrEdit only
            // when this returns true.
            bool boolResult = true;
            try
            {
                // An empty date fails at once; any other date problem is left to txtDate_Leave.
                if (txtDate.Text == "")
                {
                    boolResult = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo",
                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else
                {
                    // Counts rows already judged by CellValueChanged (check not null) and judged
                    // complete (not x), leaving out the trailing new row; zero of them means
                    // nothing can be saved.
                    int inAlCount = 0;
                    //Checking for valid rows in grid
                    foreach (DataGridViewRow Row in dgvProduct.Rows)
                    {
                        if (Row.Cells["check"].Value != null)
                            if (Row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!Row.IsNewRow)
                                {
                                    inAlCount++;
                                }
                            }
                    }
                    if (inAlCount > 0)
                    {
                        // Builds a list of marked rows numbered from 1; marked rows at indexes 0
                        // and 2 give Rows 1, 3 contains invalid entries, and inRow keeps the first
                        // one for focusing if the user declines.
                        string strMessage = "Rows ";
                        int inMessageCount = 0;
                        int inRow = 0;
                        //Checking for invalid entry
                        foreach (DataGridViewRow Row in dgvProduct.Rows)
                        {
                            if (Row.Cells["check"].Value != null)
                                if (Row.Cells["check"].Value.ToString() == "x")
                                {
                                    boolResult = false;
                                    if (inMessageCount == 0)
                                    {
                                        strMessage = strMessage + Convert.ToString(Row.Index + 1);
                                        inRow = Row.Index;
                                        inMessageCount++;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + Convert.ToString(Row.Index + 1);
                                    }
                                }
                        }
                        // Set when the user declines to continue, which also skips the duplicate
                        // check below.
                        bool boolFlag = false;
                        if (!boolResult)
                        {
                            strMessage = strMessage + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // Continuing removes every marked row; stored ones first add their
                                // detailsId to strArrOfRemove so SaveOrEdit deletes them from
                                // storage on update.
                                boolResult = true;
                                //Removing invalid entry
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].Cells["check"].Value == null ? "" : dgvProduct.Rows[i].Cells["check"].Value.ToString()) == "x")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString(); inArrOfRemoveIndex++;
                                            }
                                            // After RemoveAt the following row moves into index i,
                                            // and the i-- below makes the loop look at index i
                                            // again.
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The trailing new row cannot be removed, so its cells
                                            // are emptied instead and its unit combos lose their
                                            // lists.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell Qty;
                                            DataGridViewComboBoxCell Rate;
                                            Qty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            Rate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            Qty.DataSource = null;
                                            Rate.DataSource = null;
                                            // isRemove keeps CellValueChanged from marking the row
                                            // x again while its check cell is cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // For the emptied new row, the repeat visit finds check
                                        // empty and moves past it.
                                        i--;
                                    }
                                }
                                // The total is recomputed without the removed rows.
                                CalculateTotalAmount();
                            }
                            else
                            {
                                // Declining focuses the first marked row and selects its first
                                // failing field, checked in the order code, quantity empty or 0,
                                // quantity unit, rate empty or 0, rate unit.
                                boolFlag = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[inRow].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inRow].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRow].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inRow].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inRow].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRow].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRow].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRow].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inRow].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inRow].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRow].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inRow].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inRow].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRow].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRow].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRow].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inRow].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inRow].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRow].Cells["unitPerRate"].Selected = true;
                            }
                        }
                        // Compares every pair of rows by non-empty product code; the first match
                        // is reported, its later copy selected and both loops stopped. With code
                        // P1 in rows 1 and 3, row 1 against row 3 matches and row 3 is selected.
                        if (!boolFlag)
                        {
                            //Checking for repeating items
                            foreach (DataGridViewRow Row in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow Row1 in dgvProduct.Rows)
                                {
                                    if (Row.Index != Row1.Index)
                                    {
                                        if (Row.Cells["productCode"].Value != null && Row1.Cells["productCode"].Value != null)
                                            if (Row.Cells["productCode"].Value.ToString() != "" && Row1.Cells["productCode"].Value.ToString() != "")
                                                if (Row.Cells["productCode"].Value.ToString() == Row1.Cells["productCode"].Value.ToString())
                                                {
                                                    boolResult = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo",
                                                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    Row1.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (!boolResult)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No complete row exists: the user is told so and the first row's product
                        // code is selected.
                        DravitroMessage.Show("Can't save damage stock without atleast one product with complete details", "Account Suit-Demo",
                            DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        boolResult = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception during checking counts as failure, so SaveOrEdit is not reached.
                boolResult = false;
                DravitroMessage.Show("DS8:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return boolResult;
        }
        /// <summary>
        /// Save Or Edit
        /// </summary>
        public void SaveOrEdit()
        {
            // Cleared first so btnSave_Click clears or closes the form only when this run reaches
            // the end of its try block.
            isSaveDone = false;
            try
            {
                //Master
                DamagelStockMasterInfo InfoMaster = new DamagelStockMasterInfo();
                // Computing the total here also refreshes the total label.
                InfoMaster.TotalAmount = CalculateTotalAmount();
                InfoMaster.DamageStockNo = txtVoucherNo.Text;
                InfoMaster.Date = DateTime.Parse(txtDate.Text);
                InfoMaster.UserId = PublicVariables._currentUserId;
                InfoMaster.Narration = txtNarration.Text.Trim();
                InfoMaster.BranchId = PublicVariables._branchId;
                InfoMaster.Optional = cbxOptional.Checked;
                InfoMaster.Extra1 = "";
                InfoMaster.Extra2 = "";
                DataTable dtblMaster = new DataTable();
                // Adding returns a table whose first row holds the new master id in column 0 and
                // the stored voucher number in column 1, both used further down.
                if (strDamageStockMAsterId == "")
                {
                    dtblMaster = SpMAster.DamagelStockMasterAdd(InfoMaster);
                }
                else
                {
                    // Editing updates the master and then works out which stored godown and batch
                    // rows are no longer in dtblGdnAndBthDetails, so they can be deleted.
                    InfoMaster.DamageStockMasterId = strDamageStockMAsterId;
                    SpMAster.DamagelStockMasterEdit(InfoMaster);
                    DataTable dtblAll = SpDetails2.DamageStockDetails2ViewByMasterId(strDamageStockMAsterId);
                    // Delete all godown and batch not included
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        // Each id still in the working table is filtered out of dtblAll, leaving
                        // only stored rows that are gone; stored ids 5, 6 and 7 with 5 and 7 still
                        // present leave only 6 to delete.
                        foreach (DataRow row in dtblGdnAndBthDetails.Rows)
                        {
                            if (row["id"].ToString() != "")
                            {
                                DataRow[] row1 = dtblAll.Select("id <>'" + row["id"].ToString() + "'");
                                if (row1.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    // Select returns loose rows, so they are merged into a new
                                    // DataSet to get a table that the next round can filter again.
                                    ds.Merge(row1); dtblAll = ds.Tables[0];
                                }
                                else
                                {
                                    // Every stored row is still present, so nothing is left to
                                    // delete.
                                    dtblAll.Rows.Clear();
                                }
                            }
                        }

                    }
                    //Delete edited godowns and batches
                    if (dtblAll.Rows.Count > 0)
                    {
                        // Deletes each stored split no longer wanted; kept splits are edited later
                        // through their id.
                        foreach (DataRow row in dtblAll.Rows)
                        {
                            SpDetails2.DamageStockDetails2Delete(row["id"].ToString());
                        }
                    }
                }

                //Details1...
                DamageStockDetails1Info InfoDetails1 = new DamageStockDetails1Info();
                if (strDamageStockMAsterId == "")
                {
                    // A new voucher's details attach to the master id returned by the add.
                    InfoDetails1.DamageStockMasterId = dtblMaster.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    //Delete from stock posting
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strDamageStockMAsterId, "Damage Stock", PublicVariables._branchId);
                    //Removing grid rows, if any found
                    for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        // Edit path: after the voucher's stock postings are removed, the detail
                        // rows collected during validation are deleted, stopping at the first
                        // empty slot.
                        SpDetails1.DamageStockDetails1Delete(strArrOfRemove[i]);
                    }

                    // Details of an edited voucher attach to its existing master id.
                    InfoDetails1.DamageStockMasterId = strDamageStockMAsterId;
                }
                InfoDetails1.Extra1 = "";
                InfoDetails1.Extra2 = "";
                // Only rows marked complete (check present and not x) that are not the trailing
                // new row are written.
                foreach (DataGridViewRow Row in dgvProduct.Rows)
                {
                    if (Row.Cells["check"].Value != null)
                        if (Row.Cells["check"].Value.ToString() != "x")
                        {
                            if (!Row.IsNewRow)
                            {
                                // These cells are read without null checks; CellValueChanged only
                                // clears the x mark when code, quantity, unit, rate and amount all
                                // read successfully.
                                InfoDetails1.ProductCode = Row.Cells["productCode"].Value.ToString();
                                InfoDetails1.Qty = decimal.Parse(Row.Cells["quantity"].Value.ToString());
                                InfoDetails1.UnitId = Row.Cells["unitPerQty"].Value.ToString();
                                InfoDetails1.Rate = decimal.Parse(Row.Cells["rate"].Value.ToString());
                                InfoDetails1.Amount = decimal.Parse(Row.Cells["amount"].Value.ToString());
                                string strDetail1Id = "";
                                // A row without detailsId is new and takes the id returned by the
                                // add; a loaded row keeps its id and is edited.
                                if (Row.Cells["detailsId"].Value == null)
                                {
                                    strDetail1Id = SpDetails1.DamageStockDetails1Add(InfoDetails1);
                                }
                                else
                                {
                                    strDetail1Id = InfoDetails1.DamageStockDetails1Id = Row.Cells["detailsId"].Value.ToString();
                                    SpDetails1.DamageStockDetails1Edit(InfoDetails1);
                                }

                                //Details2...
                                InfoDetails2.Extra1 = "";
                                InfoDetails2.Extra2 = "";
                                // Every split written next belongs to the detail row just added or
                                // edited.
                                InfoDetails2.DamageStockDetails1Id = strDetail1Id;
                                InfoDetails2.UnitId = InfoDetails1.UnitId;
                                // When splits exist for this product, one detail2 row and one
                                // stock posting are written per split; otherwise isDo leads to a
                                // single default split below.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + InfoDetails1.ProductCode + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow row in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (row["prdCode"].ToString() == InfoDetails1.ProductCode)
                                            {
                                                // With the Details column shown and quantity
                                                // read-only, each split keeps its own rate and
                                                // quantity; otherwise the grid row's rate and
                                                // quantity are copied into every split.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && Row.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoDetails2.Rate = decimal.Parse(row["rate"].ToString());
                                                    InfoDetails2.Qty = decimal.Parse(row["qty"].ToString());
                                                }
                                                else
                                                {
                                                    InfoDetails2.Rate = InfoDetails1.Rate;
                                                    InfoDetails2.Qty = InfoDetails1.Qty;
                                                }
                                                // A split without a godown is stored under Primary
                                                // Location.
                                                InfoDetails2.GodownId = row["godown"].ToString() == "" ? "Primary Location" : row["godown"].ToString();
                                                //Batch
                                                if (row["batch"].ToString() != "")
                                                {
                                                    // A named batch is saved or matched and its id
                                                    // returned; the batch NA gets the fixed date
                                                    // 1/1/1753 for both manufacture and expiry, while
                                                    // other batches need parseable mfd and expd values.
                                                    BatchInfo BInfo = new BatchInfo();
                                                    BInfo.BatchName = row["batch"].ToString();
                                                    if (BInfo.BatchName != "NA")
                                                    {

                                                        BInfo.Mfd = DateTime.Parse(row["mfd"].ToString());
                                                        BInfo.Expd = DateTime.Parse(row["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        BInfo.Mfd = DateTime.Parse("1/1/1753");
                                                        BInfo.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    BInfo.Extra1 = "";
                                                    BInfo.Extra2 = "";
                                                    InfoDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(BInfo);
                                                }
                                                else
                                                {
                                                    // A split without a batch name uses batch id 1.
                                                    InfoDetails2.BatchId = "1";
                                                }
                                                // Amount is recomputed per split: rate 15 and
                                                // quantity 3 give 45.
                                                InfoDetails2.Amount = InfoDetails2.Rate * InfoDetails2.Qty;
                                                // Splits without a stored id are added, the rest
                                                // edited in place; stored splits that disappeared
                                                // were deleted above.
                                                if (row["id"].ToString() == "")
                                                {
                                                    SpDetails2.DamageStockDetails2Add(InfoDetails2);
                                                }
                                                else
                                                {
                                                    InfoDetails2.DamageStockDetails2Id = row["id"].ToString();
                                                    SpDetails2.DamageStockDetails2Edit(InfoDetails2);
                                                }
                                                // InfoDetails2 is complete at this point, which
                                                // AddtoStockPosting relies on.
                                                AddtoStockPosting(InfoDetails1.ProductCode,InfoDetails1.DamageStockMasterId);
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
                                // Default split: the row's whole quantity, rate and amount at
                                // Primary Location with batch 1, plus its stock posting.
                                if (isDo)
                                {

                                    InfoDetails2.Rate = InfoDetails1.Rate;
                                    InfoDetails2.Qty = InfoDetails1.Qty;
                                    InfoDetails2.GodownId = "Primary Location";
                                    InfoDetails2.BatchId = "1";
                                    InfoDetails2.Amount = InfoDetails1.Amount;
                                    SpDetails2.DamageStockDetails2Add(InfoDetails2);
                                    AddtoStockPosting(InfoDetails1.ProductCode, InfoDetails1.DamageStockMasterId);
                                }
                            }
                        }
                }
                // Reached only when every write succeeded; an exception, including the one
                // AddtoStockPosting shows and rethrows, jumps past it to the catch.
                isSaveDone = true;
                //Successfully save message
                if (strDamageStockMAsterId == "")
                {
                    // The stored voucher number can differ from the one generated on screen, in
                    // which case both numbers are shown before the success message.
                    if (dtblMaster.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dtblMaster.Rows[0].ItemArray[1].ToString(),
                            "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception Ex)
            {
                // On failure the form keeps its entries because isSaveDone stays false.
                DravitroMessage.Show("DS9:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Remove row
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // The column index is kept so the cursor stays in the same column once the row is
                // gone.
                int i = dgvProduct.CurrentCell.ColumnIndex;
                // A filled row is removed from the grid; the trailing new row cannot be removed
                // and is emptied instead.
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                    // to remove the particular Row
                    if (dgvProduct.CurrentRow != null)
                    {
                        // After removal the grid may have no current row, hence the null check
                        // before moving the cursor.
                        dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[i];
                        dgvProduct.Focus();
                    }
                }
                else
                {
                    // Emptying the new row clears code, name, rate and amount, then both unit
                    // combos lose their value and their lists.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell Qty;
                    DataGridViewComboBoxCell Rate;
                    Qty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    Rate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    Qty.DataSource = null;
                    Rate.DataSource = null;
                    // isRemove keeps CellValueChanged from marking the emptied row x.
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    // The cursor returns to the same column of the emptied row.
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[i];
                    dgvProduct.Focus();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS10:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Method for initialse columns in godown and batch datatable
        /// </summary>
        public void ColumnAdd()
        {
            // Replaces the split table with an empty one holding the columns the pop-up and
            // SaveOrEdit use; the columns take no type, so they hold strings and qty and rate are
            // parsed wherever they are read.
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
        /// Clearing all the fields
        /// </summary>
        public void ClearDamageStock()
        {
            try
            {
                // Clearing the id puts the form back into new-voucher mode before the settings
                // below run.
                strDamageStockMAsterId = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                cbxPrint.Checked = false;
                // InitialSettingsForSave assigns a new voucher number and date and disables
                // Delete, then CommonInitialSettings resets the date limits, the removal list, the
                // picker and the grid.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                txtDate.ReadOnly = false; dtpDate.Enabled = true;
                // When a caller form was set, it is closed and dropped, so CheckWhenQuiting finds
                // nothing to return to later.
                if (isFromOther)
                {
                    if (objfrmRegister != null)
                    {
                        objfrmRegister.Close(); objfrmRegister = null;
                    }
                    if (objfrmVoucherSearch != null)
                    {
                        objfrmVoucherSearch.Close(); objfrmVoucherSearch = null;
                    }
                    if (objrptDetails != null)
                    {
                        objrptDetails.Close();
                        objrptDetails = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
                    }
                }
                isFromOther = false;
                cbxOptional.Checked = false;
                // Empties the split table so splits of the previous voucher are not saved with the
                // next one.
                ColumnAdd();
                // Brings the total label back to 0 with the currency symbol.
                CalculateTotalAmount();
                this.BringToFront();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS12:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill product details and focusing
        /// </summary>
        /// <param name="dtblProduct"></param>
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                // Adds a grid row for each product in the given table whose code, taken from
                // column 0, is not yet in the grid; codes already present are skipped.
                bool isExist;
                foreach (DataRow dRow in dtblProduct.Rows)
                {
                    isExist = true;
                    foreach (DataGridViewRow gdvRow in dgvProduct.Rows)
                    {
                        if (gdvRow.Cells["productCode"].Value != null)
                            if (gdvRow.Cells["productCode"].Value.ToString() == dRow.ItemArray[0].ToString())
                            { isExist = false; }
                    }
                    if (isExist)
                    {
                        // Rows.Add inserts above the trailing new row, so the added row is at
                        // Count - 2; with one filled row plus the new row, Count becomes 3 and the
                        // added row is index 1.
                        dgvProduct.Rows.Add();
                        //Setting focus for populating dgvRow in the combobox column
                        dgvProduct.CurrentCell = dgvProduct.Rows[(dgvProduct.Rows.Count - 2)].Cells["productCode"];
                        //Fill Product combo
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        // Setting the code raises CellValueChanged, which fills name, unit list
                        // and purchase rate for the row.
                        dgvProduct.Rows[(dgvProduct.Rows.Count - 2)].Cells["productCode"].Value
                          = dRow.ItemArray[0].ToString();
                    }
                }
                // Ends with the first row's product code selected and current.
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS14:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //Search Product
        public void SearchProduct()
        {
            try
            {
                //Product SearchPopUp
                frmProductPopUp objfrmProductPopUp = new frmProductPopUp();
                // Any product pop-up already open is closed first, so only one exists.
                frmProductPopUp frm = System.Windows.Forms.Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (frm != null)
                {
                    frm.Close();
                }
                // The pop-up is tied to this form and to the same MDI parent as this form.
                objfrmProductPopUp.CallFromDamageStock(this);
                objfrmProductPopUp.Cursor = Cursors.Default;
                objfrmProductPopUp.MdiParent = this.MdiParent;
                // This form is disabled so input goes to the pop-up.
                this.Enabled = false;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS15:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // No pop-up is opened once closing has started.
                if (!isFormClosing)
                {
                    //Godown and batch pop up
                    frmGodownAndBatchPopUp objfrmGodownAndBatchPopUp = new frmGodownAndBatchPopUp();
                    frmGodownAndBatchPopUp frm = System.Windows.Forms.Application.OpenForms["frmGodownAndBatchPopUp"] as frmGodownAndBatchPopUp;
                    DataTable dtblPrdDtls = new DataTable();
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {

                        // Only this product's existing splits are passed, so the pop-up starts
                        // from what was entered before; an empty table means no split yet.
                        DataRow[] row1 = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (row1.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(row1); dtblPrdDtls = ds.Tables[0];
                        }
                    }
                    objfrmGodownAndBatchPopUp.CallFromDamageStock(this, strPrdCode, dtblPrdDtls);
                    objfrmGodownAndBatchPopUp.Cursor = Cursors.Default;
                    objfrmGodownAndBatchPopUp.MdiParent = this.MdiParent;
                    // This form is disabled so input goes to the pop-up.
                    this.Enabled = false;
                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS16:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //Filling all data to grid according strDamageStockMAsterId
        public void DamageStockView()
        {
            try
            {
                CurrencyInfo CurrencyInfo = new CurrencyInfo();
                CurrencySP CurrencySP = new CurrencySP();
                CurrencyInfo = CurrencySP.CurrencyView(PublicVariables._currencyId);

                //Master
                DataTable dtblViewMaster = SpMAster.DamagelStockMasterViewByMAsterId(strDamageStockMAsterId);
                // Header fields come from the stored master, and the stored total is shown as is
                // instead of being recomputed.
                txtVoucherNo.Text = dtblViewMaster.Rows[0]["damageStockNo"].ToString();
                txtDate.Text = dtblViewMaster.Rows[0]["date"].ToString();
                txtNarration.Text = dtblViewMaster.Rows[0]["narration"].ToString();
                // The optional flag is read as text and turned back into a bool with bool.Parse.
                cbxOptional.Checked = bool.Parse(dtblViewMaster.Rows[0]["optional"].ToString());
                lblTotal.Text = dtblViewMaster.Rows[0]["totalAmount"].ToString() + " " + CurrencyInfo.CurrencySymbol;

                DataTable dtblDetails = SpDetails1.DamageStockDetails1ViewAllByMAsterId(strDamageStockMAsterId);
                foreach (DataRow dtr in dtblDetails.Rows)
                {
                    // Each stored detail becomes a grid row; detailsId is set first so SaveOrEdit
                    // edits the row instead of adding it again.
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dtr["damageStockDetails1Id"].ToString();
                    // Making the code cell current lets the fill helper prepare the picker for it
                    // before the value is set.
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    // Setting the code raises CellValueChanged, which fills name and unit list and
                    // may put in a purchase rate; the stored quantity, rate and amount are written
                    // after it.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dtr["qty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dtr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dtr["amount"].ToString();
                }
                ColumnAdd();
                dtblGdnAndBthDetails = SpDetails2.DamageStockDetails2ViewByMasterId(strDamageStockMAsterId);
                // The stored splits replace the working table, and a freeQty column is added so it
                // has the column that ColumnAdd's layout includes.
                DataColumn dtcln = new DataColumn("freeQty"); dtblGdnAndBthDetails.Columns.Add(dtcln);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS18:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // First split ever: the pop-up's table becomes the working table as it is.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Otherwise every row of the current grid row's product is dropped and the
                    // pop-up's rows merged in, replacing that product's split as a whole.
                    DataRow[] row1 = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
                    if (row1.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(row1); dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        // When this product owned all rows, the table starts again empty before
                        // the merge.
                        ColumnAdd();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                // Quantity becomes the sum of the split quantities and rate comes from the first
                // split; splits of 2 and 3 give quantity 5, and a split whose qty does not parse
                // adds nothing.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal qty = 0;
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    foreach (DataRow row in dtblPrdDtls.Rows)
                    {
                        try
                        {
                            qty = qty + decimal.Parse(row["qty"].ToString());
                        }
                        catch
                        {
                        }
                    }
                    // These writes raise CellValueChanged, which recomputes the row amount and
                    // total.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = qty;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS21:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// For calling DamageStock from frmDamageStockRegister
        /// </summary>
        /// <param name="frm">Previous Form</param>
        /// <param name="strMRMId">master id to view</param>
        public void CallFromRegister(frmDamageStockRegister frm, string strMRMId)
        {
            try
            {
                //getting control
                isFromOther = true;
                objfrmRegister = frm;
                // The id is set before DamageStockView so that it loads this voucher and
                // SaveOrEdit later takes the edit path.
                strDamageStockMAsterId = strMRMId;
                // A stored voucher can be deleted, and the buttons switch to New and Update.
                btnDelete.Enabled = true;
                DamageStockView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                // No cell starts selected; focus goes to the date box when it is editable.
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                { }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strMRMId)
        {
            try
            {
                //getting control
                isFromOther = true;
                // Same flow as CallFromRegister, with a detailed report remembered as the caller.
                objrptDetails = frm;
                strDamageStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                DamageStockView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                { }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDayBook(rptDayBook frm, string strMRMId)
        {
            try
            {
                //getting control
                isFromOther = true;
                // Same flow as CallFromRegister, with the day book remembered as the caller.
                objrptDayBook = frm;
                strDamageStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                DamageStockView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                { }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS55:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromVoucherSearch(frmVoucherSearch frm, string strMRMId)
        {
            try
            {
                //getting control
                isFromOther = true;
                // Same flow as CallFromRegister, with the voucher search remembered as the caller.
                objfrmVoucherSearch = frm;
                strDamageStockMAsterId = strMRMId;
                btnDelete.Enabled = true;
                DamageStockView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                { }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS54:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// To carry back the previous form
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first caller found, in the order register, voucher search, detailed
                // report, day book, is re-enabled, activated, refreshed with FillGrid and brought
                // to the front.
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
                    else if (objrptDetails != null)
                    {
                        objrptDetails.Enabled = true;
                        objrptDetails.Activate();
                        objrptDetails.FillGrid();
                        objrptDetails.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                }
            }
            
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS23:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Events
        #region formEvents
        private void frmDamageStock_Load(object sender, EventArgs e)
        {
            try
            {
                // Voucher number and date are set first, then the check column is frozen, then the
                // grid is reset; ComboCells is applied last to the finished grid.
                InitialSettingsForSave();
                // Freezing the check column keeps the x marker visible when the grid scrolls
                // sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS24:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region grdProduct

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text box editors get the key filter; for combo cells the cast gives null
                // and nothing is attached.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS35:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Keypress event of current cell
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //For allowing certain characters in the specified columns
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        // The filter applies to the quantity, freeQty and rate columns; other text
                        // cells accept any key.
                        if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "quantity" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "freeQty"
                            || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "rate")
                        {
                            // Every non-digit is blocked first, and backspace is then let back
                            // through.
                            if (!Char.IsNumber(e.KeyChar))
                            { e.Handled = true; }
                            if (e.KeyChar == 8) { e.Handled = false; }
                            // A dot is blocked as a key and inserted by code: a second dot is
                            // refused, an empty cell becomes 0., and otherwise a dot is appended
                            // at the end with the caret placed after it.
                            if (e.KeyChar == '.')
                            {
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
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS36:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // Checks and may rewrite the typed date; Ctrl+S calls this first when the date box
                // has focus, because Leave has not run yet.
                objDateValidation.DateValidationFunction(txtDate);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS39:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is copied into the text box as dd-MMM-yyyy, the text that
                // SaveOrEdit and AddtoStockPosting parse.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS40:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// To carry back the previous form
        /// </summary>
        private void frmDamageStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The flag is set before handing control back so no pop-up opens during the close.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS49:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab or Right on Clear moves to Delete when it is enabled and to Close otherwise, and
            // on Delete moves to Close; returning false there reports the key as not handled.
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
                    btnClose.Focus(); return false;
                }
                else
                {
                    // Any other focused control gets the normal dialog key handling, reported as
                    // handled.
                    base.ProcessDialogKey(keyData);
                    return true;
                }
            }
            else if (keyData == Keys.Left)
            {
                // Left walks back from Close to Delete, or to Clear when Delete is disabled, and
                // from Delete to Clear.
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
                // Other keys get normal handling but are reported as not handled.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }
        #region otherControlsKeyDown
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace in an empty narration box, or with the caret at its start, jumps back
                // to the amount cell of the grid's last row.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS26:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // In the multiline box a first Enter adds a line and a second consecutive Enter
                // moves focus to Save; any other key starts the count again.
                if (e.KeyChar == '\r')
                {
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS27:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering narration resets the Enter count, leaves the grid with no current cell,
                // trims the text and puts the caret at its end.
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS28:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // Enter on the trailing new row, when other rows exist, leaves the grid
                        // for narration when the cell is amount, or when it is the product code
                        // and amount is empty.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == ""
                                && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS29:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter in the date box moves into the first row's product code.
                    dgvProduct.Focus(); dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS30:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save goes back to the start of the narration.
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS33:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled) btnDelete.Focus();
                else btnClear.Focus();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete moves back to Clear.
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Clear moves back to Save.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close moves back to Delete, or to Clear when Delete is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled) btnDelete.Focus();
                else btnClear.Focus();
            }
        }
        #endregion

        private void frmDamageStock_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts work from any control: Escape closes,
                // asking first when confirmations are enabled, Ctrl+S saves, Ctrl+D deletes when
                // Delete is enabled, and Alt+D removes the current row.
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    // Ctrl+S from the date box runs the date check by hand, since Leave has not
                    // fired before saving.
                    if (txtDate.Focused)
                    {
                        txtDate_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D sends F10 and then calls the remove handler directly with a new link
                    // argument.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link objLink = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs ee = new LinkLabelLinkClickedEventArgs(objLink);
                    lnklblRemove_LinkClicked(sender, ee);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS34:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Needs a selected cell and a current row; nothing happens while the check cell is
                // current.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        int rindx = dgvProduct.CurrentRow.Index;
                        int cindx = dgvProduct.CurrentCell.ColumnIndex;
                        // With more than one row, RemoveRow handles the current row after any
                        // confirmation; with only the new row left, the grid is cleared when that
                        // row has a product name.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo",
                            DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo",
                                        DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }

                        }
                        // Total and cursor are refreshed using rindx and cindx taken before the
                        // removal.
                        CalculateTotalAmount();
                        dgvProduct.Focus();
                        dgvProduct.CurrentCell = dgvProduct.Rows[rindx].Cells[cindx];
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS38:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing asks first only when confirmations are enabled in settings.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool boolSave = true;
                // Clearing the current cell and ending the edit commit the value being typed, so
                // its CellValueChanged runs before validation.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtbl = new DataTable();
                // For a new voucher, saving stops with a message once 30 or more masters are
                // stored.
                dtbl = SpMAster.DamagelStockMasterViewAll();
                if (!isFromOther && dtbl.Rows.Count >= 30)
                {
                    boolSave = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo",
                        DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (boolSave)
                {
                    //Opening closed financialyear
                    if (PublicVariables._closed)
                    {
                        // In a closed financial year, saving continues only if the user agrees to
                        // reopen it.
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo",
                            DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP finySP = new FinancialYearSP();
                            finySP.FinancialYearchangeStatus(false);
                            boolSave = true;
                        }
                        else
                        {
                            boolSave = false;
                        }
                    }
                    if (boolSave)
                    {
                        // Validation comes first, then an optional confirmation, then the
                        // privilege check for Add or Edit depending on whether a master id is set.
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                string strAdd = "save";
                                if (strDamageStockMAsterId != "")
                                {
                                    strAdd = "update";
                                }
                                if (DravitroMessage.Show("Do you want to " + strAdd + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    //Checking user rights for Add or Edit and save it accordingly
                                    if (checkuserprivilege.CheckPrivilage("Damage Stock", strDamageStockMAsterId == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();

                                        if (cbxPrint.Checked)
                                        {

                                        }
                                        // A voucher opened from another form closes after saving
                                        // so that form regains control. A new voucher clears the
                                        // form for the next entry. A failed save keeps the entries.
                                        if (isSaveDone && isFromOther)
                                        {
                                            this.Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearDamageStock();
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
                                if (checkuserprivilege.CheckPrivilage("Damage Stock", strDamageStockMAsterId == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();

                                    if (cbxPrint.Checked)
                                    {

                                    }
                                    // A voucher opened from another form closes after a successful
                                    // save, a new one is cleared for the next entry, and a failed
                                    // save keeps the entries.
                                    if (isSaveDone && isFromOther)
                                    {
                                        this.Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearDamageStock();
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
                DravitroMessage.Show("DS41:" + Ex.Message, "Account Suit-Demo",
                    DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                bool boolEdit = true;
                // In a closed financial year, deleting continues only if the user agrees to reopen
                // it.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo",
                        DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP finySP = new FinancialYearSP();
                        finySP.FinancialYearchangeStatus(false);
                        boolEdit = true;
                    }
                    else
                    {
                        boolEdit = false;
                    }
                }
                if (boolEdit)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // Checking User Privilege accordingly
                            if (checkuserprivilege.CheckPrivilage("Damage Stock", "Delete"))
                            {
                                //Deleting all the stock posting and other data
                                SpMAster.DamageStockDeleteDetails(strDamageStockMAsterId);
                                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo",
                                    DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                // After deleting, a voucher opened from another form closes this
                                // form, and otherwise the form is reset for a new voucher.
                                if (isFromOther)
                                {

                                    this.Close();

                                }
                                else
                                {
                                    ClearDamageStock();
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
                        // Without confirmations the privilege check and delete run straight away.
                        if (checkuserprivilege.CheckPrivilage("Damage Stock", "Delete"))
                        {
                            //Deleting all the stock posting and other data
                            SpMAster.DamageStockDeleteDetails(strDamageStockMAsterId);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            if (isFromOther)
                            {

                                this.Close();

                            }
                            else
                            {
                                ClearDamageStock();
                            }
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
                DravitroMessage.Show("DS42:" + Ex.Message, "Account Suit-Demo",
                    DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the form to a new voucher; caller forms are closed as well.
            ClearDamageStock();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product pop-up.
            SearchProduct();
        }

        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // row values change verification and showing accordingly in the grid
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Skipped while code is writing several cells with isValueChange off.
                    if (isValueChange)
                    {
                        ProductInfo InfoProduct = new ProductInfo();
                        ProductDetailsInfo ProdDtlsPrchsInfo = new ProductDetailsInfo();
                        // Each read has its own try: a missing value keeps its default, and for
                        // name, quantity, rate and amount the cell is also blanked, which raises
                        // this event again for that cell.
                        string strProduct = "", strQuantity = "", strUnitPerQty = "", strUnitPerRate = "";
                        decimal decQty = 0, decFreeQty = 0, decRate = 0, decAmount = 0, decConvertedRate = 1;
                        // inTotalCount reaches 7 only when code, name, non-zero quantity, quantity
                        // unit, rate unit, rate and amount are all present.
                        int inTotalCount = 0;
                        try
                        {
                            strProduct = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            inTotalCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            strQuantity = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            inTotalCount++;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        try
                        {
                            decQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            // decFreeQty stays 0 in this method, so this counts only a non-zero
                            // quantity.
                            if (decQty != 0 || decFreeQty != 0)
                            {
                                inTotalCount++;
                            }

                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        try
                        {
                            strUnitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            inTotalCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            strUnitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            inTotalCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            decRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // Rate counts when non-zero or when quantity is zero; quantity 4 with
                            // rate 0 reaches at most 6 and the row is marked x.
                            if (decRate != 0 || decQty == 0)
                            {
                                inTotalCount++;
                            }
                        }
                        catch
                        {
                           dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            decAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                            inTotalCount++;
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }
                        // Writing the mark raises this event again for the check cell, which
                        // reaches the same count.
                        if (!isRemove)
                        {
                            if (inTotalCount == 7)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "";
                            }
                            else
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvProduct["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            }
                        }
                        // Product and per-branch product details are loaded once a code is
                        // present.
                        if (strProduct != "")
                        {
                            InfoProduct = SPProduct.ProductView(strProduct);
                            ProdDtlsPrchsInfo = SPProductDetails.ProductDetailsViewByBranch(strProduct);
                        }
                        // A new code in a row that already shows a name resets the row: the old
                        // product's splits are dropped and rate, batch, quantity and name are
                        // blanked with change handling off, before amount is set to 0.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            if ((dgvProduct.Rows[e.RowIndex].Cells["productName"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString()) != "")
                            {
                                if (InfoProduct.ProductName != dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString())
                                {
                                    if (dtblGdnAndBthDetails != null)
                                    {
                                        if (dtblGdnAndBthDetails.Rows.Count > 0)
                                        {
                                            // The old product is found by its displayed name to
                                            // learn which splits to remove.
                                            ProductInfo Info1 = SPProduct.ProductViewByName(dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString());
                                            DataRow[] row1 = dtblGdnAndBthDetails.Select("prdCode <>'" + Info1.ProductCode + "'");
                                            if (row1.Length > 0)
                                            {
                                                DataSet ds = new DataSet();
                                                ds.Merge(row1); dtblGdnAndBthDetails = ds.Tables[0];
                                            }
                                            else
                                            {
                                                dtblGdnAndBthDetails.Rows.Clear();
                                            }
                                        }
                                    }
                                    isValueChange = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                                    dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                                    dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                                    isValueChange = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                                }
                            }
                            // The name always follows the code, and the unit list is refilled for
                            // the chosen product.
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = InfoProduct.ProductName;
                            //Fill Product per Unit by selected product
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProduct, e.RowIndex);
                            if (strProduct != "")
                            {
                                // Only a code different from the one present when editing began
                                // loads the purchase rate and sets the lock state.
                                if (strProduct != strOldProductCode)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProduct).ToString();
                                    // Batch products, godown tracking or a batch cell of y make
                                    // quantity, units and rate read-only so they come from the
                                    // pop-up; otherwise they are typed and the Details button is
                                    // read-only.
                                    if (ProdDtlsPrchsInfo.AllowBatch || SettingsInfo._maintainGodown || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
                                    {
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
                                        dgvProduct.Rows[e.RowIndex].Cells["godownOrBatch"].ReadOnly = true;
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // for taking valuechange into it when it's really changed else skiping it
                            if (strUnitPerQty != "")
                            {
                                // Quantity and amount are divided by the conversion value of the
                                // chosen unit: quantity 24, rate 5 and a value of 12 give quantity
                                // 2 and amount 10. The unit cell is then set to the product's own
                                // unit.
                                decConvertedRate = SPUnitConversion.UnitConversionRateView(strProduct, strUnitPerQty);
                                if (decQty != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = decQty / decConvertedRate;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (decQty * decRate) / decConvertedRate;
                                }

                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = InfoProduct.UnitId;
                            }

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Runs only when the chosen rate unit differs from the product's unit;
                            // the reset to that unit raises this event again, which then stops at
                            // this test.
                            if (strUnitPerRate != "")
                                if (strUnitPerRate != InfoProduct.UnitId)
                                {
                                    if (decRate != 0)
                                    {
                                        // Rate is multiplied by the conversion value: rate 10 and
                                        // value 12 give 120, and amount becomes quantity times
                                        // 120.
                                        decConvertedRate = SPUnitConversion.UnitConversionRateView(strProduct, strUnitPerRate);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = (decRate * decConvertedRate);
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = (decQty * decRate * decConvertedRate);
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = InfoProduct.UnitId;
                                }
                        }

                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            // Quantity 4 at rate 12.5 gives amount 50.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate;
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = decQty * decRate;
                        }




                        // Every handled change ends with the total label refreshed.
                        CalculateTotalAmount();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS44:" + Ex.Message, "Account Suit-Demo",
                   DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        //ComboBoxCells end edit event
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Leaving a product code cell copies the picker's selection into it, which raises
                // CellValueChanged; row height returns to the template and the picker is hidden.
                if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")// for product combobox
                {

                    //For setting the value of the selected product to grid
                    dgvProduct.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;

                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS45:" + Ex.Message, "Account Suit-Demo",
                   DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //ComboboxCell clik event
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only when the grid itself has focus: row and column are sized to the picker,
                // which is moved over the cell, refilled and preselected with the current code,
                // with isValueChange off meanwhile.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")//for product combobox
                {
                    isValueChange = false;
                    dgvProduct.CurrentRow.Height = mcmbObj.Height;
                    dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    //Fillting the combo box according to the branch
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    if (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value != null)
                    {
                        if (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                            // Remembered so CellValueChanged can tell whether the code really
                            // changed.
                            strOldProductCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                        }
                    }
                    isValueChange = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS46:" + Ex.Message, "Account Suit-Demo",
                   DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        //DataGridView row added most next row form initial setting
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {

                // Each new row gets a Control-colored check cell and the Details caption; isRemove
                // keeps these writes from marking the row x.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS47:" + Ex.Message, "Account Suit-Demo",
                  DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                            // The pop-up opens only for rows with a product whose quantity is
                            // read-only, where the split supplies quantity and rate.
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // The row index is stored so the pop-up's answer returns to this
                                // row.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DS53:" + Ex.Message, "Account Suit-Demo",
                  DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        // dgv scroll
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The picker stays at fixed grid coordinates, so it is hidden whenever the grid
            // scrolls.
            mcmbObj.Visible = false;
        }
        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void lblTotal_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
