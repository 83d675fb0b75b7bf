using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ValtaTra
{
    
    internal partial class frmInvoiceGodownAndBatchPopUp : Form
    {
        //*********************************OBJECT DECLARATION AREA*******************************//
        private frmPurchaseInvoice frmPurchaseInvoice;
        /// <summary>
        /// Each of these holds a calling form, but only the one matching the flag set by the
        /// CallFrom method that was used is assigned; CheckWhenQuiting reaches the caller only
        /// through that pair of flag and reference.
        /// </summary>
        private frmSalesInvoice frmSalesInvoice;
        private frmDeliveryNote objfrmDeliveryNote;
        private frmPackageSale frmPackageSale;
        private frmPurchaseReturn frmPurchaseReturn;
        private frmSalesReturn frmSalesReturn;
        //*********************************END OF OBJECT DECLARATION AREA*************************//

        public frmInvoiceGodownAndBatchPopUp()
        {
            // Only the controls are built here; the combo columns, the blank grid and the visible
            // columns are set up by the Load handler, which the first Show in
            // DoWhenComingFromOtherForm raises.
            InitializeComponent();
        }

        //********************************FUNCTION AREA*****************************************//
        public void CallFromPurchaseInvoice(frmPurchaseInvoice frm, string strCode, DataTable dtbl,bool PIAstMR)
        {
            // Opens the pop-up for a purchase invoice. The flag and form reference are set before
            // DoWhenComingFromOtherForm because that call shows the form, and Load and RowsAdded
            // already read isFromPurchaseInvoice to pick row 0's starting rate, here the product's
            // purchase rate. PIAstMR goes to isAgst, which locks the go-down, batch and date cells
            // of loaded rows whose modeId is not "NA".
            try
            {   
                isFromPurchaseInvoice = true;
                this.frmPurchaseInvoice = frm;
                isAgst = PIAstMR;
                DoWhenComingFromOtherForm(strCode, dtbl);
                // The free column is hidden after the rows are loaded, so this setting wins even
                // when a loaded row with a non-zero free quantity made the column visible.
                if(!SettingsInfo._freeQuantity)
                {
                    dgvDetails.Columns["freeQty"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                // An exception is shown as a message tagged GB1 and is not rethrown, so the
                // calling form goes on as if the call had returned normally.
                ValtaTra.DravitroMessage.Show("GB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for getting the reference of form (From) who calls"""

        public void CallFromSalesInvoice(frmSalesInvoice frm, string strCode, DataTable dtbl,decimal dRate,bool SIAstDN,string strMasterId,DateTime date)
        {
            // Opens the pop-up for a sales invoice. strMasterIdOfVoucher is passed to the stock
            // query in CheckNoNegativeStock, and VoucherDate is the date that CheckNoExpiryProduct
            // compares expiry dates with. dRate becomes row 0's starting rate through RowsAdded,
            // so it has to be stored before DoWhenComingFromOtherForm shows the form.
            try
            {   
                strMasterIdOfVoucher = strMasterId;
                VoucherDate = date;
                isFromSalesInvoice = true;
                this.frmSalesInvoice = frm;
                dSalesRate = dRate;
                // SIAstDN does what PIAstMR does for purchases: loaded rows with a modeId other
                // than "NA" get locked go-down, batch and date cells.
                isAgst = SIAstDN;
                DoWhenComingFromOtherForm(strCode, dtbl);
                if (!SettingsInfo._freeQuantity)
                {
                    dgvDetails.Columns["freeQty"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for getting the reference of form (From) who calls"""

        public void CallFromPackageSale(frmPackageSale frm, string strCode, DataTable dtbl, decimal dRate, string strMasterId, DateTime date)
        {
            // Follows the same path as the sales invoice call but takes no isAgst value, so isAgst
            // keeps its current value, which is false on a new instance, and no loaded row is
            // locked. The package-sale flag brings in the stock and expiry checks, the sales
            // reference check in RemoveRow and the sales used-quantity floors in CellValueChanged.
            try
            {
                strMasterIdOfVoucher = strMasterId;
                VoucherDate = date;
                isFromPackageSale = true;
                this.frmPackageSale = frm;
                dSalesRate = dRate;
                DoWhenComingFromOtherForm(strCode, dtbl);
                if (!SettingsInfo._freeQuantity)
                {
                    dgvDetails.Columns["freeQty"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for getting the reference of form (From) who calls"""

        public void CallFromPurchaseReturn(frmPurchaseReturn frm, string strCode, DataTable dtbl, bool isFromInvoice,string strReturnMasterId)
        {
            // Opens the pop-up for a purchase return. isFromInvoice goes to isFromPRPI. When it is
            // true, CellBeginEdit lets only qty and freeQty enter edit, CellEnter shows no batch
            // list, and CellValueChanged caps qty and freeQty at the values looked up for the
            // row's modeId together with strReturnMasterId. No starting rate is passed, so
            // RowsAdded gives row 0 the product's purchase rate.
            try
            {
                isFromPurchaseReturn = true;
                this.frmPurchaseReturn = frm;                
                isFromPRPI = isFromInvoice;
                strRtnMId = strReturnMasterId;
                DoWhenComingFromOtherForm(strCode, dtbl);
                if (!SettingsInfo._freeQuantity)
                {
                    dgvDetails.Columns["freeQty"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for getting the reference of form (From) who calls"""

        public void CallFromSalesReturn(frmSalesReturn frm, string strCode, DataTable dtbl, bool isFromInvoice, string strReturnMasterId,decimal dRate)
        {
            // Sales-return counterpart of the purchase return call. isFromInvoice goes to
            // isFromSRSI, with the same editing limits and caps but read from the sales tables,
            // and dRate becomes row 0's starting rate.
            try
            {
                isFromSalesReturn = true;
                this.frmSalesReturn = frm;
                
                isFromSRSI = isFromInvoice;
                dSalesRate = dRate;
                strRtnMId = strReturnMasterId;
                DoWhenComingFromOtherForm(strCode, dtbl);
                if (!SettingsInfo._freeQuantity)
                {
                    dgvDetails.Columns["freeQty"].Visible = false;
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for getting the reference of form (From) who calls"""

        public void DoWhenComingFromOtherForm(string strCode, DataTable dtbl)
        {
            // Shows the form and copies each row of dtbl into the grid. The product code is stored
            // first because Load, raised by the first Show, fills the unit column and reads
            // product details for that code. isToSet is raised only across Show, so RowsAdded
            // gives row 0 the caller's starting rate and OkRowChecking does nothing in the
            // meantime. dtbl must have the columns id, modeId, godown, batch, mfd, expd, qty,
            // freeQty, rate and disPer; units are not read from it, and every row starts in the
            // default unit.
            try
            {   
                strProductCode = strCode;
               
                isToSet = true;
                this.Show();
                isToSet = false;
                
                // The grid works on the caller's own DataTable object, so the rows that Save
                // clears and adds go into that table, unless the no-columns case below replaces
                // it.
                dtblDtls = dtbl;
                foreach (DataRow dtrw in dtblDtls.Rows)
                {
                    // Rows.Add places the row above the grid's new row, so Rows.Count - 2 is the
                    // row just added: with one data row already present the count becomes 3 and
                    // index 1 is the new data row.
                    dgvDetails.Rows.Add();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["id"].Value = dtrw["id"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["modeId"].Value = dtrw["modeId"].ToString();

                    // When isAgst is set, a loaded row whose modeId is not "NA" keeps its go-down,
                    // batch and dates fixed; its quantity cells stay editable.
                    if (dtrw["modeId"].ToString() != "NA" && isAgst)
                    {
                        dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["godown"].ReadOnly = true;
                        dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].ReadOnly = true;
                        dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["mfd"].ReadOnly = true;
                        dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["expd"].ReadOnly = true;
                    }

                    // An empty go-down falls back to the default go-down id that InitialSettings
                    // got back while filling the go-down column.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["godown"].Value = dtrw["godown"].ToString() == "" ? strDefaultGdnId : dtrw["godown"].ToString();


                    // The current cell moves to this row's batch cell before the batch value is
                    // written, because the batch branch of CellValueChanged works on CurrentCell
                    // and CurrentRow, not on the event's row index. A real batch on a loaded row
                    // shows the batch and date columns again, even when InitialSettings hid them
                    // for this product.
                    if (dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Visible)
                    {
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    else if ((dtrw["batch"].ToString() == "" ? "NA" : dtrw["batch"].ToString()) != "NA")
                    {
                        dgvDetails.Columns["batch"].Visible = true;
                        dgvDetails.Columns["mfd"].Visible = true;
                        dgvDetails.Columns["expd"].Visible = true;
                        dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"];
                    }
                    // An empty batch is stored as "NA", which CellValueChanged treats as no batch:
                    // the dates are emptied and locked.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["batch"].Value= dtrw["batch"].ToString() == "" ? "NA" : dtrw["batch"].ToString();
                    
                    // The row's own dates are written after the batch, so they replace any dates
                    // the batch lookup has just filled.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["mfd"].Value = dtrw["mfd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["expd"].Value = dtrw["expd"].ToString();
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["qty"].Value = dtrw["qty"].ToString();

                    
                    // A non-zero free quantity makes the free column visible; the calling method
                    // may hide it again according to the setting. The value must parse as a
                    // decimal, or the exception stops the loop and the remaining rows are not
                    // loaded.
                    if (!dgvDetails.Columns["freeQty"].Visible && (decimal.Parse(dtrw["freeQty"].ToString()) != 0))
                    {
                        dgvDetails.Columns["freeQty"].Visible = true;
                    }
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["freeQty"].Value = decimal.Parse(dtrw["freeQty"].ToString());
                    
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerQty"].Value = strDefaultUnitId;

                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["unitPerRate"].Value = strDefaultUnitId;
                    // The starting rate is then overwritten with the row's own rate, which is also
                    // kept in dCurrentSetRate for RowsAdded to copy into later rows.
                    dgvDetails.CurrentCell = dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"];
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["rate"].Value = dtrw["rate"].ToString();
                    dCurrentSetRate = decimal.Parse(dtrw["rate"].ToString());
                    // After the first loaded row, the new row below it takes the same rate, and
                    // its check cell is cleared while isNoValuechange is raised, so that write
                    // does no work in CellValueChanged.
                    if (dgvDetails.Rows.Count - 2 == 0)
                    {
                        foreach (DataGridViewRow dgvrw in dgvDetails.Rows)
                        {
                            if (dgvrw.Index != 0)
                            {
                                dgvrw.Cells["rate"].Value = dCurrentSetRate;
                            }
                            if (dgvrw.IsNewRow)
                            {
                                isNoValuechange = true;
                                dgvrw.Cells["check"].Value = "";
                                isNoValuechange = false;
                            }
                        }
                    }
                    
                    // A value set in code raises no CellEndEdit, and the discountPer change does
                    // nothing in CellValueChanged. The handler is therefore called directly to
                    // work out discount and total from this row's amount and percentage.
                    dgvDetails.Rows[dgvDetails.Rows.Count - 2].Cells["discountPer"].Value = dtrw["disPer"].ToString();
                    DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(dgvDetails.Columns["discountPer"].Index, dgvDetails.Rows.Count - 2);

                    dgvDetails_CellEndEdit(this, ev);
                }
                // A table with no columns, as an empty caller table may be, gets the columns Save
                // writes into. dtblDtls is then a new table, so the caller sees the result only
                // through CheckWhenQuiting.
                if (dtblDtls.Columns.Count == 0)
                {
                    DatatableColumnAdd();//Adding column to blank datatable
                }
                // Loading leaves the current cell on the last loaded row's rate, so the cursor is
                // moved back to row 0.
                InitialFocusToGrid();
                
                
                
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for settings which comes when from others form"""

        public void CheckWhenQuiting()
        {
            // Re-enables the form that opened the pop-up and passes dtblDtls to its
            // CallFromGodownAndBatchPopup. The flags are tested in a fixed order and only the
            // first one that is set is served. FormClosing calls this on every way out, so a close
            // without Save passes back the table as it was loaded. A null table is replaced by an
            // empty one with no columns before it is passed.
            try
            {

                if (isFromPurchaseInvoice)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    this.frmPurchaseInvoice.Enabled = true;
                    this.frmPurchaseInvoice.Activate();
                    this.frmPurchaseInvoice.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmPurchaseInvoice.BringToFront();
                }
                else if (isFromSalesInvoice)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    this.frmSalesInvoice.Enabled = true;
                    this.frmSalesInvoice.Activate();
                    this.frmSalesInvoice.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmSalesInvoice.BringToFront();
                }
                else if (isFromPackageSale)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    this.frmPackageSale.Enabled = true;
                    this.frmPackageSale.Activate();
                    this.frmPackageSale.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmPackageSale.BringToFront();
                }
                else if (isFromPurchaseReturn)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    this.frmPurchaseReturn.Enabled = true;
                    this.frmPurchaseReturn.Activate();
                    this.frmPurchaseReturn.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmPurchaseReturn.BringToFront();
                }
                else if (isFromSalesReturn)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    this.frmSalesReturn.Enabled = true;
                    this.frmSalesReturn.Activate();
                    this.frmSalesReturn.CallFromGodownAndBatchPopup(dtblDtls);
                    this.frmSalesReturn.BringToFront();
                }
                else if (isFromDeliveryNote)
                {
                    if (dtblDtls == null)
                        dtblDtls = new DataTable();
                    objfrmDeliveryNote.Enabled = true;
                    objfrmDeliveryNote.Activate();
                    objfrmDeliveryNote.CallFromGodownAndBatchPopup(dtblDtls);
                    objfrmDeliveryNote.BringToFront();
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below done when current form is closing"""

        private bool CheckNoNegativeStock()
        {
            // Used only for sales invoices and package sales; for any other caller it returns true
            // without looking at the grid. Rows whose stock does not cover their quantity are
            // painted red, and the setting then decides whether the save may go on.
            bool isAllok = true;
            if (isFromSalesInvoice || isFromPackageSale)
            {
                foreach (DataGridViewRow dgrw in dgvDetails.Rows)
                {
                    // Only rows that OkRowChecking has passed (check "") are tested. Rows with no
                    // check value, rows marked "x" and the new row are skipped.
                    if (dgrw.Cells["check"].Value != null)
                    {
                        if (dgrw.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dgrw.IsNewRow)
                            {
                                BatchInfo infoBatch = new BatchInfo();
                                string strBatchId = "";
                                string strGodownId = "";
                                // Ids are looked up only for visible columns; a hidden batch or
                                // go-down column leaves an empty id, which the stock query
                                // receives as it is.
                                if (dgvDetails.Columns["batch"].Visible)
                                {
                                    infoBatch = SPBatch.BatchViewByName(dgrw.Cells["batch"].Value.ToString());
                                    if (infoBatch.BatchId != null)
                                    {
                                        strBatchId = infoBatch.BatchId;
                                    }
                                }
                                if (dgvDetails.Columns["godown"].Visible)
                                {
                                    strGodownId = dgrw.Cells["godown"].Value.ToString();
                                 }
                                if (!dgrw.IsNewRow)
                                {
                                    // With batches in use, a batch name that BatchViewByName does
                                    // not find marks the row red and fails the check without any
                                    // stock query.
                                    if (strBatchId == "" && dgvDetails.Columns["batch"].Visible)
                                    {
                                        dgrw.DefaultCellStyle.ForeColor = Color.Red;
                                        isAllok = false;
                                    }
                                    else
                                    {
                                        // The stock returned for this product, batch and go-down,
                                        // for the voucher given by strMasterIdOfVoucher, must
                                        // cover quantity plus free quantity. Stock 10 with qty 8
                                        // and free 3 needs 11 and fails; qty 8 and free 2 needs 10
                                        // and passes. A null free cell counts as 0.
                                        if ((SPProduct.ProductStockGetCorrespondingtoBatchAndGodown("Sales Invoice", strMasterIdOfVoucher, strProductCode, strBatchId, strGodownId) < decimal.Parse(dgrw.Cells["qty"].Value.ToString()) + decimal.Parse(dgrw.Cells["freeQty"].Value==null?"0":dgrw.Cells["freeQty"].Value.ToString())))
                                        {
                                            dgrw.DefaultCellStyle.ForeColor = Color.Red;
                                            isAllok = false;
                                        }
                                        else
                                        {
                                            // A row that passes is painted back in the grid's
                                            // usual blue, which removes the red left by an earlier
                                            // try.
                                            dgrw.DefaultCellStyle.ForeColor = Color.FromArgb(1, 111, 188);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                
                // _negativeStockStatus decides: "Warn" asks whether to continue, "Block" refuses
                // with a message, and any other value lets the save go on. Rows painted red stay
                // red in every case.
                if (!isAllok)//if all not ok
                {
                    if (SettingsInfo._negativeStockStatus == "Warn")
                    {
                        if (DravitroMessage.Show("Negative stock product exists,Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                        {
                            isAllok = true;
                        }
                        else
                        {
                            isAllok = false;
                          
                        }
                    }
                    else if (SettingsInfo._negativeStockStatus == "Block")
                    {
                        isAllok = false;
                        DravitroMessage.Show("Cannot continue ,due to negative stock products", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                    }
                    else
                    {
                        isAllok = true;
                      
                    }
                }
            }
            return isAllok;
        }
        //---------------------------------End of function----------------------------------|

        private bool CheckNoExpiryProduct()
        {
            // Used only for sales invoices and package sales, the callers that set VoucherDate. A
            // row fails when its expiry date is before the voucher date, and SettingsInfo._extra1
            // then gives the same Warn, Block or pass rule as the stock check. Only rows with
            // check "" are tested, and only when both mfd and expd hold text.
            bool isAllok = true;
            if (isFromSalesInvoice || isFromPackageSale)
            {
                foreach (DataGridViewRow dgrw in dgvDetails.Rows)
                {
                    if (dgrw.Cells["check"].Value != null)
                    {
                        if (dgrw.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dgrw.IsNewRow)
                            {
                                // Against its name, isExpired stays true for a row that passes and
                                // turns false for an expired row; true paints the row blue.
                                bool isExpired = true;
                                if (dgrw.Cells["mfd"].Value != null && dgrw.Cells["expd"].Value != null)
                                {
                                    if (dgrw.Cells["mfd"].Value.ToString() != "" && dgrw.Cells["expd"].Value.ToString() != "")
                                    {
                                        // An expd equal to VoucherDate passes; only an earlier one
                                        // fails. The cell text must parse as a date, or the
                                        // exception goes on to btnSave_Click's handler.
                                        if (DateTime.Parse(dgrw.Cells["expd"].Value.ToString()) < VoucherDate)
                                        {
                                            isAllok = false;
                                            isExpired = false;
                                        }
                                    }
                                }
                                // Because this runs after CheckNoNegativeStock in btnSave_Click,
                                // every tested row that has not expired is painted blue again,
                                // replacing any red the stock check left on it.
                                if (isExpired)
                                {
                                    dgrw.DefaultCellStyle.ForeColor = Color.FromArgb(1, 111, 188);
                                }
                                else
                                {
                                    dgrw.DefaultCellStyle.ForeColor = Color.Red;
                                }
                            }
                        }
                    }

                }

                if (!isAllok)//if all not ok
                {
                    if (SettingsInfo._extra1 == "Warn")
                    {
                        if (DravitroMessage.Show("Expired products exists,Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                        {
                            isAllok = true;
                        }
                        else
                        {
                            isAllok = false;

                        }
                    }
                    else if (SettingsInfo._extra1 == "Block")
                    {
                        isAllok = false;
                        DravitroMessage.Show("Cannot continue ,due to expired products", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Stop);
                    }
                    else
                    {
                        isAllok = true;

                    }
                }
            }
            return isAllok;
        }
        //---------------------------------End of function----------------------------------|

        public void DatatableColumnAdd()
        {
            // Replaces dtblDtls with a new table that has the columns Save fills. Columns.Add with
            // only a name creates a string column, so every value, quantities and rates included,
            // is stored as text.
            try
            {
                dtblDtls = new DataTable();
                dtblDtls.Columns.Add("prdCode");
                dtblDtls.Columns.Add("id");
                dtblDtls.Columns.Add("modeId");
                dtblDtls.Columns.Add("godown");
                dtblDtls.Columns.Add("batch");
                dtblDtls.Columns.Add("mfd");
                dtblDtls.Columns.Add("expd");
                dtblDtls.Columns.Add("qty");
                dtblDtls.Columns.Add("freeQty");
                dtblDtls.Columns.Add("unitPerQty");
                dtblDtls.Columns.Add("rate");
                dtblDtls.Columns.Add("unitPerRate");
                dtblDtls.Columns.Add("disPer");

            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method for adding the column to current datatable"""

        public void InitialSettings()
        {
            // Builds the grid for strProductCode, so the code must be set before the first Show
            // raises Load. It fills the go-down column and the product's unit columns and keeps
            // the default go-down and unit ids they return, which RowsAdded,
            // DoWhenComingFromOtherForm and RemoveRow use later. The grid is then emptied down to
            // its new row, and the columns that the settings or the product do not need are
            // hidden.
            try
            {
                // The multi-column combo is hidden and added to the grid's own controls, so
                // CellBeginEdit can place it at a cell rectangle given in grid coordinates, on top
                // of the go-down cell being edited.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvDetails.Controls.Add(mcmbObj);
                strDefaultGdnId = objTransactionsGeneralFill.FillGodownToGridComboColumn(godown); //filling the godown combo with branch depending columns

                // strDefaultUnitId has to be known before any RowsAdded call, since that handler
                // writes it into both unit cells of each new row; an empty id leaves those cells
                // unset.
                strDefaultUnitId = objTransactionsGeneralFill.FillUnitsOfProductToGridComboColumn(dgvDetails, strProductCode);//filling combo grid with the branch depending unit as these
                dgv.ComboCells(dgvDetails);

                //as unit gridcombo is not uptaed while choosing the code from elsewhere here its called using the chosen product code
                InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);
                dgvDetails.Rows.Clear();
                // Mono raises no RowsAdded for the new row that Clear leaves.
                if (dgvDetails.Rows[0].Cells["unitPerQty"].Value == null)
                {
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(0, 1));
                }
                // Freezing the check column keeps the "x" marker in view when the grid scrolls
                // sideways.
                dgvDetails.Columns["check"].Frozen = true;
                if (!SettingsInfo._maintainGodown)
                {
                    dgvDetails.Columns["godown"].Visible = false;
                }
                // The batch and date columns are hidden together. OkRowChecking, EverythingOk and
                // the save checks all look at whether the batch column is visible to decide
                // whether batch and dates count.
                if (!InfoProductDetails.AllowBatch || !SettingsInfo._maintainBatch)
                {
                    //hiding the batch and date columns if current product is not maintaining batchwise
                    dgvDetails.Columns["batch"].Visible = false;
                    dgvDetails.Columns["mfd"].Visible = false;
                    dgvDetails.Columns["expd"].Visible = false;
                }
               

            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //**********************************************************************************//

        //Functions
        //-------------------------------Function Area----------------------------------|

        public void FillBatchCombo() //for filling the batch combo with the existing batch column values
        {
            // Rebuilds the batch list from every stored batch (the second column of each
            // BatchViewAll row), then adds each batch typed in the grid that is not listed yet,
            // compared without case. With "B01" stored, a grid value "b01" adds nothing, and "B02"
            // held by two rows is added once, because later rows are compared with the list as it
            // grows. "NA" from loaded rows is added like any other value.
            try
            {   
                lstbxBatch.Items.Clear();
                DataTable dtblBatch = new DataTable();
                dtblBatch = SPBatch.BatchViewAll();
                if (dtblBatch.Rows.Count != 0)
                {
                    foreach (DataRow dr in dtblBatch.Rows)
                    {
                        lstbxBatch.Items.Add(dr.ItemArray[1]);
                    }
                }
                bool istrue;
               
                foreach (DataGridViewRow dr in dgvDetails.Rows)
                {
                    if ((dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString()) != "")
                    {
                        istrue = false;
                        for (int i = 0; i < lstbxBatch.Items.Count; i++)
                        {
                            if (string.Compare(dr.Cells["batch"].Value.ToString(), lstbxBatch.Items[i].ToString(), true) == 0)
                            {
                                
                                istrue = true;
                            }
                        }
                        if (!istrue)
                        {
                            lstbxBatch.Items.Add(dr.Cells["batch"].Value.ToString());
                        }
                    }      
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //-------------------------------End of function--------------------------------|

        public void RemoveRow() 
        {
            // Removes the current row, or empties it when it is the grid's new row, which cannot
            // be removed. For purchase invoices, sales invoices and package sales, a saved row
            // (non-empty id) is refused with a message when the reference check for its id returns
            // true. Otherwise the id is appended to strArrOfRemove in order of removal. Rows
            // without an id are removed without any record.
            try
            {
                bool isAllOk = true;
                // The column index is kept so that the cursor lands in the same column of
                // whichever row becomes current after the removal.
                int currCol = dgvDetails.CurrentCell.ColumnIndex;
               
                if (!dgvDetails.Rows[dgvDetails.CurrentRow.Index].IsNewRow)
                {
                    if ((dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value == null ? "" : dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString())!="")
                    {
                        if (isFromPurchaseInvoice && SPPurchaseDetails2.PurchaseInvoiceDetails2ReferenceCheck(dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString()))
                        {
                            isAllOk = false;
                        }
                        else if ((isFromSalesInvoice || isFromPackageSale) && SPSalesDetails2.SalesInvoiceDetails2ReferenceCheck(dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString()))
                        {
                            isAllOk = false;
                        }
                        else
                        {
                            // For any other caller, such as the returns, a saved row skips the
                            // reference check and is recorded here before it is removed.
                            strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["id"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }

                    if (isAllOk)
                    {   
                        dgvDetails.Rows.RemoveAt(dgvDetails.CurrentRow.Index);
                        if (dgvDetails.CurrentRow != null)
                        {
                            dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[currCol];
                            dgvDetails.Focus();
                        }                       
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // For the new row each value cell is emptied. The go-down cell is set to null
                    // and its DataSource taken again from the column, and both unit cells return
                    // to the default unit when there is one.
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["batch"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["expd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["mfd"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["freeQty"].Value = "";
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["qty"].Value = "";
                    DataGridViewComboBoxCell cellUnitBranQty = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index]);//storing the combo cell
                    DataGridViewComboBoxCell cellUnitBranRate = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index]);
                    DataGridViewComboBoxCell cellgdn = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index]);
                    dgvDetails[dgvDetails.Columns["godown"].Index, dgvDetails.CurrentRow.Index].Value = null;
                    cellgdn.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;

                    if (strDefaultUnitId != "")
                    {
                        dgvDetails[dgvDetails.Columns["unitPerQty"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                        dgvDetails[dgvDetails.Columns["unitPerRate"].Index, dgvDetails.CurrentRow.Index].Value = strDefaultUnitId;
                    }
                    cellUnitBranQty.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                    cellUnitBranRate.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;

                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["amount"].Value = "";
                    
                    // isRemove stops OkRowChecking from writing the check cell while it is being
                    // blanked, so the emptied row is not marked "x".
                    isRemove = true;
                    dgvDetails.Rows[dgvDetails.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvDetails.CurrentCell = dgvDetails.CurrentRow.Cells[currCol];
                    dgvDetails.Focus();                   
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""The below method is for removal of the current row"""

        public void MFDandEXPDSettings()
        {
            //if some batch no are the same then corresponding mfd and expd should be the same
            try
            {
                // Keeps dates equal across rows that share the current row's batch, compared
                // exactly, case included; it works on the grid's current row, not on a row passed
                // in. For each other row with that batch, an empty date on the current row is
                // filled from that row, and a date present on the current row is written into that
                // row. If row 0 has batch B1 with mfd X and row 2 is given B1 with no mfd, row 2
                // gets X; giving row 2 a new mfd then rewrites row 0.
                if (dgvDetails.CurrentRow != null)
                {
                    string strGetbatch = dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString();
                    string strGetmfd = dgvDetails.CurrentRow.Cells["mfd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["mfd"].Value.ToString();
                    string strGetexpd =dgvDetails.CurrentRow.Cells["expd"].Value == null ? "" : dgvDetails.CurrentRow.Cells["expd"].Value.ToString();
                    // Empty and "NA" batches are never matched, so rows without a batch do not
                    // share dates.
                    if (strGetbatch != "" && strGetbatch != "NA")
                    {
                        foreach (DataGridViewRow dtrw in dgvDetails.Rows)
                        {
                            
                                if (dtrw.Index != dgvDetails.CurrentRow.Index)
                                {
                                    if (strGetbatch == (dtrw.Cells["batch"].Value == null ? "" : dtrw.Cells["batch"].Value.ToString()))
                                    {   
                                        if (strGetmfd == "")
                                        {
                                            if ((dtrw.Cells["mfd"].Value == null ? "" : dtrw.Cells["mfd"].Value.ToString()) != "")
                                            {
                                                dgvDetails.CurrentRow.Cells["mfd"].Value = dtrw.Cells["mfd"].Value.ToString();
                                            }

                                        }
                                        else
                                        {
                                            dtrw.Cells["mfd"].Value = strGetmfd;
                                        }
                                        if (strGetexpd == "")
                                        {
                                            if ((dtrw.Cells["expd"].Value == null ? "" : dtrw.Cells["expd"].Value.ToString()) != "")
                                            {
                                                dgvDetails.CurrentRow.Cells["expd"].Value = dtrw.Cells["expd"].Value.ToString();
                                            }
                                        }
                                        else
                                        {
                                            dtrw.Cells["expd"].Value = strGetexpd;
                                        }
                                    }
                                }
                            
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //--------------------------------End of function---------------------------------|

        public void InitialFocusToGrid()
        {
            // Puts the cursor on row 0 in the first visible one of go-down, batch or quantity.
            // Both Load and DoWhenComingFromOtherForm call it, the second time after the loaded
            // rows have moved the current cell.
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
                ValtaTra.DravitroMessage.Show("GB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //"""The below row checks if all fields in a row is ok and gives a x to the current rows,also when a rows gets modifed it gets highlighted"""
        public void OkRowChecking(DataGridViewCellEventArgs e)
        {
            // Scores how complete row e.RowIndex is and writes its check cell: "" for an accepted
            // score, "x" otherwise. Each field that is present adds one to icount, and a hidden
            // column counts as present. Date, qty, rate and amount cells that fail to parse are
            // blanked, while free quantity, discount percent and discount are set to 0. The parsed
            // qty, rate, amount, discounts and unit ids stay in fields that CellValueChanged reads
            // straight after this call. Nothing runs while isToSet is raised.
            try
            {
                if (!isToSet)
                {
                    strUnitPerQtyId = "";
                    strUnitPerRateId = "";
                    dQty = 0;
                    dRate = 0;
                    dAmt = 0;

                    string strGdn = "";
                    string strBt = "";


                    DateTime expd, mfd;
                    int icount = 0;
                    try
                    {
                        // Go-down and batch count when their column is hidden or their cell is not
                        // null; an empty string still counts, while a null cell fails on ToString
                        // and counts nothing.
                        if(dgvDetails.Columns["godown"].Visible)
                        {
                            strGdn = dgvDetails.Rows[e.RowIndex].Cells["godown"].Value.ToString();
                        }
                        
                        icount++;
                    }
                    catch { }
                    try
                    {
                        if(dgvDetails.Columns["batch"].Visible)
                        {
                            strBt = dgvDetails.Rows[e.RowIndex].Cells["batch"].Value.ToString();
                        }
                        icount++;
                    }
                    catch { }
                    try
                    {
                        // Both dates depend on whether the batch column is visible, not on their
                        // own columns. With batch shown, a date that does not parse is blanked and
                        // not counted; with batch hidden, each date counts.
                        if (dgvDetails.Columns["batch"].Visible)
                        {
                            mfd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString());
                        }
                        icount++;
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value = "";
                    }
                    try
                    {
                        if(dgvDetails.Columns["batch"].Visible)
                        {
                            expd = DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString());
                        }
                        icount++;
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                    }
                    try
                    { decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString()); }
                    catch { dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = 0; }
                    try
                    {
                        // Quantity counts when it or the free quantity is non-zero, so a line of
                        // free goods only still counts as having a quantity.
                        dQty = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["qty"].Value.ToString());
                        if (dQty != 0 || decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString())!=0)
                        {
                            icount++;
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
                    catch { }
                    try
                    {
                        strUnitPerRateId = dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                    }
                    catch { }
                    try
                    {
                        // Rate counts when it is non-zero, or when quantity is zero: with qty 0,
                        // any rate that parses, even 0, adds one.
                        dRate = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                        if (dRate != 0 || dQty == 0)
                        {
                            icount++;
                        }
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = "";
                    }
                    try
                    {
                        // dDisPer and dDisAmt are not reset at the top, so when these cells fail
                        // to parse the fields keep their values from the previous call.
                        dDisPer = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    }
                    catch { dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value = "0"; }
                    try
                    {
                        dDisAmt = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    }
                    catch { dgvDetails.Rows[e.RowIndex].Cells["discount"].Value = "0"; }
                    try
                    {
                        
                        dAmt = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        // Amount adds one only when something else has already counted, and not
                        // when the score is exactly 3 with the batch column hidden.
                        if(icount==3 && !dgvDetails.Columns["batch"].Visible)
                        {
                        }
                        else  if (icount != 0)
                        {
                            icount++;
                        }
                    }
                    catch 
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = "";
                    }
                    if (!isRemove)
                    {
                        // Accepted scores are 7 for a row with every field; 5 when the batch is
                        // "NA" and its two dates are blank; 3 with batch hidden; and 0 when
                        // nothing counted. With batch shown: go-down, B1, two valid dates, qty 5,
                        // rate 10 and amount 50 give 7 and a blank check. The same row with qty
                        // blank gives 6 (rate counts, since qty reads as 0) and an "x". With batch
                        // hidden, a full row also reaches 7, because hidden batch and dates count.
                        if ((icount == 5 && strBt == "NA") || icount == 7 || (icount == 3 && !dgvDetails.Columns["batch"].Visible) || icount == 0)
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
                ValtaTra.DravitroMessage.Show("GB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //------------------------------------------End of function-------------------------------------|

        //"""The below function will make checks before saving if any error row exist it will get informed to user """
        public bool EverythingOk()
        {
            // Returns true when the grid may be saved. At least one row other than the new row
            // must be unmarked. Rows marked "x" are listed by their 1-based number, and the user
            // either drops them or goes back to the first missing cell. Then no two checked rows
            // may share batch and go-down, batch alone or go-down alone, depending on which
            // columns are visible. Any exception returns false.
            bool isEverythingOk = true;
            try
            {
                int ikol = 0;
                // Rows whose check is "" or never set count as entries; with none, there is
                // nothing to save.
                foreach (DataGridViewRow dgr in dgvDetails.Rows)     //counting the invalid entries
                {
                    if ((dgr.Cells["check"].Value==null?"":dgr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (!dgr.IsNewRow)
                        {
                            ikol++;
                        }
                    }
                }
                if (ikol > 0)//if there is some error
                {
                    string strRws = "Rows ";
                    int i = 0;
                    int errRowIndex=0;
                    foreach(DataGridViewRow dgr in dgvDetails.Rows)
                    {
                        if((dgr.Cells["check"].Value==null?"":dgr.Cells["check"].Value.ToString())=="x")
                        {
                           
                            isEverythingOk = false;
                            if (i == 0)
                            {
                                // The numbers shown are Index + 1: rows at index 1 and 3 give
                                // "Rows 2, 4 contains invalid entries. Do you want to continue?".
                                // errRowIndex keeps the first marked row for the No answer.
                                strRws = strRws + System.Convert.ToString(dgr.Index + 1);//serialnumber cross checked with the datagridview showed indicatoer  
                                errRowIndex = dgr.Index;
                                i++;
                            }
                            else
                            {
                                strRws = strRws + ", " + System.Convert.ToString(dgr.Index + 1);//serialnumber cross checked with the datagridview showed indicatoer 
                            }
                        }
                    }
                    bool isBlank = false;
                    if (!isEverythingOk) //if all not ok
                    {
                        strRws = strRws + " contains invalid entries. Do you want to continue?";
                        // Answering Yes drops every "x" row and carries on. Committed rows are
                        // removed and their ids recorded in strArrOfRemove, and the new row is
                        // emptied as RemoveRow does it.
                        if (ValtaTra.DravitroMessage.Show(strRws, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            //if the popups will be discarded and no change will be loaded to db
                            isEverythingOk = true;
                            for (int inRwCnt = 0; inRwCnt < dgvDetails.Rows.Count; inRwCnt++)
                            {   
                                //if there are rows with blanc error then remove it
                                if ((dgvDetails.Rows[inRwCnt].Cells["check"].Value==null?"":dgvDetails.Rows[inRwCnt].Cells["check"].Value.ToString()) == "x")
                                {
                                        if (!dgvDetails.Rows[inRwCnt].IsNewRow)
                                        {
                                            if ((dgvDetails.Rows[inRwCnt].Cells["id"].Value == null ? "" : dgvDetails.Rows[inRwCnt].Cells["id"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvDetails.Rows[inRwCnt].Cells["id"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvDetails.Rows.RemoveAt(inRwCnt);
                                        }
                                        else
                                        {
                                            //sets up the quntity and rate cell as "" and reset the combo cells' datasource
                                            dgvDetails.Rows[inRwCnt].Cells["qty"].Value = "";
                                            dgvDetails.Rows[inRwCnt].Cells["rate"].Value = "";
                                            DataGridViewComboBoxCell cellgdn = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["godown"].Index, inRwCnt]);
                                            dgvDetails[dgvDetails.Columns["godown"].Index, inRwCnt].Value = null;
                                            cellgdn.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["godown"]).DataSource;

                                            DataGridViewComboBoxCell cellUnitBranQty = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerQty"].Index, inRwCnt]);
                                            DataGridViewComboBoxCell cellUnitBranRate = ((DataGridViewComboBoxCell)dgvDetails[dgvDetails.Columns["unitPerRate"].Index, inRwCnt]);
                                            dgvDetails[dgvDetails.Columns["unitPerQty"].Index, inRwCnt].Value = null;
                                            dgvDetails[dgvDetails.Columns["unitPerRate"].Index, inRwCnt].Value = null;
                                            cellUnitBranQty.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerQty"]).DataSource;
                                            cellUnitBranRate.DataSource = ((DataGridViewComboBoxColumn)dgvDetails.Columns["unitPerRate"]).DataSource;
                                            dgvDetails.Rows[inRwCnt].Cells["amount"].Value = "";
                                            
                                            isRemove = true;
                                            dgvDetails.Rows[inRwCnt].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // The index steps back after each handled row. After a
                                        // removal, the next row has moved into this index; for the
                                        // new row, the cleared check stops the second visit from
                                        // handling it again.
                                        inRwCnt--;//rows got missed if please note'---'
                                }
                            }
                        }
                        else 
                        {
                            // Answering No keeps the rows and selects, in the first "x" row, the
                            // first cell that is empty or (for qty and rate) zero, in this order:
                            // go-down, batch, mfd, expd, qty, unitPerQty, rate, unitPerRate.
                            // Hidden go-down and batch cells and read-only dates are passed over.
                            isBlank = true;
                            dgvDetails.Focus();                            

                            if((dgvDetails.Rows[errRowIndex].Cells["godown"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["godown"].Value.ToString())=="" && dgvDetails.Columns["godown"].Visible)
                                dgvDetails.Rows[errRowIndex].Cells["godown"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["batch"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["batch"].Value.ToString())=="" && dgvDetails.Columns["batch"].Visible)
                                dgvDetails.Rows[errRowIndex].Cells["batch"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["mfd"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["mfd"].Value.ToString())=="" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[errRowIndex].Cells["mfd"].ReadOnly)
                                dgvDetails.Rows[errRowIndex].Cells["mfd"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["expd"].Value == null?"": dgvDetails.Rows[errRowIndex].Cells["expd"].Value.ToString())=="" && dgvDetails.Columns["batch"].Visible && !dgvDetails.Rows[errRowIndex].Cells["expd"].ReadOnly)
                                dgvDetails.Rows[errRowIndex].Cells["expd"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["qty"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["qty"].Value.ToString())=="")
                                dgvDetails.Rows[errRowIndex].Cells["qty"].Selected = true;
                            else if(decimal.Parse(dgvDetails.Rows[errRowIndex].Cells["qty"].Value.ToString()) == 0)
                                dgvDetails.Rows[errRowIndex].Cells["qty"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["unitPerQty"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["unitPerQty"].Value.ToString())=="")
                                 dgvDetails.Rows[errRowIndex].Cells["unitPerQty"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["rate"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["rate"].Value.ToString())=="")
                                 dgvDetails.Rows[errRowIndex].Cells["rate"].Selected = true;
                            else if(decimal.Parse(dgvDetails.Rows[errRowIndex].Cells["rate"].Value.ToString()) == 0)
                                 dgvDetails.Rows[errRowIndex].Cells["rate"].Selected = true;
                            else if((dgvDetails.Rows[errRowIndex].Cells["unitPerRate"].Value == null?"":dgvDetails.Rows[errRowIndex].Cells["unitPerRate"].Value.ToString())=="")
                                 dgvDetails.Rows[errRowIndex].Cells["unitPerRate"].Selected = true;
                            
                        }
                    }
                   
                }
                else
                {
                    // With no countable row, the message is shown, the result is false and row 0's
                    // first visible key cell is selected.
                    DravitroMessage.Show("Can't save details without atleast one entry with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    isEverythingOk = false;
                    dgvDetails.Focus();
                    if (dgvDetails.Columns["godown"].Visible)
                        dgvDetails.Rows[0].Cells["godown"].Selected = true;
                    else if (dgvDetails.Columns["batch"].Visible)
                        dgvDetails.Rows[0].Cells["batch"].Selected = true;
                    else
                        dgvDetails.Rows[0].Cells["qty"].Selected = true;
                }
                if (isEverythingOk)
                {
                   
                    // Pairs are compared on exact text, case included, and only among non-new rows
                    // whose check is set and not "x". On the first clash a message is shown, the
                    // first row's cell is selected and both loops stop. With both columns shown,
                    // two rows (G1, B1) clash, while (G1, B1) and (G2, B1) do not.
                    foreach (DataGridViewRow dgr1 in dgvDetails.Rows)
                    {
                        if (isEverythingOk)
                        {
                            if (dgr1.Cells["check"].Value != null && !dgr1.IsNewRow && dgr1.Cells["check"].Value.ToString() != "x")
                            {
                                foreach (DataGridViewRow dgr2 in dgvDetails.Rows)
                                {
                                    if (dgr2.Cells["check"].Value != null && !dgr2.IsNewRow && dgr2.Cells["check"].Value.ToString() != "x")
                                    {
                                        if (dgr1.Index != dgr2.Index)
                                        {
                                            if (dgvDetails.Columns["batch"].Visible && dgvDetails.Columns["godown"].Visible)
                                            {
                                                if (dgr1.Cells["batch"].Value.ToString() == dgr2.Cells["batch"].Value.ToString() && dgr1.Cells["godown"].Value.ToString() == dgr2.Cells["godown"].Value.ToString())
                                                {
                                                    isEverythingOk = false;
                                                    DravitroMessage.Show("Can't save details with repetition of godown and batch combination", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvDetails.Focus();
                                                    dgr1.Cells["godown"].Selected = true;
                                                    break;
                                                }
                                            }
                                            else if (dgvDetails.Columns["batch"].Visible)
                                            {
                                                if (dgr1.Cells["batch"].Value.ToString() == dgr2.Cells["batch"].Value.ToString())
                                                {
                                                    isEverythingOk = false;
                                                    DravitroMessage.Show("Can't save details with repetition of batch", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvDetails.Focus();
                                                    dgr1.Cells["batch"].Selected = true;
                                                    break;
                                                }
                                            }
                                            else if (dgvDetails.Columns["godown"].Visible)
                                            {
                                                if (dgr1.Cells["godown"].Value.ToString() == dgr2.Cells["godown"].Value.ToString())
                                                {
                                                    isEverythingOk = false;
                                                    DravitroMessage.Show("Can't save details with repetition of godown", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvDetails.Focus();
                                                    dgr1.Cells["godown"].Selected = true;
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
                isEverythingOk = false;
                ValtaTra.DravitroMessage.Show("GB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isEverythingOk;
        }
        //-------------------------------End of function--------------------------------|

        //'''The below method is for saving details to static variable including sl,batch,godownid,qty,rate  flagcolumn added to indicate error row'''
        public void Save()
        {
            // Rewrites dtblDtls from the grid, adding one table row for each grid row whose qty is
            // not empty, so the new row is left out. prdCode comes from strProductCode, and null
            // cells are stored as "" (free quantity as "0").
            try
            {
                // Clearing first makes the table hold exactly the grid's rows after each save, so
                // removed rows disappear from it.
                dtblDtls.Rows.Clear();
                foreach (DataGridViewRow dr in dgvDetails.Rows)//go to each rows in grid 
                {
                    if ((dr.Cells["qty"].Value == null ? "" : dr.Cells["qty"].Value.ToString()) != "")
                    {
                        DataRow drw = dtblDtls.NewRow();
                        drw["prdCode"] = strProductCode;
                        drw["id"] = dr.Cells["id"].Value == null ? "" : dr.Cells["id"].Value.ToString();
                        drw["modeId"] = dr.Cells["modeId"].Value == null ? "" : dr.Cells["modeId"].Value.ToString();
                        drw["batch"] = dr.Cells["batch"].Value == null ? "" : dr.Cells["batch"].Value.ToString();
                        drw["mfd"] = dr.Cells["mfd"].Value == null ? "" : dr.Cells["mfd"].Value.ToString();
                        drw["expd"] = dr.Cells["expd"].Value == null ? "" : dr.Cells["expd"].Value.ToString();
                        drw["godown"] = dr.Cells["godown"].Value==null?"":dr.Cells["godown"].Value.ToString();
                        // qty, unitPerQty, rate, unitPerRate and discountPer are read without null
                        // checks. A null in one of them raises an exception, shown as GB14, and
                        // the pop-up stays open.
                        drw["qty"] = dr.Cells["qty"].Value.ToString();
                        drw["freeQty"] = dr.Cells["freeQty"].Value == null ? "0" : dr.Cells["freeQty"].Value.ToString();
                        drw["unitPerQty"] = dr.Cells["unitPerQty"].Value.ToString();
                        drw["rate"] = dr.Cells["rate"].Value.ToString();
                        drw["unitPerRate"] = dr.Cells["unitPerRate"].Value.ToString();
                        drw["disPer"] = dr.Cells["discountPer"].Value.ToString();
                        dtblDtls.Rows.Add(drw);
                    }
                }
                // Closing raises FormClosing, whose CheckWhenQuiting passes the filled table back.
                // When none of these five flags is set, the pop-up stays open.
                if (isFromPurchaseInvoice || isFromPurchaseReturn || isFromSalesInvoice || isFromSalesReturn || isFromPackageSale)
                {
                    Close();
                }

            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //-------------------------------End of function--------------------------------|
        //***********************************FUNCTION AREA ENDS**********************************//

        //Events
        //****************************************EVENT AREA*************************************//

        private void frmGodownAndBatchPopUp_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the shown pop-up is made an MDI child; the grid filled
            // by then is kept.
            if (isLoaded)
                return;
            // InitialSettings empties the grid and rebuilds its columns, so it runs only on the
            // first Load.
            isLoaded = true;
            InitialSettings();
            InitialFocusToGrid();
        }
        //For Initial Settings

        private void frmGodownAndBatchPopUp_FormClosing(object sender, FormClosingEventArgs e)
        {   
            // Every close, whether from Save, Close, Escape or the title bar, passes through here,
            // so the caller is always re-enabled and given dtblDtls. The close is never cancelled.
            try
            {   
                    CheckWhenQuiting();

            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""checks when form closing calls the function checkwhen quiting"""

        private void frmGodownAndBatchPopUp_KeyDown(object sender, KeyEventArgs e)
        {
            // Form-level shortcuts, which the form sees before the focused control because
            // KeyPreview is set. Escape closes, asking first when _messageBox is on; Ctrl+S runs
            // the Save button's checks; Alt+D removes the current row through the Remove link's
            // handler.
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
                    // F10 is sent before the removal. The Remove handler does not read its link
                    // argument, so a new empty Link is passed.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link lnk = new LinkLabel.Link();                    
                    LinkLabelLinkClickedEventArgs link = new LinkLabelLinkClickedEventArgs(lnk);
                    btnRemove_LinkClicked(sender, link);
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //"""when escape is called check regarding popup is shown and if do then do according to it ctrl and alt shortcuts also included"""

        private void btnClose_Click(object sender,EventArgs e)
        {            
            // Closing without Save still returns dtblDtls to the caller, but without the grid's
            // edits, because only Save writes the grid into that table.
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
                ValtaTra.DravitroMessage.Show("GB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //closes the current form       

        private void lstbxBatch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter copies the selected batch into the current row's batch cell, which runs the
            // batch branch of CellValueChanged to fill the dates, then hides the list and returns
            // to that cell. Up and Down stay in the list to move the selection; any other key
            // sends focus back to the grid.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvDetails.CurrentRow != null)
                    {
                        if (dgvDetails.CurrentRow.Index >= 0)
                        {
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
                ValtaTra.DravitroMessage.Show("GB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //for secting the batch by pressing enter

        private void lstbxBatch_DoubleClick(object sender, EventArgs e)
        {
            // Copies the chosen batch into the current row, as Enter does, but leaves the list
            // open. listFcz is raised so that leaving the grid does not hide the list; only the
            // arrow-key handlers of the grid set it back to false.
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
                ValtaTra.DravitroMessage.Show("GB19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //for selecting the batch by pressing double click


        //Datagridview events

        private void dgvDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Recalculates the row after any cell change; changes made while isNoValuechange is
            // raised do nothing. Batch and date cells are tidied first. OkRowChecking then scores
            // the row and loads the qty, rate, amount and unit fields, and the branch for the
            // changed column uses them: a unit change converts back to the default unit, qty and
            // free quantity are held to limits from stored lines, and qty or rate recompute the
            // amount. Last, row 0's rate, rate unit and discount percent are copied into every
            // other committed row.
            try
            {
                // Mono reads the cells of the grid's new row as empty (the checks below would blank
                // its rate): they wait until the row is made, when the change is raised again.
                if (e.RowIndex != -1 && e.ColumnIndex != -1 && !(dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null))
                {   
                        if (!isNoValuechange)
                        {
                            decimal dConversionRate = 1;
                            if (dgvDetails.Columns[e.ColumnIndex].Name == "batch")
                            {
                                string old = "";
                                // Rebuilding the list first makes batches typed in other rows
                                // available for matching.
                                FillBatchCombo();
                                
                                // Selects the first list item that starts with the typed text,
                                // ignoring case: "b0" against "A1", "B01", "B02" selects "B01",
                                // and no match leaves nothing selected. Setting SelectedItem
                                // raises SelectedValueChanged, whose handler rewrites the cell
                                // only when the lengths match, so "b0" stays as typed while "b01"
                                // becomes "B01".
                                for (int i = 0; i < lstbxBatch.Items.Count; i++)
                                {
                                    old = lstbxBatch.Items[i].ToString().ToLower();
                                    
                                    if (dgvDetails.CurrentCell.Value != null)
                                    {
                                        if (old.StartsWith(dgvDetails.CurrentCell.Value.ToString().ToLower()))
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
                                string strBatch = dgvDetails.CurrentCell.Value == null ? "" : dgvDetails.CurrentCell.Value.ToString();
                                // "NA" means no batch: both dates are emptied and locked. Any
                                // other batch unlocks them, whether or not it is found.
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
                                        BatchInfo infoBatch = new BatchInfo();
                                        infoBatch = SPBatch.BatchViewByName(strBatch);
                                        // A known batch fills its stored dates in dd-MMM-yyyy
                                        // form. An unknown batch clears dates that an earlier
                                        // lookup on this row filled, else keeps whatever dates
                                        // were typed.
                                        if (infoBatch.BatchId != null)
                                        {
                                            
                                                dgvDetails.CurrentRow.Cells["mfd"].Value = infoBatch.Mfd.ToString("dd-MMM-yyyy");
                                                dgvDetails.CurrentRow.Cells["expd"].Value = infoBatch.Expd.ToString("dd-MMM-yyyy");
                                                dgvDetails.CurrentRow.Cells["mfd"].Tag = strBatch;
                                                                                         
                                       
                                        }
                                        else if (dgvDetails.CurrentRow.Cells["mfd"].Tag != null)
                                        {
                                            dgvDetails.CurrentRow.Cells["mfd"].Tag = null;
                                            dgvDetails.CurrentRow.Cells["mfd"].Value = "";
                                            dgvDetails.CurrentRow.Cells["expd"].Value = "";
                                        }
                                    }
                                    dgvDetails.CurrentRow.Cells["mfd"].ReadOnly = false;
                                    dgvDetails.CurrentRow.Cells["expd"].ReadOnly = false;
                                }
                                MFDandEXPDSettings();
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "mfd" || dgvDetails.Columns[e.ColumnIndex].Name == "expd")
                            {
                                // The typed text passes through DateValidationFunction inside a
                                // temporary TextBox, and whatever text that leaves is written back
                                // into the cell.
                                TextBox date = new TextBox();
                                if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                                {
                                    date.Text = "";
                                }
                                else
                                {
                                    date.Text = dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                                }
                                objDate.DateValidationFunction(date, false);
                                dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = date.Text;
                                if ((dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()) != "")
                                {   
                                        if ((dgvDetails.Rows[e.RowIndex].Cells["expd"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) != "")
                                        {
                                            // An expiry date before the manufacture date is
                                            // emptied, so a row never keeps its two dates in the
                                            // wrong order; MFDandEXPDSettings then spreads the
                                            // dates to rows with the same batch.
                                            if (DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["expd"].Value.ToString()) < DateTime.Parse(dgvDetails.Rows[e.RowIndex].Cells["mfd"].Value.ToString()))
                                            {
                                                dgvDetails.Rows[e.RowIndex].Cells["expd"].Value = "";
                                            }
                                        }
                                }
                                MFDandEXPDSettings();
                            }
                            // OkRowChecking has to run before the branches below, because they
                            // read dQty, dRate, dAmt and the unit ids it has just parsed from this
                            // row.
                            OkRowChecking(e);
                            if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty")
                            {
                                if (strUnitPerQtyId != "")
                                {
                                    if (dQty != 0)
                                    {
                                        // A quantity entered in another unit is turned into the
                                        // default unit, and the unit cell is set back, so stored
                                        // quantities stay in the default unit. With dQty 24, a
                                        // conversion rate of 12 and rate 5, qty becomes 2 and
                                        // amount becomes 10.
                                        dConversionRate = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerQtyId);
                                        dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty / dConversionRate;
                                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = (Math.Round((dQty * dRate / dConversionRate),4));
                                        dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                                    }
                                    // Free quantity is converted only when the free-quantity
                                    // setting is on and the value is non-zero. With dQty 0 the
                                    // conversion rate is never looked up and stays 1, so the free
                                    // quantity is left unchanged.
                                    if (SettingsInfo._freeQuantity)
                                    {
                                        decimal dFre = 0;
                                        try
                                        {
                                            dFre = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                                        }
                                        catch { }
                                        if (dFre != 0)
                                        {
                                            dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = dFre / dConversionRate;
                                        }
                                    }
                                }
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate")
                            {
                                if (strUnitPerRateId != "")
                                {
                                    if (dRate != 0)
                                    {
                                        // The rate is multiplied by the conversion rate, and the
                                        // unit cell is set back to the default unit: rate 5 with a
                                        // conversion rate of 12 becomes 60, and with qty 2 the
                                        // amount becomes 120.
                                        dConversionRate = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitPerRateId);
                                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = (dRate * dConversionRate);
                                        dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate *dConversionRate),4);
                                        dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                                    }
                                }
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "freeQty")
                            {
                                // Free quantity is held to limits taken from stored lines. A saved
                                // invoice row (non-empty id) cannot go below the second column of
                                // its used-quantity lookup: with 3 used, typing 1 resets it to 3.
                                // A return row linked by modeId cannot exceed the FreeQty looked
                                // up for that line and strRtnMId: with 4 there, typing 6 gives 4.
                                // An empty or null cell counts as 0.
                                if (isFromPurchaseInvoice)
                                {
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                    {
                                        string strGetVal = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();// preventing the invalid exception
                                        decimal dGetParseValFreeQty=  decimal.Parse(strGetVal == "" ? "0" : strGetVal);
                                        DataTable dtbl = SPPurchaseDetails2.PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());                                       
                                        if (dGetParseValFreeQty < decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString()))
                                        {
                                            dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString());
                                        }                                        
                                    }
                                }
                                else if (isFromSalesInvoice || isFromPackageSale)
                                {
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                    {   
                                        string strGetVal = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();// preventing the invalid exception
                                        decimal dGetParseValFreeQty = decimal.Parse(strGetVal == "" ? "0" : strGetVal);
                                        DataTable dtbl = SPSalesDetails2.SalesInvoiceUsedQtyGetBySalesDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                        
                                        if (dGetParseValFreeQty < decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString()))
                                        {
                                            dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString());
                                        }                                        
                                    }
                                }
                                else if (isFromPurchaseReturn && isFromPRPI)
                                {
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString()) != "")
                                    {
                                        string strGetVal = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();// preventing the invalid exception
                                        decimal dGetParseValFreeQty = decimal.Parse(strGetVal == "" ? "0" : strGetVal);
                                        PurchaseDetails2Info infor = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR(dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString(),strRtnMId);
                                        if (dGetParseValFreeQty > infor.FreeQty)
                                        {
                                            dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = infor.FreeQty;
                                        }
                                    }
                                }
                                else if (isFromSalesReturn && isFromSRSI)
                                {
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString()) != "")
                                    {
                                        string strGetVal = dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value.ToString();// preventing the invalid exception
                                        decimal dGetParseValFreeQty = decimal.Parse(strGetVal == "" ? "0" : strGetVal);
                                        SalesDetails2Info infoS = SPSalesDetails2.SalesDetails2ViewBySalesDetails2IdNotInCurrSR(dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString(), strRtnMId);
                                        if (dGetParseValFreeQty > infoS.FreeQty)
                                        {
                                            dgvDetails.Rows[e.RowIndex].Cells["freeQty"].Value = infoS.FreeQty;
                                        }
                                    }
                                }
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "qty")
                            {
                                // Quantity gets the same limits, using the first column of the
                                // used-quantity lookup and the Qty of the return lookups. dQty
                                // takes the limited value, so the amount below uses it: typing 2
                                // against 5 used gives qty 5 and an amount of 5 × rate.
                                if (isFromPurchaseInvoice)
                                {
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                    {
                                        DataTable dtbl = SPPurchaseDetails2.PurchaseInvoiceUsedQtyGetByPurchaseDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                        if (dQty < decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString()))
                                        {
                                            dQty = decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString());
                                            dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                        }
                                    }
                                }
                                else if (isFromSalesInvoice || isFromPackageSale)
                                {
                                   if ((dgvDetails.Rows[e.RowIndex].Cells["id"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString()) != "")
                                    {
                                        DataTable dtbl = SPSalesDetails2.SalesInvoiceUsedQtyGetBySalesDetails2Id(dgvDetails.Rows[e.RowIndex].Cells["id"].Value.ToString());
                                        if (dQty < decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString()))
                                        {
                                            dQty = decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString());
                                            dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                        }
                                    }
                                }
                                else if (isFromPurchaseReturn && isFromPRPI)
                                {   
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString()) != "")
                                    {
                                        
                                        PurchaseDetails2Info infor = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseDetails2IdNotInCurrPR(dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString(),strRtnMId);
                                        if (dQty > infor.Qty)
                                        {
                                            dQty = infor.Qty;
                                            dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                        }
                                        
                                    }
                                }
                                else if (isFromSalesReturn && isFromSRSI)
                                {                                    
                                    if ((dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value == null ? "" : dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString()) != "")
                                    {
                                        SalesDetails2Info infoS = SPSalesDetails2.SalesDetails2ViewBySalesDetails2IdNotInCurrSR(dgvDetails.Rows[e.RowIndex].Cells["modeId"].Value.ToString(), strRtnMId);
                                        if (dQty > infoS.Qty)
                                        {
                                            dQty = infoS.Qty;
                                            dgvDetails.Rows[e.RowIndex].Cells["qty"].Value = dQty;
                                        }
                                    }
                                }
                                // The amount is quantity times rate rounded to four decimals with
                                // Math.Round's default to-even rule: 3 × 2.12345 = 6.37035 is
                                // stored as 6.3704.
                                dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate),4);
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")//when the rate value is changed then should be mulitplied agnistht quantity
                            {
                                dgvDetails.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((dQty * dRate), 4);
                            }
                            else if (dgvDetails.Columns[e.ColumnIndex].Name == "amount")
                            {
                                // A changed amount, for example one written by the qty, rate or
                                // unit branches, gives a new discount from the percentage and a
                                // new total of dAmt less dDisAmt, both as OkRowChecking read them
                                // for this change.
                                dgvDetails.Rows[e.RowIndex].Cells["discount"].Value = (dAmt * dDisPer / 100);
                                dgvDetails.Rows[e.RowIndex].Cells["totalAmt"].Value = (dAmt - dDisAmt);
                            }
                            // Row 0 is the source of rate, rate unit and discount percent: each
                            // committed row below it copies them and has its discount and total
                            // worked out again through CellEndEdit. isNoValuechange stays raised
                            // through the whole loop, so these writes do none of this handler's
                            // work.
                            foreach (DataGridViewRow dgrw in dgvDetails.Rows)
                            {
                                isNoValuechange = true;
                                if (dgrw.Index != 0)
                                {
                                    if (!dgrw.IsNewRow)
                                    {
                                        dgrw.Cells["rate"].Value=dgvDetails.Rows[0].Cells["rate"].Value==null?"":dgvDetails.Rows[0].Cells["rate"].Value.ToString();
                                        dgrw.Cells["unitPerRate"].Value = dgvDetails.Rows[0].Cells["unitPerRate"].Value == null ? "" : dgvDetails.Rows[0].Cells["unitPerRate"].Value.ToString();
                                        dgrw.Cells["discountPer"].Value = dgvDetails.Rows[0].Cells["discountPer"].Value == null ? "" : dgvDetails.Rows[0].Cells["discountPer"].Value.ToString();
                                        DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(dgvDetails.Columns["discountPer"].Index, dgrw.Index);

                                        dgvDetails_CellEndEdit(sender, ev);
                                    }
                                }
                            }
                            isNoValuechange = false;
                        
                    }
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        /// <summary>
        /// Backspace on row 0's go-down cell is marked handled. Up or Down in the batch column ends
        /// the edit and moves focus into the batch list with an item selected; listFcz is raised
        /// around the move so that dgvDetails_Leave keeps the list visible.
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
                if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) && dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "batch")
                {
                    dgvDetails.EndEdit();
                    listFcz = true;
                    lstbxBatch.Focus();
                    // When nothing was selected before, the first item is selected, which through
                    // SelectedValueChanged may write it into the batch cell.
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
                ValtaTra.DravitroMessage.Show("GB21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //go to batch listbox while press down 

        private void dgvDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Prepares the cell being entered: it sets up a new row that has no defaults yet,
            // allows rate and discount editing only on row 0, and opens or hides the batch list.
            try
            {
                string strColName=dgvDetails.Columns[e.ColumnIndex].Name;
                // Mono raises no RowsAdded for the grid's new row, reads the new row's cells as
                // empty until the row is used and makes the row again once the pop-up becomes an MDI
                // child, so the new row takes its defaults (row 0 its starting rate) on each entry.
                if (dgvDetails.Rows[e.RowIndex].IsNewRow && dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value == null)
                {
                    // isToSet is raised only for row 0, so RowsAdded gives row 0 the caller's
                    // starting rate and any other row dCurrentSetRate.
                    isToSet = e.RowIndex == 0;
                    dgvDetails_RowsAdded(dgvDetails, new DataGridViewRowsAddedEventArgs(e.RowIndex, 1));
                    isToSet = false;
                }
                // Rate, rate unit and both discount cells can be edited only on row 0, because
                // other rows copy them from it. These columns are not read-only as a whole:
                // Mono edits no cell of a read-only column.
                if (strColName == "rate" || strColName == "unitPerRate" || strColName == "discountPer" ||strColName=="discount")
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
                // The batch list opens under a batch cell only where batches can be typed: not for
                // rows read from an invoice (isFromPRPI, isFromSRSI), not for a read-only batch
                // cell, and not for a row painted Cornsilk.
                if (strColName == "batch" && !isFromPRPI && !isFromSRSI)  //if batch column is shown then listbx should be set up at correct postion
                {
                    if (!dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
                    {
                        if (dgvDetails.CurrentRow != null)
                        {
                            if (dgvDetails.Rows[e.RowIndex].DefaultCellStyle.BackColor != Color.Cornsilk)
                            {
                                FillBatchCombo();
                                Point p = new Point();
                                // The cell rectangle is in grid coordinates and the list sits
                                // beside the grid in the same panel, so the grid's Left and Top
                                // are added to place the list just under the cell.
                                p.X = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Left + dgvDetails.Left;
                                p.Y = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Bottom + dgvDetails.Top;
                                lstbxBatch.Visible = true;
                                lstbxBatch.Location = p;
                            }
                        }
                    }
                    else
                    {
                        lstbxBatch.Visible = false;
                    }

                }
                else
                {
                    lstbxBatch.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The batch list and the go-down combo were placed from cell rectangles that a scroll
        /// moves, so both are hidden instead of being left over other cells.
        /// </summary>
        private void dgvDetails_Scroll(object sender, ScrollEventArgs e)
        {
            // Mono raises Scroll while the designer lays the grid out, before these exist.
            if (lstbxBatch != null)
                lstbxBatch.Visible = false;
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }
        //no scrolling allowed in the grid while any text control is open

        private void dgvDetails_KeyDown(object sender, KeyEventArgs e) //to go to next or previous cell sing arrow key
        {
            // Enter on the grid's last row, while at least one row is above it, goes to the Save
            // button instead of moving on through the cells. This happens when the cursor is on
            // that row's first empty key cell (go-down when go-downs are kept, else batch when
            // shown, else rate) or on amount. Up and Down in the batch column open the batch list,
            // as in KeyUp.
            try
            {
                if (dgvDetails.CurrentRow != null)
                {
                    if (e.KeyCode == Keys.Return)   //if enter is pressed
                    {
                        if (dgvDetails.Rows.Count > 1 && dgvDetails.CurrentRow.Index == dgvDetails.Rows.Count - 1)
                        {
                            bool isLast = false;
                            if (SettingsInfo._maintainGodown)
                            {
                                if ((dgvDetails.CurrentRow.Cells["godown"].Value == null ? "" : dgvDetails.CurrentRow.Cells["godown"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["godown"])
                                {
                                    isLast = true;
                                }
                            }
                            else if (dgvDetails.Columns["batch"].Visible)
                            {
                                if ((dgvDetails.CurrentRow.Cells["batch"].Value == null ? "" : dgvDetails.CurrentRow.Cells["batch"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["batch"])
                                   isLast=true;
                            }
                            else if ((dgvDetails.CurrentRow.Cells["rate"].Value == null ? "" : dgvDetails.CurrentRow.Cells["rate"].Value.ToString()) == "" && dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["rate"])
                                    isLast = true;

                            if( dgvDetails.CurrentCell == dgvDetails.CurrentRow.Cells["amount"])
                            {
                            isLast = true;
                            }
                            // Marking the key handled stops the grid's own Enter move after focus
                            // has gone to Save, and clearing the current cell leaves no cell
                            // selected in the grid.
                            if (isLast)
                            {
                                btnSave.Focus();
                                dgvDetails.ClearSelection();
                                dgvDetails.CurrentCell = null;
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
                ValtaTra.DravitroMessage.Show("GB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A single click also picks a batch, because it runs the double-click handler.
        /// </summary>
        private void lstbxBatch_MouseClick(object sender, MouseEventArgs e)
        {
            lstbxBatch_DoubleClick(sender,e);
        }
        //fill the batch no. using mouseclick 

        private void dgvDetails_EditingControlShowing(object sender,DataGridViewEditingControlShowingEventArgs e)
        {
            // Keeps the text editing control in TextBoxControl, which the key-press handler edits
            // directly, and hooks that handler to it; combo cells give no text control and so get
            // no key filter.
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
                ValtaTra.DravitroMessage.Show("GB24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //additional events with the tassview cell

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keys typed into grid text cells. In qty, freeQty, rate, discountPer and
            // discount only digits are accepted, so a minus sign and therefore a negative value
            // cannot be typed. Backspace (character 8) is always let through. The dot handling
            // below applies to every text column, batch and dates included.
            try
            {
                if (dgvDetails.CurrentCell != null)
                {
                    string strColName=dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name;
                    if (strColName == "qty" || strColName == "freeQty" || strColName == "rate" || strColName == "discountPer" || strColName == "discount")        //restricts the other values from typing except numbers
                    {
                        if (!(Char.IsNumber(e.KeyChar)))
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == 8)
                    {
                        e.Handled = false;
                    }
                    // Only one "." is allowed. A leading "." becomes "0.". The dot is inserted by
                    // code at the caret, in place of the keystroke.
                    if (e.KeyChar == '.')
                    {
                        if (TextBoxControl.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            e.Handled = true;
                            // An empty cell gets "0." with the caret after it, so typing ".5"
                            // gives "0.5"; in "12" the dot goes in at the caret, and a second dot
                            // is dropped.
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
                ValtaTra.DravitroMessage.Show("GB25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //allowing to type only number in the text edit control

        private void dgvDetails_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {   
            // For rows read from an invoice (isFromPRPI or isFromSRSI), every cell except qty and
            // freeQty refuses to enter edit. An empty go-down or unit cell receives the first id
            // of its cell's DataSource table when editing starts, and a go-down edit while the
            // grid has focus shows the multi-column combo over the cell, filled for the product
            // and branch.
            try
            {
                string strColName=dgvDetails.Columns[e.ColumnIndex].Name;
                if (strColName != "qty" && strColName != "freeQty" && (isFromPRPI || isFromSRSI))
                {
                    e.Cancel = true;
                }
                else
                {
                    if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                    {
                        // An empty or missing go-down table leaves the cell null, and EverythingOk
                        // later points the user to it.
                        if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            DataGridViewComboBoxCell cellcmb = ((DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex]);
                            DataTable dtbl = (DataTable)cellcmb.DataSource;
                            if (dtbl != null && dtbl.Rows.Count != 0)
                            {                           
                                 dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["godownId"].ToString();
                            }
                        }
                    }

                    if (dgvDetails.Focused && dgvDetails.Columns[e.ColumnIndex].Name == "godown")//if focused 
                    {   
                        //-----------------combo settings-------------
                        // set cell's location to popup's location
                        dgvDetails.Rows[e.RowIndex].Height = mcmbObj.Height;
                        // The row and column are sized to the combo, so the combo covers the cell;
                        // CellEndEdit restores the row height, while the column keeps its new
                        // width.
                        dgvDetails.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                        mcmbObj.Location = dgvDetails.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                      
                        //show popup combo
                        mcmbObj.Visible = true;
                        //fill the combo with database values
                        objTransactionsGeneralFill.FillGodownMultiComboForGridCellByPrdAndBranch(mcmbObj, dgvDetails, strProductCode, PublicVariables._branchId, "godown", e.RowIndex);
                        // The cell's current go-down is selected in the combo, so ending the edit,
                        // which copies the combo's selection into the cell, keeps it unless the
                        // user picks another.
                        if(dgvDetails.CurrentCell.Value!=null)
                        {
                            if (dgvDetails.CurrentCell.Value.ToString() != "") //if there is value save it
                            {
                                mcmbObj.SelectedValue = dgvDetails[e.ColumnIndex, e.RowIndex].Value.ToString();
                            }
                        }
                    }
                    else if (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerQty" || (dgvDetails.Columns[e.ColumnIndex].Name == "unitPerRate" && e.RowIndex == 0))//if focused 
                    {
                        // The rate unit receives a default only on row 0, the row that other rows
                        // copy it from.
                        if (dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
                        {
                            DataGridViewComboBoxCell cellcmb = ((DataGridViewComboBoxCell)dgvDetails[e.ColumnIndex, e.RowIndex]);
                            DataTable dtbl = (DataTable)cellcmb.DataSource;
                            if (dtbl != null && dtbl.Rows.Count != 0)
                            {   
                                dgvDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["unitId"].ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //additional events with the godown cells
       
        private void btnRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // When the grid holds more than its new row, removes the current row, asking first if
            // _messageBox is on. When only the new row is left, the grid is cleared instead, and
            // only if that row's amount cell is not null. Nothing happens when no cell is
            // selected, there is no current row, or the current cell is the check column.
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
                                if (ValtaTra.DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    this.RemoveRow();
                                }
                                else
                                {
                                    dgvDetails.Focus();
                                }
                            }
                            else
                            {
                                this.RemoveRow();
                            } 
                        }
                        else
                        {
                            if (dgvDetails.CurrentRow.Cells["amount"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (ValtaTra.DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                ValtaTra.DravitroMessage.Show("GB27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //reomove remove event

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Dropping the current cell and calling EndEdit commits any edit still open, so the
            // checks see the last typed value. The steps run in order and each must pass before
            // the next runs: EverythingOk, CheckNoNegativeStock, CheckNoExpiryProduct, then Save,
            // which closes the pop-up.
            try
            {
                dgvDetails.CurrentCell = null;
                dgvDetails.EndEdit();
                if (EverythingOk())               
                {
                    if (CheckNoNegativeStock())
                    {
                        if (CheckNoExpiryProduct())
                        {
                            Save();
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// listFcz is raised while focus moves into the list on purpose, so only other departures
        /// from the grid hide it.
        /// </summary>
        private void dgvDetails_Leave(object sender, EventArgs e)
        {
            if (!listFcz)
            {
                lstbxBatch.Visible = false;
            }
        }
        //while leaving the grid the batch list box should be closed

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Save goes back to the amount cell of the last row, the reverse of the
            // grid's Enter-to-Save move.
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    dgvDetails.Focus();
                    dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"].Selected = true;
                    dgvDetails.CurrentCell = (dgvDetails.Rows[dgvDetails.RowCount - 1].Cells["amount"]);
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace on Close steps back to Save, continuing the backward path toward the grid.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        /// <summary>
        /// Writes the selected batch into the current cell when that cell is empty or holds text of
        /// the same length. Moving through the list therefore fills an empty cell and corrects case
        /// on a full match, while partly typed text stays as typed.
        /// </summary>
        private void lstbxBatch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstbxBatch.SelectedItem != null)
                {
                    if (dgvDetails.CurrentCell != null)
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
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Commits combo and text edits while the cell is still in edit, so CellValueChanged and
        /// its recalculation run before the user leaves the cell; a combo choice would otherwise
        /// reach the handlers only when the cell is left.
        /// </summary>
        private void dgvDetails_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvDetails.CurrentCell is DataGridViewComboBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);  //must or combo events will fail
                }
                if (dgvDetails.CurrentCell is DataGridViewTextBoxCell)
                {
                    dgvDetails.CommitEdit(DataGridViewDataErrorContexts.Commit);  //must or combo events will fail
                }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Completes edits that need more than a value change: go-down takes the combo's selected
        /// value, the discount percent and the discount amount work each other out along with the
        /// total, and a rate on row 0 updates dCurrentSetRate. DoWhenComingFromOtherForm and
        /// CellValueChanged also call it directly for discountPer to recompute a row.
        /// </summary>
        private void dgvDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {   
            try
            {
                
                if (dgvDetails.Columns[e.ColumnIndex].Name == "godown")
                {
                    if (dgvDetails.CurrentCell != null)
                    {
                        if (dgvDetails.Columns[dgvDetails.CurrentCell.ColumnIndex].Name == "godown")
                        {
                            // The go-down comes from the multi-column combo, not from the cell's
                            // own editor. With nothing selected, the cell becomes null and a
                            // committed row is marked "x".
                            dgvDetails.CurrentCell.Value = mcmbObj.SelectedValue;
                            if (mcmbObj.SelectedValue == null)
                            {
                                if (!dgvDetails.Rows[e.RowIndex].IsNewRow)
                                {
                                    dgvDetails.Rows[e.RowIndex].Cells["check"].Value = "x";
                                }
                            }
                            DataTable dtblSelData = (DataTable)mcmbObj.DataSource;
                            //-------------------------------
                            dgvDetails.CurrentRow.Height = dgvDetails.RowTemplate.Height;
                            mcmbObj.Visible = false;
                        }
                    }
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "discountPer")
                {   
                    decimal dGetParseVal= decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                   decimal  dGetpdParseVal=decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
                    // Percentages above 100 are cut to 100, and empty cells count as 0. Amount 250
                    // at 12 gives discount 30 and total 220; at 150 the percentage becomes 100,
                    // the discount 250 and the total 0.
                    if (dGetpdParseVal > 100)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value = 100;
                        dGetpdParseVal = 100;
                    }
                    dgvDetails.Rows[e.RowIndex].Cells["discount"].Value = dGetParseVal * dGetpdParseVal / 100;
                    decimal dGetParseValDisc = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    dgvDetails.Rows[e.RowIndex].Cells["totalAmt"].Value = (dGetParseVal - dGetParseValDisc);
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "discount")
                {
                    decimal dGetParseVal = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["amount"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                    decimal dGetpdParseVal = decimal.Parse(dgvDetails.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvDetails.Rows[e.RowIndex].Cells["discount"].Value.ToString());
                    // A discount larger than the amount is reset to 0, and the percentage is
                    // derived from the discount. Amount 200 with discount 50 gives 25% and total
                    // 150; discount 300 gives 0%, discount 0 and total 200; amount 0 always gives
                    // 0%.
                    if (dGetpdParseVal > dGetParseVal)
                    {
                        dGetpdParseVal = 0;
                        dgvDetails.Rows[e.RowIndex].Cells["discount"].Value = 0;
                    }
                    if (dGetParseVal != 0)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value = (dGetpdParseVal * 100 / dGetParseVal);
                    }
                    else
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["discountPer"].Value = 0;
                    }
                    
                    dgvDetails.Rows[e.RowIndex].Cells["totalAmt"].Value = (dGetParseVal - dGetpdParseVal);
                }
                else if (dgvDetails.Columns[e.ColumnIndex].Name == "rate")
                {   
                    // Only row 0's rate sets dCurrentSetRate, which RowsAdded gives to rows added
                    // later. A blank rate makes it 0, which RowsAdded takes as no rate to copy.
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
                ValtaTra.DravitroMessage.Show("GB32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        //while editing session is ended the entered text is saved to validate the combo

        private void dgvDetails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Sets defaults on the first row the event names; InitialSettings and CellEnter also
            // call it directly for the new row. Both unit cells get the default unit. Row 0, while
            // isToSet is raised, gets the starting rate: the product's purchase rate for purchase
            // invoices and returns, dSalesRate for sales invoices, returns and package sales.
            // Other rows get dCurrentSetRate when it is not zero.
            try
            {
                if (strDefaultUnitId != "")
                {
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerRate"].Value = strDefaultUnitId;
                    dgvDetails.Rows[e.RowIndex].Cells["unitPerQty"].Value = strDefaultUnitId;
                }
                if (strProductCode != "" && isToSet && e.RowIndex==0)
                {  
                    if (isFromPurchaseInvoice || isFromPurchaseReturn)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = SPProduct.ProductRateForPurchase(strProductCode).ToString();
                    }
                    else if (isFromSalesInvoice || isFromSalesReturn || isFromPackageSale)
                    {
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dSalesRate.ToString();
                    }
                }
                else if(e.RowIndex!=0 && dCurrentSetRate!=0)
                    {
                        // isNoValuechange stops this write from running CellValueChanged's work,
                        // so the copied rate starts no amount recalculation and no copy from row
                        // 0.
                        isNoValuechange = true;
                        dgvDetails.Rows[e.RowIndex].Cells["rate"].Value = dCurrentSetRate.ToString();
                        isNoValuechange = false;
                    }
            }
            catch (Exception ex)
            {
                ValtaTra.DravitroMessage.Show("GB33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

    }
}
