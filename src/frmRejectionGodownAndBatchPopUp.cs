/*
 * Lets the user split one product's quantity across godown and batch rows, with manufacture and
 * expiry dates, free quantity, units, rate and amount, for a rejection-in or rejection-out caller.
 * The caller passes its form, the product code, a DataTable and a master id.
 * DoWhenComingFromOtherForm shows the form, whose Load sets up the grid, and then copies the table
 * in. Each committed cell change runs dgvDetails_CellValueChanged, which rescores the row with
 * OkRowChecking, caps quantities at what remains, converts units and recomputes the amount. Save
 * writes the grid back into the table and closes the form, and any close returns the table through
 * CheckWhenQuiting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmRejectionGodownAndBatchPopUp : Form
    {
        #region Veriable

        /// <summary>
        /// Calling form for each direction. Only the one that matches the flag set by the entry
        /// method is assigned, and CheckWhenQuiting re-enables that one and hands it the table.
        /// </summary>
        frmRejectionIn objfrmRejectionIn;
        frmRejectionOut objfrmRejectionOut;

        /// <summary>
        /// Detail table shared with the caller. It holds the caller's own DataTable object unless
        /// DatatableColumnAdd replaced it, so Save's clear and refill change the caller's table in
        /// place. DoWhenComingFromOtherForm reads its columns by position, and Save writes them by
        /// name.
        /// </summary>
        DataTable dtblDtls;

        /// <summary>
        /// Data-access helpers for batches, dates, combo filling, units, products and product
        /// details, each created with the form.
        /// </summary>
        BatchSP SPBatch = new BatchSP();
        OtherDateValidationFunction objDate = new OtherDateValidationFunction();
        /// <summary>
        /// Editing control of the cell being edited. dgvDetails_EditingControlShowing keeps it here
        /// so that TextBoxCellEditControlKeyPress can read and change the text typed so far.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        ProductSP SPProduct = new ProductSP();

        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();

        /// <summary>
        /// Lookups of the remaining quantity and free quantity for a row's id and the master id.
        /// Rejection-in rows are capped with the first and rejection-out rows with the second.
        /// </summary>
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();
        
        /// <summary>
        /// Which caller opened the pop-up. The flag picks the remaining-quantity lookup, the form
        /// re-enabled on closing, and whether Save closes the form.
        /// </summary>
        bool isFromRejectionIn = false;
        bool isFromRejectionOut = false;

        /// <summary>
        /// Product whose rows are shown. It is set before the form is shown because Load's
        /// InitialSettings uses it to fill units and read product details, and Save stamps it on
        /// each row.
        /// </summary>
        string strProductCode = "";
        /// <summary>
        /// Default unit and godown ids, returned while InitialSettings fills the combo columns.
        /// They are used for rows whose godown is blank and for resetting unit cells after a
        /// conversion.
        /// </summary>
        string strDefaultUnitId = "";
        string strDefaultGdnId = "";

        /// <summary>
        /// Master ids passed in by the caller. Each is sent together with a row's id to the
        /// remaining-quantity lookups.
        /// </summary>
        string strRejectionInDtls1Id = "";
        string strRejectionOutDtls1Id = "";

        /// <summary>
        /// Ids of rows that are dropped when the user accepts invalid rows in EverythingOk, stored
        /// at inArrOfRemoveIndex, which then moves on by one.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        string[] strArrOfRemove = new string[100];

        /// <summary>
        /// True only while DoWhenComingFromOtherForm is showing the form, so OkRowChecking does
        /// nothing while Load sets up the grid.
        /// </summary>
        bool isToSet = false;
        /// <summary>
        /// Makes Load run its setup once.
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// Set around the clearing of a check cell, so that the OkRowChecking triggered by that
        /// change leaves the mark empty instead of recomputing it.
        /// </summary>
        bool isRemove = false;

        /// <summary>
        /// Unit ids of the row checked last. OkRowChecking writes them and the unit branches of
        /// dgvDetails_CellValueChanged read them.
        /// </summary>
        string strUnitPerQtyId = "";
        string strUnitPerRateId = "";

        /// <summary>
        /// Quantity and rate parsed by OkRowChecking, or zero when a cell fails to parse.
        /// dgvDetails_CellValueChanged uses them for the caps, the conversions and the amount, so
        /// OkRowChecking has to run before those branches.
        /// </summary>
        Decimal dQty = 0;
        Decimal dRate = 0;

        /// <summary>
        /// Set while row 0's rate is copied to the other rows, so that the value changes this copy
        /// raises do not start the copy again.
        /// </summary>
        bool isForeach = false;
        bool listFcz = false;
        #endregion

        /// <summary>
        /// Setup is left to Load, which runs when DoWhenComingFromOtherForm shows the form.
        /// </summary>
        public frmRejectionGodownAndBatchPopUp()
        {
            InitializeComponent();
        }

        #region Function

        /// <summary>
        /// Entry point for the rejection-in form. The flag and the master id are set before filling
        /// because each value written during the fill raises dgvDetails_CellValueChanged, and its
        /// quantity caps depend on both.
        /// </summary>
        public void CallFromRejectionIn(frmRejectionIn frm, string strCode, DataTable dtbl, string strMasterId)
        {
            try
            {
                isFromRejectionIn = true;

                objfrmRejectionIn = frm;

                strRejectionInDtls1Id = strMasterId;

                DoWhenComingFromOtherForm(strCode, dtbl);

                // Runs after the fill, which shows the free column when any row has a non-zero
                // free quantity, so the free-quantity setting has the last word.
                if (!SettingsInfo._freeQuantity)
                    dgvDetails.Columns["freeQty"].Visible = false;
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box prefixed with a short code instead of
                // reaching the caller.
                DravitroMessage.Show("GB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Rejection-out counterpart. Rows with an id are capped against the material receipt
        /// lookup, using this master id, instead of the delivery note one.
        /// </summary>
        public void CallFromRejectionOut(frmRejectionOut frm, string strCode, DataTable dtbl, string strMasterId)
        {
            try
            {
                isFromRejectionOut = true;

                objfrmRejectionOut = frm;

                strRejectionOutDtls1Id = strMasterId;

                DoWhenComingFromOtherForm(strCode, dtbl);

                if (!SettingsInfo._freeQuantity)
                    dgvDetails.Columns["freeQty"].Visible = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Show raises Load, so InitialSettings runs here. It uses strProductCode, set just before,
        /// and clears the grid, while isToSet keeps OkRowChecking quiet. Each source row then
        /// becomes a grid row and is read by position: 1 is id, 2 godown, 3 batch, 6 quantity, 7
        /// free quantity and 9 rate, which matches the column order DatatableColumnAdd creates. Mfd
        /// and expd are read by name. Both unit cells get the default unit, and focus goes to the
        /// first editable cell.
        /// </summary>
        public void DoWhenComingFromOtherForm(string strCode, DataTable dtbl)
        {
            try
            {
                strProductCode = strCode;
                isToSet = true;
                this.Show();
                isToSet = false;

                dtblDtls = dtbl;
                foreach (DataRow dr in dtblDtls.Rows)
                {
                    // Rows.Add raises dgvDetails_RowsAdded, which already puts the default unit
                    // into both unit cells when one is known.
                    dgvDetails.Rows.Add();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["id"].Value = dr.ItemArray[1].ToString();
                    // A blank godown falls back to the default godown found by InitialSettings.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["godown"].Value = dr.ItemArray[2].ToString() == "" ? strDefaultGdnId : dr.ItemArray[2].ToString();
                    // The batch cell is made current before its value is set because the batch
                    // branch of dgvDetails_CellValueChanged reads CurrentCell and CurrentRow, not
                    // the event's indices. When the batch columns were hidden for this product but
                    // the row carries a real batch, they are shown again.
                    if (dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["batch"].Visible)
                    {
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["batch"];
                    }
                    else if ((dr.ItemArray[3].ToString() == "" ? "NA" : dr.ItemArray[3].ToString()) != "NA")
                    {
                        dgvDetails.Columns["batch"].Visible = true;
                        dgvDetails.Columns["mfd"].Visible = true;
                        dgvDetails.Columns["expd"].Visible = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["batch"];

                    }
                    // A blank batch is stored as NA, which makes the batch branch clear and lock
                    // that row's dates.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["batch"].Value = dr.ItemArray[3].ToString() == "" ? "NA" : dr.ItemArray[3].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["mfd"].Value = dr["mfd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["expd"].Value = dr["expd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["qty"].Value = dr.ItemArray[6].ToString();
                    // A non-zero free quantity on any row shows the free column. A free value that
                    // does not parse as a decimal throws here, and the outer handler ends the fill
                    // with a GB4 message.
                    if (!dgvDetails.Columns["freeQty"].Visible && decimal.Parse(dr[7].ToString())!=0)
                    {
                        dgvDetails.Columns["freeQty"].Visible = true;
                    }
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["freeQty"].Value = dr.ItemArray[7].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["unitPerQty"].Value = strDefaultUnitId;
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["unitPerRate"].Value = strDefaultUnitId;
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["rate"];
                    // Rates set here on later rows are overwritten by row 0's rate at the end of
                    // dgvDetails_CellValueChanged, so every row ends up with the first row's rate.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 1].Cells["rate"].Value = dr.ItemArray[9].ToString();
                }
                // A table handed in with no columns is replaced by a new one with the
                // eleven-column schema Save writes into. From then on the caller's object is no
                // longer shared.
                if (dtblDtls.Columns.Count == 0)
                {
                    DatatableColumnAdd();
                }
                InitialFocusToGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Runs from FormClosing on every close, whether or not the user saved. A null table
        /// becomes an empty one before it is handed over, so the caller always receives a table.
        /// The flag that is set picks the form that is re-enabled, activated, given the table and
        /// brought to the front.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromRejectionIn)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    objfrmRejectionIn.Enabled = true;
                    objfrmRejectionIn.Activate();
                    objfrmRejectionIn.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmRejectionIn.BringToFront();
                }
                else if (isFromRejectionOut)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    objfrmRejectionOut.Enabled = true;
                    objfrmRejectionOut.Activate();
                    objfrmRejectionOut.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmRejectionOut.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Builds the schema that Save fills. The columns are added without a type, so each value
        /// is stored as a string. Their positions match those DoWhenComingFromOtherForm reads, and
        /// there is no amount column.
        /// </summary>
        public void DatatableColumnAdd()
        {
            try
            { 
                dtblDtls = new DataTable();

                dtblDtls.Columns.Add("prdCode");
                dtblDtls.Columns.Add("id");
                dtblDtls.Columns.Add("godown");
                dtblDtls.Columns.Add("batch");
                dtblDtls.Columns.Add("mfd");
                dtblDtls.Columns.Add("expd");
                dtblDtls.Columns.Add("qty");
                dtblDtls.Columns.Add("freeQty");
                dtblDtls.Columns.Add("unitPerQty");
                dtblDtls.Columns.Add("rate");
                dtblDtls.Columns.Add("unitPerRate");

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Runs from Load. The fill helpers return the default godown and unit ids used later for
        /// blank cells. The product's details and the batch setting together decide whether batch,
        /// mfd and expd are shown, and the grid is cleared so that only rows added after this
        /// remain.
        /// </summary>
        public void InitialSettings()
        {
            try
            {
                strDefaultGdnId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godown);
                strDefaultUnitId = objTransactionsGeneralFill.FillUnitsOfProductToGridComboColumn(dgvDetails, strProductCode);
                dgv.ComboCells(dgvDetails);
                InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);

                dgvDetails.Rows.Clear();
                // Freezing the narrow check column keeps the invalid-row mark in view while the
                // grid scrolls sideways.
                dgvDetails.Columns["check"].Frozen = true;


                // Hidden godown and batch columns change the scoring in OkRowChecking, the focus
                // order in InitialFocusToGrid and EverythingOk, and the keys that the duplicate
                // check compares.
                if (!SettingsInfo._maintainGodown)
                {
                    dgvDetails.Columns["godown"].Visible = false;
                }

                if (!InfoProductDetails.AllowBatch || !SettingsInfo._maintainBatch)
                {
                    dgvDetails.Columns["batch"].Visible = false;
                    dgvDetails.Columns["mfd"].Visible = false;
                    dgvDetails.Columns["expd"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The column index is kept so the cursor can return to the same column. A row that is not
        /// the new row is removed. When rows remain, the same column of the row that became current
        /// gets focus; when none remain, CurrentRow is null and nothing is focused.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool rowRemoved = true;

                int inCurrentCell = dgvDetails.CurrentCell.ColumnIndex;
                
                if (!dgvDetails.Rows[dgvDetails.CurrentRow.Index].IsNewRow)
                {
                    dgvDetails.Rows.RemoveAt(dgvDetails.CurrentRow.Index);
                    if (dgvDetails.CurrentRow != null)
                    {
                        dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[inCurrentCell];
                        dgvDetails.Focus();
                    }
                }
                else
                {
                    // For a new row the cells are emptied instead, and each unit cell goes back to
                    // the default unit when one is known.
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["batch"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["expd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["mfd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["freeQty"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["qty"].Value = "";

                    DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index];

                    DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index];

                    DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index];

                    // Setting the godown value to null before resetting the data source stops the
                    // combo cell from holding a value that is no longer in its list.
                    dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index].Value = null;
                    cell3.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;

                    if (strDefaultUnitId != "")
                    { 
                    dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                    dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                    }
                    cell1.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                    cell2.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["amount"].Value = "";

                    isRemove = true;

                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["check"].Value = "";

                    isRemove = false;

                    dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[inCurrentCell];
                    dgvDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Keeps dates consistent across rows that share a real batch. For each other row with the
        /// current row's batch, a blank date on the current row is filled from that row, and a
        /// filled one is copied onto that row. Example: row 1 has batch B7 with both dates; typing
        /// B7 in row 3 with empty dates copies both into row 3. Blank and NA batches are skipped,
        /// and every date written raises dgvDetails_CellValueChanged again.
        /// </summary>
        public void MFDandEXPDSettings()
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    string strCurrentBatch = dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString();
                    string strCurrentMfd = dgvDetails.CurrentRow.Cells["mfd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["mfd"].Value.ToString();
                    string strCurrentExpd = dgvDetails.CurrentRow.Cells["expd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["expd"].Value.ToString();
                    
                    if (strCurrentBatch != "" && strCurrentBatch != "NA")
                    {
                        foreach (DataGridViewRow row1 in dgvDetails.Rows)
                        {
                            if (row1.Index != dgvDetails.CurrentRow.Index)
                            {
                                if (strCurrentBatch == (row1.Cells["batch"].Value == null ? "" : row1.Cells["batch"].Value.ToString()))
                                {
                                    if (strCurrentMfd == "")
                                    {
                                        if ((row1.Cells["mfd"].Value == null ? "" : row1.Cells["mfd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["mfd"].Value = row1.Cells["mfd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        row1.Cells["mfd"].Value = strCurrentMfd;
                                    }

                                    if (strCurrentExpd == "")
                                    {
                                        if ((row1.Cells["expd"].Value == null ? "" : row1.Cells["expd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["expd"].Value = row1.Cells["expd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        row1.Cells["expd"].Value = strCurrentExpd;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Focuses row 0 on the first visible one of godown, batch and quantity. With no rows, only
        /// the grid itself gets focus.
        /// </summary>
        public void InitialFocusToGrid()
        {
            try
            {
                dgvDetails.Focus();

                if (dgvDetails.Rows.Count > 0)
                {
                    if (dgvDetails.Columns["godown"].Visible)
                    {
                        dgvDetails.Rows[0].Cells["godown"].Selected = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["godown"];

                    }
                    else if (dgvDetails.Columns["batch"].Visible)
                    {
                        dgvDetails.Rows[0].Cells["batch"].Selected = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["batch"];
                    }
                    else
                    {
                        dgvDetails.Rows[0].Cells["qty"].Selected = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[0].Cells["qty"];

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Scores the row. Godown, batch, mfd and expd each add one when present and valid, or
        /// always when their column is not in use. A non-zero quantity or free quantity adds one. A
        /// rate adds one when non-zero or when the quantity is zero. An amount that parses adds
        /// one, unless the score is 3 with batches hidden. A full batch row scores 7, a row with
        /// batch NA scores 5 because its empty dates fail to parse, and a row without batches
        /// scores 7.
        /// </summary>
        public void OkRowChecking(DataGridViewCellEventArgs e)
        {
            try
            {
                if (!isToSet)
                {
                    // The unit ids, dQty and dRate are reset first, so a cell that fails to parse
                    // leaves zero or empty, not the values of the row checked before, for the
                    // branches that read them next.
                    strUnitPerQtyId = "";
                    strUnitPerRateId = "";
                    dQty = 0;
                    dRate = 0;

                    string strGodown = "";
                    string strBatch = "";
                    DateTime dtMfd, dtExpd;
                    Decimal dAmount = 0;

                    int inOkValue = 0;

                    try
                    {
                        // Without godown tracking the point is given anyway. With it, a null
                        // godown throws on ToString and the empty catch leaves the score
                        // unchanged.
                        if (SettingsInfo._maintainGodown)
                        {
                            strGodown = dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString();
                        }
                        inOkValue++;
                    }
                    catch
                    {
                    }

                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            strBatch = dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString();
                        }
                        inOkValue++;
                    }
                    catch
                    {

                    }
                    // Without batches the date points are given anyway. A date that does not parse
                    // is emptied, which raises dgvDetails_CellValueChanged for that cell again.
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            dtMfd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString());
                        }
                        inOkValue++;
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value = "";
                    }

                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            dtExpd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString());
                        }
                        inOkValue++;
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                    }
                    // A free quantity that does not parse is set to 0 and earns nothing. It is
                    // settled first so that the quantity test below can read it.
                    try
                    {
                        decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = 0;
                    }

                    // Example: quantity 0 with free quantity 3 still earns the point. An empty
                    // quantity throws, the cell is cleared, and dQty stays 0.
                    try
                    {
                        dQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["qty"].Value.ToString());
                        if (dQty != 0 || decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString()) != 0)
                        {
                            inOkValue++;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = "";
                    }

                    try
                    {
                        strUnitPerQtyId = dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                    }
                    catch
                    {
                    }
                    try
                    {
                        strUnitPerRateId = dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                    }
                    catch
                    {
                    }

                    // A zero rate counts only on a zero-quantity row, for example a free-only line
                    // with quantity 0, free quantity 2 and rate 0.
                    try
                    {
                        dRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                        if (dRate != 0 || dQty == 0)
                        {
                            inOkValue++;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = "";
                    }

                    // The amount point needs an amount that parses and a score above zero. A row
                    // with batches hidden that holds only the three points given for unused
                    // columns stays at 3, so it is treated as blank.
                    try
                    {
                        dAmount = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        if (inOkValue == 3 && !dgvDetails.Columns["batch"].Visible)
                        {

                        }
                        else if (inOkValue != 0)
                        {
                            inOkValue++;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = "";
                    }



                    // Example: godown G, batch NA, quantity 10, rate 5 and amount 50 score
                    // 1+1+0+0+1+1+1 = 5 and clear the mark. The same row with batch B1 and empty
                    // dates also scores 5 but is marked x. Blank rows, scoring 0 or 3 with batches
                    // hidden, stay unmarked.
                    if (!isRemove)
                    {
                        if ((inOkValue == 5 && strBatch == "NA") || inOkValue == 7 || (inOkValue == 3 && !dgvDetails.Columns["batch"].Visible) || inOkValue == 0)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "";
                        }
                        else
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvDetails["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Returns true only when the grid may be saved. It first counts real rows not marked x and
        /// refuses when there are none. Marked rows are listed and the user is asked whether to go
        /// on: yes drops them, no selects the first missing field of the first one. Each pair of
        /// unmarked rows is then compared, and a repeated godown with batch, batch alone or godown
        /// alone, depending on which columns are shown, stops the save. Any exception also returns
        /// false.
        /// </summary>
        public bool EverythingOk()
        {
            bool everythingOk = true;

            try
            {
                int inRowCountExceptEmpty = 0;

                // A row whose check cell is null counts as unmarked in this count.
                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (!dr.IsNewRow)
                        {
                            inRowCountExceptEmpty++;
                        }
                    }
                }
                if (inRowCountExceptEmpty > 0)
                {
                    // Example: marks on the second and fourth rows give "Rows 2, 4 contains
                    // invalid entries. Do you want to continue?", and inOkRow keeps index 1 for
                    // focusing.
                    string strMessage = "Rows ";
                    int inConvertToString = 0;
                    int inOkRow = 0;

                    foreach (DataGridViewRow dr in dgvDetails.Rows)
                    {
                        if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) == "x")
                        {
                            everythingOk = false;
                            if (inConvertToString == 0)
                            {
                                strMessage = strMessage + Convert.ToString(dr.Index + 1);
                                inOkRow = dr.Index;
                                inConvertToString++;
                            }
                            else
                            {
                                strMessage = strMessage + ", " + Convert.ToString(dr.Index + 1);
                            }
                        }
                    }

                    bool isTrue = false;

                    if (!everythingOk)
                    {
                        strMessage += " contains invalid entries. Do you want to continue?";
                        if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            everythingOk = true;
                            // Each marked row is removed, and its id, if it has one, is kept in
                            // strArrOfRemove. The index then steps back so that the row which
                            // moved into this index is checked too. A new row is emptied instead
                            // and its check cleared under isRemove, and stepping back re-reads it,
                            // now unmarked.
                            for (int i = 0; i < dgvDetails.Rows.Count; i++)
                            {
                                if ((dgvDetails.Rows[i].Cells["check"].Value == null ? "" : dgvDetails.Rows[i].Cells["check"].Value.ToString()) == "x")
                                {
                                    if (!dgvDetails.Rows[i].IsNewRow)
                                    {
                                        if ((dgvDetails.Rows[i].Cells["id"].Value == null ? "" : dgvDetails.Rows[i].Cells["id"].Value.ToString()) != "")
                                        {
                                            strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[i].Cells["id"].Value.ToString();
                                            inArrOfRemoveIndex++;
                                        }
                                        dgvDetails.Rows.RemoveAt(i);
                                    }
                                    else
                                    {
                                        dgvDetails.Rows[i].Cells["qty"].Value = "";
                                        dgvDetails.Rows[i].Cells["rate"].Value = "";

                                        DataGridViewComboBoxCell cell1 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, i];
                                        dgvDetails[dgvDetails.Columns["godown"].Index, i].Value = null;
                                        cell1.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;

                                        DataGridViewComboBoxCell cell2 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, i];
                                        DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, i];
                                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, i].Value = null;
                                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, i].Value = null;
                                        cell2.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                                        cell3.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;

                                        dgvDetails.Rows[i].Cells["amount"].Value = "";

                                        isRemove = true;
                                        dgvDetails.Rows[i].Cells["check"].Value = "";
                                        isRemove = false;
                                    }
                                    i = i - 1;
                                }
                            }
                        }
                        else
                        {
                            isTrue = true;
                            dgvDetails.Focus();
                            // Selects the first field, in column order, that is empty or zero,
                            // skipping hidden columns and read-only date cells. A zero quantity or
                            // a zero rate counts as missing.
                            if ((dgvDetails.Rows[inOkRow].Cells["godown"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["godown"].Value.ToString()) == "" && dgvDetails.Columns["godown"].Visible)
                                dgvDetails.Rows[inOkRow].Cells["godown"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["batch"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["batch"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible)
                                dgvDetails.Rows[inOkRow].Cells["batch"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["mfd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[inOkRow].Cells["mfd"].ReadOnly)
                                dgvDetails.Rows[inOkRow].Cells["mfd"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["expd"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["expd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[inOkRow].Cells["expd"].ReadOnly)
                                dgvDetails.Rows[inOkRow].Cells["expd"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["qty"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["qty"].Value.ToString()) == "")
                                dgvDetails.Rows[inOkRow].Cells["qty"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[inOkRow].Cells["qty"].Value.ToString()) == 0)
                                dgvDetails.Rows[inOkRow].Cells["qty"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["unitPerQty"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["unitPerQty"].Value.ToString()) == "")
                                dgvDetails.Rows[inOkRow].Cells["unitPerQty"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["rate"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["rate"].Value.ToString()) == "")
                                dgvDetails.Rows[inOkRow].Cells["rate"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[inOkRow].Cells["rate"].Value.ToString()) == 0)
                                dgvDetails.Rows[inOkRow].Cells["rate"].Selected = true;
                            else if ((dgvDetails.Rows[inOkRow].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[inOkRow].Cells["unitPerRate"].Value.ToString()) == "")
                                dgvDetails.Rows[inOkRow].Cells["unitPerRate"].Selected = true;
                        }
                    }
                }
                else
                {
                    // Reached when every real row is marked x, or when there are no rows.
                    DravitroMessage.Show("Can't save details without atleast one entry with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    everythingOk = false;
                    if (dgvDetails.Rows.Count > 0)
                    {
                        dgvDetails.Focus();
                        if (dgvDetails.Columns["godown"].Visible)
                            dgvDetails.Rows[0].Cells["godown"].Selected = true;
                        else if (dgvDetails.Columns["batch"].Visible)
                            dgvDetails.Rows[0].Cells["batch"].Selected = true;
                        else
                            dgvDetails.Rows[0].Cells["qty"].Selected = true;
                    }

                }

                if (everythingOk)
                {
                    // Pairwise duplicate check over rows whose check cell is set and is not x. A
                    // match shows one message, selects the first row's cell and breaks the inner
                    // loop, and the outer loop then stops on the false flag. Example with both
                    // columns shown: two rows with godown G1 and batch B1 stop the save, while
                    // G1/B1 and G2/B1 pass.
                    foreach (DataGridViewRow dr1 in dgvDetails.Rows)
                    {
                        if (everythingOk)
                        {
                            if (dr1.Cells["check"].Value != null)
                                if (!dr1.IsNewRow)
                                    if (dr1.Cells["check"].Value.ToString() != "x")
                                    {
                                        foreach (DataGridViewRow dr2 in dgvDetails.Rows)
                                        {
                                            if (dr2.Cells["check"].Value != null)
                                                if (!dr2.IsNewRow)
                                                    if (dr2.Cells["check"].Value.ToString() != "x")
                                                    {
                                                        if (dr1.Index != dr2.Index)
                                                        {
                                                            if (dgvDetails.Columns["batch"].Visible && dgvDetails.Columns["godown"].Visible)
                                                            {
                                                                // Batch and godown are read with ToString and no
                                                                // null check, so a null value throws and the catch
                                                                // returns false.
                                                                if (dr1.Cells["batch"].Value.ToString() == dr2.Cells["batch"].Value.ToString() && dr1.Cells["godown"].Value.ToString() == dr2.Cells["godown"].Value.ToString())
                                                                {
                                                                    everythingOk = false;
                                                                    DravitroMessage.Show("Can't save details with repetition of godown and batch combination", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                                    dgvDetails.Focus();
                                                                    dr1.Cells["godown"].Selected = true;
                                                                    break;
                                                                }
                                                            }
                                                            else if (dgvDetails.Columns["batch"].Visible)
                                                            {
                                                                if (dr1.Cells["batch"].Value.ToString() == dr2.Cells["batch"].Value.ToString())
                                                                {
                                                                    everythingOk = false;
                                                                    DravitroMessage.Show("Can't save details with repetition of batch", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                                    dgvDetails.Focus();
                                                                    dr1.Cells["batch"].Selected = true;
                                                                    break;
                                                                }
                                                            }
                                                            else if (dgvDetails.Columns["godown"].Visible)
                                                            {
                                                                if (dr1.Cells["godown"].Value.ToString() == dr2.Cells["godown"].Value.ToString())
                                                                {
                                                                    everythingOk = false;
                                                                    DravitroMessage.Show("Can't save details with repetition of godown", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                                    dgvDetails.Focus();
                                                                    dr1.Cells["godown"].Selected = true;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                        }
                                    }
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                everythingOk = false;
                DravitroMessage.Show("GB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            return everythingOk;
        }

        /// <summary>
        /// Rebuilds dtblDtls from the grid. Only rows with a non-empty quantity are written. A null
        /// free quantity is stored as 0 and other nullable cells as empty strings, while quantity,
        /// both units and rate must be non-null, or the write stops with a GB14 message before
        /// closing. The amount is not stored, and closing raises FormClosing, which passes the
        /// table to the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                // Clearing first replaces every row the caller sent, so rows dropped in the grid
                // are gone from the table too.
                dtblDtls.Rows.Clear();

                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["qty"].Value == null ? "" : dr.Cells["qty"].Value.ToString()) != "")
                    {
                        DataRow drow = dtblDtls.NewRow();

                        drow["prdCode"] = strProductCode;
                        drow["id"] = dr.Cells["id"].Value == null ? "" : dr.Cells["id"].Value.ToString();
                        drow["batch"] = dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString(); ;
                        drow["mfd"] = dr.Cells["mfd"].Value == null ? "" : dr.Cells["mfd"].Value.ToString(); ;
                        drow["expd"] = dr.Cells["expd"].Value == null ? "" : dr.Cells["expd"].Value.ToString(); ;
                        drow["godown"] = dr.Cells["godown"].Value == null ? "" : dr.Cells["godown"].Value.ToString(); ;
                        drow["qty"] = dr.Cells["qty"].Value.ToString();
                        drow["freeQty"] = dr.Cells["freeQty"].Value == null ? "0" : dr.Cells["freeQty"].Value.ToString(); ;
                        drow["unitPerQty"] = dr.Cells["unitPerQty"].Value.ToString(); ;
                        drow["rate"] = dr.Cells["rate"].Value.ToString();
                        drow["unitPerRate"] = dr.Cells["unitPerRate"].Value.ToString(); ;

                        dtblDtls.Rows.Add(drow);
                    }
                }

                // Without a caller flag the form stays open after saving.
                if (isFromRejectionIn || isFromRejectionOut)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Events


        /// <summary>
        /// Runs inside the Show call in DoWhenComingFromOtherForm, after strProductCode has been
        /// set.
        /// </summary>
        private void frmGodownAndBatchPopUp_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the shown pop-up is made an MDI child; the rows filled
            // by then are kept.
            if (isLoaded)
                return;
            isLoaded = true;
            InitialSettings();
            InitialFocusToGrid();
        }

        private void frmGodownAndBatchPopUp_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// KeyPreview is on, so these shortcuts run before the focused control sees the key. Escape
        /// closes the form, asking first when the message-box setting is on. Ctrl+S runs the Save
        /// button's handler. Alt+D sends F10 and then runs the Remove link's handler with a newly
        /// built link argument.
        /// </summary>
        private void frmGodownAndBatchPopUp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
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
                else if ( e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs l1 = new LinkLabelLinkClickedEventArgs(link);
                    btnRemove_LinkClicked(sender, l1);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region Buttons
        /// <summary>
        /// Any close hands the table back through FormClosing, whether or not the user saved. The
        /// prompt appears only when the message-box setting is on.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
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
            catch (Exception ex)
            {
                DravitroMessage.Show("GB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region DataGridView

        /// <summary>
        /// Handles every committed cell change and ignores header events. Batch and date changes
        /// first settle the row's dates. OkRowChecking then rescores the row and refreshes dQty,
        /// dRate and the unit ids, and the branch for the changed column converts units, caps
        /// quantities or recomputes the amount. Last, row 0's rate and rate unit are copied to
        /// every other row. Many of these writes raise this handler again for the cell written.
        /// </summary>
        private void dgvDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Stays 1 when no conversion is looked up, so dividing the free quantity by it
                    // leaves that value unchanged.
                    Decimal unitValue = 1;

                    if (dgvDetails.Columns[e.ColumnIndex].Name == "batch")
                    {
                        string strRowBatch = "";

                        // Reads CurrentCell rather than the event's cell, so the batch cell has to
                        // be current when its value changes.
                        string strBatch = dgvDetails.CurrentCell.Value == null ? "" : dgvDetails.CurrentCell.Value.ToString();

                        // NA means no batch: the dates are cleared and locked, and OkRowChecking
                        // then scores the row as complete at 5.
                        if (strBatch == "NA")
                        {
                            dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                            dgvDetails.CurrentRow.Cells["expd"].Value = "";
                            dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = true;
                            dgvDetails.CurrentRow.Cells["expd"].ReadOnly = true;
                        }
                        else
                        {
                            if (strBatch != "")
                            {

                                BatchInfo InfoBatch = new BatchInfo();

                                // A batch name that already exists brings its stored dates. A new
                                // name clears dates that an earlier lookup on this row filled, and
                                // otherwise leaves the date cells as they are, open for entry.
                                InfoBatch = SPBatch.BatchViewByName(strBatch);

                                if (InfoBatch.BatchId != null)
                                {
                                    // Stored dates are written as day, three-letter month and
                                    // four-digit year text.
                                    dgvDetails.CurrentRow.Cells["mfd"].Value = InfoBatch.Mfd.ToString("dd-MMM-yyyy");
                                    dgvDetails.CurrentRow.Cells["expd"].Value = InfoBatch.Expd.ToString("dd-MMM-yyyy");
                                    dgvDetails.CurrentRow.Cells["mfd"].Tag = strBatch;
                                }
                                else if (dgvDetails.CurrentRow.Cells["mfd"].Tag != null)
                                {
                                    dgvDetails.CurrentRow.Cells["mfd"].Tag = null;
                                    dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                    dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                }
                            }
                            // Any other batch, including an empty one, leaves the dates open for
                            // editing.
                            dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = false;
                            dgvDetails.CurrentRow.Cells["expd"].ReadOnly = false;
                        }

                        MFDandEXPDSettings();

                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "mfd" || dgvDetails.Columns[e.ColumnIndex].Name == "expd")
                    {

                        // The date goes through a throwaway TextBox because the date validator
                        // takes a TextBox. Whatever text it leaves is written back to the cell.
                        TextBox t = new TextBox();

                        if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            t.Text = "";
                        }
                        else
                        {
                            t.Text = dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                        }

                        objDate.DateValidationFunction(t, false);

                        dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = t.Text;

                        // An expiry earlier than the manufacture date is cleared, and the test is
                        // skipped when either date is empty. Date text that DateTime.Parse cannot
                        // read throws and ends in a GB20 message.
                        if ((dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()) != "")
                            if ((dgvDetails.Rows[e.RowIndex].Cells["expd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) != "")
                            {
                                if (DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) < DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()))
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                                }
                            }


                        MFDandEXPDSettings();
                    }

                    // Must run before the branches below, which read the dQty, dRate and unit ids
                    // it has just parsed for this row.
                    OkRowChecking(e);
                    
                    // The quantity is divided by the chosen unit's conversion value, and the unit
                    // cell goes back to the default, so the grid keeps quantities in the default
                    // unit. Example: quantity 24, rate 5 and value 12 give quantity 2 and amount
                    // 24 × 5 / 12 = 10. A zero quantity is left alone.
                    if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty")
                    {
                        if (strUnitPerQtyId != "")
                        {
                            if (dQty != 0)
                            {
                                unitValue = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerQtyId);
                                dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = (dQty / unitValue);
                                dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate) / unitValue, 4);
                                dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                            }
                            // When free quantities are on, the free quantity is divided by the
                            // same value. If the quantity was zero, unitValue is still 1 and the
                            // free quantity is unchanged. Example: free quantity 12 with value 12
                            // becomes 1.
                            if (SettingsInfo._freeQuantity)
                            {
                                decimal decFreeQty = 0;
                                try
                                {
                                    decFreeQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                                }
                                catch
                                {
                                }
                                if (decFreeQty != 0)
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = (decFreeQty / unitValue);
                                }
                            }
                        }
                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate")
                    {
                        // Converting the rate unit multiplies instead: rate 5 with value 12
                        // becomes 60, and with quantity 2 the amount is 2 × 5 × 12 = 120. A zero
                        // rate is left alone.
                        if (strUnitPerRateId != "")
                            if (dRate != 0)
                            {
                                unitValue = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerRateId);
                                dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = (dRate * unitValue);
                                dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate) * unitValue, 4);
                                dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;

                            }
                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "freeQty")
                    {

                        // Only rows with an id are capped, and a blank or null free quantity
                        // counts as 0. Example: free quantity 8 with 5 remaining is set to 5.
                        if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                        {
                            if (isFromRejectionIn)
                            {
                                string strFreeQty = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();
                                Decimal freeQty = decimal.Parse(strFreeQty == "" ? "0" : strFreeQty);


                                DeliveryNoteDetails2Info InfoDeliveryNoteDetails2;

                                InfoDeliveryNoteDetails2 = SPDeliveryNoteDetails2.DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString(), strRejectionInDtls1Id);

                                if (freeQty > InfoDeliveryNoteDetails2.FreeQty)
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = InfoDeliveryNoteDetails2.FreeQty;
                                }
                            }
                            // Rejection-out rows use the material receipt lookup with the
                            // rejection-out master id.
                            if (isFromRejectionOut)
                            {
                                string strFreeQty = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();
                                Decimal freeQty = decimal.Parse(strFreeQty == "" ? "0" : strFreeQty );

                                MaterialReceiptDetails2Info InfoMaterialReceiptDetails2;

                                InfoMaterialReceiptDetails2 = SPMaterialReceiptDetails2.MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemaining(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString(), strRejectionOutDtls1Id);

                                if (freeQty > InfoMaterialReceiptDetails2.FreeQty)
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = InfoMaterialReceiptDetails2.FreeQty;
                                }
                            }
                        }

                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "qty")
                    {

                        // Caps the quantity at what the lookup reports as remaining for this id
                        // and master id, then recomputes the amount from the capped dQty. Example:
                        // quantity 30 with 20 remaining and rate 2.5 becomes 20, with amount 50.
                        // Rows without an id are not capped.
                        if (isFromRejectionIn)
                        {
                            if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                            {
                                DeliveryNoteDetails2Info InfoDeliveryNoteDetails2;

                                InfoDeliveryNoteDetails2 = SPDeliveryNoteDetails2.DeliveryNoteDetails2ViewByDeliveryNoteDetails2IdWithRemaining(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString(), strRejectionInDtls1Id);

                                if (dQty > InfoDeliveryNoteDetails2.Qty)
                                {
                                    dQty = InfoDeliveryNoteDetails2.Qty;

                                    dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;

                                }
                            }
                        }

                        if (isFromRejectionOut)
                        {
                            if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                            {
                                MaterialReceiptDetails2Info InfoMaterialReceiptDetails2;

                                InfoMaterialReceiptDetails2 = SPMaterialReceiptDetails2.MaterialReceiptDetails2ViewByMaterialReceiptDetails2IdWithRemaining(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString(), strRejectionOutDtls1Id);

                                if (dQty > InfoMaterialReceiptDetails2.Qty)
                                {
                                    dQty = InfoMaterialReceiptDetails2.Qty;

                                    dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;

                                }
                            }
                        }
                        // Rounded to four decimal places, as in the unit branches.
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dQty * dRate, 4);

                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dQty * dRate, 4);
                    }

                    // Every other real row takes row 0's rate and rate unit, so a rate set on a
                    // later row is replaced by the first row's. Each write raises this handler
                    // again, and isForeach stops those nested calls from repeating the copy.
                    if (!isForeach)
                    {
                        foreach (DataGridViewRow dr in dgvDetails.Rows)
                        {
                            isForeach = true;
                            if (dr.Index != 0)
                            {
                                if (!dr.IsNewRow)
                                {
                                    dr.Cells["rate"].Value = dgvDetails.Rows[0].Cells["rate"].Value == null ? "" : dgvDetails.Rows[0].Cells["rate"].Value.ToString();
                                    dr.Cells["unitPerRate"].Value = dgvDetails.Rows[0].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[0].Cells["unitPerRate"].Value.ToString();
                                }
                            }
                        }
                        isForeach = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on the godown cell of the first row is marked as handled.
                if (e.KeyCode == Keys.Back)
                {
                    if (dgvDetails.CurrentRow.Index == 0)
                    {
                        if (dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                        {
                            e.Handled = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Enter on the last column, amount, of the last row moves to the Save button. Clearing
        /// CurrentCell and marking the key handled keep the grid from moving to another cell.
        /// </summary>
        private void dgvDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentRow != null && dgvDetails.CurrentCell != null)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (dgvDetails.CurrentCell.ColumnIndex == dgvDetails.ColumnCount - 1 && dgvDetails.CurrentRow.Index == dgvDetails.Rows.Count - 1)
                        {
                            btnSave.Focus();
                            dgvDetails.ClearSelection();
                            dgvDetails.CurrentCell = null;
                            e.Handled = true;

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each text editor that is shown gets the KeyPress filter, and TextBoxControl keeps the
        /// editor so the filter can read its text. Combo editors cast to null and are skipped.
        /// </summary>
        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For quantity, free quantity and rate, keys that are not digits are blocked, and
        /// Backspace is then allowed again. A point is handled here in any text column: refused
        /// when the text already has one, turned into 0. in an empty cell with the caret at the
        /// end, and otherwise inserted at the selection. Example: a point typed into an empty
        /// quantity gives 0., and a second point is refused.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell != null)
                {
                    if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "qty" || dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "freeQty" || dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "rate")
                    {
                        if (!(char.IsNumber(e.KeyChar)))
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == (char)8)
                    {
                        e.Handled = false;
                    }
                    if (e.KeyChar == '.')
                    {
                        if (TextBoxControl.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = true;
                            if (TextBoxControl.Text == "")
                            {
                                TextBoxControl.Clear();
                                TextBoxControl.Text = "0.";
                                TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                            }
                            else
                            {
                                TextBoxControl.SelectedText = ".";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// When an empty godown cell starts editing, it takes the first godownId in the cell's
        /// DataTable source. Empty unit-per-quantity cells, and only row 0's unit-per-rate cell,
        /// take the first unitId. Other rows get their rate unit from row 0's copy in
        /// dgvDetails_CellValueChanged.
        /// </summary>
        private void dgvDetails_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];

                        DataTable dtblTemp = (DataTable)cell3.DataSource;

                        if (dtblTemp != null)
                        {
                            if (dtblTemp.Rows.Count != 0)
                            {
                                dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtblTemp.Rows[0]["godownId"].ToString();
                            }
                        }
                    }
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty" || (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate" && e.RowIndex == 0))
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        DataGridViewComboBoxCell cell3 = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];

                        DataTable dtblTemp = (DataTable)cell3.DataSource;

                        if (dtblTemp != null)
                        {
                            if (dtblTemp.Rows.Count != 0)
                            {
                                dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtblTemp.Rows[0]["unitId"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Acts only when there is a selection and the current cell is outside the check column.
        /// With more than one row the current row goes through RemoveRow; with one row the grid is
        /// cleared, but only when that row's amount is non-null. The confirmation appears only
        /// under the message-box setting, and refusing it with several rows returns focus to the
        /// grid.
        /// </summary>
        private void btnRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvDetails.SelectedCells.Count > 0)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.CurrentCell != dgvDetails.CurrentRow.Cells["check"])
                        {
                            if (dgvDetails.RowCount > 1)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        RemoveRow();
                                    }
                                    else
                                    {
                                        dgvDetails.Focus();
                                    }
                                }
                                else
                                {
                                    RemoveRow();
                                }
                            }
                            else
                            {
                                if (dgvDetails.CurrentRow.Cells["amount"].Value != null)
                                    if (SettingsInfo._messageBox)
                                    {
                                        if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                        {
                                            dgvDetails.Rows.Clear();
                                        }
                                    }
                                    else
                                    {
                                        dgvDetails.Rows.Clear();
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Clearing CurrentCell ends any edit, so the last typed value is committed and the row
        /// rescored before EverythingOk reads the check marks. Save runs only when validation
        /// passes.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dgvDetails.CurrentCell = null;

                dgvDetails.EndEdit();

                if (EverythingOk())
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_Leave(object sender, EventArgs e)
        {
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save goes back to the amount cell of the last row. With no rows the
                // index is -1, and the GB29 message appears.
                if (e.KeyCode == Keys.Back)
                {
                    dgvDetails.Focus();
                    dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"].Selected = true;
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close moves back to Save.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Commits the current combo or text cell as soon as it turns dirty, so
        /// dgvDetails_CellValueChanged runs its checks and caps while the cell is still being
        /// edited instead of only when the user leaves it.
        /// </summary>
        private void dgvDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell is DataGridViewComboBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                if (dgvDetails.CurrentCell is DataGridViewTextBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            { 
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvDetails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // New rows get the default unit in both unit cells when InitialSettings found one.
                // Only the row at the event's first index is filled.
                if (strDefaultUnitId != "")
                {
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion
    }
}
