/*
 * Pop-up editor that splits one product line of a petty sale into rows of godown, batch,
 * manufacture and expiry dates, quantity and rate, and hands those rows back to the calling sale
 * form as a DataTable. The sale form enters through CallFromPettySales, which shows the form and
 * then copies the incoming table into the grid; showing runs Load and InitialSettings, which fill
 * the combo columns and work out the default godown and unit. While the user edits, the
 * value-changed handler re-scores each row with OkRowChecking, marking partly filled rows with an
 * x in the check column, recomputes amount as quantity times rate and copies row 0's rate down to
 * the other rows. Save runs EverythingOk to handle marked rows and reject duplicate keys, rewrites
 * the shared table from the grid and closes; FormClosing then returns that table to the sale form.
 * Form-level flags (isToSet, isNoValueChange, isRemove, listFcz) let one handler silence another's
 * side effects while the code itself writes cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra;

namespace ValtaTra
{
    internal partial class frmPettyGodownAndBatchPopUp : Form
    {
        #region Object Creation

        /// <summary>
        /// Batch lookups: the whole batch list for the pick list, and a single batch by name for
        /// its stored dates.
        /// </summary>
        BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Normalises typed date text for the mfd and expd cells.
        /// </summary>
        OtherDateValidationFunction objDate = new OtherDateValidationFunction();
        /// <summary>
        /// Fills the godown and unit combo columns and the floating godown picker.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        ProductInfo InfoProduct = new ProductInfo();
        ProductSP SPProduct = new ProductSP();
        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
        /// <summary>
        /// Supplies the product details whose AllowBatch flag decides whether the batch and date
        /// columns are shown.
        /// </summary>
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        SalesDetails2SP SPSalesDetails2 = new SalesDetails2SP();
        #endregion
        #region Variables

        /// <summary>
        /// Calling sale form; it is re-enabled and handed the result table when this pop-up closes.
        /// </summary>
        frmPettySales frmPettySales;
        /// <summary>
        /// Row table shared with the caller: the table passed in is copied into the grid, rewritten
        /// in place by Save and passed back on closing. It is replaced by a new table holding only
        /// columns when the one passed in has no columns.
        /// </summary>
        DataTable dtblDtls;
        /// <summary>
        /// Editing text box of the cell currently in edit; the key-press filter reads and writes
        /// its text to control the decimal point.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Floating multi-column godown picker laid over a godown cell while it is edited. It is
        /// created hidden in InitialSettings, so handlers that can run earlier null-check it.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Product whose rows are edited; it must be set before the form loads, because
        /// InitialSettings reads it to fill units and load product details.
        /// </summary>
        string strProductCode = "";
        /// <summary>
        /// Default unit id returned by the unit fill. It stays empty until InitialSettings runs,
        /// and while it is empty RowsAdded leaves the unit cells of added rows untouched.
        /// </summary>
        string strDefaultUnitId = "";
        /// <summary>
        /// Default godown id returned by the godown fill; imported rows with a blank godown receive
        /// it.
        /// </summary>
        string strDefaultGdnId ="";
        string strRtnMId="";
        /// <summary>
        /// Number of entries used in strArrOfRemove; EverythingOk stores there, in order, the id of
        /// each marked saved row it deletes.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Fixed room for 100 removed row ids.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// True while the form is being shown from DoWhenComingFromOtherForm: RowsAdded then writes
        /// the sale rate into row 0 and OkRowChecking does nothing. CellEnter also sets it briefly
        /// when it recreates the defaults of row 0.
        /// </summary>
        bool isToSet = false;
        /// <summary>
        /// Set by the first Load so that later Load events leave the grid as it is.
        /// </summary>
        bool isLoaded = false;
        bool isFromPurchaseInvoice = false;
        /// <summary>
        /// When true, CellBeginEdit cancels editing of every column except qty, and CellEnter keeps
        /// the batch list hidden.
        /// </summary>
        bool isFromPRPI = false;
        /// <summary>
        /// Rate passed in by the sale form; written into row 0 when the grid is first built.
        /// </summary>
        decimal dSalesRate = 0;
        /// <summary>
        /// Set by CallFromPettySales. It turns on the sale rate for row 0, closing after Save and
        /// returning the table on closing.
        /// </summary>
        bool isFromPettySale = false;
        bool isFromSRSI = false;
        /// <summary>
        /// Row 0's rate as last imported or committed. RowsAdded copies it into each added row
        /// after row 0 when it is non-zero; for example, a committed row 0 rate of 12.50 gives the
        /// next added row a rate of 12.50.
        /// </summary>
        decimal dCurrentSetRate = 0;
        /// <summary>
        /// Raised while a row is being blanked, so that OkRowChecking, run by the resulting value
        /// changes, leaves the check mark alone.
        /// </summary>
        bool isRemove = false;
        /// <summary>
        /// Per-row scratch values: OkRowChecking resets them and fills them from the row it scores,
        /// and the value-changed handler then reads dQty and dRate to compute that row's amount.
        /// </summary>
        string strUnitPerQtyId = "";
        string strUnitPerRateId = "";
        decimal dQty = 0;
        decimal dRate = 0;
        decimal dDisPer = 0;
        decimal dDisAmt = 0;
        decimal dAmt = 0;
        /// <summary>
        /// Set around writes that the code makes itself, so the value-changed handler skips all its
        /// checks and copying for those writes.
        /// </summary>
        bool isNoValueChange = false;
        /// <summary>
        /// True while focus is moved into the batch list on purpose, so that the grid's Leave
        /// handler does not hide the list.
        /// </summary>
        bool listFcz = false;
        #endregion
        #region Constructor
        /// <summary>
        /// Only builds the designer controls; Load and DoWhenComingFromOtherForm fill the grid
        /// later.
        /// </summary>
        public frmPettyGodownAndBatchPopUp()
        {
            InitializeComponent();
        }
        #endregion
        #region Functions
        /// <summary>
        /// Entry point from the sale form. The caller, flag and rate are stored before the form is
        /// shown, because RowsAdded reads the flag and the rate during the Load that
        /// DoWhenComingFromOtherForm triggers.
        /// </summary>
        public void CallFromPettySales(frmPettySales frm, string strCode, DataTable dtbl,decimal dRate)
        {
            try
            {
                isFromPettySale = true;
                this.frmPettySales = frm;
                dSalesRate = dRate;
                DoWhenComingFromOtherForm(strCode, dtbl);
            }
            catch (Exception ex)
            {
                // Each handler prefixes its message with its own code so that the failing method
                // can be told apart.
                DravitroMessage.Show("GB34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Shows the form and copies the given table into the grid, one grid row for each table
        /// row.
        /// </summary>
        public void DoWhenComingFromOtherForm(string strCode, DataTable dtbl)
        {
            try
            {
                // Set before Show because Load runs InitialSettings, which needs the product code
                // for units and batch settings.
                strProductCode = strCode;
                // isToSet is true only around Show, so the RowsAdded raised by the Rows.Clear in
                // InitialSettings writes the sale rate into row 0, and row checking is skipped
                // while the grid is built.
                isToSet = true;
                base.Show();
                isToSet = false;
                dtblDtls = dtbl;
                foreach (DataRow drw in dtblDtls.Rows)
                {
                    // Rows.Add inserts above the new row, which stays last, so the added row sits
                    // at Count - 2; after the first import Count is 2 and the row is index 0.
                    dgvDetails.Rows.Add();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["godown"].Value = drw["godown"].ToString() == "" ? strDefaultGdnId : drw["godown"].ToString();
                    // Once the batch columns are visible, the current cell moves to this row's
                    // batch cell before its value is written, because the batch branch of the
                    // value-changed handler works on CurrentCell and CurrentRow.
                    if (dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Visible)
                    {
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    else if ((drw["batch"].ToString() == "" ? "NA" : drw["batch"].ToString()) != "NA")
                    {
                        // A real batch in any imported row shows the batch and date columns even
                        // if InitialSettings hid them; a blank batch counts as NA here.
                        dgvDetails.Columns["batch"].Visible = true;
                        dgvDetails.Columns["mfd"].Visible = true;
                        dgvDetails.Columns["expd"].Visible = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    // A blank batch is stored as NA, the value that row checking and the date
                    // handling treat as a row without a batch.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Value = drw["batch"].ToString() == "" ? "NA" : drw["batch"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["mfd"].Value = drw["mfd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["expd"].Value = drw["expd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["qty"].Value = drw["qty"].ToString();
                    // Imported rows always take the default unit; the table's unit column is not
                    // read back here.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerQty"].Value = strDefaultUnitId;
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerRate"].Value = strDefaultUnitId;
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"];
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"].Value = drw["rate"].ToString();
                    // An empty or non-numeric rate throws here, and the catch below then ends the
                    // import with the remaining rows left out.
                    dCurrentSetRate = decimal.Parse(drw["rate"].ToString());
                    // Only for the first imported row: its rate is copied to every other row,
                    // which at this point is just the new row, and that row's check cell is
                    // cleared with value-change handling suppressed.
                    if (dgvDetails.Rows.Count - 2 == 0)
                    {
                        foreach (DataGridViewRow drwGrd in dgvDetails.Rows)
                        {
                            if (drwGrd.Index != 0)
                            {
                                drwGrd.Cells["rate"].Value = dCurrentSetRate;
                            }
                            if (drwGrd.IsNewRow)
                            {
                                isNoValueChange = true;
                                drwGrd.Cells["check"].Value = "";
                                isNoValueChange = false;
                            }
                        }
                    }
                }
                // A table without columns is replaced by one that has the columns Save writes, so
                // that Save can add rows to it.
                if (dtblDtls.Columns.Count == 0)
                {
                    DatatableColumnAdd();
                }
                // Puts the cursor on the first shown key column of row 0.
                InitialFocusToGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Runs on every close, saved or not, and hands dtblDtls back to the sale form as it was
        /// last filled.
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                if (isFromPettySale)
                {
                    // A null table is sent back as an empty one, so the sale form always receives
                    // a table object from here.
                    if (dtblDtls == null)
                        dtblDtls = new DataTable(); 
                    // The sale form is re-enabled and activated before it receives the rows.
                    this.frmPettySales.Enabled = true;
                    this.frmPettySales.Activate();
                    this.frmPettySales.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmPettySales.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Builds a new empty table with the eight text columns that Save fills: product code,
        /// godown, batch, the two dates, quantity, rate and unit. dtblDtls points to the new table
        /// after this call.
        /// </summary>
        public void DatatableColumnAdd()
        {
            try
            {
                dtblDtls = new DataTable();
                dtblDtls.Columns.Add("prdCode");
                dtblDtls.Columns.Add("godown");
                dtblDtls.Columns.Add("batch");
                dtblDtls.Columns.Add("mfd");
                dtblDtls.Columns.Add("expd");
                dtblDtls.Columns.Add("qty");
                dtblDtls.Columns.Add("rate");
                dtblDtls.Columns.Add("unit");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Prepares the grid for strProductCode. Load calls it, so strProductCode must already be
        /// set.
        /// </summary>
        public void InitialSettings()
        {
            try
            {
                // The picker is added to the grid's own controls, so its location is in grid
                // coordinates, which is how CellBeginEdit places it from GetCellDisplayRectangle.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvDetails.Controls.Add(mcmbObj);                
                // Both fills return a default id. The default unit must be known before the
                // Rows.Clear below, because RowsAdded copies it into the new row.
                strDefaultGdnId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godown);                
                strDefaultUnitId = objTransactionsGeneralFill.FillUnitsOfProductToGridComboColumn(dgvDetails, strProductCode);
                dgv.ComboCells(dgvDetails);
                InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);
                // Clearing leaves only the new row, whose RowsAdded sets the default units and,
                // while isToSet is true, row 0's sale rate.
                dgvDetails.Rows.Clear();
                // Mono raises no RowsAdded for the new row that Clear leaves.
                if (dgvDetails.Rows[0].Cells["unitPerQty"].Value == null)
                {
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(0, 1));
                }
                // Freezing the check column keeps the invalid-row mark in view when the grid
                // scrolls sideways.
                dgvDetails.Columns["check"].Frozen = true;
                // Godown is hidden when godowns are not maintained; batch, mfd and expd are hidden
                // unless both the product and the settings allow batches. Row checking then counts
                // each hidden field as filled.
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
        /// Rebuilds the batch pick list from the stored batches plus any batch typed in the grid
        /// that is not stored yet. Example: stored B1 and B2 with grid rows b1 and X9 give B1, B2,
        /// X9, because b1 matches B1 when case is ignored.
        /// </summary>
        public void FillBatchCombo()
        {
            try
            {
                lstbxBatch.Items.Clear();
                DataTable dt = new DataTable();
                dt = SPBatch.BatchViewAll();
                if (dt.Rows.Count != 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Column 1 of each stored batch row supplies the list text.
                        lstbxBatch.Items.Add(dr.ItemArray[1]);
                    }
                }
                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString()) != "")
                    {
                        bool isfit = false;
                        for (int j = 0; j < lstbxBatch.Items.Count; j++)
                        {
                            // The comparison ignores case, so a typed batch that differs only in
                            // letter case is not listed twice.
                            if (String.Compare(dr.Cells["batch"].Value.ToString(), lstbxBatch.Items[j].ToString(), true) == 0)
                            {
                                isfit = true;
                            }
                        }
                        if (!isfit)
                        {
                            lstbxBatch.Items.Add(dr.Cells["batch"].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Removes the current row, or blanks it when it is the new row, which the grid cannot
        /// delete.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool isRemovable = true;
                // The column index is kept so the cursor returns to the same column after the row
                // goes.
                int popupi = dgvDetails.CurrentCell.ColumnIndex;
                #region If current row is not a new row

                if (!dgvDetails.Rows[dgvDetails.CurrentRow.Index].IsNewRow)
                {
                    #region If Not Used For Other Transactions

                    if (isRemovable)
                    {
                        // After RemoveAt the current row is whichever row the grid moved to; when
                        // no current row is left, the cursor step is skipped.
                        dgvDetails.Rows.RemoveAt(dgvDetails.CurrentRow.Index);
                        if (dgvDetails.CurrentRow != null)
                        {
                            dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[popupi];
                            dgvDetails.Focus();
                        }
                    }
                    #endregion
                    #region Used For Other Transactions                    
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    #endregion
                }
                #endregion
                else
                {
                    #region Temporary changes

                    // The new row cannot be removed, so each field is reset to its starting state
                    // instead.
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["batch"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["expd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["mfd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["qty"].Value = "";
                    DataGridViewComboBoxCell objUnitPerQtyCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index];
                    DataGridViewComboBoxCell objUnitPerRateCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index];
                    DataGridViewComboBoxCell objGodownrCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index];
                    // Clearing a combo cell's value before its DataSource is reset keeps a later
                    // fill from finding a value that no longer matches the list.
                    dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index].Value = null;
                    objGodownrCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;
                    // Units go back to the default only when a default is known; otherwise the
                    // cells keep their old ids.
                    if (strDefaultUnitId != "")
                    {
                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                    }
                    // Each combo cell's list is set again from its column's list after its value
                    // has been set.
                    objUnitPerQtyCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                    objUnitPerRateCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["amount"].Value = "";
                    // isRemove stops the row check raised by this write from setting an x.
                    isRemove = true;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[popupi];
                    dgvDetails.Focus();

                    #endregion 
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Keeps manufacture and expiry dates the same across rows that share the current row's
        /// batch (exact, case-sensitive match; blank and NA are skipped). For each such row, an
        /// empty date on the current row is filled from the other row, and a non-empty date
        /// overwrites the other row's. Example: row 0 holds B1 with mfd M and current row 2 holds
        /// B1 with a blank mfd, so row 2 takes M; had row 2 held N, row 0 would become N.
        /// </summary>
        public void MFDandEXPDSettings()
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    string strBtchValue = dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString();
                    string strMfd = dgvDetails.CurrentRow.Cells["mfd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["mfd"].Value.ToString();
                    string strExpd = dgvDetails.CurrentRow.Cells["expd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["expd"].Value.ToString();
                    if (strBtchValue != "" && strBtchValue != "NA")
                    {
                        foreach (DataGridViewRow drw in dgvDetails.Rows)
                        {
                            if (drw.Index != dgvDetails.CurrentRow.Index)
                            {
                                if (strBtchValue == (drw.Cells["batch"].Value == null ? "" : drw.Cells["batch"].Value.ToString()))
                                {
                                    if (strMfd == "")
                                    {
                                        if ((drw.Cells["mfd"].Value == null ? "" : drw.Cells["mfd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["mfd"].Value = drw.Cells["mfd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        drw.Cells["mfd"].Value = strMfd;
                                    }
                                    if (strExpd == "")
                                    {
                                        if ((drw.Cells["expd"].Value == null ? "" : drw.Cells["expd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["expd"].Value = drw.Cells["expd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        drw.Cells["expd"].Value = strExpd;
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
        /// Focuses the grid on row 0 at the first shown key column: godown, else batch, else
        /// quantity.
        /// </summary>
        public void InitialFocusToGrid()
        {
            try
            {
                dgvDetails.Focus();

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
            catch (Exception ex)
            {
                DravitroMessage.Show("GB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Scores how complete row e.RowIndex is and writes an x into its check cell when the score
        /// is not one of the accepted ones. Each field that reads correctly adds one to iEntered,
        /// and a hidden or unmaintained field counts as read. A full row scores 7; a row with batch
        /// NA scores 5 because its dates are blanked; with godowns maintained, an untouched row
        /// scores 0 when batch columns are shown and 3 when they are hidden. Those scores clear the
        /// mark.
        /// </summary>
        public void OkRowChecking(DataGridViewCellEventArgs e)
        {
            try
            {
                // Skipped while the form is shown from the sale form, so rows built then keep
                // their check cells as the import set them.
                if (!isToSet)
                {
                    // The scratch values are reset first, so a failed read leaves zero or empty
                    // here rather than the previous row's value.
                    strUnitPerQtyId = "";
                    strUnitPerRateId = "";
                    dQty = 0;
                    dRate = 0;
                    dAmt = 0;
                    #region Variable Declaration
                    string strGodownValue = "";
                    string strBtchValue = "";
                    DateTime MfdDt,ExDt;
                    #endregion
                    #region The Checking

                    int iEntered = 0;
                    try
                    {

                        // When godowns are maintained, a null godown throws, the empty catch
                        // swallows it, and the godown is not counted.
                        if (SettingsInfo._maintainGodown)
                        {
                            strGodownValue = dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString();
                        }

                        iEntered += 1;
                    }
                    catch { }
                    #region Batch,Mfd,Exd

                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            strBtchValue = dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString();
                        }

                        iEntered += 1;
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            // A manufacture date that does not parse is blanked, so later checks
                            // and Save see empty text instead of the bad value; expiry below is
                            // handled the same way.
                            MfdDt = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString());
                        }
                        iEntered += 1;
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value = "";
                    }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            ExDt = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString());
                        }
                        iEntered += 1;
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                    }

                    #endregion
                    #region Qty,UnitPerQty

                    try
                    {
                        // Quantity counts only when it parses and is non-zero; text that does not
                        // parse is blanked.
                        dQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["qty"].Value.ToString());
                        if (dQty != 0 )
                        {
                            iEntered += 1;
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
                    { }
                    #endregion
                    #region Rate,UnitPerRate

                    try
                    {
                        strUnitPerRateId = dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                    }
                    catch { }
                    try
                    {
                        // Rate counts when it is non-zero, or when quantity is zero, so a zero
                        // rate is accepted only on a row without a quantity.
                        dRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                        if (dRate != 0 || dQty == 0 )
                        {
                            iEntered += 1;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = "";
                    }

                    #endregion
                    #region Amount

                    try
                    {
                        // Amount counts only when some earlier field counted, and not in the
                        // hidden-batch case with a score of exactly 3, so that an otherwise
                        // untouched row keeps the 3 that clears its mark.
                        dAmt = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());

                        if (iEntered == 3 && !dgvDetails.Columns["batch"].Visible) //Condition for mfd,expd not mandatory for products not having batch
                        { }
                        else if (iEntered != 0)
                        {
                            iEntered += 1;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = "";
                    }

                    #endregion
                    #endregion
                    #region Updation

                    // Worked example with batch columns shown and godowns maintained: godown
                    // chosen, batch B1, valid mfd, blank expd, qty 5, rate 10 and amount 50 score
                    // 1+1+1+0+1+1+1 = 6, so the row gets an x.
                    if (!isRemove)
                    {
                        if ((iEntered == 5 && strBtchValue == "NA") || iEntered == 7 || (iEntered == 3 && !dgvDetails.Columns["batch"].Visible) || iEntered == 0)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "";
                        }
                        else
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvDetails["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Checks the whole grid before saving and returns whether Save may go ahead. It requires
        /// at least one complete saved row, offers to drop rows marked x, and then rejects repeated
        /// godown, batch or godown-and-batch keys among the complete rows. Any exception also
        /// returns false.
        /// </summary>
        public bool EverythingOk()
        {
            bool isSave = true;
            try
            {
                #region Validations

                #region Count Checking
                // Counts saved rows whose check cell is not x; a null or empty check counts as
                // complete.
                int rtnHavingIndex = 0;
                foreach (DataGridViewRow dtrw in dgvDetails.Rows)
                {
                    if ((dtrw.Cells["check"].Value == null ? "" : dtrw.Cells["check"].Value.ToString()) != "x")
                    {
                        if (!dtrw.IsNewRow)
                        {
                            rtnHavingIndex++;
                        }
                    }
                }
                #endregion
                if (rtnHavingIndex > 0)
                {
                    #region Variable declaring
                    // Builds a list of 1-based row numbers and keeps the first marked index in k
                    // for focusing. Example: marked rows at indexes 1 and 3 give Rows 2, 4.
                    string strMessage = "Rows ";
                    int fi = 0;
                    int k = 0;
                    #endregion
                    #region Getting Rows No
                    foreach (DataGridViewRow dtrw in dgvDetails.Rows)
                    {
                        if ((dtrw.Cells["check"].Value == null ? "" : dtrw.Cells["check"].Value.ToString()) == "x")
                        {
                            isSave = false;
                            if (fi == 0)
                            {
                                strMessage += Convert.ToString(dtrw.Index + 1);
                                k = dtrw.Index;
                                fi++;
                            }
                            else
                            {
                                strMessage = strMessage + ", " + Convert.ToString(dtrw.Index + 1);
                            }
                        }
                    }
                    #endregion
                    #region Condition checking
                    bool fcz = false;
                    if (!isSave)
                    {
                        strMessage += " contains invalid entries. Do you want to continue?";
                        // Answering Yes continues the save: marked rows are dropped and the
                        // remaining rows still go through the duplicate check.
                        if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            isSave = true;
                            #region Removing unavailable rows

                            // The j-- after each marked row looks at index j again, which after
                            // RemoveAt holds the next row; a blanked new row no longer matches, so
                            // the loop then moves on.
                            for (int j = 0; j < dgvDetails.Rows.Count; j++)
                            {
                                if ((dgvDetails.Rows[j].Cells["check"].Value == null ? "" : dgvDetails.Rows[j].Cells["check"].Value.ToString()) == "x")
                                {
                                    if (!dgvDetails.Rows[j].IsNewRow)
                                    {
                                        // Removed rows that carry an id have that id kept in
                                        // strArrOfRemove.
                                        if ((dgvDetails.Rows[j].Cells["id"].Value == null ? "" : dgvDetails.Rows[j].Cells["id"].Value.ToString()) != "")
                                        {
                                            strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[j].Cells["id"].Value.ToString();
                                            inArrOfRemoveIndex++;
                                        }
                                        dgvDetails.Rows.RemoveAt(j);
                                    }
                                    else
                                    {
                                        // A marked new row cannot be removed, so it is blanked the
                                        // same way RemoveRow blanks it.
                                        dgvDetails.Rows[j].Cells["qty"].Value = "";
                                        dgvDetails.Rows[j].Cells["rate"].Value = "";
                                        DataGridViewComboBoxCell objGodownCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, j];
                                        dgvDetails[dgvDetails.Columns["godown"].Index, j].Value = null;
                                        objGodownCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;
                                        DataGridViewComboBoxCell objUnitPerQtyCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, j];

                                        DataGridViewComboBoxCell objUnitPerRateCell = (DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, j];

                                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, j].Value = null;
                                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, j].Value = null;
                                        objUnitPerQtyCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                                        objUnitPerRateCell.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;
                                        dgvDetails.Rows[j].Cells["amount"].Value = "";
                                        isRemove = true;
                                        dgvDetails.Rows[j].Cells["check"].Value = "";
                                        isRemove = false;

                                    }
                                    j--;
                                }
                            }                           
                            #endregion
                        }
                        else
                        {
                            // Answering No keeps the form open and selects the first empty or zero
                            // field of the first marked row, in column order; hidden columns and
                            // read-only date cells are passed over.
                            fcz = true;
                            dgvDetails.Focus();
                            #region Moving inside the loop
                            if ((dgvDetails.Rows[k].Cells["godown"].Value == null ? "" : dgvDetails.Rows[k].Cells["godown"].Value.ToString()) == "" && dgvDetails.Columns["godown"].Visible)
                                dgvDetails.Rows[k].Cells["godown"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["batch"].Value == null ? "" : dgvDetails.Rows[k].Cells["batch"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible)
                                dgvDetails.Rows[k].Cells["batch"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[k].Cells["mfd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[k].Cells["mfd"].ReadOnly)
                                dgvDetails.Rows[k].Cells["mfd"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["expd"].Value == null ? "" : dgvDetails.Rows[k].Cells["expd"].Value.ToString()) == "" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[k].Cells["expd"].ReadOnly)
                                dgvDetails.Rows[k].Cells["expd"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["qty"].Value == null ? "" : dgvDetails.Rows[k].Cells["qty"].Value.ToString()) == "")
                                dgvDetails.Rows[k].Cells["qty"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[k].Cells["qty"].Value.ToString()) == 0)
                                dgvDetails.Rows[k].Cells["qty"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["unitPerQty"].Value == null ? "" : dgvDetails.Rows[k].Cells["unitPerQty"].Value.ToString()) == "")
                                dgvDetails.Rows[k].Cells["unitPerQty"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["rate"].Value == null ? "" : dgvDetails.Rows[k].Cells["rate"].Value.ToString()) == "")
                                dgvDetails.Rows[k].Cells["rate"].Selected = true;
                            else if (decimal.Parse(dgvDetails.Rows[k].Cells["rate"].Value.ToString()) == 0)
                                dgvDetails.Rows[k].Cells["rate"].Selected = true;
                            else if ((dgvDetails.Rows[k].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[k].Cells["unitPerRate"].Value.ToString()) == "")
                                dgvDetails.Rows[k].Cells["unitPerRate"].Selected = true;
                    #endregion
                        }
                    }
                    #endregion
                }
                else
                {
                    // Reached when every saved row is marked, or when no saved row exists.
                    DravitroMessage.Show("Can't save details without atleast one entry with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    isSave = false;
                    dgvDetails.Focus();
                    // Selection goes to row 0's first shown key column, the same order that
                    // InitialFocusToGrid uses.
                    if (dgvDetails.Columns["godown"].Visible) dgvDetails.Rows[0].Cells["godown"].Selected = true;
                    else if (dgvDetails.Columns["batch"].Visible) dgvDetails.Rows[0].Cells["batch"].Selected = true;
                    else dgvDetails.Rows[0].Cells["qty"].Selected = true;

                }
                // Compares every pair of complete rows. The key depends on which columns are
                // shown: godown and batch together, batch alone, or godown alone; with neither
                // shown, nothing is compared. The first duplicate shows a message, selects the
                // cell and leaves the inner loop.
                if (isSave)
                {
                    foreach (DataGridViewRow drw in dgvDetails.Rows)
                    {
                        if (isSave)
                        {
                            // Rows whose check cell is still null take no part in the comparison.
                            if (drw.Cells["check"].Value != null && !drw.IsNewRow)
                                if (drw.Cells["check"].Value.ToString() != "x")
                                {
                                    foreach (DataGridViewRow drw1 in dgvDetails.Rows)
                                    {
                                        if (drw1.Cells["check"].Value != null && !drw1.IsNewRow)
                                            if (drw1.Cells["check"].Value.ToString() != "x")
                                            {
                                                if (drw.Index != drw1.Index)
                                                {
                                                    if (dgvDetails.Columns["batch"].Visible && dgvDetails.Columns["godown"].Visible)
                                                    {
                                                        #region Batch and godown

                                                        if (drw.Cells["batch"].Value.ToString() == drw1.Cells["batch"].Value.ToString() && drw.Cells["godown"].Value.ToString() == drw1.Cells["godown"].Value.ToString())
                                                        {
                                                            isSave = false;
                                                            DravitroMessage.Show("Can't save details with repetition of godown and batch combination", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                            dgvDetails.Focus();
                                                            drw.Cells["godown"].Selected = true;
                                                            break;
                                                        }
                                                        #endregion
                                                    }
                                                    else if (dgvDetails.Columns["batch"].Visible)
                                                    {
                                                        #region Batch

                                                        if (drw.Cells["batch"].Value.ToString() == drw1.Cells["batch"].Value.ToString())
                                                        {
                                                            isSave = false;
                                                            DravitroMessage.Show("Can't save details with repetition of batch", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                            dgvDetails.Focus();
                                                            drw.Cells["batch"].Selected = true;
                                                            break;
                                                        }


                                                        #endregion
                                                    }
                                                    else if (dgvDetails.Columns["godown"].Visible)
                                                    {
                                                        #region Godown

                                                        if (drw.Cells["godown"].Value.ToString() == drw1.Cells["godown"].Value.ToString())
                                                        {
                                                            isSave = false;
                                                            DravitroMessage.Show("Can't save details with repetition of godown", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                            dgvDetails.Focus();
                                                            drw.Cells["godown"].Selected = true;
                                                            break;
                                                        }


                                                        #endregion
                                                    }
                                                }
                                            }
                                    }
                                }
                        }
                        else
                        {
                            // Once a duplicate has cleared isSave, the outer loop stops on its
                            // next pass.
                            break;
                        }

                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                isSave = false;
                DravitroMessage.Show("GB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isSave;
        }
        /// <summary>
        /// Rewrites dtblDtls from the grid, one row for each grid row with a non-empty quantity, so
        /// a row without a quantity, such as an untouched new row, is skipped.
        /// </summary>
        public void Save()
        {
            try
            {
                // Clearing the rows rather than replacing the table keeps the object that
                // CheckWhenQuiting later hands back.
                dtblDtls.Rows.Clear();
                foreach (DataGridViewRow drw in dgvDetails.Rows)
                {
                    if ((drw.Cells["qty"].Value == null ? "" : drw.Cells["qty"].Value.ToString()) != "")
                    {
                        DataRow drwDtls = dtblDtls.NewRow();
                        drwDtls["prdCode"] = strProductCode;
                        drwDtls["batch"] = (drw.Cells["batch"].Value == null ? "" : drw.Cells["batch"].Value.ToString());
                        drwDtls["mfd"] = (drw.Cells["mfd"].Value == null ? "" : drw.Cells["mfd"].Value.ToString());
                        drwDtls["expd"] = (drw.Cells["expd"].Value == null ? "" : drw.Cells["expd"].Value.ToString());
                        drwDtls["godown"] = (drw.Cells["godown"].Value == null ? "" : drw.Cells["godown"].Value.ToString());
                        // Rate and unit are read without null checks; a null there throws, and the
                        // catch below shows the message without closing.
                        drwDtls["qty"] = drw.Cells["qty"].Value.ToString();
                        drwDtls["rate"] = drw.Cells["rate"].Value.ToString();
                        // The stored unit comes from the unitPerRate column.
                        drwDtls["unit"] = drw.Cells["unitPerRate"].Value.ToString();
                        dtblDtls.Rows.Add(drwDtls);
                    }
                }
                // Only the sale-form path closes here; closing runs CheckWhenQuiting, which
                // returns the rewritten table.
                if (isFromPettySale)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        } 
        #endregion

        #region Control Events

        #region Main Events

        private void frmGodownAndBatchPopUp_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the shown pop-up is made an MDI child; the grid filled
            // by then is kept.
            if (isLoaded)
                return;
            // Settings must run before the focus step, because the focus step depends on which
            // columns end up shown.
            isLoaded = true;
            InitialSettings();
            InitialFocusToGrid();
        }

        /// <summary>
        /// Every close, whether by button, Escape or after Save, passes through here and returns
        /// the rows to the caller.
        /// </summary>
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
        /// KeyPreview is on, so these shortcuts reach the form before the focused control. Escape
        /// closes, asking first when confirmation messages are on; Ctrl+S saves; Alt+D removes the
        /// current row.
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
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // The remove handler ignores its arguments, so an args object built from an
                    // empty link is enough to call it directly.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link lnkl = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs A = new LinkLabelLinkClickedEventArgs(lnkl);
                    btnRemove_LinkClicked(sender, A);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }       
        #endregion

        #region Button Events      
        /// <summary>
        /// Close asks first only when confirmation messages are on; nothing is saved, but the
        /// closing handler still sends the current table back.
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
        #region ListBox Events

        /// <summary>
        /// Enter copies the highlighted batch into the current row's batch cell, hides the list and
        /// returns to the grid. Up and Down stay in the list to move the highlight; any other key
        /// sends focus back to the grid.
        /// </summary>
        private void lstbxBatch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.CurrentRow.Index >= 0)
                        {
                            // Empty list text leaves the typed batch unchanged.
                            if (lstbxBatch.Text != "")
                            {
                                dgvDetails.CurrentRow.Cells["batch"].Value = lstbxBatch.Text;
                            }
                            lstbxBatch.Visible = false;
                            dgvDetails.Focus();
                            dgvDetails.CurrentRow.Cells["batch"].Selected = true;
                        }
                    }
                }
                else if( e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) //not for up down
                {
                    dgvDetails.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shared by single and double click, because MouseClick forwards here; it copies the
        /// chosen batch into the current row. listFcz is set and not cleared here, so the grid's
        /// Leave keeps the list shown afterwards.
        /// </summary>
        private void lstbxBatch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                listFcz = true;
                if (dgvDetails.CurrentRow != null)
                {
                    if (dgvDetails.CurrentRow.Index >= 0)
                    {
                        if (lstbxBatch.Text != "")
                        {
                            dgvDetails.CurrentRow.Cells["batch"].Value = lstbxBatch.Text;
                        }                        
                        dgvDetails.CurrentRow.Cells["batch"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region DataGridView Events

        /// <summary>
        /// Central edit handler. Batch and date edits update the pick list and the dates, every
        /// edit re-scores the row, quantity, rate and unit edits recompute the amount, and row 0's
        /// rate and unit are copied down to the other rows.
        /// </summary>
        private void dgvDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Mono reads the cells of the grid's new row as empty (the checks below would blank
                // its rate): they wait until the row is made, when the change is raised again.
                if (e.RowIndex != -1 && e.ColumnIndex != -1 && !(dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null))
                {
                    if (!isNoValueChange)
                    {
                        #region Batch

                        // For a batch edit, the pick list is rebuilt and the first item that
                        // starts with the typed text, ignoring case, is selected; no match clears
                        // the selection. Example: typing b with items A7, B1 and B2 selects B1.
                        if (dgvDetails.Columns[e.ColumnIndex].Name == "batch")
                        {
                            string strText1 = "";
                            FillBatchCombo();
                            for (int i = 0; i < lstbxBatch.Items.Count; i++)
                            {
                                strText1 = lstbxBatch.Items[i].ToString().ToLower();
                                if (dgvDetails.CurrentCell.Value != null)
                                {
                                    if (strText1.StartsWith(dgvDetails.CurrentCell.Value.ToString().ToLower()))
                                    {
                                        lstbxBatch.SelectedItem = lstbxBatch.Items[i];
                                        break;
                                    }
                                    else
                                    {
                                        lstbxBatch.SelectedItem = null;
                                    }
                                }
                                else
                                {
                                    lstbxBatch.SelectedItem = null;
                                }
                            }
                            #region Setting Mfd and Exd

                            string strBtch = dgvDetails.CurrentCell.Value == null ? "" : dgvDetails.CurrentCell.Value.ToString();
                            // NA means no batch, so both dates are blanked and locked; any other
                            // batch unlocks them.
                            if (strBtch == "NA")
                            {
                                dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = true;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = true;
                            }
                            else
                            {
                                if (strBtch != "")
                                {
                                    BatchInfo Info = new BatchInfo();
                                    // A stored batch fills both dates in day-month-year form, and
                                    // the mfd cell's Tag records which batch supplied them.
                                    Info = SPBatch.BatchViewByName(strBtch);
                                    if (Info.BatchId != null)
                                    {
                                        dgvDetails.CurrentRow.Cells["mfd"].Value = Info.Mfd.ToString("dd-MMM-yyyy");
                                        dgvDetails.CurrentRow.Cells["expd"].Value = Info.Expd.ToString("dd-MMM-yyyy");
                                        dgvDetails.CurrentRow.Cells["mfd"].Tag = strBtch;
                                    }
                                    else if (dgvDetails.CurrentRow.Cells["mfd"].Tag != null)
                                    {
                                        // Dates that came from a stored batch are cleared once the
                                        // batch no longer matches one; dates typed for a new
                                        // batch, which has no Tag, are kept.
                                        dgvDetails.CurrentRow.Cells["mfd"].Tag = null;
                                        dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                        dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                    }
                                }
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = false;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = false;

                            }

                            #endregion
                            // The dates are then shared with other rows that hold the same batch.
                            MFDandEXPDSettings();
                        }
                        #endregion
                        #region Mfd Or Exd

                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "mfd" || dgvDetails.Columns[e.ColumnIndex].Name == "expd")
                        {
                            // The date helper works on a TextBox, so the cell text passes through
                            // a throwaway one and is written back in its normalised form.
                            TextBox txtDateEmpty = new TextBox();
                            if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                txtDateEmpty.Text = "";
                            }
                            else
                            {
                                txtDateEmpty.Text = dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            objDate.DateValidationFunction(txtDateEmpty, false);
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = txtDateEmpty.Text;
                            if ((dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()) != "")
                                if ((dgvDetails.Rows[e.RowIndex].Cells["expd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) != "")
                                {
                                    // An expiry earlier than the manufacture date is blanked; text
                                    // that does not parse throws, and the catch below shows the
                                    // message.
                                    if (DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) < DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()))
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                                    }
                                }
                            MFDandEXPDSettings();
                        }
                        #endregion
                        // Every edited column, batch and dates included, re-scores the row;
                        // OkRowChecking also leaves dQty and dRate holding this row's values for
                        // the amount below.
                        OkRowChecking(e);
                        #region Unit,Qty,Rate,Amount
                        // A unit change rewrites the rate and amount and then sets the unit back
                        // to the default, so only the default unit stays in the cell.
                        if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            if (strUnitPerRateId != "")
                                if (dRate != 0)
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dRate;
                                    // Amount is quantity times rate rounded to 4 places with
                                    // decimal's default midpoint-to-even rounding. For example, 3
                                    // × 12.5 gives 37.5, and 3 × 0.33335 gives 1.00005, which is
                                    // stored as 1.0000.
                                    dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate), 4);
                                    dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                                }
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "qty")
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate), 4);
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate), 4);
                        }
                        // Row 0 holds the only editable rate: its rate and unit are copied as text
                        // into every saved row after it. isNoValueChange is set so these writes do
                        // not run this handler's checks again.
                        foreach (DataGridViewRow dr in dgvDetails.Rows) //For Rate.
                        {
                            isNoValueChange = true;
                            if (dr.Index != 0 && !dr.IsNewRow) //Do not set rate value for first row and for new row.
                            {
                                //For Rate
                                dr.Cells["rate"].Value = dgvDetails.Rows[0].Cells["rate"].Value==null?"":dgvDetails.Rows[0].Cells["rate"].Value.ToString();
                                dr.Cells["unitPerRate"].Value = dgvDetails.Rows[0].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[0].Cells["unitPerRate"].Value.ToString();
                            }
                        }
                        isNoValueChange = false;

                        #endregion

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace on row 0's godown cell is marked handled. Up or Down in the batch column
        /// commits the typed batch and moves focus into the pick list, highlighting its selected
        /// value when set, or else the first item; with an empty list, the index assignment throws
        /// and the catch shows the message.
        /// </summary>
        private void dgvDetails_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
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
                if ((e.KeyCode == Keys.Down||e.KeyCode==Keys.Up) && dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                {
                    dgvDetails.EndEdit();
                    listFcz = true;
                    lstbxBatch.Focus();
                    if (lstbxBatch.SelectedValue != null)
                    {
                        lstbxBatch.SelectedItem = lstbxBatch.SelectedValue;
                    }
                    else
                    {
                        lstbxBatch.SelectedIndex = 0;
                    }
                    e.Handled = true;
                    listFcz = false;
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
                string strClmnName = dgvDetails.Columns[e.ColumnIndex].Name;
                // Mono raises no RowsAdded for the grid's new row, reads the new row's cells as
                // empty until the row is used and makes the row again once the pop-up becomes an MDI
                // child, so the new row takes its defaults (row 0 its starting rate) on each entry.
                if (dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null)
                {
                    // isToSet is true only for row 0, so a recreated row 0 takes the sale rate
                    // while any other row takes the current rate.
                    isToSet = e.RowIndex == 0;
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(e.RowIndex, 1));
                    isToSet = false;
                }
                #region Rate

                if (strClmnName == "rate")
                {
                    // Only row 0's rate can be edited. Other rows show the rate copied from it.
                    // The column is not read-only as a whole: Mono edits no cell of a read-only column.
                    if (e.RowIndex == 0)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = false;
                    }
                    else
                    {
                        dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = true;
                    }
                }
                #endregion
                #region Batch
                // In the batch column, unless isFromPRPI is set or the row's background is
                // Cornsilk, the list is rebuilt and shown just below the cell. The cell rectangle
                // is in grid coordinates, so the grid's Left and Top are added to place the list
                // in the panel they share.
                if (strClmnName == "batch" && !isFromPRPI)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.Rows[e.RowIndex].DefaultCellStyle.BackColor != Color.Cornsilk)
                        {
                            FillBatchCombo();
                            System.Drawing.Point point;
                            point = new Point();
                            point.X = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left + dgvDetails.Left;
                            point.Y = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Bottom + dgvDetails.Top;
                            lstbxBatch.Visible = true;
                            lstbxBatch.Location = point;
                        }
                    }
                }
                else
                {
                    // Any other column, or a blocked batch cell, hides the list.
                    lstbxBatch.Visible = false;
                }
               
                #endregion
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The list and the picker were placed for the unscrolled cell, so both are hidden on
        /// scrolling.
        /// </summary>
        private void dgvDetails_Scroll(object sender, ScrollEventArgs e)
        {
            // Mono raises Scroll while the designer lays the grid out, before these exist.
            if (lstbxBatch != null)
                lstbxBatch.Visible = false;
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        /// <summary>
        /// Enter on the last row, the new one, when other rows exist above it, jumps to Save
        /// instead of moving within the grid. That happens when the row's first key cell is empty
        /// and current, or when the amount cell is current. The key cell is godown when godowns are
        /// maintained, else batch when shown, else rate.
        /// </summary>
        private void dgvDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        if (dgvDetails.Rows.Count > 1) if (dgvDetails.CurrentRow.Index == dgvDetails.Rows.Count - 1)
                        {
                            #region For the new row
                            bool isMove = false;
                            if (SettingsInfo._maintainGodown)
                            {
                                if ((dgvDetails.CurrentRow.Cells["godown"].Value == null ? "" : dgvDetails.CurrentRow.Cells["godown"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                                {
                                    isMove = true;
                                }
                            }
                            else if (dgvDetails.Columns["batch"].Visible)
                            {
                                if ((dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["batch"])
                                {
                                    isMove = true;
                                }
                            }
                            else if ((dgvDetails.CurrentRow.Cells["rate"].Value == null ? "" : dgvDetails.CurrentRow.Cells["rate"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["rate"])
                                isMove = true;
                            // Enter on the new row's amount cell always leaves for Save.
                            if (dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["amount"])
                            {
                                isMove = true;
                            }
                            if (isMove)
                            {
                                btnSave.Focus();
                                dgvDetails.ClearSelection();
                                // CurrentCell is set to null so that no grid cell stays current
                                // while Save has focus, and Handled stops the grid's own Enter
                                // move.
                                dgvDetails.CurrentCell = null;
                                e.Handled = true;
                            }
                            #endregion
                        }
                    }
                    else if ((e.KeyCode == Keys.Down||e.KeyCode==Keys.Up) && dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                    {
                        // The same hand-over to the list as in KeyUp; EndEdit first commits the
                        // typed batch so the list matches it.
                        dgvDetails.EndEdit();
                        listFcz = true;
                        lstbxBatch.Focus();
                        if (lstbxBatch.SelectedValue != null)
                        {
                            lstbxBatch.SelectedItem = lstbxBatch.SelectedValue;
                        }
                        else
                        {
                            lstbxBatch.SelectedIndex = 0;
                        }
                        e.Handled = true;
                        listFcz = false;
                    } 
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void lstbxBatch_MouseClick(object sender, MouseEventArgs e)
        {
            lstbxBatch_DoubleClick(sender,e);
        }

        /// <summary>
        /// Each time a text cell starts editing, its editing control is stored and given the
        /// key-press filter below.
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
        /// Filters typing. Qty and rate accept only digits and backspace, and in every text column
        /// the decimal point is inserted by this code, at most once. A point typed into empty text
        /// becomes 0. with the caret at the end; otherwise the point replaces the selection.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell != null)
                {
                    string strText = dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name;
                    if (strText == "qty" || strText == "rate")
                    {

                        if (Char.IsNumber(e.KeyChar) == false)
                        {
                            e.Handled = true;
                        }
                    }
                    // Backspace (character 8) is let through after the digit test has blocked it.
                    if (e.KeyChar == 8)
                        e.Handled = false;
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
        /// When isFromPRPI is set, only quantity can be edited. A godown cell that starts editing
        /// while empty first takes the first godown in its list. While the grid has focus, the
        /// multi-column picker is sized and placed over the cell, filled with the product's godowns
        /// for the branch and set to the cell's value.
        /// </summary>
        private void dgvDetails_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string strClmnName=dgvDetails.Columns[e.ColumnIndex].Name;
                if (strClmnName != "qty" && isFromPRPI)
                {
                    e.Cancel = true;
                    
                }
                else
                {
                    if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                    {
                        if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            //Select first entry if this cell is initially edited
                            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];
                            DataTable dt;
                            dt = ((DataTable)cell.DataSource);
                            if (dt != null && dt.Rows.Count != 0)
                            {
                                dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dt.Rows[0]["godownId"].ToString();
                            }

                        }
                    }

                    if (dgvDetails.Focused && dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                    {
                        // The row and the column are stretched to the picker's size so that it
                        // covers the cell; CellEndEdit restores the row height.
                        dgvDetails.Rows[e.RowIndex].Height = mcmbObj.Height;
                        dgvDetails.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                        mcmbObj.Location = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                        mcmbObj.Visible = true;
                        objTransactionsGeneralFill.FillGodownMultiComboForGridCellByPrdAndBranch(mcmbObj, dgvDetails, strProductCode, PublicVariables._branchId, "godown", e.RowIndex);
                        if (dgvDetails.CurrentCell.Value != null)
                        {
                            if (dgvDetails.CurrentCell.Value.ToString() != "")
                            {
                                mcmbObj.SelectedValue = dgvDetails[e.ColumnIndex, e.RowIndex].Value.ToString();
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
        #endregion        

        #region Linklabel Event

        /// <summary>
        /// Removes the current row when other rows exist; when only the new row is left, it clears
        /// the grid if that row's amount is set. It does nothing while the check column cell is
        /// current, and asks first when confirmation messages are on.
        /// </summary>
        private void btnRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvDetails.SelectedCells.Count > 0 && dgvDetails.CurrentRow != null)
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
            catch (Exception ex)
            {
                DravitroMessage.Show("GB27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region GroupBox Functions
        /// <summary>
        /// CurrentCell = null ends any edit in progress, which pushes the typed value through the
        /// value-changed checks before EverythingOk reads the check marks.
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

        /// <summary>
        /// Leaving the grid hides the batch list, unless focus is moving into the list itself.
        /// </summary>
        private void dgvDetails_Leave(object sender, EventArgs e)
        {
            if (!listFcz)
            {
                lstbxBatch.Visible = false;
            }
        }

        /// <summary>
        /// Backspace on Save steps back to the amount cell of the last row, the new row.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
{
    try
    {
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

        /// <summary>
        /// Backspace on Close steps back to Save, continuing the backward chain from Save to the
        /// grid.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Writes the highlighted batch into the current cell when the cell is empty, or when the
        /// cell text has the same length as the item. After the case-insensitive prefix match,
        /// equal length changes only the letter case. Example: typing b1 selects B1 and the cell
        /// becomes B1, while typing b leaves b as typed with B1 highlighted.
        /// </summary>
        private void lstbxBatch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstbxBatch.SelectedItem != null && dgvDetails.CurrentCell != null)
                {
                    if (dgvDetails.CurrentCell.Value != null)
                    {
                        if (dgvDetails.CurrentCell.Value.ToString().Length == lstbxBatch.SelectedItem.ToString().Length)
                        {
                            dgvDetails.CurrentCell.Value = lstbxBatch.SelectedItem.ToString();
                        }
                    }
                    else
                    {
                        dgvDetails.CurrentCell.Value = lstbxBatch.SelectedItem.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Combo and text cells are committed on every change, so CellValueChanged runs while the
        /// user is still typing; the amount updates as digits are typed, and the batch pick list
        /// follows each keystroke.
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

        /// <summary>
        /// For godown, the picker's choice becomes the cell value, and a null choice on a saved row
        /// marks it with an x; the row height is restored and the picker hidden. For the rate of
        /// row 0, the committed rate becomes dCurrentSetRate, with blank read as 0, for rows added
        /// later.
        /// </summary>
        private void dgvDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "godown")
                {
                    dgvDetails.CurrentCell.Value = mcmbObj.SelectedValue;
                    if (mcmbObj.SelectedValue == null)
                    {
                        if (!dgvDetails.Rows[e.RowIndex].IsNewRow)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "x";
                        }
                    }
                    DataTable dt = (DataTable)mcmbObj.DataSource;

                    dgvDetails.CurrentRow.Height = dgvDetails.RowTemplate.Height;

                    mcmbObj.Visible = false;
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                {
                    if (e.RowIndex == 0)
                    {
                        if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            dCurrentSetRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        }
                    } 
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Gives each added row the default units and a starting rate. While the form is shown from
        /// the sale form, row 0 takes the sale rate; any other row takes row 0's last rate when it
        /// is non-zero. Example: with dCurrentSetRate 8, a new row 3 starts with rate 8, written
        /// with value-change checks suppressed.
        /// </summary>
        private void dgvDetails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (strDefaultUnitId != "")
                {
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                }
              if (strProductCode != "" && isToSet && e.RowIndex == 0)
                {
                    if (isFromPettySale)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dSalesRate.ToString();
                    }
                }
              else if (e.RowIndex != 0 && dCurrentSetRate != 0)
              {
                  isNoValueChange = true;
                  dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dCurrentSetRate.ToString();
                  isNoValueChange = false;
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
