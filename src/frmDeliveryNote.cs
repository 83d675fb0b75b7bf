/*
 * Lets the user enter, update and delete delivery notes, which record goods sent out to a cash or
 * party ledger, optionally against a sales order. Header fields set the ledger, pricing level,
 * order, sales man and currency, and the product lines go into dgvProduct. CellValueChanged checks
 * each line and marks incomplete ones with "+" in the header and "x" in the check cell;
 * EverythingOk acts on those marks before SaveOrEdit writes the note. Godown/batch splits for
 * every product are kept in dtblGdnAndBthDetails, and details ids of dropped lines queue in
 * strArrOfRemove until the next update deletes them. The CallFrom methods load an existing note
 * for update, and CheckWhenQuiting hands control back to the form that opened it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    class frmDeliveryNote : Form
    {
        #region Declarations
        // Creating objects of require classes
        General objGeneral = new General();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation = new DateValidation();
        OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Product picker laid over the productCode cell during an edit. CommonInitialSettings
        /// creates it and adds it to the grid's controls, CellBeginEdit places and shows it, and
        /// CellEndEdit or a scroll hides it again.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        ProductSP SPProduct = new ProductSP();
        DeliveryNoteMasterSP SPDeliveryNoteMaster = new DeliveryNoteMasterSP();
        DeliveryNoteDetails1SP SPDeliveryNoteDetails1 = new DeliveryNoteDetails1SP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege =new CheckUserPrivilege();
        SalesOrderMasterSP SPSalesOrderMaster=new SalesOrderMasterSP();
        CurrencySP SPCurrency = new CurrencySP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        SalesOrderDetails1SP SPSalesOrderDetails1 = new SalesOrderDetails1SP();
        DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        /// <summary>
        /// Shared between SaveOrEdit and AddtoStockPosting: SaveOrEdit fills it for one
        /// godown/batch row at a time, and AddtoStockPosting reads its batch, godown, quantities,
        /// rate and unit. It must therefore be filled completely before each posting call.
        /// </summary>
        DeliveryNoteDetails2Info InfoDeliveryNoteDetails2 = new DeliveryNoteDetails2Info();
        /// <summary>
        /// Set by the matching CallFrom method. CheckWhenQuiting re-enables and refreshes whichever
        /// of these is set, and ClearDeliveryNote closes and nulls them.
        /// </summary>
        frmDeliveryNoteRegister objfrmDeliveryNoteRegister;
        frmVoucherSearch objVoucherSearch;
        /// <summary>
        /// Godown/batch rows for every product on the note, matched to grid lines by prdCode. A
        /// table with no columns counts as empty throughout, which is why several resets assign a
        /// bare new DataTable.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        rptProfitAndLossDetails objrptDetails;
        rptDayBook objrptDayBook;
        rptDeliveryNote objrptDeliveryNote;
        //declaring global variables
        private Int32 inKeyPrsCou = 0, p = 0, inArrOfRemoveIndex = 0, inCurrentRowIndex = 0;
        /// <summary>
        /// isFromOther means the form was opened from another form, so a save or delete closes it
        /// instead of clearing it. isFormClosing stops the godown/batch popup from opening.
        /// isFromOrder means the lines came from a sales order, so clearing the order also empties
        /// the grid.
        /// </summary>
        private Boolean isFromOther = false, isFormClosing = false, isFromOrder = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        private Boolean isSaveDone = false;
        /// <summary>
        /// Details1 ids of lines taken off the grid. SaveOrEdit deletes them during an update and
        /// stops at the first null slot, so entries must stay packed from index 0. The array holds
        /// 100 ids and is replaced with an empty one in CommonInitialSettings.
        /// </summary>
        private string[] strArrOfRemove = new string[100];
        /// <summary>
        /// strDate and strPricinglvl are the values for which line rates were last refreshed. An
        /// empty strDeliveryNoteIdToEdit means a new note; otherwise it holds the master id being
        /// edited. strPrdToClear is the product code a line held before its current edit.
        /// strOldLedgerId is the ledger to restore after the ledger form returns.
        /// </summary>
        private String strDate = "", strPricinglvl = "", strDeliveryNoteIdToEdit = "", strPrdToClear = "", strOldLedgerId = "";
        /// <summary>
        /// isOrderFil stops cmbOrderNo_SelectedValueChanged from loading an order while the list is
        /// being bound. isRemove stops CellValueChanged from re-marking a row while code blanks it.
        /// isEditFill stops FillOrderDetails while a saved note is loading. isValueChange gates all
        /// CellValueChanged work.
        /// </summary>
        Boolean isOrderFil = false, isDo = false, isRemove = false, isEditFill = false, isValueChange = true;
        /// <summary>
        /// Editor of the text cell currently being edited; the key filter reads and rewrites its
        /// text when handling the decimal point.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        #endregion

        #region Constructors

        public frmDeliveryNote()
        {
            InitializeComponent();
        }

        #endregion

        #region UserDefinedFunctions

        #region InitialSettings

        //Function for setting initial values when the form loads fro saving
        public void InitialSettingsForSave()
        {
            try
            {
                // A new note cannot be deleted yet. The number box gets the next voucher number,
                // and the date goes into both the text box and the picker so they agree;
                // SaveOrEdit reads the date from txtDate.
                this.btnDelete.Enabled = false;
                objGeneral.GenerateVoucherNumber(this.txtDeliveryNoteNo, "Delivery Note");
                this.txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                this.dtpDate.Value = PublicVariables._currentDate;
            }
            catch (Exception ex)
            {
                // Every handler in this form reports a failure the same way: the message is
                // prefixed with a DN code and the method returns normally, so the caller carries
                // on.
                DravitroMessage.Show("DN1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        //Common Settings for all Functions
        public void CommonInitialSettings()
        {
            try
            {
                // Only the picker is held to the financial-year range here. A typed date is
                // checked in txtDate_Leave instead.
                this.dtpDate.MinDate = PublicVariables._fromDate;
                this.dtpDate.MaxDate = PublicVariables._toDate;
                // Resetting the removal queue here means that clearing the form or loading another
                // note forgets ids queued for the previous note.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;
                // A new overlay combo is built on each call and added to the grid's controls,
                // hidden until a product cell is edited.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                this.dgvProduct.Controls.Add(mcmbObj);
                // Rebinding the ledger list can raise cmbCashOrParty_SelectedValueChanged, which
                // clears any order and loads the chosen ledger's currency and pricing level.
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                objTransactionsGeneralFill.FillPricingLevelCombo(cmbPricingLevel);
                objTransactionsGeneralFill.FillSalesManCombo(cmbSalesMan);
                dgvProduct.Rows.Clear();
                // Columns and controls for features turned off in the settings are hidden or
                // disabled. godownOrBatch is hidden only when both godowns and batches are off.
                if (!SettingsInfo._freeQuantity)
                {
                    this.dgvProduct.Columns["freeQty"].Visible = false;
                }
                if (!SettingsInfo._multiCurrency)
                {
                    this.cmbCurrency.Enabled = false;
                }
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    this.dgvProduct.Columns["godownOrBatch"].Visible = false;
                }
                this.txtDate.Focus();
                this.txtDate.SelectionStart = 0;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        public void OrderClear()
        {
            try
            {
                // Unbinding the order list drops any selected order.
                this.cmbOrderNo.DataSource = null;
                // FillOrderDetails locks currency and pricing level to the order's values, so both
                // are unlocked again here; currency only if multi-currency is on.
                if (SettingsInfo._multiCurrency)
                {
                    this.cmbCurrency.Enabled = true;
                }
                this.cmbPricingLevel.Enabled = true;
                // Only a grid that was filled from an order is emptied. Lines that already have a
                // details1 id are queued first, so the next update deletes them from the database.
                if (isFromOrder)
                {
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    // A table with no columns is the empty state that the godown/batch checks
                    // elsewhere test for.
                    dtblGdnAndBthDetails = new DataTable();
                    isFromOrder = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region filling combo

        public void FillCashOrPartyCombo()
        {
            try
            {
                // The source is cleared before the ledgers and their balances are fetched, so the
                // combo drops its old list first.
                cmbCashOrParty.DataSource = null;
                DataTable dtbl = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtbl;
                if (dtbl.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";

                    // The ledger whose name is exactly "Cash" becomes the default selection when
                    // one exists; otherwise the binding's own default stands.
                    DataRow[] rows = dtbl.Select("ledgerName ='Cash'");
                    if (rows.Length > 0)
                    {
                        // Merging the matches into a new DataSet puts them in a table, and the
                        // first column of the first match is used as the selected value.
                        DataSet ds = new DataSet();
                        ds.Merge(rows);

                        cmbCashOrParty.SelectedValue = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        public void FillOrderCombo(string strLedger)
        {
            try
            {
                // isOrderFil stays raised while the list is bound, so the selection changes that
                // binding causes don't load an order. The lookup is given the ledger and
                // strDeliveryNoteIdToEdit, which is empty for a new note.
                isOrderFil = true;
                cmbOrderNo.DataSource = SPSalesOrderMaster.GetOrderNoCorrespondingtoLedgerAndBranch(strLedger, strDeliveryNoteIdToEdit);
                if (cmbOrderNo.DataSource != null)
                {
                    cmbOrderNo.DisplayMember = "orderNo";
                    cmbOrderNo.ValueMember = "orderMasterId";
                    // No order is preselected, so the grid is filled from an order only when the
                    // user picks one.
                    cmbOrderNo.SelectedIndex = -1;
                }
                isOrderFil = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region DropDownCombo

        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space sends F4, the key that opens the focused combo's drop-down list.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        #endregion

        public void AddtoStockPosting(string StrPrd,string strMaster) 
        {
            try
            {
                // Posts outward stock for one godown/batch row and nothing inward.
                StockPostingInfo InfoStockPosting = new StockPostingInfo();
                InfoStockPosting.BatchId = InfoDeliveryNoteDetails2.BatchId;
                InfoStockPosting.Date = DateTime.Parse(this.txtDate.Text);
                InfoStockPosting.Extra1 = "";
                InfoStockPosting.Extra2 = "";
                InfoStockPosting.GodownId = InfoDeliveryNoteDetails2.GodownId;
                InfoStockPosting.InwardQty = 0;
                InfoStockPosting.Optional = cbxOptional.Checked;
                // Billed and free quantities both leave stock. For example, Qty 10 with FreeQty 2
                // posts 12 out.
                InfoStockPosting.OutwardQty = InfoDeliveryNoteDetails2.Qty + InfoDeliveryNoteDetails2.FreeQty;
                InfoStockPosting.ProductCode = StrPrd;
                InfoStockPosting.Rate = InfoDeliveryNoteDetails2.Rate;
                InfoStockPosting.UnitId = InfoDeliveryNoteDetails2.UnitId;
                // strMaster is the master id.
                // StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch is later called with the
                // same id and the "Delivery Note" type to remove these postings.
                InfoStockPosting.VoucherNo = strMaster;
                InfoStockPosting.VoucherType = "Delivery Note";
                SPStockPosting.StockPostingAdd(InfoStockPosting); 
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The exception is rethrown after the message, so SaveOrEdit's catch stops the
                // save and isSaveDone stays false.
                throw;

            }
        
        }

        public Boolean EverythingOk()
        {
            // The header checks run in order and stop at the first failure. Each failure shows a
            // message, moves focus to the field and leaves the result false.
            Boolean retValue = true;
            try
            {
                // txtDate_Leave normally replaces an invalid date with the current date, so this
                // catches a box that is still empty.
                if (txtDate.Text == "")
                {
                    retValue = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    retValue = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    retValue = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId) == "")
                {
                    retValue = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                else
                {
                    // Counts complete lines: rows whose header is set and is not "+", leaving out
                    // the new row. A row whose header was never set (null) is not counted.
                    int inTempForCount = 0;

                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if (dr.HeaderCell.Value != null)
                            if (dr.HeaderCell.Value.ToString() != "+")
                            {
                                if (!dr.IsNewRow)
                                {
                                    inTempForCount = inTempForCount + 1;
                                }
                            }
                    }


                    // Without at least one complete line, the branch at the end shows a message
                    // and puts the cursor on the first product cell.
                    if (inTempForCount > 0)
                    {
                        // Builds a message listing the 1-based numbers of every row marked "+".
                        // For example, rows at indexes 1 and 3 give "Rows 2, 4". The first such
                        // index is kept in inindexofrow for focusing if the user answers No.
                        string strStyles = "Rows ";
                        int inCountForRemoveRow = 0, inindexofrow = 0;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (dr.HeaderCell.Value != null)
                                if (dr.HeaderCell.Value.ToString() == "+")
                                {
                                    retValue = false;

                                    // The first invalid row starts the list without a comma; later
                                    // rows are appended after ", ".
                                    if (inCountForRemoveRow == 0)
                                    {
                                        strStyles = strStyles + Convert.ToString(dr.Index + 1);
                                        inindexofrow = dr.Index;
                                        inCountForRemoveRow = inCountForRemoveRow + 1;
                                    }
                                    else
                                    {
                                        strStyles = strStyles + ", " + Convert.ToString(dr.Index + 1);
                                    }
                                }
                        }
                        Boolean toEnd = false;
                        if (!retValue)
                        {
                            strStyles = strStyles + " contains invalid entries. Do you want to continue?";

                            // Yes drops every invalid row and lets the save go on with the
                            // complete lines; No sets toEnd and sends the cursor to the first bad
                            // cell.
                            if (DravitroMessage.Show(strStyles, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {

                                retValue = true;

                                // Index-based loop, because rows are removed while it walks the
                                // collection.
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        // Lines that were saved before are queued in
                                        // strArrOfRemove before their row goes, so the update
                                        // deletes their details1 rows.
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex = inArrOfRemoveIndex + 1;

                                            }
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            // The trailing new row cannot be removed, so its cells
                                            // are blanked and both unit combos are unbound
                                            // instead.
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            
                                            DataGridViewComboBoxCell dgvCboBoxCel = (DataGridViewComboBoxCell)dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, i];

                                            DataGridViewComboBoxCell cboBoxCel = (DataGridViewComboBoxCell)dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, i];

                                            dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, i].Value = null;

                                            dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, i].Value = null;

                                            dgvCboBoxCel.DataSource = null;

                                            cboBoxCel.DataSource = null;
                                            
                                            // isRemove stops CellValueChanged from marking the
                                            // blanked row "+" again while its header and check
                                            // cells are cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // Steps back one index. After RemoveAt the next row has
                                        // moved into slot i and must be examined. The kept new row
                                        // is also revisited, but its header is now "", so the test
                                        // fails and the loop moves on.
                                        i = i - 1;
                                    }
                                }

                                // The total is recomputed because rows were just dropped; this is
                                // the same sum that CalcTotalAmt makes.
                                Decimal  dclAmountt = 0;
                                foreach (DataGridViewRow dr in dgvProduct.Rows)
                                {
                                    if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                                    {
                                        if (dr.Cells["amount"].Value != null)
                                            if (dr.Cells["amount"].Value.ToString() != "")
                                            {
                                                dclAmountt = dclAmountt + Decimal.Parse(dr.Cells["amount"].Value.ToString());

                                            }
                                    }
                                }
                                // Rounded to 4 decimal places. For example, 2.5 + 3.33333 gives
                                // 5.8333, shown as "5.8333 " followed by the currency name.
                                dclAmountt = Math.Round(dclAmountt, 4);
                                lblTotal.Text = dclAmountt.ToString() + " " + cmbCurrency.Text;


                            }
                            else
                            {
                                // On No, the save stops and the cursor goes to the first missing
                                // piece of the first invalid row, checked in this order: product,
                                // quantity (blank or zero), unit per quantity, rate (blank or
                                // zero), unit per rate.
                                toEnd = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[inindexofrow].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inindexofrow].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inindexofrow].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inindexofrow].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inindexofrow].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inindexofrow].Cells["quantity"].Selected = true;
                               else if (Decimal.Parse(dgvProduct.Rows[inindexofrow].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inindexofrow].Cells["quantity"].Selected = true;

                                else if ((dgvProduct.Rows[inindexofrow].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inindexofrow].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inindexofrow].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inindexofrow].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inindexofrow].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inindexofrow].Cells["rate"].Selected = true;
                                else if (Decimal.Parse(dgvProduct.Rows[inindexofrow].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inindexofrow].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inindexofrow].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inindexofrow].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inindexofrow].Cells["unitPerRate"].Selected = true;



                            }
                        }
                        // The duplicate check runs only when the save is going ahead, whether
                        // every line was complete or the user chose to continue.
                        if (!toEnd)
                        {
                            foreach (DataGridViewRow dr1 in this.dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow dr2 in this.dgvProduct.Rows)
                                {
                                    // Compares every pair of distinct rows. Two non-blank cells
                                    // with the same product code fail the check and select the
                                    // second row's product cell.
                                    if (dr1.Index != dr2.Index)
                                    {
                                        if ((dr1.Cells["productCode"].Value != null) && (dr2.Cells["productCode"].Value != null))
                                            if (dr1.Cells["productCode"].Value.ToString() != "" && dr2.Cells["productCode"].Value.ToString() != "")
                                                if (dr1.Cells["productCode"].Value.ToString() == dr2.Cells["productCode"].Value.ToString())
                                                {
                                                    retValue = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    dr2.Cells["productCode"].Selected = true;
                                                    // Ends the inner loop; the test below then ends the
                                                    // outer loop, so the message shows once.
                                                    break;
                                                }
                                    }
                                }
                                if (!retValue)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No complete line exists.
                        DravitroMessage.Show("Can't save delivery note without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        retValue = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception during the checks counts as a failed validation, so the save does
                // not run.
                retValue = false;
                DravitroMessage.Show("DN8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return retValue;
        }
        #region Save

        /// <summary>
        /// Writes the note in one pass. The master row goes first. Then each saved grid line gets
        /// one details1 row, one or more details2 (godown/batch) rows, and one stock posting per
        /// details2 row. Grid rates and amounts are in the note's currency; they are stored
        /// multiplied by the conversion rate in force on the note date. Exceptions are caught here
        /// and shown as DN9, and btnSave_Click then keeps the form's entries; it clears or closes the
        /// form only when isSaveDone says the save went through.
        /// </summary>
        public void SaveOrEdit() // To save  or update 
        {
            // Cleared before the try block, so an exception anywhere below leaves the flag false.
            isSaveDone = false;
            try
            {
                CurrencyInfo currency = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                DeliveryNoteMasterInfo infoMaster = new DeliveryNoteMasterInfo();
                infoMaster.DeliverNoteNo = txtDeliveryNoteNo.Text;
                infoMaster.Date = DateTime.Parse(txtDate.Text);
                infoMaster.LedgerId = this.cmbCashOrParty.SelectedValue.ToString();
                infoMaster.UserId = PublicVariables._currentUserId;
                infoMaster.Narration = this.txtNarration.Text.Trim();
                // The conversion id for the note's date and branch is looked up again here;
                // EverythingOk has already refused dates that have none.
                infoMaster.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                CurrencyConversionInfo infoConv = SPCurrencyConversion.CurrencyConversionView(infoMaster.CurrecyConversionId);
                // The total is read back from the label with the currency name stripped and
                // converted at the rate. For example, a label of "150.5 " plus the currency name
                // with rate 2 stores 301.
                infoMaster.TotalAmount = (decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) * infoConv.Rate);
                infoMaster.Optional = cbxOptional.Checked;
                infoMaster.Extra1 = "";
                infoMaster.Extra2 = "";
                // A missing sales man or order is stored as an empty string.
                infoMaster.EmployeeId = this.cmbSalesMan.SelectedValue == null ? "" : this.cmbSalesMan.SelectedValue.ToString();
                infoMaster.PricingLevelId = this.cmbPricingLevel.SelectedValue.ToString();
                infoMaster.LrNo = txtLRNo.Text.Trim();
                infoMaster.TransportCompany = txtTransportation.Text.Trim();
                infoMaster.OrderMasterId = this.cmbOrderNo.SelectedValue == null ? "" : this.cmbOrderNo.SelectedValue.ToString();

                DataTable dtbl = new DataTable();
                // For a new note the add call returns a table whose first row holds the new master
                // id in column 0 and the number actually given in column 1; both are read later.
                if (strDeliveryNoteIdToEdit == "")
                {
                    dtbl = SPDeliveryNoteMaster.DeliveryNoteMasterAdd(infoMaster);
                }
                else
                {
                    infoMaster.DeliveryNoteMasterId = strDeliveryNoteIdToEdit;
                    SPDeliveryNoteMaster.DeliveryNoteMasterEdit(infoMaster);

                    // During an update, the note's details2 rows currently in the database are
                    // fetched so that rows no longer held in memory can be deleted.
                    DataTable dtblGDBDetails = SPDeliveryNoteDetails2.DeliveryNoteDetails2ViewByDeliveryNoteMasterId(strDeliveryNoteIdToEdit);
                    if (dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        // Each id still in dtblGdnAndBthDetails is filtered out in turn, leaving
                        // only rows that have been dropped. For example, database ids A, B, C with
                        // memory ids A, C leave B, which is then deleted.
                        foreach (DataRow dr in dtblGdnAndBthDetails.Rows)
                        {
                            if (dr["id"].ToString() != "")
                            {
                                // Select followed by Merge builds a new table from the remaining
                                // rows; when no row remains, the table is cleared instead.
                                DataRow[] rows = dtblGDBDetails.Select("id <>'" + dr["id"].ToString() + "'");
                                if (rows.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(rows);
                                    dtblGDBDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGDBDetails.Rows.Clear();
                                }

                            }

                        }
                    }
                    // The leftover rows are deleted before the loop below adds or edits the rows
                    // still in memory.
                    if (dtblGDBDetails.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtblGDBDetails.Rows)
                        {
                            SPDeliveryNoteDetails2.DeliveryNoteDetails2Delete(dr["id"].ToString());

                        }
                    }
                }

                DeliveryNoteDetails1Info infoDetails = new DeliveryNoteDetails1Info();
                // For a new note the details rows link to the id the add returned.
                if (strDeliveryNoteIdToEdit == "")
                {
                    infoDetails.DeliveryNoteMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // All stock postings of the note are deleted first, because the loop below
                    // posts every saved line again.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strDeliveryNoteIdToEdit, "Delivery Note", PublicVariables._branchId);
                    // Queued lines are deleted until the first null slot; the queue is not cleared
                    // here.
                    for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        SPDeliveryNoteDetails1.DeliveryNoteDetails1Delete(strArrOfRemove[i]);
                    }
                    infoDetails.DeliveryNoteMasterId = strDeliveryNoteIdToEdit;
                }
                infoDetails.Extra1 = "";
                infoDetails.Extra2 = "";
                // Only rows whose check cell holds a value other than "x" are saved, and the new
                // row is skipped. A row whose check cell was never set (null) is skipped as well.
                foreach (DataGridViewRow dr in dgvProduct.Rows)
                {
                    if (dr.Cells["check"].Value != null)
                        if (dr.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dr.IsNewRow)
                            {
                                // Lines that came from an order keep their order details id; other
                                // lines store an empty string.
                                infoDetails.OrderDetails1Id = dr.Cells["orderDtlsId"].Value == null ? "" : dr.Cells["orderDtlsId"].Value.ToString();
                                infoDetails.ProductCode = dr.Cells["productCode"].Value.ToString();
                                infoDetails.Qty = Decimal.Parse(dr.Cells["quantity"].Value.ToString());
                                // Free quantity is read only when the free-quantity setting is on;
                                // otherwise zero is stored.
                                if (SettingsInfo._freeQuantity)
                                {
                                    infoDetails.FreeQty = Decimal.Parse(dr.Cells["freeQty"].Value.ToString());
                                }
                                else
                                {
                                    infoDetails.FreeQty = 0;
                                }
                                infoDetails.UnitId = dr.Cells["unitPerQty"].Value.ToString();
                                // Grid rates and amounts are in the note currency and are stored
                                // converted. For example, a rate of 5 at conversion rate 3 stores
                                // 15.
                                infoDetails.Rate = Decimal.Parse(dr.Cells["rate"].Value.ToString()) * infoConv.Rate;
                                infoDetails.Amount = Decimal.Parse(dr.Cells["amount"].Value.ToString()) * infoConv.Rate;
                                string strGetId = "";
                                // A line with no details id is added, and the add returns the new
                                // id. An existing line is edited under its own id. Either way
                                // strGetId links the details2 rows below.
                                if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) == "")
                                {
                                    strGetId = SPDeliveryNoteDetails1.DeliveryNoteDetails1Add(infoDetails);
                                }

                                else
                                {
                                    strGetId = infoDetails.DeliveryNoteDetails1Id = dr.Cells["detailsId"].Value.ToString();
                                    SPDeliveryNoteDetails1.DeliveryNoteDetails1Edit(infoDetails);
                                }

                                // Fields shared by every details2 row of this line are set once
                                // here.
                                InfoDeliveryNoteDetails2.Extra1 = "";
                                InfoDeliveryNoteDetails2.Extra2 = "";
                                InfoDeliveryNoteDetails2.DeliveryNoteDetails1Id = strGetId;
                                InfoDeliveryNoteDetails2.UnitId = infoDetails.UnitId;
                                // Rows are taken from the in-memory table only when it has columns
                                // and holds rows for this product; otherwise isDo writes one
                                // default row below.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + infoDetails.ProductCode + "'").Length > 0)
                                    {
                                        isDo = false;
                                        // Each stored godown/batch row for the product produces
                                        // its own details2 row and its own stock posting.
                                        foreach (DataRow dr1 in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (dr1["prdCode"].ToString() == infoDetails.ProductCode)
                                            {
                                                // When the godown/batch column is shown and the
                                                // line's quantity cell is locked, the popup owns the
                                                // quantities, so this row's own quantity, free
                                                // quantity and rate are used. Otherwise the whole
                                                // line's values are copied into the row.
                                                if (this.dgvProduct.Columns["godownOrBatch"].Visible && dr.Cells["quantity"].ReadOnly)
                                                {
                                                    // The row's rate is in the note currency and is
                                                    // converted like the line rate; quantities are not
                                                    // converted.
                                                    InfoDeliveryNoteDetails2.Rate = Decimal.Parse(dr1["rate"].ToString())*infoConv.Rate;
                                                    InfoDeliveryNoteDetails2.Qty = Decimal.Parse(dr1["qty"].ToString());
                                                    // A blank free quantity counts as zero.
                                                    InfoDeliveryNoteDetails2.FreeQty = Decimal.Parse(dr1["freeQty"].ToString() == "" ? "0" : dr1["freeQty"].ToString());
                                                }
                                                else
                                                {
                                                    InfoDeliveryNoteDetails2.Rate = infoDetails.Rate;
                                                    InfoDeliveryNoteDetails2.Qty = infoDetails.Qty;
                                                    InfoDeliveryNoteDetails2.FreeQty = infoDetails.FreeQty;

                                                }
                                                // A blank godown is stored as "Primary Location",
                                                // the same value the default row below uses.
                                                InfoDeliveryNoteDetails2.GodownId = dr1["godown"].ToString() == "" ? "Primary Location" : dr1["godown"].ToString();
                                                // A named batch is saved or matched and its id
                                                // returned. Rows built by FillOrderDetails carry
                                                // "NA" with blank dates, so "NA" gets fixed dates
                                                // instead of parsing mfd and expd.
                                                if (dr1["batch"].ToString() != "")
                                                {

                                                    BatchInfo infoBatch = new BatchInfo();
                                                    infoBatch.BatchName = dr1["batch"].ToString();
                                                    if (infoBatch.BatchName != "NA")
                                                    {
                                                        infoBatch.Mfd = DateTime.Parse(dr1["mfd"].ToString());
                                                        infoBatch.Expd = DateTime.Parse(dr1["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        infoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                        infoBatch.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    infoBatch.Extra1 = "";
                                                    infoBatch.Extra2 = "";

                                                    InfoDeliveryNoteDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(infoBatch);
                                                }
                                                else
                                                {
                                                    // A row with no batch name gets batch id "1".
                                                    InfoDeliveryNoteDetails2.BatchId = "1";
                                                }

                                                // The amount excludes free quantity. For example, a
                                                // stored rate of 15 and quantity 4 give 60.
                                                InfoDeliveryNoteDetails2.Amount = InfoDeliveryNoteDetails2.Rate * InfoDeliveryNoteDetails2.Qty;
                                                // A row with a blank id is new and is added;
                                                // otherwise the existing details2 row is edited.
                                                if (dr1["id"].ToString() == "")
                                                {
                                                    SPDeliveryNoteDetails2.DeliveryNoteDetails2Add(InfoDeliveryNoteDetails2);

                                                }
                                                else
                                                {
                                                    InfoDeliveryNoteDetails2.DeliveryNoteDetails2Id = dr1["id"].ToString();
                                                    SPDeliveryNoteDetails2.DeliveryNoteDetails2Edit(InfoDeliveryNoteDetails2);
                                                }
                                                // One outward posting follows each details2 write,
                                                // using the values just placed in
                                                // InfoDeliveryNoteDetails2.
                                                AddtoStockPosting(infoDetails.ProductCode, infoDetails.DeliveryNoteMasterId);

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
                                // Default path for lines with no godown/batch rows: one details2
                                // row in "Primary Location" with batch id "1", carrying the line's
                                // own values.
                                if (isDo)
                                {
                                    InfoDeliveryNoteDetails2.Rate = infoDetails.Rate;
                                    InfoDeliveryNoteDetails2.Qty = infoDetails.Qty;
                                    InfoDeliveryNoteDetails2.FreeQty = infoDetails.FreeQty;
                                    InfoDeliveryNoteDetails2.GodownId = "Primary Location";
                                    InfoDeliveryNoteDetails2.BatchId = "1";
                                    InfoDeliveryNoteDetails2.Amount = infoDetails.Amount;

                                    SPDeliveryNoteDetails2.DeliveryNoteDetails2Add(InfoDeliveryNoteDetails2);
                                    AddtoStockPosting(infoDetails.ProductCode, infoDetails.DeliveryNoteMasterId);
                                }
                            }
                        }
                }

                // Set only after every line is written, so btnSave_Click clears or closes the form
                // only on a full save.
                isSaveDone = true;
                if (strDeliveryNoteIdToEdit == "")
                {
                    // The returned number can differ from the number shown when the note was
                    // opened, and the user is told which number was used.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtDeliveryNoteNo.Text)
                    {
                        DravitroMessage.Show("Delivery note number has been changed from " + txtDeliveryNoteNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("DN9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Remove row

        public void RemoveRow()
        {
            try
            {
                // curr keeps the current column, so the cursor can return to it after the row is
                // gone.
                Boolean toremove = true;
                int curr = dgvProduct.CurrentCell.ColumnIndex;
                // Rows that already exist are removed; the trailing new row is only blanked, in
                // the else branch.
                if (!(this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].IsNewRow))
                {


                    // A row whose refer flag is "y" stays. A row with a null refer flag skips both
                    // checks and is removed without queuing anything.
                    if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            toremove = false;
                        }
                        else
                        {
                            if ((this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                // A saved line that the reference check reports as still
                                // referenced stays. Otherwise its details id is queued, so the
                                // next update deletes it.
                                if (SPDeliveryNoteDetails1.DeliveryNoteDetails1ReferenceCheck(this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    toremove = false;
                                }
                                else
                                {
                                    strArrOfRemove[inArrOfRemoveIndex] = this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                                }
                            }
                            
                        }
                    }
                    if (toremove)
                    {
                        // The removed product's godown/batch rows are dropped and other products'
                        // rows are kept. When none remain, an empty table takes the table's place.
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                if (rows.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(rows);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new DataTable();
                                }

                            }

                        }
                        // After removal the cursor goes to the same column of whatever row is now
                        // current.
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[curr];
                            dgvProduct.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // The new row is blanked as EverythingOk does, with isRemove raised so
                    // CellValueChanged leaves its marks cleared.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                   

                    DataGridViewComboBoxCell dgvCboBoxCel = (DataGridViewComboBoxCell)dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];

                    DataGridViewComboBoxCell cboBoxCel = (DataGridViewComboBoxCell)dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];

                    dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;

                    dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;

                    dgvCboBoxCel.DataSource = null;

                    cboBoxCel.DataSource = null;
                    
                    
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[curr];
                    dgvProduct.Focus();
                }


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Delete

        public void DeleteDeliveryNote()
        {
            try
            {
                // The master delete returns false when the note is still referenced, and then
                // nothing is removed.
                if (!SPDeliveryNoteMaster.DeliveryNoteMasterDelete(strDeliveryNoteIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    // The note's stock postings are deleted under the master id, the same voucher
                    // number SaveOrEdit posted them with.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strDeliveryNoteIdToEdit, "Delivery Note", PublicVariables._branchId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // Opened from another form, the form closes; otherwise it clears for a new
                    // note.
                    if (isFromOther)
                    {
                        this.Close();
                    }
                    else
                    {
                        ClearDeliveryNote();
                        dtblGdnAndBthDetails = new DataTable();
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        #region Clear

        public void ClearDeliveryNote()
        {
            try
            {
                // The baselines are cleared so the next Enter on the date and pricing-level fields
                // captures fresh values.
                strDate="";
                strPricinglvl="";
                // An empty id returns the form to new-note mode for SaveOrEdit, the privilege
                // check and the button captions.
                strDeliveryNoteIdToEdit = "";
                dgvProduct.Rows.Clear();
                this.txtNarration.Text="";
                this.cbxOptional.Checked = false;
                // Same "amount currency" shape that CalcTotalAmt writes, which SaveOrEdit parses
                // back.
                lblTotal.Text = "0 " + cmbCurrency.Text;
                // InitialSettingsForSave sets the number and date; CommonInitialSettings then
                // rebinds the combos and empties the grid.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                txtLRNo.Clear();
                txtTransportation.Clear();
                // Undoes the locks DeliveryNoteView applies to a referenced note.
                cmbCashOrParty.Enabled = true;
                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }

                txtDate.ReadOnly = false;
                dtpDate.Enabled = true;
                // Forms that opened this one are closed and forgotten, and the form turns into a
                // standalone new-note form.
                if (this.isFromOther == true)
                {
                    if (objfrmDeliveryNoteRegister != null)
                    {
                        objfrmDeliveryNoteRegister.Close();
                        objfrmDeliveryNoteRegister = null;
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
                    if (objrptDeliveryNote != null)
                    {
                        objrptDeliveryNote.Close();
                        objrptDeliveryNote = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    this.BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region fill products

        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                Boolean blnIstrue;
                // Adds one line for each product code in column 0 of dtblProduct, passing over
                // codes that are already in the grid.
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    blnIstrue = true;
                    // Every grid row is scanned; one match is enough to skip the product.
                    foreach (DataGridViewRow dr1 in dgvProduct.Rows)
                    {
                        if (dr1.Cells["productCode"].Value != null)
                            if (dr1.Cells["productCode"].Value.ToString() == dr.ItemArray[0].ToString())
                            {
                                blnIstrue = false;
                            }
                    }
                    if (blnIstrue)
                    {
                        // Rows.Add places the row before the trailing new row, so the added row
                        // sits at Count - 2. For example, 3 lines plus the new row give Count 5
                        // after the add, and the added row is index 3.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product combo is filled with the added cell current, before the code
                        // is written into it.
                        objTransactionsGeneralFill.FillProductComboForGridCell(this.mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[0].ToString();
                        // The starting rate comes from the current pricing level and note date.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = SPProduct.ProductRateForSale(dr.ItemArray[0].ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text)).ToString();

                    }

                }

                dgvProduct.Focus();
                // Focus returns to the first line's product cell.
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region search

        public void SearchProduct()
        {
            try
            {
                // An open product popup is closed first, so only the new one remains.
                frmProductPopUp objfrmProductPopUp = new frmProductPopUp();
                frmProductPopUp obj1 = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (obj1 != null)
                {
                    obj1.Close();
                }
                // The popup gets a reference to this form. This method disables the form and does
                // not enable it again.
                objfrmProductPopUp.CallFromDeliveryNote(this);
                objfrmProductPopUp.Cursor = Cursors.Default;
                objfrmProductPopUp.MdiParent = this.MdiParent;
                // Disabled while the popup is in use.
                this.Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region godown and batch

        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped once FormClosing has set isFormClosing.
                if (!isFormClosing)
                {
                    frmGodownAndBatchPopUp objfrmGodownAndBatchPopUp = new frmGodownAndBatchPopUp();
                    DataTable dtblPrdGdnBth = new DataTable();
                    // The product's stored rows are copied into a new table, which the popup
                    // receives; CallFromGodownAndBatchPopup later replaces the product's rows with
                    // what the popup returns.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        if (dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'").Length > 0)
                        {
                            DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                            DataSet ds = new DataSet();
                            ds.Merge(rows);
                            dtblPrdGdnBth = ds.Tables[0];
                        }
                    }
                    // The popup also gets the sale rate for the product at the current pricing
                    // level and date.
                    decimal dclRate = SPProduct.ProductRateForSale(strPrdCode, cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text));
                    objfrmGodownAndBatchPopUp.CallFromDeliveryNote(this, strPrdCode, dtblPrdGdnBth, dclRate);
                    objfrmGodownAndBatchPopUp.Cursor = Cursors.Default;
                    objfrmGodownAndBatchPopUp.MdiParent = this.MdiParent;
                    // Disabled until the popup returns; CallFromGodownAndBatchPopup does not
                    // re-enable it.
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Callback function

        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // The ledger form disabled this form when it opened; the ledger list is refilled
                // so a newly created ledger appears.
                this.Enabled = true;
                FillCashOrPartyCombo();
                // Selects the ledger the other form returned, else the ledger chosen before it
                // opened, else nothing.
                if (strLederId != "")
                {
                    cmbCashOrParty.SelectedValue = strLederId;
                }
                else if (strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                else
                {
                    cmbCashOrParty.SelectedIndex = -1;
                }
                // When the returned id is not in the refilled list, the previous ledger is tried
                // again.
                if (this.cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    this.cmbCashOrParty.SelectedValue = strOldLedgerId; 
                }
                this.cmbCashOrParty.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region view

        public void DeliveryNoteView()
        {
            try
            {
                // isEditFill keeps FillOrderDetails from replacing the loaded lines when the
                // note's order is selected below.
                isEditFill = true;
                DataTable dtbl = SPDeliveryNoteMaster.DeliveryNoteMasterViewByDeliveryNoteMasterId(strDeliveryNoteIdToEdit);
                this.txtDeliveryNoteNo.Text = dtbl.Rows[0]["deliveryNoteNo"].ToString();
                this.txtDate.Text = dtbl.Rows[0]["date"].ToString();
                // Recording the loaded date and pricing level as baselines means leaving those
                // fields unchanged does not re-rate the lines.
                strDate = dtbl.Rows[0]["date"].ToString();
                // Selecting the ledger runs cmbCashOrParty_SelectedValueChanged, which refreshes
                // the order list and the ledger's currency and pricing level before the note's own
                // values are set below.
                this.cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                this.txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                this.txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                this.cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                this.txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                if (dtbl.Rows[0]["employeeId"].ToString()!="")
                {
                    this.cmbSalesMan.SelectedValue = dtbl.Rows[0]["employeeId"].ToString();
                }
                this.cbxOptional.Checked = Boolean.Parse(dtbl.Rows[0]["optional"].ToString());
                this.cmbPricingLevel.SelectedValue = dtbl.Rows[0]["pricingLevelId"].ToString();
                strPricinglvl = dtbl.Rows[0]["pricingLevelId"].ToString();
                // A note tied to an order keeps its currency and sets isFromOrder, so clearing the
                // order later empties the grid.
                if (dtbl.Rows[0]["orderMasterId"].ToString() != "")
                {
                    this.cmbOrderNo.SelectedValue = dtbl.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;


                }

                // A note with references keeps its party, currency and date locked;
                // ClearDeliveryNote unlocks them.
                if (dtbl.Rows[0]["Refer"].ToString() == "y")
                {
                    this.btnNewLedger.Enabled = false;
                    this.cmbCashOrParty.Enabled = false;
                    this.cmbCurrency.Enabled = false;
                    txtDate.ReadOnly = true;
                    dtpDate.Enabled = false;
                }

                // One grid line for each details1 row, filled in column order.
                DataTable dtblDetails = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteMasterId(strDeliveryNoteIdToEdit);

                foreach (DataRow dr in dtblDetails.Rows)
                {
                    // The row just added sits at Count - 2, before the trailing new row.
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["deliveryNoteDetails1Id"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(this.mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    // The free column is shown when any loaded line has a non-zero free quantity,
                    // even with the setting off, so the value can be seen.
                    if (!this.dgvProduct.Columns["freeQty"].Visible && Decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        this.dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();                    
                    // The refer flag is kept on the row for RemoveRow to check.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dr["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["orderDetails1Id"].ToString();
                    
                    // A referenced line cannot change product, and the order combo is locked when
                    // an order is selected.
                    if (dr["Refer"].ToString() == "y")
                    {
                        if (this.cmbOrderNo.SelectedValue != null)
                        {
                            this.cmbOrderNo.Enabled = false;
                        }
                        this.dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }

                // Godown/batch rows are loaded from the database after the lines; SaveOrEdit
                // compares their ids against the database during an update.
                dtblGdnAndBthDetails = new DataTable();
                dtblGdnAndBthDetails = SPDeliveryNoteDetails2.DeliveryNoteDetails2ViewByDeliveryNoteMasterId(strDeliveryNoteIdToEdit);
                isEditFill = false;

            }

            catch (Exception ex)
            {
                DravitroMessage.Show("DN18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void ColumnAdd()
        {
            // Column layout of the in-memory godown/batch table. In this layout "rate" sits at
            // index 9, the position CallFromGodownAndBatchPopup reads from the popup's table.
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

        public void FillOrderDetails()
        {
            try
            {
                // Skipped while DeliveryNoteView is loading a saved note.
                if (!isEditFill)
                {
                    // Lines already saved are queued for deletion before the grid is replaced with
                    // the order's lines.
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {


                        if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                        }
                        
                    }
                    dgvProduct.Rows.Clear();

                    // The header takes its values from the order. Column 17 of the order master
                    // row is used as the currency id, and currency and pricing level are locked.
                    DataTable dtblMaster = SPSalesOrderMaster.SalesOrderMasterViewByOrderMasterId(cmbOrderNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtblMaster.Rows[0].ItemArray[17].ToString();
                    cmbCurrency.Enabled = false;
                    cmbPricingLevel.SelectedValue = dtblMaster.Rows[0]["pricingLevelId"].ToString();
                    if (dtblMaster.Rows[0]["employeeId"].ToString() != "")
                    {
                        cmbSalesMan.SelectedValue = dtblMaster.Rows[0]["employeeId"].ToString();
                    }
                    cmbPricingLevel.Enabled = false;
                    // Order lines are fetched for this order and the note being edited, which is
                    // empty for a new note.
                    DataTable dtblDetails = SPSalesOrderDetails1.SalesOrderDetails1ViewByOrderMasterIdWithRemaining(cmbOrderNo.SelectedValue.ToString(), strDeliveryNoteIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    // Order line columns used: 0 is the order details id, 2 the product, 3
                    // quantity, 4 free, 5 rate and 7 amount.
                    foreach (DataRow dr in dtblDetails.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // Writing the product code raises CellValueChanged, which fills the line's
                        // unit combo before the quantities are written.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(this.mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr.ItemArray[7].ToString();                        
                        // Order lines cannot change product.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                        // One godown/batch row is built for each order line so that SaveOrEdit
                        // writes it as a details2 row.
                        DataRow dr1 = dtblGdnAndBthDetails.NewRow();
                        dr1["prdCode"] = dr.ItemArray[2].ToString();
                        // A blank id makes SaveOrEdit add the row, and a blank godown becomes
                        // "Primary Location".
                        dr1["id"] ="";
                        dr1["godown"] = "";
                        // "NA" makes SaveOrEdit give the batch fixed dates instead of parsing the
                        // blank mfd and expd.
                        dr1["batch"] = "NA";
                        dr1["mfd"] = "";
                        dr1["expd"] = "";
                        dr1["qty"] =dr.ItemArray[3].ToString();
                        dr1["freeQty"] = dr.ItemArray[4].ToString();
                        // The unit values are read back from the line's cells after the product
                        // was written.
                        dr1["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        dr1["rate"] = dr.ItemArray[5].ToString();
                        dr1["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();
                        dtblGdnAndBthDetails.Rows.Add(dr1);

                    }

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void CalcTotalAmt()
        {
            try
            {

                // Sums the amount cells of rows not marked "x", skipping blank amounts.
                Decimal dclAmountt = 0;
                foreach (DataGridViewRow dr in dgvProduct.Rows)
                {
                    if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dr.Cells["amount"].Value != null)
                            if (dr.Cells["amount"].Value.ToString() != "")
                            {
                                dclAmountt = dclAmountt + Decimal.Parse(dr.Cells["amount"].Value.ToString());

                            }
                    }
                }
                // Rounded to 4 places. For example, 2.5 + 3.33333 shows as "5.8333 " followed by
                // the currency name.
                dclAmountt = Math.Round(dclAmountt, 4);
                lblTotal.Text = dclAmountt.ToString() + " " + cmbCurrency.Text;

            }
            catch (Exception ex)
            {
                // Re-enables the form so an error raised while a popup has it disabled does not
                // leave it locked.
                this.Enabled = true;
                DravitroMessage.Show("DN62:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // The first popup result becomes the table as it is.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {

                    // Otherwise the edited product's old rows are replaced: other products' rows
                    // are kept and the popup's rows are merged in. For example, rows A1, A2, B1
                    // with a popup for A returning A3 leave B1, A3.
                    DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
                    if (rows.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(rows);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new DataTable();
                        
                    }
                    // inCurrentRowIndex, set in dgvProduct_CellClick, identifies the line the
                    // popup was opened for.
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }

                // The line's quantity and free quantity become the sums over the popup rows; for
                // example, rows with qty 3 and 2 set the quantity to 5. An empty result leaves the
                // grid cells as they were.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal dclQty = 0, dclFreeQty = 0;
                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        dclQty = dclQty + decimal.Parse(dr["qty"].ToString());
                        dclFreeQty = dclFreeQty + decimal.Parse(dr["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = dclQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = dclFreeQty.ToString();
                    // The line's rate is taken from the first popup row, at index 9.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0].ItemArray[9].ToString();
                }




            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDeliveryNoteRegister(frmDeliveryNoteRegister frm, string strDNMId)
        {
            try
            {
                // Marks the form as opened from the register, so closing hands control back and a
                // save or delete closes the form.
                isFromOther = true;
                this.objfrmDeliveryNoteRegister = frm;
                // The id is set before FillOrderCombo, so the order lookup is made for this note.
                this.strDeliveryNoteIdToEdit = strDNMId;
                this.btnDelete.Enabled = true;
                // The order list is first filled for the ledger selected before the note loads;
                // the ledger selection inside DeliveryNoteView fills it again.
                this.FillOrderCombo(this.cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                // DeliveryNoteView fills the header and lines and loads the note's godown/batch
                // rows.
                this.DeliveryNoteView();
                isOrderFil = false;
                // The caption change matches update mode: "New" clears to a fresh note and
                // "Update" saves changes.
                this.btnClear.Text = "New";
                this.btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strDNMId)
        {
            try
            {
                // Same load sequence as CallFromDeliveryNoteRegister, with the details report
                // remembered as the caller.
                isFromOther = true;
                this.objrptDetails = frm;
                this.strDeliveryNoteIdToEdit = strDNMId;
                this.btnDelete.Enabled = true;
                this.FillOrderCombo(this.cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                this.DeliveryNoteView();
                isOrderFil = false;
                this.btnClear.Text = "New";
                this.btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDayBook(rptDayBook frm, string strDNMId)
        {
            try
            {
                // Same load sequence as CallFromDeliveryNoteRegister, with the day book remembered
                // as the caller.
                isFromOther = true;
                this.objrptDayBook = frm;
                this.strDeliveryNoteIdToEdit = strDNMId;
                this.btnDelete.Enabled = true;
                this.FillOrderCombo(this.cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                this.DeliveryNoteView();
                isOrderFil = false;
                this.btnClear.Text = "New";
                this.btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strDNMId)
        {
            try
            {
                // Same load sequence as CallFromDeliveryNoteRegister, with the voucher search
                // remembered as the caller.
                isFromOther = true;
                this.objVoucherSearch = frm;
                this.strDeliveryNoteIdToEdit = strDNMId;
                this.btnDelete.Enabled = true;
                this.FillOrderCombo(this.cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                this.DeliveryNoteView();
                isOrderFil = false;
                this.btnClear.Text = "New";
                this.btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromReport(rptDeliveryNote frm, string strDNMId)
        {
            try
            {
                // Same load sequence as CallFromDeliveryNoteRegister, with the delivery note
                // report remembered as the caller.
                isFromOther = true;
                this.objrptDeliveryNote = frm;
                this.strDeliveryNoteIdToEdit = strDNMId;
                this.btnDelete.Enabled = true;
                this.FillOrderCombo(this.cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                this.DeliveryNoteView();
                isOrderFil = false;
                this.btnClear.Text = "New";
                this.btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtDate.ReadOnly)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                }
                else
                {

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN64:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first caller that is set, in the order register, voucher search,
                // delivery note report, details report, day book, is re-enabled, refreshed with
                // FillGrid and brought to the front.
                if (this.isFromOther == true)
                {
                    if (objfrmDeliveryNoteRegister != null)
                    {
                        this.objfrmDeliveryNoteRegister.Enabled = true;
                        this.objfrmDeliveryNoteRegister.Activate();
                        this.objfrmDeliveryNoteRegister.FillGrid();
                        this.objfrmDeliveryNoteRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        this.objVoucherSearch.Enabled = true;
                        this.objVoucherSearch.Activate();
                        this.objVoucherSearch.FillGrid();
                        this.objVoucherSearch.BringToFront();
                    }
                    else if (objrptDeliveryNote != null)
                    {
                        this.objrptDeliveryNote.Enabled = true;
                        this.objrptDeliveryNote.Activate();
                        this.objrptDeliveryNote.FillGrid();
                        this.objrptDeliveryNote.BringToFront();
                    }
                    else if (objrptDetails != null)
                    {
                        this.objrptDetails.Enabled = true;
                        this.objrptDetails.Activate();
                        this.objrptDetails.FillGrid();
                        this.objrptDetails.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        this.objrptDayBook.Enabled = true;
                        this.objrptDayBook.Activate();
                        this.objrptDayBook.FillGrid();
                        this.objrptDayBook.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #endregion

        #region InitialLoad

        //Form Load
        private void frmDeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                // Number and date are set before CommonInitialSettings binds the combos; the check
                // column is frozen so it stays visible when the grid scrolls sideways.
                InitialSettingsForSave();
                this.dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DN24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region EvantHandle

        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Keeps the text editor for the key filter. Combo cells show a different control,
                // so the cast gives null and no filter is attached.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;

                if (TextBoxControl != null)
                {
                    // The handler is attached each time a text editor is shown.
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);

                }

            }
            catch (Exception EX)
            {

                DravitroMessage.Show("DN35:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        // Quantity, free and rate cells accept digit keys only; other keys are
                        // marked handled.
                        if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "quantity" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "freeQty" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "rate" )
                        {


                            if (!char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace (character 8) is let through in every column.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }
                        // A decimal point is accepted once. A second one is blocked by the
                        // Contains check.
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                // The point is added by code and the caret moved to the end; an
                                // empty cell becomes "0.". In the numeric columns the key itself
                                // is still marked handled, so only the code adds the point.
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
            catch (Exception EX)
            {

                DravitroMessage.Show("DN36:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the party text is left empty, any order-linked lines are cleared and the
                // balance shows 0.00 in black.
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    OrderClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }

                
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN37:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                // With no valid currency chosen, the default currency is selected.
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN38:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //Leave event for date
        private void txtDate_Leave(object sender, EventArgs e)
        {
            
            try
            {
                // An invalid date is replaced with the current date in dd-MMM-yyyy form.
                if (!objDateValidation.DateValidationFunction(txtDate))
                {
                    txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // Rates are refreshed only when the date differs from the strDate baseline, which
                // is then moved to the new date.
                if (strDate != txtDate.Text)
                {
                    strDate = txtDate.Text;
                    Decimal curRate;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            curRate = Decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text)).ToString());
                            // A line's rate is overwritten when it is blank or when the new rate
                            // is not zero. For example, a typed rate of 12 with a lookup of 0
                            // stays 12, and a lookup of 15 replaces it.
                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || curRate != 0)
                            {
                                dr.Cells["rate"].Value = curRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN39:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            try
            {
                // Shared by the currency, pricing-level and sales-man combos: text made only of
                // spaces is trimmed to "".
                if (cbo.Text.Trim() == "")
                {
                    cbo.Text = cbo.Text.Trim();
                }

            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN58:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is copied into txtDate, the field every other method reads.
                this.txtDate.Text = this.dtpDate.Value.ToString("dd-MMM-yyyy");
                this.txtDate.Focus();
                this.txtDate.SelectionStart = 0;
                this.txtDate.SelectionLength = 0;
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN40:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any order and its lines are cleared whenever the party changes.
                OrderClear();
                // The current balance is shown for the chosen ledger.
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(this.cmbCashOrParty, this.lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo InfoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // Skips the values seen during data binding, when the selected value is
                        // the row object and its text reads "System.Data.DataRowView".
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            InfoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // The ledger's own currency and pricing level become the defaults.
                            cmbCurrency.SelectedValue = InfoAccountLedger.CurrencyId;
                            cmbPricingLevel.SelectedValue = InfoAccountLedger.PricingLevelId;
                            // The order list is refreshed for the chosen ledger.
                            FillOrderCombo(cmbCashOrParty.SelectedValue.ToString());
                        }
                    }

                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN48:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmDeliveryNote_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                // Set first so a popup cannot open while the form closes; CheckWhenQuiting then
                // returns control to the caller.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN49:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while FillOrderCombo is binding the list or when no order is chosen.
                if (!isOrderFil)
                {
                    if ((this.cmbOrderNo.SelectedValue == null ?"":this.cmbOrderNo.SelectedValue.ToString()) != "")
                    {
                        // Skips binding-time values that are the row object rather than an id.
                        if (this.cmbOrderNo.SelectedValue.ToString() != "System.Data.DataRowView" && this.cmbOrderNo.Text != "System.Data.DataRowView")
                        {
                            // isFromOrder is set before the fill, so later clearing of the order
                            // also clears these lines.
                            isFromOrder = true;
                            FillOrderDetails();
                            SalesOrderMasterInfo infosalesormaster = new SalesOrderMasterInfo();
                            SalesOrderMasterSP spsalesordermaster = new SalesOrderMasterSP();
                            infosalesormaster = spsalesordermaster.SalesOrderMasterView(cmbOrderNo.SelectedValue.ToString());
                            // The order's pricing level and sales man are applied only when their
                            // lists contain them.
                            if (cmbPricingLevel.DataSource != null)
                            {
                                DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                                if (dtbl.Select("pricingLevelId ='" + infosalesormaster.PricingLevelId + "'").Length > 0)
                                {
                                    cmbPricingLevel.SelectedValue = infosalesormaster.PricingLevelId;
                                }
                            }
                            // A sales man is applied only when the order has one.
                            if (cmbSalesMan.DataSource != null && (infosalesormaster.EmployeeId != ""))
                            {
                                DataTable dtbl = (DataTable)cmbSalesMan.DataSource;
                                if (dtbl.Select("employeeId ='" + infosalesormaster.EmployeeId + "'").Length > 0)
                                {
                                    cmbSalesMan.SelectedValue = infosalesormaster.EmployeeId;
                                }
                            }
                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN54:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the order is cleared, the currency is unlocked and any lines that came from
                // the order are removed, with their saved ids queued.
                objComboValidation.CheckCollection(cmbOrderNo);
                if (cmbOrderNo.Text == "")
                {
                    // Currency is unlocked only when multi-currency is on.
                    if (SettingsInfo._multiCurrency)
                    {
                        this.cmbCurrency.Enabled = true;
                    }
                    // The same clearing as OrderClear, without unbinding the order list.
                    if (isFromOrder == true)
                    {
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = dr.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                        
                    }
                    // The currency goes back to the selected ledger's currency, or to the default
                    // currency when no ledger is chosen and that currency is in the list.
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        AccountLedgerInfo infoLegder = new AccountLedgerInfo();
                        infoLegder = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoLegder.CurrencyId;
                    }
                    else
                    {
                        
                        DataTable dtbl = (DataTable)cmbCurrency.DataSource;
                        if (dtbl.Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {

                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }

                }
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN55:" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_Enter(object sender, EventArgs e)
        {
            // Captures the baseline only when empty, so txtDate_Leave can tell whether the date
            // changed.
            if (strDate == "")
            {
                strDate = txtDate.Text;
            }
        }

        private void cmbPricingLevel_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbPricingLevel);
                // An empty pricing level falls back to the level with id 1 when that id is in the
                // list.
                if (cmbPricingLevel.Text == "")
                {
                    if (cmbPricingLevel.DataSource != null)
                    {
                        DataTable dtbl = (DataTable)cmbPricingLevel.DataSource;
                        if (dtbl.Select("pricingLevelId ='" + 1 + "'").Length > 0)
                        {
                            cmbPricingLevel.SelectedValue = 1;
                        }
                    }
                }
                // Rates are refreshed only when the level differs from the strPricinglvl baseline,
                // using the same overwrite rule as txtDate_Leave.
                if (strPricinglvl != cmbPricingLevel.SelectedValue.ToString())
                {
                    strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
                    Decimal curRate;
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                        {
                            curRate = Decimal.Parse(SPProduct.ProductRateForSale(dr.Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text)).ToString());
                            // A blank rate is always replaced; a zero lookup keeps a typed rate.
                            if ((dr.Cells["rate"].Value == null ? "" : dr.Cells["rate"].Value.ToString()) == "" || curRate != 0)
                            {
                                dr.Cells["rate"].Value = curRate.ToString();
                            }
                        }
                    }
                }
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN57" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_Enter(object sender, EventArgs e)
        {
            // Captures the baseline only when empty, for comparison in cmbPricingLevel_Leave.
            if (strPricinglvl == "")
            {
                strPricinglvl = cmbPricingLevel.SelectedValue.ToString();
            }
        }

        private void cmbSalesMan_Leave(object sender, EventArgs e)
        {
            try
            {
                // Only the list validation runs for the sales man.
                objComboValidation.CheckCollection(cmbSalesMan);
            }
            catch (Exception EX)
            {
                DravitroMessage.Show("DN59" + EX.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right move through the buttons: from Clear to Delete when it is enabled,
            // else to Close; from Delete to Close.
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
                    // Returns false after moving focus itself.
                    return false;
                }
                else if (btnDelete.Focused)
                {
                    btnClose.Focus();
                    return false;
                }
                else
                {
                    // For other controls the base handling runs and the method returns true.
                    base.ProcessDialogKey(keyData);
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
                // Keys other than Tab and the arrows get the base handling and a false return.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }


        #endregion

        #region Keyup

        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves to the first enabled field among party, pricing level, order, sales
                // man and currency, else to the first product cell.
                if (e.KeyCode == Keys.Return)
                {
                    if (this.cmbCashOrParty.Enabled)
                        this.cmbCashOrParty.Focus();
                    else if (this.cmbPricingLevel.Enabled)
                        this.cmbPricingLevel.Focus();
                    else if (this.cmbOrderNo.Enabled)
                        this.cmbOrderNo.Focus();
                    
                    else if (this.cmbSalesMan.Enabled)
                        this.cmbSalesMan.Focus();
                    else if (this.cmbCurrency.Enabled)
                        this.cmbCurrency.Focus();
                    else
                    {
                        this.dgvProduct.Focus();
                        this.dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN30:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on an empty box, or with the caret at the start, moves back to the
                // date.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        txtDate.Focus();
                        txtDate.SelectionStart = 0;
                        txtDate.SelectionLength = 0;
                    }

                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter moves on to the pricing level.
                    cmbPricingLevel.Focus();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
                // Alt+C opens the new-ledger form from the party combo.
                if (e.Alt && e.KeyCode == Keys.C)
                {

                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN31:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPricingLevel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the party combo; Enter goes to the order
                // when it is enabled, else to the sales man.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbPricingLevel.Text == "" || cmbPricingLevel.SelectionStart == 0)
                    {
                        this.cmbCashOrParty.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (cmbOrderNo.Enabled)
                    {
                        cmbOrderNo.Focus();
                    }
                    else
                    {
                        cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN60:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to pricing level; Enter goes to the sales man.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbOrderNo.Text == "" || cmbOrderNo.SelectionStart == 0)
                    {
                        this.cmbPricingLevel.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    this.cmbSalesMan.Focus();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN50:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void cmbSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes to the order when it is enabled, else to pricing
                // level.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbSalesMan.Text == "" || cmbSalesMan.SelectionStart == 0)
                    {
                        if (cmbOrderNo.Enabled)
                        {
                            cmbOrderNo.Focus();
                        }
                        else
                        {
                            this.cmbPricingLevel.Focus();
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter goes to currency when it is enabled, else to the first product cell.
                    if (cmbCurrency.Enabled)
                    {
                        this.cmbCurrency.Focus();
                    }
                    else
                    {
                        this.dgvProduct.Focus();
                        this.dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN61:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the sales man; Enter goes to the first
                // product cell.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text == "" || cmbCurrency.SelectionStart == 0)
                    {
                        this.cmbSalesMan.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    this.dgvProduct.Focus();
                    this.dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN32:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the grid for the narration only on the trailing new row, with other
                // rows present.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            // && binds before ||, so the move happens in the product cell when the
                            // amount is blank, or in the amount cell whatever its value.
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                this.txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN29:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the narration goes to the last row's amount cell.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        this.dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN26:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enters in a row move to the transport field, so a single Enter still adds a
                // line to the narration. For example, Enter, Enter moves on, while Enter, "a",
                // Enter does not.
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou = inKeyPrsCou + 1;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        this.txtTransportation.Focus();
                        this.txtTransportation.SelectionStart = 0;
                        this.txtTransportation.SelectionLength = 0;
                    }

                }
                else
                {
                    // Any other key resets the count.
                    inKeyPrsCou = 0;

                }

            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN27:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // The count restarts and the grid loses its selection and current cell on entry.
                inKeyPrsCou = 0;
                dgvProduct.ClearSelection();
                dgvProduct.CurrentCell = null;
                // Trailing spaces are trimmed and the caret goes to the end of any text.
                this.txtNarration.Text = this.txtNarration.Text.Trim();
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
                DravitroMessage.Show("DN28:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the narration; Enter goes to the lorry
                // receipt number box.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtNarration.Focus();
                        txtNarration.SelectionStart = 0;
                        txtNarration.SelectionLength = 0;
                    }

                }
                else if (e.KeyCode == Keys.Return)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN51:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to the transport field; Enter goes to Save.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtLRNo.Text.Trim() == "" || txtLRNo.SelectionStart == 0)
                    {
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }

                }
                else if (e.KeyCode == Keys.Return)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN52:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the lorry receipt number box.
                if (e.KeyCode == Keys.Back)
                {
                    this.txtLRNo.Focus();
                    this.txtLRNo.SelectionStart = 0;
                    this.txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN33:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace moves left along the buttons, past Delete when it is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    this.btnDelete.Focus();
                else
                    this.btnClear.Focus();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete goes to Clear.
            if (e.KeyCode == Keys.Back)
            {
                this.btnClear.Focus();
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Clear goes to Save.
            if (e.KeyCode == Keys.Back)
            {
                this.btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close goes to Delete when it is enabled, else to Clear.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    this.btnDelete.Focus();
                else
                    this.btnClear.Focus();
            }
        }

        private void frmDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts reach the form before the focused control.
                // Escape closes the form, asking first when confirmations are on.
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
                    // Ctrl+S does not move focus, so the focused field's Leave handler runs here
                    // first; its validation and re-rating then happen before the save.
                    if (txtDate.Focused)
                    {
                        txtDate_Leave(sender, e);
                    }
                    else if (cmbPricingLevel.Focused)
                    {
                        cmbPricingLevel_Leave(sender, e);
                    }
                    else if (cmbOrderNo.Focused)
                    {
                        cmbOrderNo_Leave(sender, e);
                    }
                    else if (cmbSalesMan.Focused)
                    {
                        cmbSalesMan_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    // The party and currency Leave handlers can change the grid and the total
                    // before the save reads them.
                    this.btnSave_Click(sender, e);

                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when Delete is enabled, that is, when a saved note is
                    // loaded.
                    if (this.btnDelete.Enabled)
                        this.btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D removes the current row through the link handler, with a link argument
                    // built just for the call.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs eachkLink = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, eachkLink);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN34:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing happens without a current row, or when the cursor is in the check
                // column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {

                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // With more than one row, RemoveRow runs, after confirmation when
                        // confirmations are on.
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
                                    this.dgvProduct.Focus();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // With only the new row left, the grid is cleared when that row has a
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

                        // The total is recomputed after any removal, rounded to 4 places as in
                        // CalcTotalAmt.
                        Decimal dclAmountt = 0;
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                            {
                                if (dr.Cells["amount"].Value != null)
                                    if (dr.Cells["amount"].Value.ToString() != "")
                                    {

                                        dclAmountt = dclAmountt + Decimal.Parse(dr.Cells["amount"].Value.ToString());

                                    }
                            }
                        }
                        dclAmountt = Math.Round(dclAmountt, 4);
                        lblTotal.Text = dclAmountt.ToString() + " " + cmbCurrency.Text;


                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN38:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region ButtonClick

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks before closing only when the confirmation setting is on.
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

                Boolean toSave = true;
                // Clearing the current cell and ending the edit commit a pending cell edit, so
                // CellEndEdit and CellValueChanged run before validation.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtbl = new DataTable();
                // When the form was not opened from another form and 30 or more notes already
                // exist, the save is refused with a message.
                dtbl = SPDeliveryNoteMaster.DeliveryNoteMasterViewAll();
                if (isFromOther == false && dtbl.Rows.Count >= 30)
                {
                    toSave = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (toSave)
                {
                    // In a closed financial year, Yes reopens the year through the status call and
                    // goes on; No cancels the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP spFinancyr = new FinancialYearSP();
                            spFinancyr.FinancialYearchangeStatus(false);
                            toSave = true;
                        }
                        else
                        {
                            toSave = false;
                        }
                    }
                    if (toSave)
                    {
                        // EverythingOk can drop invalid rows after asking, so the grid may change
                        // before SaveOrEdit runs.
                        if (EverythingOk()) // checks every textbox etc satisfies condition
                        {
                            if (SettingsInfo._messageBox)
                            {
                                // The prompt says save or update depending on whether a note is
                                // loaded.
                                if (DravitroMessage.Show("Do you want to " + (strDeliveryNoteIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // A new note needs the Add privilege and a loaded note the
                                    // Edit privilege.
                                    if (checkuserprivilege.CheckPrivilage("Delivery Note", strDeliveryNoteIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        if (cbxPrint.Checked)
                                        {

                                        }
                                        // Opened from another form, the form closes after saving;
                                        // otherwise it resets for the next note. A failed save
                                        // keeps the entries.
                                        if (isSaveDone && isFromOther)
                                        {
                                            this.Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearDeliveryNote();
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
                                // Same path as above, without the confirmation prompt.
                                if (checkuserprivilege.CheckPrivilage("Delivery Note", strDeliveryNoteIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();
                                    if (cbxPrint.Checked)
                                    {

                                    }
                                    if (isSaveDone && isFromOther)
                                    {
                                        this.Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearDeliveryNote();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("DN41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Boolean toDelete = true;
                // Same closed-year gate as the save: Yes reopens the year and No cancels.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP spFinancyr = new FinancialYearSP();
                        spFinancyr.FinancialYearchangeStatus(false);
                        toDelete = true;
                    }
                    else
                    {
                        toDelete = false;
                    }
                }
                if (toDelete)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // Deleting needs the Delete privilege, checked after the optional
                            // prompt.
                            if (checkuserprivilege.CheckPrivilage("Delivery Note", "Delete"))
                            {
                                DeleteDeliveryNote();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Delivery Note", "Delete"))
                        {
                            DeleteDeliveryNote();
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
                DravitroMessage.Show("DN42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The godown/batch table is reset after clearing.
            ClearDeliveryNote();
            dtblGdnAndBthDetails = new DataTable();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product popup; its lines come back through FillProductToGrid.
            SearchProduct();
        }

        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                // The current ledger is remembered so DoWhenReturningFromAccountLedgerForm can
                // restore it.
                if (checkuserprivilege.CheckPrivilage("Account Ledger", ""))
                {
                    if (this.cmbCashOrParty.SelectedValue != null)
                    {
                        strOldLedgerId = this.cmbCashOrParty.SelectedValue.ToString();
                    }
                    else
                    {
                        strOldLedgerId = "";
                    }
                    frmAccountLedger frm1 = new frmAccountLedger();
                    frm1.MdiParent = this.MdiParent;
                    frm1.CallThisFormFromDeliveryNote(this);
                    // Disabled until the ledger form calls back.
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

            }
            catch (Exception Ex)
            {
                // An error re-enables the form, since the ledger form might not have opened.
                this.Enabled = true;
                DravitroMessage.Show("DN43" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region DataGridView

        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells (index -1) are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    // Each line is scored from its cells: a score of 6 means complete.
                    if (isValueChange)
                    {
                        ProductInfo infoProduct = new ProductInfo();
                        ProductDetailsInfo infoDetails = new ProductDetailsInfo();
                        String strProductCode = "", strProductName = "", strUnitQty = "", strUnitRate ="";
                        // dclOQ starts at 1, a factor that changes nothing until a unit conversion
                        // is looked up.
                        Decimal dclQty = 0, dclFreeQty = 0, dclRate = 0, dclAmount = 0, dclOQ=1;
                        Int32 intRowCount = 0;
                        // Each read sits in its own try. A null or unparseable value scores
                        // nothing, and some blocks reset the cell; writing a cell raises this
                        // handler again for that cell.
                        try
                        {
                            strProductCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            intRowCount = intRowCount + 1;
                        }
                        catch
                        {
                        }
                        try
                        {
                            strProductName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (strProductName != "")
                            {
                                intRowCount = intRowCount + 1;
                            }
                        }
                        catch
                        {
                            // A missing name is reset to "".
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }

                        // The free quantity is read only with the setting on; an unparseable value
                        // becomes "0".
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                dclFreeQty = Decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());

                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }
                        // A line scores for quantity when quantity or free quantity is non-zero.
                        try
                        {
                            dclQty = Decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            if (dclQty != 0 || dclFreeQty != 0)
                            {
                                intRowCount = intRowCount + 1;
                            }

                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        
                        // The two unit cells score only when a product name is present.
                        try
                        {
                            strUnitQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (strProductName != "")
                            {
                                intRowCount = intRowCount + 1;
                            }
                        }
                        catch
                        {
                        }
                        
                        try
                        {
                            strUnitRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (strProductName != "")
                            {
                                intRowCount = intRowCount + 1;
                            }
                        }
                        catch
                        {
                        }
                        // Rate scores when it is non-zero or quantity is zero. For example, a line
                        // with product, name, quantity 5, both units and rate 0 scores 5 and is
                        // marked.
                        try
                        {
                            dclRate = Decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            if (dclRate != 0 || dclQty == 0)
                            {
                                intRowCount = intRowCount + 1;
                            }
                        }
                        catch
                        {

                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        // The amount is read only to reset an unparseable value; it does not add
                        // to the score.
                        try
                        {
                            dclAmount = Decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());

                        }
                        catch
                        {

                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }


                        // Marking is skipped while isRemove is raised.
                        if (!isRemove)
                        {
                            // A full score clears the marks, and so does an untouched new row
                            // scoring 0; anything else sets "+" in the header and "x" in the check
                            // cell.
                            if (intRowCount == 6 || (intRowCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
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
                        }



                        // Product and branch details are loaded once for the branches below.
                        if (strProductCode != "")
                        {
                            infoProduct = SPProduct.ProductView(strProductCode);
                            infoDetails = SPProductDetails.ProductDetailsViewByBranch(strProductCode);

                        }

                        // A product change sets the name and the unit list for the row.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = infoProduct.ProductName;

                            // The unit combos are filled for the row's product.
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strProductCode, e.RowIndex);
                            if (strProductCode != "")
                            {
                                // When the product keeps batches, or godowns are kept, or the row
                                // is flagged "y", the quantity, rate and unit cells are locked so
                                // the godown/batch popup sets them.
                                if ((infoDetails.AllowBatch && SettingsInfo._maintainBatch) || SettingsInfo._maintainGodown || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
                                {
                                    this.dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = true;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = true;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = true;
                                    
                                }
                                else
                                {
                                    // Otherwise the cells stay editable and the Details button
                                    // cell is locked.
                                    this.dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].ReadOnly = false;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["rate"].ReadOnly = false;
                                    this.dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].ReadOnly = false;
                                    // The godownOrBatch cell is locked only on this path.
                                    this.dgvProduct.Rows[e.RowIndex].Cells["godownOrBatch"].ReadOnly = true;
                                }
                            }

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // A quantity unit converts by the factor looked up for the product and
                            // that unit.
                            if (strUnitQty != "")
                            {
                                // dclOQ is the conversion factor for the chosen unit.
                                dclOQ = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitQty);
                                if (dclQty != 0)
                                {
                                    // Quantity is divided by the factor, and amount becomes
                                    // quantity × rate ÷ factor, rounded to 4 places. For example,
                                    // quantity 24, factor 12 and rate 5 give quantity 2 and amount
                                    // 10.
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = (dclQty / dclOQ);
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty*dclRate/dclOQ,4);
                                }
                                // The unit cell is reset to the product's base unit, which raises
                                // this handler again for that cell.
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = infoProduct.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (dclFreeQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = (dclFreeQty / dclOQ);
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // A rate unit other than the base unit converts the rate: rate ×
                            // factor, with amount quantity × rate × factor. For example, rate 2,
                            // factor 12 and quantity 3 give rate 24 and amount 72.
                            if (strUnitRate != "")
                            {
                                if (strUnitRate != infoProduct.UnitId)
                                {
                                    if (dclRate != 0)
                                    {
                                        // Looked up only when the rate is non-zero.
                                        dclOQ = SPUnitConversion.UnitConversionRateView(strProductCode, strUnitRate);
                                        // The rate cell is written before the amount cell, so both
                                        // handlers run.
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = (dclRate * dclOQ);
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRate * dclOQ,4);
                                    }
                                    // The unit cell goes back to the base unit.
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = infoProduct.UnitId;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            // During an update a saved line's free quantity cannot fall below the
                            // amount already used, which is column 1 of the used-quantity lookup.
                            if (strDeliveryNoteIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    // The lookup is made by the line's details1 id.
                                    DataTable dtbl = SPDeliveryNoteDetails1.DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // For example, with 4 already used, entering 3 sets the cell
                                    // back to 4.
                                    if (dclFreeQty < Decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString()))
                                    {
                                        dclFreeQty = Decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = Decimal.Parse(dtbl.Rows[0].ItemArray[1].ToString());
                                    }
                                }
                            }
                        }


                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {

                            // During an update a saved line's quantity cannot fall below the used
                            // quantity in column 0.
                            if (strDeliveryNoteIdToEdit != "")
                            {
                                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                                {
                                    DataTable dtbl = SPDeliveryNoteDetails1.DeliveryNoteUsedQtyGetByDeliveryNoteDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
                                    // The lower value is raised to the used quantity before the
                                    // amount is worked out.
                                    if (dclQty < Decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString()))
                                    {
                                        dclQty = Decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString());
                                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = dclQty;
                                    }
                                }
                            }

                            // Amount is quantity × rate, rounded to 4 places; free quantity is not
                            // charged.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRate, 4);

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {

                            // The same amount formula applies after a rate change.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(dclQty * dclRate, 4);

                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {

                            // The amount column is read-only and changed only by code, so the
                            // total follows every amount write.
                            CalcTotalAmt();
                        }

                    }
                }



            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN44:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Only product cell edits are handled.
                if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    // The overlay combo's choice is committed into the cell.
                    dgvProduct.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    // The row goes back to normal height and the overlay is hidden.
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    Decimal dclRate;
                    // Nothing more happens unless the product differs from the one captured in
                    // CellBeginEdit.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Rows of the product the line held before this edit are dropped.
                                // Quotes are doubled so the code fits the Select filter.
                                DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (rows.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(rows);
                                    dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        // A cleared product blanks the rate; a new product gets the pricing-level
                        // rate, with a zero lookup keeping any typed rate.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            dclRate = Decimal.Parse(SPProduct.ProductRateForSale(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString(), cmbPricingLevel.SelectedValue.ToString(), DateTime.Parse(txtDate.Text)).ToString());

                            // Same overwrite rule as txtDate_Leave.
                            if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" || dclRate != 0)
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = dclRate.ToString();
                            }
                        }

                        // Line details are reset: batch blank, quantity blank, free 0, and no
                        // order link.
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                        // The order link is cleared, so the line is saved as a plain line.
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";


                        // A saved line that changes product has its old details id queued and
                        // cleared, so the save deletes the old row and adds a new one.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex = inArrOfRemoveIndex + 1;
                        }
                        // The refer flag is cleared along with the id.
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        // The amount is set to 0 last, which runs CalcTotalAmt through
                        // CellValueChanged.
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN45:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The overlay is shown only when the grid has focus.
                if (dgvProduct.Focused)
                {
                    if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                    {
                        // The row and column are sized to the overlay, and the overlay is placed
                        // over the cell.
                        dgvProduct.CurrentRow.Height = mcmbObj.Height;
                        dgvProduct.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                        mcmbObj.Location = dgvProduct.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                        mcmbObj.Visible = true;
                        // The overlay is refilled with products, then the cell's current code is
                        // preselected.
                        objTransactionsGeneralFill.FillProductComboForGridCell(this.mcmbObj, dgvProduct, PublicVariables._branchId, false, "");      
                        if (dgvProduct.CurrentCell.Value != null)
                        {
                            if (dgvProduct.CurrentCell.Value.ToString() != "")
                            {
                                mcmbObj.SelectedValue = dgvProduct.CurrentCell.Value.ToString();
                            }
                        }
                        // The product before this edit is kept in strPrdToClear for CellEndEdit to
                        // compare.
                        strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN46:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // isRemove is raised while the row is set up, so the writes below are not scored
                // as user edits.
                isRemove = true;
                this.dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                // The Details button text is written into each new row.
                this.dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN47:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    // Only clicks on the Details button of a line with a product open the popup.
                    if (this.dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            // The popup opens only for locked lines, which are the lines whose
                            // quantities come from godown/batch rows.
                            if (this.dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // The row index is kept for CallFromGodownAndBatchPopup.
                                inCurrentRowIndex = e.RowIndex;
                                this.PopUpGodownAndBatch(this.dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("DN53:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The overlay is placed once per edit, so it is hidden on scroll rather than left over
            // another cell.
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        #endregion

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Refreshes the total so the label shows the new currency name.
            this.CalcTotalAmt();
        }

        #region Designer

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxPrint;
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Product grid built from a custom grid type; column names below are the keys every method
        /// uses.
        /// </summary>
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Party picker, a multi-column combo.
        /// </summary>
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.TextBox txtDeliveryNoteNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnNewLedger;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTransportation;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbOrderNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPricingLevel;
        private MultiColumnComboBox cmbSalesMan;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;

        /// <summary>
        /// Releases the designer components before the base form disposal.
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
        /// Builds the controls and wires the event handlers this class relies on. KeyPreview is on
        /// so frmDeliveryNote_KeyDown sees keys first, and the quantity and free columns accept at
        /// most 5 characters while rate accepts 10.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDeliveryNote));
            this.panel2 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbSalesMan = new MultiColumnComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPricingLevel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbOrderNo = new System.Windows.Forms.ComboBox();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtTransportation = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnNewLedger = new System.Windows.Forms.Button();
            this.lblBalance = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxPrint = new System.Windows.Forms.CheckBox();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lnklblRemove = new System.Windows.Forms.LinkLabel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvProduct = new dgv.DataGridViewEnter();
            this.batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDtlsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godownOrBatch = new System.Windows.Forms.DataGridViewButtonColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.freeQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerQty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbCashOrParty = new MultiColumnComboBox();
            this.txtDeliveryNoteNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.cmbSalesMan);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmbPricingLevel);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cmbOrderNo);
            this.panel2.Controls.Add(this.txtLRNo);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtTransportation);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.btnNewLedger);
            this.panel2.Controls.Add(this.lblBalance);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.cbxPrint);
            this.panel2.Controls.Add(this.cbxOptional);
            this.panel2.Controls.Add(this.lblNarration);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.lnklblRemove);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.dgvProduct);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbCurrency);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cmbCashOrParty);
            this.panel2.Controls.Add(this.txtDeliveryNoteNo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(792, 524);
            this.panel2.TabIndex = 4;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(567, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 97;
            this.label12.Text = "Sales Man :";
            // 
            // cmbSalesMan
            // 
            this.cmbSalesMan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalesMan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalesMan.BackColorEven = System.Drawing.Color.White;
            this.cmbSalesMan.BackColorOdd = System.Drawing.Color.White;
            this.cmbSalesMan.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSalesMan.FormattingEnabled = true;
            this.cmbSalesMan.Location = new System.Drawing.Point(648, 67);
            this.cmbSalesMan.Name = "cmbSalesMan";
            this.cmbSalesMan.Size = new System.Drawing.Size(131, 21);
            this.cmbSalesMan.TabIndex = 4;
            this.cmbSalesMan.Leave += new System.EventHandler(this.cmbSalesMan_Leave);
            this.cmbSalesMan.TextChanged += new System.EventHandler(this.cmbCurrency_TextChanged);
            this.cmbSalesMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSalesMan_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(567, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(74, 13);
            this.label6.TabIndex = 95;
            this.label6.Text = "Pricing Level :";
            // 
            // cmbPricingLevel
            // 
            this.cmbPricingLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPricingLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPricingLevel.FormattingEnabled = true;
            this.cmbPricingLevel.Location = new System.Drawing.Point(648, 41);
            this.cmbPricingLevel.Name = "cmbPricingLevel";
            this.cmbPricingLevel.Size = new System.Drawing.Size(131, 21);
            this.cmbPricingLevel.TabIndex = 2;
            this.cmbPricingLevel.Leave += new System.EventHandler(this.cmbPricingLevel_Leave);
            this.cmbPricingLevel.Enter += new System.EventHandler(this.cmbPricingLevel_Enter);
            this.cmbPricingLevel.TextChanged += new System.EventHandler(this.cmbCurrency_TextChanged);
            this.cmbPricingLevel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPricingLevel_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Delivary Note No :";
            // 
            // cmbOrderNo
            // 
            this.cmbOrderNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOrderNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOrderNo.FormattingEnabled = true;
            this.cmbOrderNo.Location = new System.Drawing.Point(109, 67);
            this.cmbOrderNo.Name = "cmbOrderNo";
            this.cmbOrderNo.Size = new System.Drawing.Size(187, 21);
            this.cmbOrderNo.TabIndex = 3;
            this.cmbOrderNo.Leave += new System.EventHandler(this.cmbOrderNo_Leave);
            this.cmbOrderNo.SelectedValueChanged += new System.EventHandler(this.cmbOrderNo_SelectedValueChanged);
            this.cmbOrderNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOrderNo_KeyDown);
            // 
            // txtLRNo
            // 
            this.txtLRNo.BackColor = System.Drawing.Color.White;
            this.txtLRNo.Location = new System.Drawing.Point(361, 438);
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Size = new System.Drawing.Size(67, 20);
            this.txtLRNo.TabIndex = 9;
            this.txtLRNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLRNo_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(315, 445);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 13);
            this.label14.TabIndex = 88;
            this.label14.Text = "LR No:";
            // 
            // txtTransportation
            // 
            this.txtTransportation.BackColor = System.Drawing.Color.White;
            this.txtTransportation.Location = new System.Drawing.Point(139, 438);
            this.txtTransportation.Name = "txtTransportation";
            this.txtTransportation.Size = new System.Drawing.Size(170, 20);
            this.txtTransportation.TabIndex = 8;
            this.txtTransportation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransportation_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 445);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(124, 13);
            this.label13.TabIndex = 86;
            this.label13.Text = "Transportation company:";
            // 
            // btnNewLedger
            // 
            this.btnNewLedger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnNewLedger.FlatAppearance.BorderSize = 0;
            this.btnNewLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewLedger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLedger.ForeColor = System.Drawing.Color.Black;
            this.btnNewLedger.Location = new System.Drawing.Point(312, 40);
            this.btnNewLedger.Name = "btnNewLedger";
            this.btnNewLedger.Size = new System.Drawing.Size(26, 21);
            this.btnNewLedger.TabIndex = 18;
            this.btnNewLedger.TabStop = false;
            this.btnNewLedger.Text = "+";
            this.btnNewLedger.UseVisualStyleBackColor = false;
            this.btnNewLedger.Click += new System.EventHandler(this.btnNewLedger_Click);
            // 
            // lblBalance
            // 
            this.lblBalance.AutoEllipsis = true;
            this.lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalance.Location = new System.Drawing.Point(451, 46);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(110, 15);
            this.lblBalance.TabIndex = 41;
            this.lblBalance.Text = "0";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(343, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 13);
            this.label10.TabIndex = 40;
            this.label10.Text = "Current Balance :";
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Location = new System.Drawing.Point(699, 118);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(81, 15);
            this.panel7.TabIndex = 39;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(699, 94);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 19;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(503, 503);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(91, 15);
            this.panel6.TabIndex = 37;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(410, 479);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(596, 503);
            this.panel5.Margin = new System.Windows.Forms.Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(91, 15);
            this.panel5.TabIndex = 35;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(596, 479);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(503, 479);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(689, 503);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 31;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(689, 479);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(410, 503);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 15);
            this.panel1.TabIndex = 29;
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Enabled = false;
            this.cbxPrint.Location = new System.Drawing.Point(12, 487);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new System.Drawing.Size(100, 17);
            this.cbxPrint.TabIndex = 15;
            this.cbxPrint.TabStop = false;
            this.cbxPrint.Text = "Print After Save";
            this.cbxPrint.UseVisualStyleBackColor = true;
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new System.Drawing.Point(118, 487);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new System.Drawing.Size(65, 17);
            this.cbxOptional.TabIndex = 14;
            this.cbxOptional.TabStop = false;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(9, 365);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(56, 13);
            this.lblNarration.TabIndex = 20;
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(139, 365);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNarration.Size = new System.Drawing.Size(289, 67);
            this.txtNarration.TabIndex = 7;
            this.txtNarration.Enter += new System.EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new System.Drawing.Point(733, 358);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new System.Drawing.Size(47, 13);
            this.lnklblRemove.TabIndex = 16;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(636, 436);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal.Size = new System.Drawing.Size(144, 15);
            this.lblTotal.TabIndex = 17;
            this.lblTotal.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(540, 438);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Total Amount :";
            // 
            // dgvProduct
            // 
            this.dgvProduct.AllowUserToDeleteRows = false;
            this.dgvProduct.AllowUserToResizeRows = false;
            this.dgvProduct.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProduct.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvProduct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProduct.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.batch,
            this.detailsId,
            this.orderDtlsId,
            this.refer,
            this.check,
            this.productCode,
            this.productName,
            this.godownOrBatch,
            this.quantity,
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
            this.dgvProduct.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProduct.Location = new System.Drawing.Point(12, 139);
            this.dgvProduct.MultiSelect = false;
            this.dgvProduct.Name = "dgvProduct";
            this.dgvProduct.RowHeadersVisible = false;
            this.dgvProduct.Size = new System.Drawing.Size(768, 216);
            this.dgvProduct.TabIndex = 6;
            this.dgvProduct.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProduct_CellBeginEdit);
            this.dgvProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProduct_KeyDown);
            this.dgvProduct.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProduct_CellClick);
            this.dgvProduct.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvProduct_RowsAdded);
            this.dgvProduct.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProduct_CellEndEdit);
            this.dgvProduct.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProduct_CellValueChanged);
            this.dgvProduct.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvProduct_Scroll);
            this.dgvProduct.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProduct_EditingControlShowing);
            // 
            // batch
            // 
            this.batch.HeaderText = "batch";
            this.batch.Name = "batch";
            this.batch.Visible = false;
            // 
            // detailsId
            // 
            this.detailsId.HeaderText = "detailsId";
            this.detailsId.Name = "detailsId";
            this.detailsId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.detailsId.Visible = false;
            // 
            // orderDtlsId
            // 
            this.orderDtlsId.HeaderText = "orderDtlsId";
            this.orderDtlsId.Name = "orderDtlsId";
            this.orderDtlsId.Visible = false;
            // 
            // refer
            // 
            this.refer.HeaderText = "refer";
            this.refer.Name = "refer";
            this.refer.Visible = false;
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
            // productCode
            // 
            this.productCode.FillWeight = 106.7893F;
            this.productCode.HeaderText = "Product Code";
            this.productCode.Name = "productCode";
            this.productCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.productCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // productName
            // 
            this.productName.FillWeight = 106.7893F;
            this.productName.HeaderText = "Product Name";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            // 
            // godownOrBatch
            // 
            this.godownOrBatch.HeaderText = "";
            this.godownOrBatch.Name = "godownOrBatch";
            this.godownOrBatch.Text = "Details";
            this.godownOrBatch.UseColumnTextForButtonValue = true;
            // 
            // quantity
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle3;
            this.quantity.FillWeight = 106.7893F;
            this.quantity.HeaderText = "Quantity";
            this.quantity.MaxInputLength = 5;
            this.quantity.Name = "quantity";
            // 
            // freeQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.freeQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.freeQty.FillWeight = 106.7893F;
            this.freeQty.HeaderText = "Free";
            this.freeQty.MaxInputLength = 5;
            this.freeQty.Name = "freeQty";
            // 
            // unitPerQty
            // 
            this.unitPerQty.FillWeight = 106.7893F;
            this.unitPerQty.HeaderText = "Unit/Qty";
            this.unitPerQty.Name = "unitPerQty";
            this.unitPerQty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // rate
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rate.DefaultCellStyle = dataGridViewCellStyle5;
            this.rate.FillWeight = 106.7893F;
            this.rate.HeaderText = "Rate";
            this.rate.MaxInputLength = 10;
            this.rate.Name = "rate";
            // 
            // unitPerRate
            // 
            this.unitPerRate.FillWeight = 106.7893F;
            this.unitPerRate.HeaderText = "Unit/Rate";
            this.unitPerRate.Name = "unitPerRate";
            this.unitPerRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // amount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.amount.FillWeight = 106.7893F;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(757, 18);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(22, 20);
            this.dtpDate.TabIndex = 17;
            this.dtpDate.CloseUp += new System.EventHandler(this.dtpDate_CloseUp);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(648, 18);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(132, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Enter += new System.EventHandler(this.txtDate_Enter);
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(567, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Date :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(309, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Currency :";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCurrency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new System.Drawing.Point(370, 67);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(79, 21);
            this.cmbCurrency.TabIndex = 5;
            this.cmbCurrency.Leave += new System.EventHandler(this.cmbCurrency_Leave);
            this.cmbCurrency.TextChanged += new System.EventHandler(this.cmbCurrency_TextChanged);
            this.cmbCurrency.SelectedValueChanged += new System.EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCurrency_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Cash/Party :";
            // 
            // cmbCashOrParty
            // 
            this.cmbCashOrParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCashOrParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCashOrParty.BackColorEven = System.Drawing.Color.White;
            this.cmbCashOrParty.BackColorOdd = System.Drawing.Color.White;
            this.cmbCashOrParty.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbCashOrParty.DropDownWidth = 17;
            this.cmbCashOrParty.FormattingEnabled = true;
            this.cmbCashOrParty.Location = new System.Drawing.Point(109, 40);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new System.Drawing.Size(187, 21);
            this.cmbCashOrParty.TabIndex = 1;
            this.cmbCashOrParty.Leave += new System.EventHandler(this.cmbCashOrParty_Leave);
            this.cmbCashOrParty.SelectedValueChanged += new System.EventHandler(this.cmbCashOrParty_SelectedValueChanged);
            this.cmbCashOrParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCashOrParty_KeyDown);
            // 
            // txtDeliveryNoteNo
            // 
            this.txtDeliveryNoteNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDeliveryNoteNo.Location = new System.Drawing.Point(109, 14);
            this.txtDeliveryNoteNo.Name = "txtDeliveryNoteNo";
            this.txtDeliveryNoteNo.ReadOnly = true;
            this.txtDeliveryNoteNo.Size = new System.Drawing.Size(187, 20);
            this.txtDeliveryNoteNo.TabIndex = 0;
            this.txtDeliveryNoteNo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Order No :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(455, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 13);
            this.label8.TabIndex = 81;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(297, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 13);
            this.label9.TabIndex = 82;
            this.label9.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(778, 18);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 13);
            this.label11.TabIndex = 83;
            this.label11.Text = "*";
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(792, 31);
            this.panel8.TabIndex = 3;
            // 
            // frmDeliveryNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 555);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDeliveryNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delivery Note";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDeliveryNote_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDeliveryNote_KeyDown);
            this.Load += new System.EventHandler(this.frmDeliveryNote_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


    }
}
