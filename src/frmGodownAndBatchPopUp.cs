/*
 * Lets the user split one product's quantity across godown and batch rows in a pop-up grid, each
 * row with dates, quantity, free quantity, units and a rate; one of four entry forms opens it. A
 * CallFrom method records the caller and its flag, then DoWhenComingFromOtherForm shows the form,
 * which runs Load and InitialSettings, and copies the passed DataTable into the grid. Edits flow
 * through CellValueChanged, which checks dates, looks up batches, converts units, recomputes
 * amounts, copies row 0's rate to every row and marks incomplete rows "x". Saving runs
 * EverythingOk, then Save rebuilds the table and closes, and FormClosing hands the table back to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Holds per-instance state for one product: the caller reference and its flag, the table
    /// shared with the caller, default ids read when the godown and unit lists are filled, and
    /// values that OkRowChecking leaves behind for CellValueChanged to read. A CallFrom method must
    /// set the caller fields and the product code before the form is first shown, because Load
    /// reads them.
    /// </summary>
    class frmGodownAndBatchPopUp : Form
    {
        #region Variable Decelaration

        /// <summary>
        /// Caller references; each CallFrom method stores only its own, and CheckWhenQuiting uses
        /// the one whose isFrom flag is set.
        /// </summary>
        frmMaterialReceipt frmMaterialReceipt;
        frmDeliveryNote objfrmDeliveryNote;
        frmDamageStock objfrmDamage;
        frmPhysicalStock objfrmStock;
        /// <summary>
        /// Table received from the caller and handed back on close. Save clears and refills its
        /// rows, and DatatableColumnAdd replaces it when the received table has no columns, so Save
        /// always has the eleven named columns to write into.
        /// </summary>
        DataTable dtblDtls;
        /// <summary>
        /// Editing text box of the cell being edited, kept so TextBoxCellEditControlKeyPress can
        /// read and rewrite its text when '.' or '-' is typed.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Overlay combo for picking a godown; created in InitialSettings and added to the grid's
        /// own controls so cell display rectangles can position it directly. It is null until Load
        /// runs, which is why the scroll handler checks it.
        /// </summary>
        MultiColumnComboBox mcmbObj;

        /// <summary>
        /// Data-access helpers used for batch lookups, date checks, combo filling, unit conversion
        /// factors, product rates and details, and the used-quantity and reference checks on
        /// delivery note and material receipt lines.
        /// </summary>
        BatchSP SPBatch = new BatchSP();
        OtherDateValidationFunction objDate = new OtherDateValidationFunction();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        ProductSP SPProduct = new ProductSP();
        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();

        /// <summary>
        /// Product being edited. It must be set before the form is shown, because Load fills the
        /// unit list, reads batch permission and fetches the purchase rate from it.
        /// </summary>
        string strProductCode = "";
        /// <summary>
        /// Unit id returned when the unit columns are filled. New rows get it in both unit cells,
        /// and unit conversions put it back after changing qty or rate; when it is empty, new rows
        /// are left without units.
        /// </summary>
        string strDefaultUnitId = "";
        /// <summary>
        /// Godown id returned when the godown column is filled, used for incoming rows whose godown
        /// is empty.
        /// </summary>
        string strDefaultGdnId = "";
        /// <summary>
        /// Ids of saved rows removed in RemoveRow or EverythingOk, appended in removal order; the
        /// array has a fixed 100 slots and the index counts the entries written so far.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Rate handed in by the delivery note; RowsAdded writes it into row 0 as the starting
        /// rate.
        /// </summary>
        decimal dSalesRate = 0;
        /// <summary>
        /// Rate last set on row 0. RowsAdded copies it into each later row when it is non-zero;
        /// DoWhenComingFromOtherForm and a row-0 rate edit in CellEndEdit update it.
        /// </summary>
        decimal dCurrentSetRate = 0;

        /// <summary>
        /// True only while the form is being shown from DoWhenComingFromOtherForm and while
        /// CellEnter rebuilds row 0's defaults. It lets RowsAdded write the starting rate into row
        /// 0, and it makes OkRowChecking skip so half-filled rows are not marked during loading.
        /// </summary>
        bool isToSet = false;
        /// <summary>
        /// Keeps Load's setup from running twice, which would clear the grid that has already been
        /// filled from the caller's table.
        /// </summary>
        bool isLoaded = false;
        /// <summary>
        /// Caller flags, each set by its own CallFrom method. They choose the starting-rate source
        /// in RowsAdded, the reference and used-quantity checks, and which caller CheckWhenQuiting
        /// returns to.
        /// </summary>
        bool isFromDeliveryNote = false;
        bool isFromDamageStock = false;
        bool isFromPhysicalStock = false;
        bool isFromMaterialReceipt = false;
        /// <summary>
        /// While true, OkRowChecking leaves the check cell untouched, so a row whose check is being
        /// cleared to "" is not immediately re-marked "x".
        /// </summary>
        bool isRemove = false;//when the current cell value become null

        /// <summary>
        /// Values parsed from a row by the last OkRowChecking call; CellValueChanged reads them
        /// right after calling it, for unit conversion and amount. Nested CellValueChanged calls
        /// raised by writes to the row reassign them.
        /// </summary>
        string strUnitPerQtyId = "";
        string strUnitPerRateId = "";
        decimal dQty = 0;
        decimal dRate = 0;

        /// <summary>
        /// Set around programmatic writes such as rate copying and clearing the new row's check, so
        /// CellValueChanged ignores those changes instead of re-running its checks and copying
        /// again.
        /// </summary>
        bool isNoValuechange = false;//this bool is to prevent changes in value
        /// <summary>
        /// True while focus is moved to the batch list on purpose, so the grid's Leave handler
        /// leaves the list visible. The double-click handler sets it and does not reset it.
        /// </summary>
        bool listFcz = false;
        private Panel panel1;
        private Panel panel2;
        private dgv.DataGridViewEnter dgvDetails;
        private LinkLabel btnRemove;
        private Panel panel4;
        private Button btnSave;
        private Panel panel3;
        private Button btnClose;
        private ListBox lstbxBatch;
        private DataGridViewTextBoxColumn id;
        private DataGridViewTextBoxColumn referSub;
        private DataGridViewTextBoxColumn check;
        private DataGridViewComboBoxColumn godown;
        private DataGridViewTextBoxColumn batch;
        private DataGridViewTextBoxColumn mfd;
        private DataGridViewTextBoxColumn expd;
        private DataGridViewTextBoxColumn qty;
        private DataGridViewTextBoxColumn freeQty;
        private DataGridViewComboBoxColumn unitPerQty;
        private DataGridViewTextBoxColumn rate;
        private DataGridViewComboBoxColumn unitPerRate;
        private DataGridViewTextBoxColumn amount;
        private System.ComponentModel.IContainer components = null;
       
        #endregion

        #region Constructor
        /// <summary>
        /// Builds only the controls; grid setup waits for Load, which runs when a CallFrom method
        /// shows the form after setting the product code.
        /// </summary>
        public frmGodownAndBatchPopUp()
        {
           
            InitializeComponent();
        }
        #endregion

        #region UserDefinedFunctions


        /// <summary>
        /// Opens the pop-up for a material receipt line. The flag is set before loading, so
        /// RowsAdded takes the product's purchase rate for row 0 and edits check used quantities
        /// against material receipt lines.
        /// </summary>
        public void CallFromMaterialReceipt(frmMaterialReceipt frm, string strCode, DataTable dtbl)
        {
            try
            {
                isFromMaterialReceipt = true;
                this.frmMaterialReceipt = frm;
                DoWhenComingFromOtherForm(strCode, dtbl);
                // Runs after loading, so with free quantity turned off in settings the column ends
                // up hidden even if an incoming row had a non-zero free quantity that made it
                // visible.
                if (!SettingsInfo._freeQuantity) dgvDetails.Columns["freeQty"].Visible = false;
               
            }
            catch (Exception ex)
            {
                // Each handler reports its exception with its own code prefix and leaves the form
                // as it is; material receipt and delivery note entry both use GB1.
                DravitroMessage.Show("GB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the pop-up for a delivery note line; drate must be stored before
        /// DoWhenComingFromOtherForm, because showing the form sets row 0's rate from it.
        /// </summary>
        public void CallFromDeliveryNote(frmDeliveryNote frm, string strCode, DataTable dtbl,decimal drate)
        {
            try
            {
                dSalesRate = drate;
                isFromDeliveryNote = true;
                objfrmDeliveryNote = frm;
                DoWhenComingFromOtherForm(strCode, dtbl);
                if (!SettingsInfo._freeQuantity) dgvDetails.Columns["freeQty"].Visible = false;
              
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the pop-up for a damage stock line. Free quantity is always hidden after loading,
        /// and RowsAdded uses the purchase rate for row 0.
        /// </summary>
        public void CallFromDamageStock(frmDamageStock frm, string strCode, DataTable dtbl)
        {
            try
            {
                isFromDamageStock = true;                
                objfrmDamage = frm;
                DoWhenComingFromOtherForm(strCode, dtbl);
                dgvDetails.Columns["freeQty"].Visible = false;
               
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the pop-up for a physical stock line, handled like damage stock: free quantity is
        /// hidden and the purchase rate is the starting rate. No reference check is made when its
        /// rows are removed.
        /// </summary>
        public void CallFromPhysicalStock(frmPhysicalStock frm, string strCode, DataTable dtbl)
        {
            try
            {
                isFromPhysicalStock = true;             
                objfrmStock = frm;
                DoWhenComingFromOtherForm(strCode, dtbl);
                dgvDetails.Columns["freeQty"].Visible = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows the form and copies each incoming row into the grid, one grid row per table row,
        /// in table order; the caller flag must already be set. Each Rows.Add puts the row just
        /// before the grid's new row, so the row being filled is always Count - 2: an empty grid
        /// has one new row, Count becomes 2 after Add, and index 0 is the row filled.
        /// </summary>
        public void DoWhenComingFromOtherForm(string strCode, DataTable dtbl)
        {
            try
            {
                strProductCode = strCode;
                // Showing raises Load the first time, which fills the combos and gives row 0 its
                // defaults; isToSet makes that row-0 pass write the starting rate and keeps
                // OkRowChecking from marking rows.
                isToSet = true;
                this.Show();
                isToSet = false;
                // Stored after showing, so CheckWhenQuiting returns this same table object when
                // the form is closed without saving.
                dtblDtls = dtbl;
                foreach (DataRow dr in dtblDtls.Rows)
                {
                    dgvDetails.Rows.Add();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["id"].Value = dr["id"].ToString();
                    // An empty godown falls back to the default godown that InitialSettings
                    // obtained.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["godown"].Value = dr["godown"].ToString() == "" ? strDefaultGdnId : dr["godown"].ToString();
                    //if batch combo is visible then
                    if (dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Visible)
                    {
                        // The batch branch of CellValueChanged works on CurrentRow and CurrentCell
                        // rather than on the event's row, so the batch cell of the row being
                        // filled must be current before its value is set below.
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    //we have to show batch feilds if data is present and from second time onward batch feilds are visibled
                    else if ((dr["batch"].ToString() == "" ? "NA" : dr["batch"].ToString()) != "NA")
                    {
                        // Batch columns hidden by InitialSettings are shown once an incoming row
                        // carries a real batch; later rows then take the first branch.
                        dgvDetails.Columns["batch"].Visible = true;
                        dgvDetails.Columns["mfd"].Visible = true;
                        dgvDetails.Columns["expd"].Visible = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    // An empty batch is stored as "NA". Setting it raises CellValueChanged, whose
                    // batch branch clears and locks the dates for "NA" or looks up a stored batch,
                    // so the incoming dates are written only after this.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString() == "" ? "NA" : dr["batch"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["mfd"].Value = dr["mfd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["expd"].Value = dr["expd"].ToString();
                    // Each of these writes raises CellValueChanged and OkRowChecking; the rate is
                    // written last, so the row's final check mark reflects every field.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["qty"].Value = dr["qty"].ToString();
                    //in MTR and Damage and Physical stock, freequantity is not visible
                    //so , in MTR alone, freeqty must be visible
                    //because of that ,in this function freeqty is brought before rate and unit fields
                    //because visiblecell must be focussed
                    if (!dgvDetails.Columns["freeQty"].Visible && decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        dgvDetails.Columns["freeQty"].Visible = true;
                    }
                    // decimal.Parse in the test above needs a numeric freeQty; an empty or
                    // non-numeric value throws to this method's catch, and the rows after it are
                    // not loaded.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    // Both unit cells take the default unit. These writes raise CellValueChanged,
                    // which runs the unit branch with the default unit and the qty already in the
                    // row.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerQty"].Value = strDefaultUnitId;
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerRate"].Value = strDefaultUnitId;

                    //rate and unitPerRate are focussed
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"];

                    // The incoming rate must parse as a decimal; it becomes dCurrentSetRate, so
                    // rows added later in the grid start with it.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dCurrentSetRate = decimal.Parse(dr["rate"].ToString());
                    //to set other rows also with same rate
                    if (dgvDetails.Rows.Count - 2 == 0)
                    {
                        // Only after the first row is filled: every other row, including the
                        // grid's new row, gets that rate, and the new row's check is cleared under
                        // isNoValuechange so it is not left marked.
                        foreach (DataGridViewRow row in dgvDetails.Rows)
                        {
                            if (row.Index != 0)
                            {
                                row.Cells["rate"].Value = dCurrentSetRate;
                            }
                            if (row.IsNewRow)
                            {
                                isNoValuechange = true;
                                row.Cells["check"].Value ="";
                                isNoValuechange = false;
                            }
                        }
                    }
                }

                // A table with no columns has no rows to copy; it is replaced by one with the
                // expected columns so that Save can add rows to it.
                if (dtblDtls.Columns.Count == 0)
                {
                    DatatableColumnAdd();
                }
                // Focus lands on the first visible of godown, batch or qty in row 0.
                InitialFocusToGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Hands the current table back to whichever caller flag is set, checked in the order
        /// material receipt, delivery note, damage stock, physical stock. It runs on every close,
        /// so closing without Save returns the table as it was received, and the caller never
        /// receives null. The caller is re-enabled before Activate and its callback so it can take
        /// focus again.
        /// </summary>
        public void CheckWhenQuiting()
        {
            //in case of null , dtblDtls will be set
            try
            {
                if (isFromMaterialReceipt)
                {
                    if (dtblDtls == null) dtblDtls = new DataTable();
                    this.frmMaterialReceipt.Enabled = true;
                    this.frmMaterialReceipt.Activate();
                    this.frmMaterialReceipt.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmMaterialReceipt.BringToFront();
                }
                else if (isFromDeliveryNote)
                {
                    if (dtblDtls == null) dtblDtls = new DataTable();
                    objfrmDeliveryNote.Enabled = true;
                    objfrmDeliveryNote.Activate();
                    objfrmDeliveryNote.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmDeliveryNote.BringToFront();
                }
                else if (isFromDamageStock)
                {
                    if (dtblDtls == null) dtblDtls = new DataTable();
                    objfrmDamage.Enabled = true;
                    objfrmDamage.Activate();
                    objfrmDamage.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmDamage.BringToFront();
                }
                else if (isFromPhysicalStock)
                {
                    if (dtblDtls == null) dtblDtls = new DataTable();
                    objfrmStock.Enabled = true;
                    objfrmStock.Activate();
                    objfrmStock.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmStock.BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Replaces dtblDtls with an empty table of eleven untyped columns whose names match the
        /// cells Save writes; any rows in the previous table are dropped.
        /// </summary>
        public void DatatableColumnAdd()
        {
            try
            {
                //to return datatable function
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
        #endregion

        #region FunctionCall

        /// <summary>
        /// Grid setup, run once from Load after strProductCode is set. The godown and unit columns
        /// are filled first, because the default ids they return are needed when the grid is
        /// cleared and its new row gets defaults. Columns are hidden last: godown when godowns are
        /// not kept, and batch with its dates unless both the product and the settings allow
        /// batches.
        /// </summary>
        public void InitialSettings()
        {
            try
            {
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                // Added to the grid's own controls, so cell display rectangles, which are in grid
                // coordinates, can place it without conversion.
                dgvDetails.Controls.Add(mcmbObj);
                //Fill comboboxes
                strDefaultGdnId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godown);
                strDefaultUnitId = objTransactionsGeneralFill.FillUnitsOfProductToGridComboColumn(dgvDetails, strProductCode);
                dgv.ComboCells(dgvDetails);
                // Product details are read here only for AllowBatch, which decides below whether
                // the batch columns show.
                InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);

                dgvDetails.Rows.Clear();//if it is not done,one blank row will remain
                // Mono raises no RowsAdded for the new row that Clear leaves.
                if (dgvDetails.Rows[0].Cells["unitPerQty"].Value == null)
                {
                    // Gives the remaining new row its default units, and row 0's starting rate
                    // when isToSet is on, since RowsAdded was not raised for it.
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(0, 1));
                }
                // The check column stays in view when the grid scrolls sideways.
                dgvDetails.Columns["check"].Frozen = true;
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

        #region ListboxFunctions
        /// <summary>
        /// Rebuilds the batch list: every stored batch name, then each batch typed in the grid that
        /// is not already listed, compared without regard to case. With stored B1 and grid values
        /// b1 and B2, the list becomes B1, B2. "NA" and a partly typed batch are added too, since
        /// every non-empty grid batch counts.
        /// </summary>
        public void FillBatchCombo()
        {//batch combo
            try
            {
                lstbxBatch.Items.Clear();
                DataTable dtblcombo = new DataTable();
                dtblcombo = SPBatch.BatchViewAll();
                if (dtblcombo.Rows.Count != 0)
                {
                    foreach (DataRow item in dtblcombo.Rows)
                    {
                        // ItemArray[1] is taken as the batch name, so the position of that column
                        // in BatchViewAll's result matters here.
                        lstbxBatch.Items.Add(item.ItemArray[1]);
                    }
                }
                //for adding paraticular batch also
                bool isAdded;
                foreach (DataGridViewRow row in dgvDetails.Rows)
                {
                    if ((row.Cells["batch"].Value == null ? "" : row.Cells["batch"].Value.ToString()) != "")
                    {
                        isAdded = false;
                        for (int i = 0; i < lstbxBatch.Items.Count; i++)
                        {
                            if (string.Compare(row.Cells["batch"].Value.ToString(), lstbxBatch.Items[i].ToString(), true) == 0)
                            {
                                isAdded = true;
                            }
                        }
                        if (!isAdded)
                        {
                            lstbxBatch.Items.Add(row.Cells["batch"].Value.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Removal

        /// <summary>
        /// Removes the current row, or clears it when it is the grid's new row, then puts the
        /// cursor back in the same column. For material receipt and delivery note, a saved row
        /// (non-empty id) whose id is referenced elsewhere is refused; otherwise its id is recorded
        /// in strArrOfRemove before removal. Damage and physical stock rows are never refused.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                //ensuring id is present in referal table or not
                bool isToContinue = true;
                // The column is saved now because removal moves CurrentRow; it is restored on the
                // row that becomes current.
                int inrmvCurrentIndex = dgvDetails.CurrentCell.ColumnIndex;
                if (!dgvDetails.Rows[dgvDetails.CurrentRow.Index].IsNewRow)
                {
                    //this is in order to save the order of removal,so that we can return the id's in same order
                    if ((dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value == null ? "" : dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString()) != "")
                    {
                        // The reference check runs only for the caller matching its flag; a true
                        // result blocks removal and shows a message instead.
                        if (isFromMaterialReceipt && SPMaterialReceiptDetails2.MaterialReceiptDetails2ReferenceCheck(dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString()))
                        {
                            isToContinue = false;
                        }
                        else if (isFromDeliveryNote && SPDeliveryNoteDetails2.DeliveryNoteDetails2ReferenceCheck(dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString()))
                        {
                            isToContinue = false;
                        }
                        else
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }   
                    }
                    if (isToContinue)
                    {
                        dgvDetails.Rows.RemoveAt(dgvDetails.CurrentRow.Index);
                        // Removing the last data row can leave no current row, in which case the
                        // cursor and focus are not restored.
                        if (dgvDetails.CurrentRow != null)
                        {
                            dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[inrmvCurrentIndex];
                            dgvDetails.Focus();//scroll action is there..inorder to avoid it,focus is made
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    
                }
                else
                {
                    //clear all fields
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["batch"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["expd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["mfd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["freeQty"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["qty"].Value = "";
                    // Combo cells are fetched before their values change; after a value is nulled,
                    // the cell's DataSource is set again from its column so the list still offers
                    // every item.
                    DataGridViewComboBoxCell combo2 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index]);
                    DataGridViewComboBoxCell combo3 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index]);
                    DataGridViewComboBoxCell combo4 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index]);                    
                    // The godown value is cleared before the cell's DataSource is reset.
                    dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index].Value = null;
                    combo4.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;
                    // Unit cells get the default unit back when one is known; with no default they
                    // keep their old ids.
                    if (strDefaultUnitId != "")
                    {
                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                    }
                    combo2.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                    combo3.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;                    
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["amount"].Value = "";
                    // With isRemove set, the OkRowChecking run by this write does not mark the
                    // cleared row, so its check stays empty.
                    isRemove = true;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[inrmvCurrentIndex];
                    dgvDetails.Focus();//scroll action is there..inorder to avoid it,focus is made
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region MFDandEXPD
        /// <summary>
        /// Keeps dates consistent among rows with the current row's batch, ignoring empty and "NA"
        /// batches. For each other row with the same batch text, an empty date on the current row
        /// is filled from that row, and a date present on the current row is copied onto that row.
        /// Example: a current B1 row with a blank mfd takes another B1 row's mfd, and if it has an
        /// expd, the other row's expd is overwritten with it.
        /// </summary>
        public void MFDandEXPDSettings()
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    string strBatch = dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString();
                    string strmfd = dgvDetails.CurrentRow.Cells["mfd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["mfd"].Value.ToString();
                    string strExpd = dgvDetails.CurrentRow.Cells["expd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["expd"].Value.ToString();
                    if (strBatch != "" && strBatch != "NA")
                    {
                        foreach (DataGridViewRow row in dgvDetails.Rows)
                        {
                            if (row.Index != dgvDetails.CurrentRow.Index)
                            {
                                // Batch names are compared case-sensitively here, unlike the
                                // lookup in the batch list.
                                if (strBatch == (row.Cells["batch"].Value == null ? "" : row.Cells["batch"].Value.ToString()))
                                {
                                    if (strmfd == "")
                                    {
                                        if ((row.Cells["mfd"].Value == null ? "" : row.Cells["mfd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["mfd"].Value = row.Cells["mfd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        row.Cells["mfd"].Value = strmfd;
                                    }
                                    if (strExpd == "")
                                    {
                                        if ((row.Cells["expd"].Value == null ? "" : row.Cells["expd"].Value.ToString()) != "")
                                        {
                                            dgvDetails.CurrentRow.Cells["expd"].Value = row.Cells["expd"].Value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        row.Cells["expd"].Value = strExpd;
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
        #endregion

        #region Validation
        /// <summary>
        /// Focuses the grid and makes row 0's first entry current: godown if shown, else batch if
        /// shown, else qty. Row 0 always exists because the grid keeps a new row.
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
        /// Scores the row in e and marks it "x" in the check column when it is incomplete; it does
        /// nothing while isToSet is on. Each satisfied field adds one, hidden godown, batch or date
        /// columns count as satisfied, and a full row scores 6. Fields that fail to parse are
        /// blanked, or set to 0 for free quantity. It also leaves dQty, dRate and both unit ids in
        /// fields for CellValueChanged.
        /// </summary>
        public void OkRowChecking(DataGridViewCellEventArgs e)
        {
            try
            {
                if (!isToSet)
                {
                    strUnitPerQtyId = "";
                    strUnitPerRateId = "";
                    dQty = 0;
                    dRate = 0;
                    string godown = "";
                    string batch = "";
                    DateTime mfd, expd;
                    decimal amount = 0;
                    int count = 0;
                    try
                    {
                        // A null godown makes ToString throw; the empty catch then leaves it
                        // uncounted.
                        if (dgvDetails.Columns["godown"].Visible)
                        {
                            godown = dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString();
                            if (godown != "")
                                count++;
                        }
                        else
                        {
                            count++;
                        }
                    }
                    catch { ; }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            batch = dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString();
                            if (batch != "") count++;
                        }
                        else
                        {
                            count++;
                        }
                    }
                    catch
                    {
                        ;
                    }
                    try
                    {
                        // Dates count when they parse, or always when the batch columns are
                        // hidden; an empty or unparsable date is blanked, and writing "" here
                        // raises CellValueChanged for that cell again.
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            mfd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString());
                        }
                        count++;
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value = "";
                    }
                    try
                    {
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            expd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString());
                        }
                        count++;
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                    }
                    try
                    {
                        // Free quantity is only normalised: anything that does not parse becomes
                        // 0, and it then takes part in the qty test below.
                        decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = 0;
                    }
                    try
                    {
                        dQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["qty"].Value.ToString());
                        // Qty scores when qty or free quantity is non-zero, so a free-only row
                        // with qty 0 still passes this test.
                        if (dQty != 0 || decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString()) != 0)
                        {
                            count++;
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
                    catch { ;}
                    try
                    {
                        strUnitPerRateId = dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                    }
                    catch { ;}
                    try
                    {
                        dRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                        // Rate scores when it is non-zero, or when qty is 0, so a row with qty 0
                        // and rate 0 also scores.
                        if (dRate != 0 || dQty == 0)
                        {
                            count++;
                        }
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = "";
                    }
                    try
                    {
                        amount = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                    }
                    catch
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = "";
                    }

                    if (!isRemove)
                    {
                        // && binds before ||. A row passes with score 6, with 4 when its batch is
                        // "NA" (godown, batch, qty and rate, since "NA" rows have no dates), or
                        // with 0 when it is the untouched new row. Example: godown G, batch NA, no
                        // dates, qty 5, rate 10 scores 4 and passes; the same row with batch B1
                        // also scores 4 and gets "x". With batch hidden, batch stays "", so only 6
                        // passes.
                        if (count == 4 && batch == "NA" || count == 6 || count == 0 && dgvDetails.Rows[e.RowIndex].IsNewRow)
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
        /// Marks the row above a newly added row with a "+" header and an "x" check when its
        /// visible godown and batch are not both filled. The needed score is the number of those
        /// two columns shown: with both shown, a row with a batch but no godown scores 1 and is
        /// marked; with neither shown, nothing is marked. It only sets marks and never clears them.
        /// </summary>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            string strBatch = "";
            string strGodwn = "";
            int count = 0;
            try
            {
                if (dgvDetails.Columns["batch"].Visible)
                {
                    strBatch = dgvDetails.Rows[inIndex].Cells["batch"].Value.ToString();
                    if (strBatch != "")
                    {
                        count++;
                    }
                }
            }
            catch { ;}
            try
            {
                if (dgvDetails.Columns["godown"].Visible)
                {
                    strGodwn = dgvDetails.Rows[inIndex].Cells["godown"].Value.ToString();
                    if (strGodwn != "")
                    {
                        count++;
                    }
                }
            }
            catch { ;}
            if ((count != 2 && dgvDetails.Columns["godown"].Visible && dgvDetails.Columns["batch"].Visible) || (count != 1 && (dgvDetails.Columns["godown"].Visible != dgvDetails.Columns["batch"].Visible)))
            {
                dgvDetails.Rows[inIndex].HeaderCell.Value = "+";
                dgvDetails.Rows[inIndex].Cells["check"].Value = "x";
                dgvDetails["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// Validates the grid before saving and returns whether Save may run. It first counts
        /// complete non-new rows (check not "x"); with none, it warns and focuses row 0. Otherwise,
        /// if any row is marked, it lists those rows and asks whether to continue: yes drops the
        /// marked rows, no focuses the first empty or zero field of the first marked row. Last, it
        /// rejects duplicate godown and batch keys among complete rows; any exception counts as
        /// failure.
        /// </summary>
        public bool EverythingOk()
        {
            bool isActive = true;//to return
            try
            {
                //if there is any invalid entry,check-cell will be true
                int inInvalidDetailsCount = 0;
                // inInvalidDetailsCount ends up as the number of non-new rows whose check is not
                // "x", so zero means there is no complete row.
                foreach (DataGridViewRow row in dgvDetails.Rows)
                {
                    if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) != "x")
                    {
                        if (!row.IsNewRow)
                        {
                            inInvalidDetailsCount++;
                        }
                    }
                }
                if (inInvalidDetailsCount > 0)
                {
                    string strInvalidRows = "Rows ";
                    int inFoundCount = 0;
                    int inRowIndexToFcz = 0;
                    foreach (DataGridViewRow row in dgvDetails.Rows)
                    {
                        if ((row.Cells["check"].Value == null ? "" : row.Cells["check"].Value.ToString()) == "x")
                        {
                            isActive = false;
                            if (inFoundCount == 0)
                            {
                                // Row numbers are shown 1-based, and the first marked row is
                                // remembered for focusing. Example: marks on indexes 1 and 3 give
                                // "Rows 2, 4 contains invalid entries...".
                                strInvalidRows += Convert.ToString(row.Index + 1);
                                inRowIndexToFcz = row.Index;
                                inFoundCount++;
                            }
                            else
                            {
                                strInvalidRows += (", " + Convert.ToString(row.Index + 1));
                            }
                        }
                    }
                    if (!isActive)
                    {//if true then msgbox

                        strInvalidRows += " contains invalid entries. Do you want to continue?";
                        if (DravitroMessage.Show(strInvalidRows, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            isActive = true;
                            // On yes, marked saved rows are removed with their ids recorded, and a
                            // marked new row is blanked instead. i is stepped back after each
                            // marked row, so the row that slides into index i is checked; a
                            // blanked new row has an empty check on the retry and is passed.
                            // Example: row 0 marked, row 1 complete, row 2 new: row 0 goes, i
                            // returns to 0 and examines the former row 1.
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
                                        //if no value then clear all

                                        dgvDetails.Rows[i].Cells["qty"].Value = "";
                                        dgvDetails.Rows[i].Cells["rate"].Value = "";
                                        DataGridViewComboBoxCell combo1 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["godown"].Index, i]);
                                        dgvDetails[dgvDetails.Columns["godown"].Index, i].Value = null;
                                        combo1.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;
                                        DataGridViewComboBoxCell combo2 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["unitPerQty"].Index, i]);
                                        DataGridViewComboBoxCell combo3 = (DataGridViewComboBoxCell)(dgvDetails[dgvDetails.Columns["unitPerRate"].Index, i]);
                                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, i].Value = null;
                                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, i].Value = null;
                                        combo2.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                                        combo3.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;
                                        dgvDetails.Rows[i].Cells["amount"].Value = "";
                                        isRemove = true;
                                        dgvDetails.Rows[i].Cells["check"].Value = "";
                                        isRemove = false;
                                    }
                                    i--;
                                }
                            }
                        }
                        else
                        {
                            //setting focus
                            dgvDetails.Focus();
                            //godown focus
                            if (((dgvDetails.Rows[inRowIndexToFcz].Cells["godown"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["godown"].Value.ToString()) == "") && dgvDetails.Columns["godown"].Visible)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["godown"].Selected = true;
                            //batch focus
                            else if (((dgvDetails.Rows[inRowIndexToFcz].Cells["batch"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["batch"].Value.ToString()) == "") && dgvDetails.Columns["batch"].Visible)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["batch"].Selected = true;
                            //mfd focus
                            else if (((dgvDetails.Rows[inRowIndexToFcz].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["mfd"].Value.ToString()) == "") && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[inRowIndexToFcz].Cells["mfd"].ReadOnly)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["mfd"].Selected = true;
                            //expd focus
                            else if (((dgvDetails.Rows[inRowIndexToFcz].Cells["expd"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["expd"].Value.ToString()) == "") && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[inRowIndexToFcz].Cells["expd"].ReadOnly)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["expd"].Selected = true;
                            //qty focus
                            else if ((dgvDetails.Rows[inRowIndexToFcz].Cells["qty"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["qty"].Value.ToString()) == "")
                                dgvDetails.Rows[inRowIndexToFcz].Cells["qty"].Selected = true;
                            //qty focus.noe there may be a case of not null but 0. that must also be considered.so in both 1st and 2nd phase of qty ,its checked
                            else if (decimal.Parse(dgvDetails.Rows[inRowIndexToFcz].Cells["qty"].Value.ToString()) == 0)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["qty"].Selected = true;
                            //unitperqty focus
                            else if ((dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerQty"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerQty"].Value.ToString()) == "")
                                dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerQty"].Selected = true;
                            //rate focus
                            else if ((dgvDetails.Rows[inRowIndexToFcz].Cells["rate"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["rate"].Value.ToString()) == "")
                                dgvDetails.Rows[inRowIndexToFcz].Cells["rate"].Selected = true;
                            //rate focus
                            else if (decimal.Parse(dgvDetails.Rows[inRowIndexToFcz].Cells["rate"].Value.ToString()) == 0)
                                dgvDetails.Rows[inRowIndexToFcz].Cells["rate"].Selected = true;
                            //unitperrate focus
                            else if ((dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerRate"].Value.ToString()) == "")
                                dgvDetails.Rows[inRowIndexToFcz].Cells["unitPerRate"].Selected = true;
                        }
                    }
                }
                else
                {
                    // Reached when no non-new row is complete, including when the grid holds only
                    // its new row.
                    DravitroMessage.Show("Can't save details without atleast one entry with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    isActive = false;
                    dgvDetails.Focus();
                    if (dgvDetails.Columns["godown"].Visible)
                        dgvDetails.Rows[0].Cells["godown"].Selected = true;
                    else if (dgvDetails.Columns["batch"].Visible)
                        dgvDetails.Rows[0].Cells["batch"].Selected = true;
                    else
                        dgvDetails.Rows[0].Cells["qty"].Selected = true;
                }
                // Duplicate check over every pair of distinct complete non-new rows. The key
                // depends on which columns are shown: batch and godown together, batch alone, or
                // godown alone; with neither shown, no key is checked. Text is compared exactly,
                // so two rows with godown G1 and batch NA clash. The first clash shows a message,
                // selects that row's cell and stops both loops.
                if (isActive)
                {
                    //repetition of godown and batch combination
                    foreach (DataGridViewRow row1 in dgvDetails.Rows)
                    {
                        if (isActive)
                        {
                            if ((row1.Cells["check"].Value != null) && (!row1.IsNewRow))
                                if (row1.Cells["check"].Value.ToString() != "x")
                                {
                                    foreach (DataGridViewRow row in dgvDetails.Rows)
                                    {
                                        if ((row.Cells["check"].Value != null) && (!row.IsNewRow))
                                            if (row.Cells["check"].Value.ToString() != "x")
                                            {
                                                if (row1.Index != row.Index)
                                                {//if batch and godown are present
                                                    if (dgvDetails.Columns["batch"].Visible && dgvDetails.Columns["godown"].Visible)
                                                    {
                                                        if (row1.Cells["batch"].Value.ToString() == row.Cells["batch"].Value.ToString() && row1.Cells["godown"].Value.ToString() == row.Cells["godown"].Value.ToString())
                                                        {
                                                            isActive = false;
                                                            DravitroMessage.Show("Can't save details with repetition of godown and batch combination", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);//repetition cant save
                                                            dgvDetails.Focus();
                                                            row1.Cells["godown"].Selected = true;//to show the error
                                                            break;
                                                        }
                                                    }
                                                    //if batch is present
                                                    else if (dgvDetails.Columns["batch"].Visible)
                                                    {
                                                        if (row1.Cells["batch"].Value.ToString() == row.Cells["batch"].Value.ToString())
                                                        {
                                                            isActive = false;
                                                            DravitroMessage.Show("Can't save details with repetition of batch", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);//repetition cant save
                                                            dgvDetails.Focus();
                                                            row1.Cells["batch"].Selected = true;//to show the error
                                                            break;
                                                        }
                                                    }
                                                    //if godown is present
                                                    else if (dgvDetails.Columns["godown"].Visible)
                                                    {
                                                        if (row1.Cells["godown"].Value.ToString() == row.Cells["godown"].Value.ToString())
                                                        {
                                                            isActive = false;
                                                            DravitroMessage.Show("Can't save details with repetition of godown", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);//repetition cant save
                                                            dgvDetails.Focus();
                                                            row1.Cells["godown"].Selected = true;//to show the error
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
                            break;//break all lines
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation blocks the save.
                isActive = false;
                DravitroMessage.Show("GB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isActive;
        }
        #endregion


        /// <summary>
        /// Rebuilds dtblDtls from the grid, one table row per grid row with a non-empty qty, in
        /// grid order, so the blank new row is skipped. The table's columns must already exist,
        /// which DoWhenComingFromOtherForm ensures. Missing text becomes "", missing free quantity
        /// "0", and unit and rate cells must hold values. When opened by a caller, it then closes
        /// the form, and FormClosing returns the table.
        /// </summary>
        public void Save()
        {
            try
            {
                // Clearing first means rows removed from the grid no longer appear in the returned
                // table.
                dtblDtls.Rows.Clear();
                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["qty"].Value == null ? "" : dr.Cells["qty"].Value.ToString()) != "")
                    {
                        DataRow newrow = dtblDtls.NewRow();
                        newrow["prdCode"] = strProductCode;
                        newrow["id"] = dr.Cells["id"].Value == null ? "" : dr.Cells["id"].Value.ToString();
                        newrow["batch"] = dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString();
                        newrow["mfd"] = dr.Cells["mfd"].Value == null ? "" : dr.Cells["mfd"].Value.ToString();
                        newrow["expd"] = dr.Cells["expd"].Value == null ? "" : dr.Cells["expd"].Value.ToString();
                        newrow["godown"] = (dr.Cells["godown"].Value == null ? "" : dr.Cells["godown"].Value.ToString());
                        newrow["qty"] = dr.Cells["qty"].Value.ToString();
                        newrow["freeQty"] = dr.Cells["freeQty"].Value == null ? "0" : dr.Cells["freeQty"].Value.ToString();
                        newrow["unitPerQty"] = dr.Cells["unitPerQty"].Value.ToString();
                        newrow["rate"] = dr.Cells["rate"].Value.ToString();
                        newrow["unitPerRate"] = dr.Cells["unitPerRate"].Value.ToString();
                        dtblDtls.Rows.Add(newrow);
                    }
                }
                if (isFromMaterialReceipt || isFromDamageStock || isFromPhysicalStock || isFromDeliveryNote)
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

        #region ControlEvents

        private void frmGodownAndBatchPopUp_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the shown pop-up is made an MDI child; the grid filled
            // by then is kept.
            if (isLoaded)
                return;
            // Setup runs before the first focus, because InitialFocusToGrid needs the column
            // visibility decided.
            isLoaded = true;
            InitialSettings();
            InitialFocusToGrid();
        }

        /// <summary>
        /// Every close path (Esc, the Close button, Save) runs through here, so the caller is
        /// always re-enabled and given the table.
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
        /// KeyPreview is on, so these shortcuts reach the form before the focused control: Esc
        /// closes, asking first when confirmations are on; Ctrl+S saves through the Save button's
        /// handler; and Alt+D removes the current row through the Remove link's handler.
        /// </summary>
        private void frmGodownAndBatchPopUp_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)//close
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
                        Close();
                    }
                }
                //Save
                else if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                //Remve
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // The link handler does not read its arguments, so a blank Link is enough to
                    // build them.
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs lnk = new LinkLabelLinkClickedEventArgs(link);
                    btnRemove_LinkClicked(sender, lnk);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Closes, with a yes/no prompt when confirmations are on; the caller gets back the table
        /// as received unless Save has run.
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
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter copies the list's text into the current row's batch, which runs CellValueChanged's
        /// batch lookup, then hides the list and returns to the grid. Up and Down stay in the list
        /// to move the selection; any other key sends focus back to the grid so typing continues in
        /// the cell.
        /// </summary>
        private void lstbxBatch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.CurrentRow.Index >= 0)
                        {
                            // An empty list text leaves the batch as it was.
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
                else
                {
                    if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                    {
                        dgvDetails.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Copies the clicked batch into the current row's batch cell; a single click does the same
        /// through lstbxBatch_MouseClick. listFcz is set and left on, so the grid's Leave handler
        /// keeps the list shown.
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

        /// <summary>
        /// Central edit handler. For batch, it searches the list, locks or fills the dates and
        /// syncs them across rows; for dates, it checks them and blanks an expiry before
        /// manufacture. It then rescores the row with OkRowChecking, applies unit conversion or
        /// used-quantity floors, recomputes amount, and copies row 0's rate and rate unit to every
        /// row. Many of its own writes raise this event again, and isNoValuechange suppresses the
        /// ones that must not run.
        /// </summary>
        private void dgvDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Mono reads the cells of the grid's new row as empty (the checks below would blank
                // its rate): they wait until the row is made, when the change is raised again.
                if (e.RowIndex != -1 && e.ColumnIndex != -1 && !(dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null))
                {
                    if (!isNoValuechange)
                    {
                        // Factor 1 is the neutral value when no conversion runs; free quantity
                        // divided by it stays the same.
                        decimal dSelectedUnitRate = 1;
                        if (dgvDetails.Columns[e.ColumnIndex].Name == "batch")
                        {
                            #region batch
                            string strCell = "";
                            // The list is refreshed first, so the typed value and every grid batch
                            // are in it before searching.
                            FillBatchCombo();
                            // Selects the first list item that starts with the typed text,
                            // ignoring case; typing "b" with items B1, B2 selects B1. Selecting
                            // raises the list's SelectedValueChanged, which writes the item into
                            // the cell when the cell text has the same length.
                            for (int i = 0; i < lstbxBatch.Items.Count; i++)
                            {
                                strCell = lstbxBatch.Items[i].ToString().ToLower();

                                if (dgvDetails.CurrentCell.Value != null)
                                {
                                    if (strCell.StartsWith(dgvDetails.CurrentCell.Value.ToString().ToLower()))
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
                            string strb = dgvDetails.CurrentCell.Value == null ? "" : dgvDetails.CurrentCell.Value.ToString();
                            // "NA" means no batch: the dates are blanked and made read-only.
                            if (strb == "NA")
                            {
                                dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = true;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = true;
                            }
                            else
                            {
                                if (strb != "")
                                {
                                    BatchInfo InfBatch = new BatchInfo();
                                    InfBatch = SPBatch.BatchViewByName(strb);
                                    // A name that matches a stored batch fills in that batch's
                                    // dates. An unknown name clears dates that an earlier lookup
                                    // on this row filled, else leaves them as typed, and the dates
                                    // stay editable.
                                    if (InfBatch.BatchId != null)
                                    {
                                        dgvDetails.CurrentRow.Cells["mfd"].Value = InfBatch.Mfd.ToString("dd-MMM-yyyy");
                                        dgvDetails.CurrentRow.Cells["expd"].Value = InfBatch.Expd.ToString("dd-MMM-yyyy");
                                        dgvDetails.CurrentRow.Cells["mfd"].Tag = strb;
                                    }
                                    else if (dgvDetails.CurrentRow.Cells["mfd"].Tag != null)
                                    {
                                        dgvDetails.CurrentRow.Cells["mfd"].Tag = null;
                                        dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                        dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                    }
                                }
                                // Any other batch, including an empty one, leaves the dates
                                // editable.
                                dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = false;
                                dgvDetails.CurrentRow.Cells["expd"].ReadOnly = false;
                            }
                            // Runs after the lookup, so dates found for the batch spread to the
                            // other rows with that batch.
                            MFDandEXPDSettings();
                            #endregion
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "mfd" || dgvDetails.Columns[e.ColumnIndex].Name == "expd")
                        {
                            #region mfd and expd
                            // The date check works on a TextBox, so a throwaway one carries the
                            // cell text in and the checked text back out; writing it back raises
                            // this event again for the same cell.
                            TextBox txtb = new TextBox();
                            if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                            {
                                txtb.Text = "";
                            }
                            else
                            {
                                txtb.Text = dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            }
                            objDate.DateValidationFunction(txtb, false);
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = txtb.Text;
                            if ((dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()) != "")
                                if ((dgvDetails.Rows[e.RowIndex].Cells["expd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) != "")
                                {
                                    // An expiry earlier than the manufacture date is blanked;
                                    // equal dates are kept.
                                    if (DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) < DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()))
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                                    }
                                }
                            MFDandEXPDSettings();
                            #endregion
                        }
                        // Must run before the branches below, which read the dQty, dRate and unit
                        // ids it leaves in fields.
                        OkRowChecking(e);

                        if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            if (strUnitPerQtyId != "")
                            {
                                #region unitPerQty
                                // Qty is divided by the factor for the chosen unit, then the unit
                                // cell is reset to the default, so the grid holds qty in the
                                // default unit: 24 with factor 12 becomes 2. With qty 0 nothing is
                                // converted.
                                if (dQty != 0)
                                {
                                    dSelectedUnitRate = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerQtyId);
                                    dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty / dSelectedUnitRate;
                                    dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate / dSelectedUnitRate), 4);
                                    dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                                }
                                // Free quantity is converted by the same factor only when free
                                // quantity is enabled; with qty 0 the factor stays 1 and free
                                // quantity is unchanged.
                                if (SettingsInfo._freeQuantity)
                                {
                                    decimal dFreeQty = 0;
                                    try
                                    {
                                        dFreeQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                                    }
                                    catch { ;}
                                    if (dFreeQty != 0)
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = dFreeQty / dSelectedUnitRate;
                                    }

                                }
                                #endregion
                            }
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // Rate is multiplied by the factor for the chosen unit and the unit
                            // cell is reset to the default, so rate 10 with factor 12 becomes 120;
                            // nothing happens while rate is 0.
                            if (strUnitPerRateId != "")
                                if (dRate != 0)
                                {
                                    #region unitPerRate
                                    dSelectedUnitRate = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerRateId);
                                    dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dRate * dSelectedUnitRate;
                                    dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate * dSelectedUnitRate), 4);
                                    dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                                    #endregion
                                }
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            #region freeQty
                            // For saved rows of a material receipt or delivery note, free quantity
                            // cannot drop below what has already been used (second column of the
                            // used-quantity row): with 3 used, typing 1 puts 3 back. Other callers
                            // and new rows are not limited.
                            if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                            {
                                if (isFromMaterialReceipt)
                                {
                                    string strFinalQty = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();
                                    decimal dQtyToCompare = decimal.Parse(strFinalQty == "" ? "0" : strFinalQty);
                                    DataTable dTbl = SPMaterialReceiptDetails2.MaterialReceiptUsedQtyGetByreceiptDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                    if (dQtyToCompare < decimal.Parse(dTbl.Rows[0].ItemArray[1].ToString()))
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dTbl.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                                else if (isFromDeliveryNote)
                                {
                                    string strFinalQty = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();
                                    decimal dQtyToCompare = decimal.Parse(strFinalQty == "" ? "0" : strFinalQty);
                                    DataTable dTbl = SPDeliveryNoteDetails2.DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                    if (dQtyToCompare < decimal.Parse(dTbl.Rows[0].ItemArray[1].ToString()))
                                    {
                                        dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dTbl.Rows[0].ItemArray[1].ToString());
                                    }
                                }                              
                            }
                            #endregion
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "qty")
                        {
                            #region qty
                            // Qty gets the same floor from the first column of the used-quantity
                            // row; then amount is qty times rate rounded to 4 places, so qty 3 at
                            // rate 2.5 gives 7.5.
                            if (isFromMaterialReceipt)
                            {
                                if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                {
                                    DataTable dTbl = SPMaterialReceiptDetails2.MaterialReceiptUsedQtyGetByreceiptDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                    if (dQty < decimal.Parse(dTbl.Rows[0].ItemArray[0].ToString()))
                                    {
                                        dQty = decimal.Parse(dTbl.Rows[0].ItemArray[0].ToString());
                                        dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                    }
                                }
                            }
                            else if (isFromDeliveryNote)
                            {
                                if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                {
                                    DataTable dTbl = SPDeliveryNoteDetails2.DeliveryNoteUsedQtyGetByDeliveryNoteDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                    if (dQty < decimal.Parse(dTbl.Rows[0].ItemArray[0].ToString()))
                                    {
                                        dQty = decimal.Parse(dTbl.Rows[0].ItemArray[0].ToString());
                                        dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                    }
                                }
                            }
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate), 4);
                            #endregion
                        }
                        else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                        {
                            // A rate change only recomputes amount here; spreading the rate to
                            // other rows happens in the loop below.
                            dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dQty * dRate, 4);
                        }
                        //to appl all rows to nd from 1st row
                        foreach (DataGridViewRow row in dgvDetails.Rows)
                        {
                            // Every row but row 0 takes row 0's rate and rate unit as text, with
                            // isNoValuechange on so the copies raise no further checks; only row 0
                            // edits them, as CellEnter enforces. The new row's check is also
                            // cleared.
                            isNoValuechange = true;
                            if (0 != row.Index)
                            {
                                row.Cells["rate"].Value = (dgvDetails.Rows[0].Cells["rate"].Value == null ? "" : dgvDetails.Rows[0].Cells["rate"].Value.ToString());
                                row.Cells["unitPerRate"].Value = (dgvDetails.Rows[0].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[0].Cells["unitPerRate"].Value.ToString());
                                if (row.IsNewRow)
                                {
                                    row.Cells["check"].Value = "";
                                }
                            }
                        }
                        isNoValuechange = false;                         
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace in row 0's godown is swallowed. Up or Down in a batch cell commits the edit
        /// and moves focus into the batch list with a selection, the same as dgvDetails_KeyDown.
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

                //batch
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                {
                    // EndEdit comes first so the typed batch is committed before the list takes
                    // focus; listFcz keeps the grid's Leave handler from hiding the list
                    // meanwhile.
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

        /// <summary>
        /// On entering a cell, supplies the new row's missing defaults, locks rate and rate unit
        /// outside row 0, and shows the batch list under a batch cell or hides it elsewhere.
        /// </summary>
        private void dgvDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string strColumnName = dgvDetails.Columns[e.ColumnIndex].Name;
                // Mono raises no RowsAdded for the grid's new row, reads the new row's cells as
                // empty until the row is used and makes the row again once the pop-up becomes an MDI
                // child, so the new row takes its defaults (row 0 its starting rate) on each entry.
                if (dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null)
                {
                    // Only row 0 should take the starting rate, so isToSet is raised just for that
                    // call.
                    isToSet = e.RowIndex == 0;
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(e.RowIndex, 1));
                    isToSet = false;
                }
                #region rate and unit rate
                // Rate and rate unit can be edited on row 0 only, because other rows copy them.
                // These columns are not read-only as a whole: Mono edits no cell of a read-only column.
                if (strColumnName == "rate" || strColumnName == "unitPerRate")
                {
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
                if (strColumnName == "batch")
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        // Rows painted Cornsilk get no batch list.
                        if (dgvDetails.Rows[e.RowIndex].DefaultCellStyle.BackColor != Color.Cornsilk)
                        {
                            FillBatchCombo();
                            Point p = new Point();
                            // Cell rectangles are in grid coordinates; adding the grid's Left and
                            // Top places the list, which sits in the same panel as the grid, just
                            // under the cell.
                            p.X = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left + dgvDetails.Left;
                            p.Y = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Bottom + dgvDetails.Top;
                            lstbxBatch.Visible = true;
                            lstbxBatch.Location = p;
                        }
                    }
                }
                #endregion
                else
                {
                    lstbxBatch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The overlays sit at positions computed for one cell, so they are hidden when the grid
        /// scrolls rather than left misaligned.
        /// </summary>
        private void dgvDetails_Scroll(object sender, ScrollEventArgs e)
        {
            lstbxBatch.Visible = false;
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        /// <summary>
        /// Enter on the grid's last row, when data rows exist, jumps to Save instead of moving on
        /// if the cursor is on an empty first field (godown when godowns are kept, else batch when
        /// shown, else rate) or on amount. Up or Down on a batch cell moves into the batch list, as
        /// in KeyUp.
        /// </summary>
        private void dgvDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        // Rows.Count - 1 is the new row, so this applies only at the blank row
                        // below the data.
                        if (dgvDetails.Rows.Count > 1 && dgvDetails.CurrentRow.Index == dgvDetails.Rows.Count - 1)
                        {
                            bool isTrue = false;
                            if (SettingsInfo._maintainGodown)
                            {
                                if ((dgvDetails.CurrentRow.Cells["godown"].Value == null ? "" : dgvDetails.CurrentRow.Cells["godown"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                                {
                                    isTrue = true;
                                }
                            }
                            else if (dgvDetails.Columns["batch"].Visible)
                            {
                                if ((dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["batch"])
                                {
                                    isTrue = true;
                                }
                            }
                            else if ((dgvDetails.CurrentRow.Cells["rate"].Value == null ? "" : dgvDetails.CurrentRow.Cells["rate"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["rate"])
                                isTrue = true;
                            #region rate unit rate
                            if ((dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["amount"]))
                            {
                                isTrue = true;
                            }
                            #endregion
                            if (isTrue)
                            {
                                btnSave.Focus();
                                dgvDetails.ClearSelection();
                                // Clearing the current cell ends editing and leaves no cell
                                // selected while Save has focus.
                                dgvDetails.CurrentCell = null;//to get field ldown properly
                                e.Handled = true;
                            }
                        }
                    }
                    else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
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
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lstbxBatch_MouseClick(object sender, MouseEventArgs e)
        {
            lstbxBatch_DoubleClick(sender, e);
        }

        /// <summary>
        /// Keeps the text editor of the cell being edited and hooks the key filter to it; combo
        /// editors are not text boxes and get neither.
        /// </summary>
        private void dgvDetails_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Filters keys for qty, free quantity and rate: digits and backspace pass, other keys are
        /// dropped, one '.' is allowed, and '-' only as the first character. Other columns take any
        /// key.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell != null)
                {
                    //#1 IF- - NUMERIC KEY PRESS CONDITIONS
                    if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "qty" ||
                        dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "freeQty" ||
                        dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "rate")
                    {
                        //1 CONDITION ACCESSING FOR ENTERING ONLY NUMERIC ENTRIES TO THE TEXT BOX
                        if (!char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                    }
                    //2.IF Back Space is pressed
                    if (e.KeyChar == (char)8)
                    {
                        e.Handled = false;
                    }
                    bool isNumericCell = dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "qty" ||
                        dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "freeQty" ||
                        dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "rate";
                    //3.IF '.'  is entered to the text box
                    if (isNumericCell && e.KeyChar == '.')
                    {
                        // '.' was already rejected by the digit test, so the handler appends it
                        // itself at the end of the text when none is present; in an empty cell it
                        // writes "0.". The caret is then moved to the end.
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
                                TextBoxControl.Text = TextBoxControl.Text + '.';
                                TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                            }
                        }
                    }
                    //4.IF -  IS ENTERED
                    else if (isNumericCell && e.KeyChar == '-')
                    {
                        // '-' is written only into an empty cell, making the text "-"; anywhere
                        // else, or a second one, is dropped.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("GB25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }         
        }

        /// <summary>
        /// Prepares a cell about to be edited. An empty godown or unit cell takes the first item of
        /// its own list. When the grid has focus, a godown edit also sizes the row and column to
        /// the overlay combo, places the overlay on the cell, fills it with godowns for the product
        /// and branch, and preselects the current godown. The rate unit is defaulted only on row 0,
        /// the one row where it can be edited.
        /// </summary>
        private void dgvDetails_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        DataGridViewComboBoxCell dgvc = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];
                        DataTable dtbl = (DataTable)dgvc.DataSource;
                        if (dtbl != null && dtbl.Rows.Count != 0)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["godownId"].ToString();
                        }
                    }
                }
                //godown multicolumn
                if (dgvDetails.Focused && dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                {
                    // The row height and column width change to fit the overlay; CellEndEdit
                    // restores the row height.
                    dgvDetails.CurrentRow.Height = mcmbObj.Height;
                    dgvDetails.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    objTransactionsGeneralFill.FillGodownMultiComboForGridCellByPrdAndBranch(mcmbObj, dgvDetails, strProductCode, PublicVariables._branchId, "godown", e.RowIndex);
                    if (dgvDetails.Rows[e.RowIndex].Cells["godown"].Value != null && dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvDetails.CurrentCell.Value.ToString();
                    }
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty" || (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate"
                    && e.RowIndex == 0))
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                    {
                        DataGridViewComboBoxCell dgvc = (DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex];
                        DataTable dtbl = (DataTable)dgvc.DataSource;
                        if (dtbl != null && dtbl.Rows.Count != 0)
                        {
                            dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["unitId"].ToString();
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
        /// Removes the current row unless the check column is current. With data rows present,
        /// RemoveRow runs, after a yes when confirmations are on. When only the new row exists, the
        /// grid is cleared if its amount is not null.
        /// </summary>
        private void btnRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvDetails.SelectedCells.Count > 0 && dgvDetails.CurrentRow!=null)
                {
                    if (dgvDetails.CurrentCell != dgvDetails.CurrentRow.Cells["check"])
                    {
                        // RowCount includes the new row, so 1 means there are no data rows.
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

        /// <summary>
        /// Clearing the current cell and ending edit commits any pending edit, so its
        /// CellValueChanged and CellEndEdit work is done before validation; Save runs only when
        /// EverythingOk returns true.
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
        /// Hides the batch list when focus leaves the grid, except when listFcz says focus went to
        /// the list.
        /// </summary>
        private void dgvDetails_Leave(object sender, EventArgs e)
        {
            if (!listFcz)
            {
                lstbxBatch.Visible = false;
            }
        }

        /// <summary>
        /// Backspace on Save returns to the amount cell of the last row, the reverse of Enter on
        /// that row jumping to Save.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    dgvDetails.Focus();
                    dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"].Selected = true;
                    dgvDetails.CurrentCell= dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace on Close steps back to Save.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Writes the selected list item into the current cell when the cell is empty, or when its
        /// text has the same length as the item; typing "b1" with B1 selected gives "B1", while a
        /// partial "b" stays as typed.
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
        /// Commits each change as it happens, so CellValueChanged runs on every keystroke in text
        /// cells and on every pick in combo cells instead of when the cell is left; the batch
        /// search relies on this to follow typing.
        /// </summary>
        private void dgvDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)//on selectionchange value get changed 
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
        /// A godown edit takes the overlay's choice, and no choice marks a non-new row "x"; the row
        /// height goes back to the template and the overlay is hidden. A rate edit on row 0 updates
        /// dCurrentSetRate for rows added later, with "" read as 0.
        /// </summary>
        private void dgvDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //to fill godown in grid combo box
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
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate" && e.RowIndex == 0)
                {
                    if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                    {
                        dCurrentSetRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()==""?"0":dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Gives an added row its default units and a rate. Row 0, while isToSet is on, gets the
        /// purchase rate for material receipt, damage and physical stock, or the delivery rate for
        /// delivery notes; other rows get dCurrentSetRate when it is non-zero, written under
        /// isNoValuechange. It then marks the previous row if its godown or batch is missing.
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
                if (strProductCode != "" && isToSet && e.RowIndex == 0)//rate setting in datagridview
                {
                    if (isFromMaterialReceipt||isFromDamageStock||isFromPhysicalStock)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProductCode).ToString();
                    }
                    else if (isFromDeliveryNote)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dSalesRate.ToString();
                    }
                    
                }
                else if (dCurrentSetRate != 0)
                {
                    isNoValuechange = true;
                    dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dCurrentSetRate.ToString();
                    isNoValuechange = false;
                }
                if (e.RowIndex != 0) //this is to display the "+" if there is any incomplete details
                {
                    // e.RowIndex - 1 is the row before the added one; row 0 has no such row.
                    OkRowCkeckingInRowAdd(e.RowIndex - 1);//just below the added row
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("GB33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer components before the base form disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a header panel and a body panel holding the grid, the batch list,
        /// Remove, Save and Close. The batch list is a sibling of the grid in the same panel, which
        /// CellEnter's placement relies on, and Tab skips it. Users cannot delete grid rows
        /// directly, so removal goes through the Remove link. The check and amount columns are
        /// read-only; qty and free quantity accept 5 characters and rate 10. KeyPreview lets the
        /// form's KeyDown see shortcuts first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGodownAndBatchPopUp));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstbxBatch = new System.Windows.Forms.ListBox();
            this.dgvDetails = new dgv.DataGridViewEnter();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referSub = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godown = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mfd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerQty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemove = new System.Windows.Forms.LinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 31);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lstbxBatch);
            this.panel2.Controls.Add(this.dgvDetails);
            this.panel2.Controls.Add(this.btnRemove);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(772, 298);
            this.panel2.TabIndex = 10;
            // 
            // lstbxBatch
            // 
            this.lstbxBatch.FormattingEnabled = true;
            this.lstbxBatch.Location = new System.Drawing.Point(183, 34);
            this.lstbxBatch.Name = "lstbxBatch";
            this.lstbxBatch.Size = new System.Drawing.Size(150, 95);
            this.lstbxBatch.TabIndex = 36456460;
            this.lstbxBatch.TabStop = false;
            this.lstbxBatch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstbxBatch_MouseClick);
            this.lstbxBatch.DoubleClick += new System.EventHandler(this.lstbxBatch_DoubleClick);
            this.lstbxBatch.SelectedValueChanged += new System.EventHandler(this.lstbxBatch_SelectedValueChanged);
            this.lstbxBatch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstbxBatch_KeyDown);
            // 
            // dgvDetails
            // 
            this.dgvDetails.AllowUserToDeleteRows = false;
            this.dgvDetails.AllowUserToResizeRows = false;
            this.dgvDetails.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.referSub,
            this.check,
            this.godown,
            this.batch,
            this.mfd,
            this.expd,
            this.qty,
            this.freeQty,
            this.unitPerQty,
            this.rate,
            this.unitPerRate,
            this.amount});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetails.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetails.Location = new System.Drawing.Point(12, 13);
            this.dgvDetails.MultiSelect = false;
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.RowHeadersVisible = false;
            this.dgvDetails.Size = new System.Drawing.Size(748, 210);
            this.dgvDetails.TabIndex = 0;
            this.dgvDetails.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvDetails_CellBeginEdit);
            this.dgvDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetails_KeyDown);
            this.dgvDetails.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDetails_RowsAdded);
            this.dgvDetails.Leave += new System.EventHandler(this.dgvDetails_Leave);
            this.dgvDetails.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDetails_CurrentCellDirtyStateChanged);
            this.dgvDetails.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellEndEdit);
            this.dgvDetails.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellValueChanged);
            this.dgvDetails.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvDetails_Scroll);
            this.dgvDetails.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvDetails_EditingControlShowing);
            this.dgvDetails.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvDetails_KeyUp);
            this.dgvDetails.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellEnter);
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // referSub
            // 
            this.referSub.HeaderText = "refer";
            this.referSub.Name = "referSub";
            this.referSub.Visible = false;
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            this.check.DefaultCellStyle = dataGridViewCellStyle2;
            this.check.FillWeight = 45.68528F;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // godown
            // 
            this.godown.HeaderText = "Go-down";
            this.godown.Name = "godown";
            this.godown.Width = 150;
            // 
            // batch
            // 
            this.batch.HeaderText = "Batch";
            this.batch.Name = "batch";
            this.batch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.batch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.batch.Width = 150;
            // 
            // mfd
            // 
            this.mfd.HeaderText = "MFD";
            this.mfd.Name = "mfd";
            // 
            // expd
            // 
            this.expd.HeaderText = "EXPD";
            this.expd.Name = "expd";
            // 
            // qty
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qty.DefaultCellStyle = dataGridViewCellStyle3;
            this.qty.FillWeight = 106.7893F;
            this.qty.HeaderText = "Quantity";
            this.qty.MaxInputLength = 5;
            this.qty.Name = "qty";
            this.qty.Width = 150;
            // 
            // freeQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.freeQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.freeQty.FillWeight = 106.7893F;
            this.freeQty.HeaderText = "Free";
            this.freeQty.MaxInputLength = 5;
            this.freeQty.Name = "freeQty";
            this.freeQty.Width = 150;
            // 
            // unitPerQty
            // 
            this.unitPerQty.FillWeight = 106.7893F;
            this.unitPerQty.HeaderText = "Unit/Qty";
            this.unitPerQty.Name = "unitPerQty";
            this.unitPerQty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.unitPerQty.Width = 150;
            // 
            // rate
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rate.DefaultCellStyle = dataGridViewCellStyle5;
            this.rate.FillWeight = 106.7893F;
            this.rate.HeaderText = "Rate";
            this.rate.MaxInputLength = 10;
            this.rate.Name = "rate";
            this.rate.Width = 150;
            // 
            // unitPerRate
            // 
            this.unitPerRate.FillWeight = 106.7893F;
            this.unitPerRate.HeaderText = "Unit/Rate";
            this.unitPerRate.Name = "unitPerRate";
            this.unitPerRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.unitPerRate.Width = 150;
            // 
            // amount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.amount.FillWeight = 106.7893F;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.Width = 150;
            // 
            // btnRemove
            // 
            this.btnRemove.AutoSize = true;
            this.btnRemove.Location = new System.Drawing.Point(713, 226);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(47, 13);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.TabStop = true;
            this.btnRemove.Text = "Remove";
            this.btnRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnRemove_LinkClicked);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(571, 273);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(96, 15);
            this.panel4.TabIndex = 56;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(571, 249);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(669, 273);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 54;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(669, 249);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // frmGodownAndBatchPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 329);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmGodownAndBatchPopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Go-down and Batch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGodownAndBatchPopUp_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGodownAndBatchPopUp_KeyDown);
            this.Load += new System.EventHandler(this.frmGodownAndBatchPopUp_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
