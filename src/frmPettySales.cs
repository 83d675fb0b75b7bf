/*
 * Runs a petty sale voucher screen: a grid of product lines that is checked and priced as cells
 * change, a running grand total, and saving, updating and deleting the voucher together with its
 * detail lines, stock postings and optional cash and sales ledger postings. A new voucher starts
 * from InitialSettingsForSave and CommonInitialSettings. An existing voucher is loaded through one
 * of the CallFrom methods, which set strCounterMasterIdToEdit and isFromOther and then call
 * PettySaleView. Grid events mark incomplete rows with a '+' header and an 'x' check cell, and
 * EverythingOk reads those marks before SaveOrEdit writes anything. Godown and batch splits chosen
 * in a pop-up are kept per product code in dtblGdnAndBthDetails and read back when detail lines
 * are saved. When the form closes, the window that opened it is re-enabled and refreshed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// One instance edits one voucher at a time. Whether that voucher is new or existing depends
    /// only on whether strCounterMasterIdToEdit is empty. That test decides between add and edit in
    /// SaveOrEdit, which privilege is checked, and the wording of the confirmation question.
    /// </summary>
    internal class frmPettySales : Form
    {
        #region Decleration

        private General objGeneral = new General();
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        private ComboValidation objComboValidation = new ComboValidation();
        private DateValidation objDateValidation = new DateValidation();
        private OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        private IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();
        private TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        private ProductSP SPProduct = new ProductSP();
        private CounterSaleMasterSP SPCounterSalesMaster = new CounterSaleMasterSP();
        private CounterSaleDetails1SP SPCounterSalesDetails1 = new CounterSaleDetails1SP();
        private UnitConversionSP SPUnitConversion = new UnitConversionSP();
        private CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        /// <summary>
        /// Floating product picker laid over the productCode cell while that cell is edited.
        /// CommonInitialSettings replaces it with a new hidden instance placed inside the grid.
        /// CellBeginEdit positions, fills and shows it. CellEndEdit and grid scrolling hide it
        /// again.
        /// </summary>
        private MultiColumnComboBox mcmbObj;
        private CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        private CurrencySP SPCurrency = new CurrencySP();
        private AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();
        private ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        private BatchSP SPBatch = new BatchSP();
        private StockPostingSP SPStockPosting = new StockPostingSP();
        private LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();
        /// <summary>
        /// Currency of PublicVariables._currencyId, loaded in InitialSettingsForSave. Its symbol is
        /// appended to lblGrand and stripped again wherever the grand total is parsed, so it must
        /// be loaded before any total is shown, saved or posted.
        /// </summary>
        private CurrencyInfo InfoCurrency = new CurrencyInfo();
        private PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        /// <summary>
        /// Counts consecutive Enter presses in the narration box. The second one moves focus to
        /// Save and sets the count back to zero; any other key also resets it.
        /// </summary>
        private int inKeyPrsCou = 0;
        /// <summary>
        /// Next free slot in strArrOfRemove. It is reset to zero together with the array in
        /// CommonInitialSettings.
        /// </summary>
        private int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Grid row whose Details button was clicked last. CallFromGodownAndBatchPopup writes the
        /// pop-up's quantity and rate into this row, so it must be set before PopUpGodownAndBatch
        /// runs.
        /// </summary>
        private int inCurrentRowIndex = 0;
        /// <summary>
        /// True while the voucher was opened from a register, report or search window. It lifts the
        /// saved-voucher count limit in btnSave_Click, makes a successful save or delete close the
        /// form instead of clearing it, and tells CheckWhenQuiting and ClearPettySale to deal with
        /// the opening window.
        /// </summary>
        private bool isFromOther = false;
        /// <summary>
        /// Set once FormClosing starts, so that PopUpGodownAndBatch opens no pop-up during
        /// shutdown.
        /// </summary>
        private bool isFormClosing = false;
        private bool isFromOrder = false;
        /// <summary>
        /// Detail ids of lines that were dropped or changed product, gathered in EverythingOk and
        /// CellEndEdit. The array has room for 100 entries and is replaced by a new one on every
        /// CommonInitialSettings.
        /// </summary>
        private string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Godown and batch split of every product line, one row per split, keyed by the prdCode
        /// column. A table with no columns means there is no split data at all, which is why
        /// readers test Columns.Count before using it. Callers reset it to an empty table after
        /// each clear, save or delete.
        /// </summary>
        private System.Data.DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Master id of the voucher being edited, or an empty string for a new voucher. The
        /// CallFrom methods set it and ClearPettySale empties it.
        /// </summary>
        private string strCounterMasterIdToEdit = "";
        /// <summary>
        /// Product code the current line held when its productCode edit began. CellEndEdit compares
        /// the new code against it to see whether the product really changed.
        /// </summary>
        private string strPrdToClear = "";
        private string strParaId = "";
        /// <summary>
        /// The CallFrom methods each store their calling window in one of these fields. On close,
        /// CheckWhenQuiting refreshes the first non-null one. ClearPettySale closes them and sets
        /// them back to null when isFromOther is true.
        /// </summary>
        private frmPettySaleRegister objfrmPettySaleRegister;
        private rptPettySale objrptPettySale;
        private frmVoucherSearch objVoucherSearch;
        private string strCrdPeriod;
        private rptProfitAndLossDetails objrptDetailed;
        private rptCashFlow objrptcashflow;
        private rptDayBook objrptDayBook;
        /// <summary>
        /// Detail record shared across the whole save loop. SaveOrEdit refills it for each grid row
        /// and each split, and AddtoStockPosting reads batch, godown, quantity, rate and unit from
        /// it. AddtoStockPosting must therefore be called right after the matching
        /// CounterSaleDetails1Add, before the record is refilled.
        /// </summary>
        private CounterSaleDetails1Info InfoCounterSalesDetails1 = new CounterSaleDetails1Info();
        /// <summary>
        /// Set in SaveOrEdit when a line has no godown or batch split. Such a line is saved once,
        /// with the primary location and batch '1'.
        /// </summary>
        private bool isDo = false;
        /// <summary>
        /// While true, CellValueChanged skips updating the row's complete/incomplete marks. It is
        /// set around code that resets cells, so a cleared or freshly added row is not marked
        /// invalid by its own reset.
        /// </summary>
        private bool isRemove = false;
        /// <summary>
        /// Gate for the whole of CellValueChanged. CellEndEdit turns it off while it blanks the
        /// line's dependent fields, so those writes trigger no recalculation.
        /// </summary>
        private bool isValueChange = true;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        private bool isSaveDone = false;
        #endregion
        #region Constructor
        /// <summary>
        /// The constructor only builds the controls; voucher state is set up by the Load handler.
        /// </summary>
        public frmPettySales()
        {
            InitializeComponent();
        }
        #endregion
        #region Functions
        #region InitialSettingsForSave
        /// <summary>
        /// Settings to be done on new voucher
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                // Delete is disabled because a new voucher has nothing saved to delete yet.
                btnDelete.Enabled = false;
                // The currency record must be in place before any total is written, because
                // CalcTotalAmt and the save code append or strip its symbol.
                InfoCurrency = SPCurrency.CurrencyView(PublicVariables._currencyId);
                // The invoice box is passed to the voucher number generator together with the
                // 'Petty Sales' type, which is the same type string used for all stock and ledger
                // postings of this form.
                objGeneral.GenerateVoucherNumber(txtInvoiceNo, "Petty Sales");
                // Both date controls start at the working date. The text box uses dd-MMM-yyyy, the
                // same format the picker writes on close-up.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpVoucherDate.Value = PublicVariables._currentDate;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI1:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CommonInitialSettings
        /// <summary>
        /// Common Settings needed for new voucher and old voucher are to be done here
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                // Limiting the picker to the financial year keeps a picked date inside it. Typed
                // dates are checked separately in txtVoucherDate_Leave.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                dtpVoucherDate.MaxDate = PublicVariables._toDate;
                // The removal list starts over for each voucher, so ids from a previous voucher
                // are never carried into the next one.
                strArrOfRemove = new string[100];
                inArrOfRemoveIndex = 0;
                // A fresh hidden combo is added to the grid's own controls, so it is positioned in
                // grid coordinates and clipped by the grid.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                dgvProduct.Controls.Add(mcmbObj);
                dgvProduct.Rows.Clear();
                // With neither godowns nor batches kept, the Details button column has nothing to
                // offer and is hidden. SaveOrEdit also tests this column's visibility before
                // taking quantity and rate from a split.
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI2:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region DropDownCombo
        /// To key F4 when Space Key pressed
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space opens the drop-down of the focused combo by sending F4, the standard key
                // for opening a combo list.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI6:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region AddtoStockPosting
        /// <summary>
        /// Adding details to Stock posting table
        /// </summary>
        /// <param name="StrPrd">Product to which to add stock</param>
        /// <param name="strMaster">Petty sale master id</param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                // Builds an outward stock movement from the shared detail record: inward quantity
                // is zero and outward quantity is the line or split quantity.
                StockPostingInfo Info = new StockPostingInfo();
                Info.BatchId = InfoCounterSalesDetails1.BatchId;
                Info.Date = DateTime.Parse(txtVoucherDate.Text);
                Info.Extra1 = "";
                Info.Extra2 = "";
                Info.GodownId = InfoCounterSalesDetails1.GodownId;
                Info.InwardQty = 0;
                Info.Optional = cbxOptional.Checked;
                Info.OutwardQty = InfoCounterSalesDetails1.Qty;
                Info.ProductCode = StrPrd;
                Info.Rate = InfoCounterSalesDetails1.Rate;
                Info.UnitId = InfoCounterSalesDetails1.UnitId;
                // The voucher number stored for stock is the master id, not the printed invoice
                // number. This matches the id used when postings are deleted by voucher number in
                // SaveOrEdit and DeletePettySale.
                Info.VoucherNo = strMaster;
                Info.VoucherType = "Petty Sales";
                SPStockPosting.StockPostingAdd(Info);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI7:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region EverythingOk
        /// <summary>
        /// Checking everything
        /// </summary>
        /// <returns>True if everything is ok</returns>
        public bool EverythingOk()
        {
            // The checks run in this order: a date is present, at least one complete row exists,
            // marked rows are either dropped or sent back for editing, and no product is entered
            // twice. Any failure shows a message, focuses the offending control and returns false.
            bool isOk = true;
            try
            {
                if (txtVoucherDate.Text == "")
                {
                    isOk = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else
                {
                    // Counts rows marked complete: their header holds a value other than '+' and
                    // they are not the trailing new row. A row whose header was never set at all
                    // is not counted.
                    int inCell = 0;
                    foreach (DataGridViewRow row in dgvProduct.Rows)
                    {
                        if (row.HeaderCell.Value != null)
                            if (row.HeaderCell.Value.ToString() != "+")
                            {
                                if (!row.IsNewRow)
                                {
                                    inCell++;
                                }
                            }
                    }
                    if (inCell > 0)
                    {
                        // Builds a list of one-based numbers of the marked rows and remembers the
                        // first one. For marks on rows at indexes 1 and 4, the text reads 'Rows 2,
                        // 5 contains invalid entries...'.
                        string message = "Rows ";
                        int isCell = 0;
                        int rFocus = 0;
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if (row.HeaderCell.Value != null)
                                if (row.HeaderCell.Value.ToString() == "+")
                                {
                                    isOk = false;
                                    if (isCell == 0)
                                    {
                                        message = message + System.Convert.ToString(row.Index + 1);
                                        rFocus = row.Index;
                                        isCell++;
                                    }
                                    else
                                    {
                                        message = message + ", " + System.Convert.ToString(row.Index + 1);
                                    }
                                }
                        }
                        bool isSuperFocus = false;
                        if (!isOk)
                        {
                            message = message + " contains invalid entries. Do you want to continue?";
                            // Answering Yes means the marked rows are dropped and the rest are
                            // saved.
                            if (DravitroMessage.Show(message, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                isOk = true;
                                // Marked data rows are removed, and their detail id, if any, is
                                // queued for removal. The marked trailing new row cannot be
                                // removed, so its cells, unit lists and marks are cleared instead,
                                // with isRemove on so CellValueChanged does not mark it again. The
                                // i-- steps back after either case: after RemoveAt the next row
                                // slides into index i, and after a reset the same row is checked
                                // again and now passes.
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            if ((dgvProduct.Rows[i].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[i].Cells["detailsId"].Value.ToString()) != "")
                                            {
                                                strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[i].Cells["detailsId"].Value.ToString();
                                                inArrOfRemoveIndex++;
                                            }
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            DataGridViewComboBoxCell cboCell2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            cboCell.DataSource = null;
                                            cboCell2.DataSource = null;
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        i--;
                                    }
                                }
                                // The total is recomputed because removed rows no longer count
                                // toward it.
                                CalcTotalAmt();
                            }
                            else
                            {
                                // Answering No means the user goes back to edit. Focus lands on
                                // the first incomplete field of the first marked row, tried in the
                                // order product, quantity (empty or zero), unit per quantity, rate
                                // (empty or zero), unit per rate. isSuperFocus stops the duplicate
                                // check from moving that focus.
                                isSuperFocus = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[rFocus].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[rFocus].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[rFocus].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[rFocus].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[rFocus].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[rFocus].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[rFocus].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[rFocus].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[rFocus].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[rFocus].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[rFocus].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[rFocus].Cells["rate"].Value == null ? "" : dgvProduct.Rows[rFocus].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[rFocus].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[rFocus].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[rFocus].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[rFocus].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[rFocus].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[rFocus].Cells["unitPerRate"].Selected = true;
                            }

                        }
                        // Compares every pair of distinct rows by product code, ignoring empty
                        // codes. On the first repeat it shows one message, selects the product
                        // cell of the second row of the pair and leaves both loops.
                        if (!isSuperFocus)
                        {
                            foreach (DataGridViewRow row1 in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow row2 in dgvProduct.Rows)
                                {
                                    if (!(row1.Index == row2.Index))
                                    {
                                        if (row1.Cells["productCode"].Value != null && row2.Cells["productCode"].Value != null)
                                            if (row1.Cells["productCode"].Value.ToString() != "" && row2.Cells["productCode"].Value.ToString() != "")
                                                if (row1.Cells["productCode"].Value.ToString() == row2.Cells["productCode"].Value.ToString())
                                                {
                                                    isOk = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    row2.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (!isOk)
                                {
                                    break;
                                }
                            }
                        }

                    }
                    else
                    {
                        // With no complete row at all there is nothing to save, so focus goes to
                        // the first row's product cell.
                        DravitroMessage.Show("Can't save petty sale without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        isOk = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception counts as a failed check, so nothing is saved.
                isOk = false;
                DravitroMessage.Show("PI8:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isOk;
        }
        #endregion
        #region ColumnAdd
        /// <summary>
        /// Take required columns
        /// </summary>
        public void ColumnAdd()
        {
            try
            {
                // Gives the split table its columns: product, godown, batch, manufacture and
                // expiry dates, and the split's quantity, rate and unit. All columns are added by
                // name only, so they hold strings, and values are parsed where they are used.
                dtblGdnAndBthDetails = new System.Data.DataTable();
                dtblGdnAndBthDetails.Columns.Add("prdCode");
                dtblGdnAndBthDetails.Columns.Add("godown");
                dtblGdnAndBthDetails.Columns.Add("batch");
                dtblGdnAndBthDetails.Columns.Add("mfd");
                dtblGdnAndBthDetails.Columns.Add("expd");
                dtblGdnAndBthDetails.Columns.Add("qty");
                dtblGdnAndBthDetails.Columns.Add("rate");
                dtblGdnAndBthDetails.Columns.Add("unit");
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI71:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region IntigerFieldKeypress
        /// <summary>
        /// To Allow numbers in text boxes
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">key event</param>
        public void IntigerFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = (TextBox)sender;
                // Accepts only the digits 0 to 9 and backspace (character code 8). Any other key
                // is swallowed by setting Handled.
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI61:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region SaveOrEdit
        /// <summary>
        /// Save or edit petty sale
        /// </summary>
        public void SaveOrEdit()
        {
            // Cleared first, so that a failure anywhere below leaves it false and btnSave_Click
            // neither clears nor closes the form.
            isSaveDone = false;
            try
            {
                /* Fill Values */
                CounterSaleMasterInfo InfoCounterSales = new CounterSaleMasterInfo();
                InfoCounterSales.CounterSaleNo = txtInvoiceNo.Text;
                InfoCounterSales.Date = DateTime.Parse(txtVoucherDate.Text);
                InfoCounterSales.UserId = PublicVariables._currentUserId;
                InfoCounterSales.Narration = txtNarration.Text.Trim();
                // The grand total is read back from the label by stripping the currency symbol;
                // for example, '150.5' followed by the symbol becomes 150.5. CalcTotalAmt must
                // have run after the last grid change for this value to be current.
                InfoCounterSales.TotalAmount = decimal.Parse(lblGrand.Text.Replace(InfoCurrency.CurrencySymbol, ""));
                InfoCounterSales.Optional = cbxOptional.Checked;
                InfoCounterSales.PostedAccount = cbxPost.Checked;
                InfoCounterSales.Extra1 = "";
                InfoCounterSales.Extra2 = "";
                // counter Sales master add or edit
                DataTable dtbl = new DataTable();
                // A new voucher is inserted, and the table returned by the add call is kept: the
                // code reads the new master id from column 0 of its first row and the stored
                // number from column 1. An existing voucher is updated in place.
                if (strCounterMasterIdToEdit == "")
                {
                    dtbl = SPCounterSalesMaster.CounterSaleMasterAdd(InfoCounterSales);
                }
                else
                {
                    InfoCounterSales.CounterMasterId = strCounterMasterIdToEdit;
                    SPCounterSalesMaster.CounterSaleMasterEdit(InfoCounterSales);
                }
                // deletion of Stock posting , Ledger posting and counter Sales Details table
                if (strCounterMasterIdToEdit == "")
                {
                    // For a new voucher, every detail line and posting below is tied to the id
                    // returned by the add call.
                    InfoCounterSalesDetails1.CounterMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // Editing replaces rather than patches. Stock postings for this branch, ledger
                    // postings and all detail lines of the voucher are deleted here and rebuilt
                    // from the grid below, so the grid must hold every line that should remain.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strCounterMasterIdToEdit, "Petty Sales", PublicVariables._branchId);
                    SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strCounterMasterIdToEdit, "Petty Sales");
                    SPCounterSalesDetails1.CounterSaleDetails1DeleteByMasterId(strCounterMasterIdToEdit);
                    InfoCounterSalesDetails1.CounterMasterId = strCounterMasterIdToEdit;
                }
                // CounterSales Details add or edit and Stock Posting
                InfoCounterSalesDetails1.Extra1 = "";
                InfoCounterSalesDetails1.Extra2 = "";
                // Only rows whose check cell holds a value other than 'x' are saved. The new-row
                // placeholder and rows whose check cell was never set are skipped.
                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                {
                    if (dgvr.Cells["check"].Value != null)
                        if (dgvr.Cells["check"].Value.ToString() != "x")
                        {
                            if (!dgvr.IsNewRow)
                            {
                                // Quantity, unit, rate and amount are read from the grid cells as
                                // text and parsed. An empty or non-numeric cell throws, and the
                                // exception is reported by the method's catch.
                                InfoCounterSalesDetails1.ProductCode = dgvr.Cells["productCode"].Value.ToString();
                                ProductDetailsInfo infoProductDetails = SPProductDetails.ProductDetailsViewByBranch(InfoCounterSalesDetails1.ProductCode);
                                InfoCounterSalesDetails1.Qty = decimal.Parse(dgvr.Cells["quantity"].Value.ToString());
                                InfoCounterSalesDetails1.UnitId = dgvr.Cells["unitPerQty"].Value.ToString();
                                InfoCounterSalesDetails1.Rate = decimal.Parse(dgvr.Cells["rate"].Value.ToString());
                                // The rate entered here is written back as the product's branch
                                // sales rate, so the next line or sale of this product starts from
                                // it.
                                infoProductDetails.SalesRate = InfoCounterSalesDetails1.Rate;
                                SPProductDetails.ProductDetailsEdit(infoProductDetails);
                                InfoCounterSalesDetails1.Amount = decimal.Parse(dgvr.Cells["amount"].Value.ToString());
                                // When the product has split rows, one detail line and one stock
                                // posting are written per split. Otherwise isDo leads to a single
                                // line further down.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + InfoCounterSalesDetails1.ProductCode + "'").Length > 0)
                                    {
                                        isDo = false;
                                        foreach (DataRow dtblR in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (dtblR["prdCode"].ToString() == InfoCounterSalesDetails1.ProductCode)
                                            {
                                                // With the Details column visible and the quantity
                                                // cell locked, the split's own rate and quantity
                                                // replace the grid values. In every other case, each
                                                // split keeps the grid's rate and quantity.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && dgvr.Cells["quantity"].ReadOnly)
                                                {

                                                    InfoCounterSalesDetails1.Rate = decimal.Parse(dtblR["rate"].ToString());
                                                    InfoCounterSalesDetails1.Qty = decimal.Parse(dtblR["qty"].ToString());
                                                }

                                                // A split with no godown falls back to 'Primary
                                                // Location'.
                                                InfoCounterSalesDetails1.GodownId = dtblR["godown"].ToString() == "" ? "Primary Location" : dtblR["godown"].ToString();
                                                // A named batch is saved or looked up through
                                                // BatchSaveorEditandGetId, and the returned id is
                                                // used. Batch 'NA' gets one fixed date, parsed from
                                                // a literal, for both manufacture and expiry instead
                                                // of reading the table's date columns. A split with
                                                // no batch uses batch id '1'.
                                                if (dtblR["batch"].ToString() != "")
                                                {
                                                    BatchInfo InfoBatch = new BatchInfo();
                                                    InfoBatch.BatchName = dtblR["batch"].ToString();
                                                    if (InfoBatch.BatchName != "NA")
                                                    {
                                                        InfoBatch.Mfd = DateTime.Parse(dtblR["mfd"].ToString());
                                                        InfoBatch.Expd = DateTime.Parse(dtblR["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        InfoBatch.Mfd = DateTime.Parse("1/1/1753");
                                                        InfoBatch.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    InfoBatch.Extra1 = "";
                                                    InfoBatch.Extra2 = "";
                                                    InfoCounterSalesDetails1.BatchId = SPBatch.BatchSaveorEditandGetId(InfoBatch);
                                                }
                                                else
                                                {
                                                    InfoCounterSalesDetails1.BatchId = "1";
                                                }
                                                // Amount is recomputed per split as rate times
                                                // quantity; for example, a split of 2 at rate 7.5
                                                // gives 15.
                                                InfoCounterSalesDetails1.Amount = InfoCounterSalesDetails1.Rate * InfoCounterSalesDetails1.Qty;
                                                SPCounterSalesDetails1.CounterSaleDetails1Add(InfoCounterSalesDetails1);
                                                AddtoStockPosting(InfoCounterSalesDetails1.ProductCode, InfoCounterSalesDetails1.CounterMasterId);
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
                                // Lines without splits go to the primary location and batch '1',
                                // keeping the grid's quantity, rate and amount.
                                if (isDo)
                                {
                                    InfoCounterSalesDetails1.GodownId = "Primary Location";
                                    InfoCounterSalesDetails1.BatchId = "1";
                                    SPCounterSalesDetails1.CounterSaleDetails1Add(InfoCounterSalesDetails1);
                                    AddtoStockPosting(InfoCounterSalesDetails1.ProductCode, InfoCounterSalesDetails1.CounterMasterId);
                                }
                            }
                        }
                }
                // Adding in Ledger Posting
                SaveLedgerPosting(InfoCounterSalesDetails1.CounterMasterId);
                // Set only after detail lines and postings were written without an exception
                // reaching this method.
                isSaveDone = true;
                // Some Checkings
                if (strCounterMasterIdToEdit == "")
                {
                    // If the number stored by the add call differs from the one shown in the form,
                    // the user is told the stored number.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtInvoiceNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtInvoiceNo.Text + " to " + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("PI9:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region SaveLedgerPosting
        /// <summary>
        /// Adding all required debit and credit entries
        /// </summary>
        /// <param name="strPIMId">Id of petty sale where entries are to be added</param>
        public void SaveLedgerPosting(string strPIMId)
        {
            try
            {
                // Ledger postings are written only when 'Post this sale' is ticked; otherwise the
                // voucher has stock movements but no ledger entries.
                if (cbxPost.Checked)
                {
                    LedgerPostingInfo InfoLedgerPosting = new LedgerPostingInfo();
                    InfoLedgerPosting.VoucherNo = strPIMId;
                    InfoLedgerPosting.VoucherType = "Petty Sales";
                    InfoLedgerPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                    InfoLedgerPosting.Optional = cbxOptional.Checked;
                    AccountLedgerInfo InfoLedger = new AccountLedgerInfo();
                    // The ledger named 'Cash' is debited with the grand total.
                    InfoLedger = SpAccountLedger.AccountLedgerViewByName("Cash");
                    InfoLedgerPosting.LedgerId = InfoLedger.LedgerId;
                    InfoLedgerPosting.Credit = 0;
                    InfoLedgerPosting.Debit = decimal.Parse(lblGrand.Text.Replace(InfoCurrency.CurrencySymbol, ""));
                    InfoLedgerPosting.Extra1 = "";
                    InfoLedgerPosting.Extra2 = "";
                    SPLedgerPosting.LedgerPostingAdd(InfoLedgerPosting);
                    // The same posting object is reused for the credit side: the ledger is
                    // switched to 'Sales Account', debit is set to zero and credit to the same
                    // total. A total of 150.5 therefore gives a 150.5 debit to Cash and a 150.5
                    // credit to Sales Account, and the voucher balances.
                    InfoLedger = SpAccountLedger.AccountLedgerViewByName("Sales Account");//Sales
                    InfoLedgerPosting.LedgerId = InfoLedger.LedgerId;
                    InfoLedgerPosting.Debit = 0;
                    InfoLedgerPosting.Credit = decimal.Parse(lblGrand.Text.Replace(InfoCurrency.CurrencySymbol, ""));
                    SPLedgerPosting.LedgerPostingAdd(InfoLedgerPosting);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI67" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region RemoveRow
        /// <summary>
        /// Removing the row selected
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                bool isRemovesAllAllow = true;
                int inColumn = dgvProduct.CurrentCell.ColumnIndex;
                // A data row is removed outright. The trailing new row cannot be removed from the
                // grid, so it is emptied instead.
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {

                    if (isRemovesAllAllow)
                    {
                        // Split rows of the removed product are dropped: the remaining rows are
                        // merged into a new DataSet and its table is taken. If none remain, the
                        // table is replaced with an empty one that has no columns, which later
                        // code treats as no split data.
                        if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                        {
                            if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                DataRow[] Dr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString() + "'");
                                if (Dr.Length > 0)
                                {
                                    DataSet Ds = new DataSet();
                                    Ds.Merge(Dr);
                                    dtblGdnAndBthDetails = Ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails = new System.Data.DataTable();
                                }
                            }
                        }
                        dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                        // After removal the grid may have no current row. The cursor is put back
                        // in the same column only when a current row remains.
                        if (dgvProduct.CurrentRow != null)
                        {
                            dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[inColumn];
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
                    /* Delete a row Without losing new Row cell */
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    // Both unit combo cells lose their value and their list, so no unit from the
                    // old product remains. isRemove stays on while the marks are cleared, so
                    // CellValueChanged does not mark the emptied row again.
                    DataGridViewComboBoxCell cboCell = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell cboCell2 = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    cboCell.DataSource = null;
                    cboCell2.DataSource = null;
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    // The cursor returns to the column it was in before the row was emptied.
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[inColumn];
                    dgvProduct.Focus();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI10:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region DeleteSale
        /// <summary>
        /// Delete counter sales
        /// </summary>
        public void DeletePettySale()
        {
            try
            {
                // Deletes the master record, then the stock postings for this branch and the
                // ledger postings recorded under the same master id.
                SPCounterSalesMaster.CounterSaleMasterDelete(strCounterMasterIdToEdit);
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strCounterMasterIdToEdit, "Petty Sales", PublicVariables._branchId);
                SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(strCounterMasterIdToEdit, "Petty Sales");
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Opened from another window, the form closes, and FormClosing refreshes that
                // window. Opened standalone, it is reset for a new voucher and the split table is
                // emptied.
                if (isFromOther)
                {
                    Close();
                }
                else
                {
                    ClearPettySale();
                    dtblGdnAndBthDetails = new System.Data.DataTable();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI11:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region ClearSales
        /// <summary>
        /// For resetting all slaes elements
        /// </summary>
        public void ClearPettySale() // Clear a counter sale
        {
            try
            {
                strCrdPeriod = "";
                // Dropping the edit id turns the form back into new-voucher mode for every later
                // save.
                strCounterMasterIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                // The total is reset to zero with the currency symbol, in the same format
                // CalcTotalAmt writes.
                lblGrand.Text = "0" + InfoCurrency.CurrencySymbol;
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                // The order matters. InitialSettingsForSave brings a new number, the date and the
                // currency and disables Delete. CommonInitialSettings then clears the rows and
                // rebuilds the combo and the removal list.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                // When the voucher came from another window, the known opening windows are closed
                // and released and the flag is dropped, so from here on the form behaves as a
                // standalone new-voucher screen.
                if (isFromOther)
                {
                    if (objfrmPettySaleRegister != null)
                    {
                        objfrmPettySaleRegister.Close();
                        objfrmPettySaleRegister = null;
                    }
                    if (objrptPettySale != null)
                    {
                        objrptPettySale.Close();
                        objrptPettySale = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    if (objrptcashflow != null)
                    {
                        objrptcashflow.Close();
                        objrptcashflow = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
                    }
                    if (objrptcashflow != null)
                    {
                        objrptcashflow.Close();
                        objrptcashflow = null;
                    }
                    this.BringToFront();
                    isFromOther = false;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI12:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region FillProductToGrid
        /// <summary>
        /// Fill the given products to Grid
        /// </summary>
        /// <param name="dtblProduct">Products to add</param>
        public void FillProductToGrid(System.Data.DataTable dtblProduct)
        {
            try
            {
                bool isOk;
                // The first column of each incoming row is taken as a product code. Codes already
                // present in the grid are skipped, so a product is never added twice.
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    isOk = true;
                    foreach (DataGridViewRow dr2 in dgvProduct.Rows)
                    {
                        if (dr2.Cells["productCode"].Value != null)
                            if (dr2.Cells["productCode"].Value.ToString() == dr.ItemArray[0].ToString())
                            {
                                isOk = false;
                            }
                    }
                    if (isOk)
                    {
                        // The grid keeps its new-row placeholder last, so after Add the added row
                        // sits at Count - 2. For example, with two data rows plus the placeholder
                        // (Count 3), Add makes Count 4 and the new row is index 2.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product list is loaded into the floating combo before the code is
                        // set. Setting the code then raises CellValueChanged, which fills the
                        // name, MRP and unit list and decides which cells are locked.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr.ItemArray[0].ToString();
                        ProductDetailsInfo InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(dr.ItemArray[0].ToString());
                        // The rate starts at the product's current branch sales rate.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = InfoProductDetails.SalesRate;
                    }
                }
                // After filling, the cursor returns to the first row's product cell.
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI14:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region SearchProduct
        /// <summary>
        /// Open Search Product
        /// </summary>
        public void SearchProduct()
        {
            try
            {
                frmProductPopUp objfrmProductPopUp = new frmProductPopUp();
                // Only one product pop-up is kept: any open one, found by form name among the
                // application's open forms, is closed before the new one is handed this form.
                frmProductPopUp objfrmProductPopUpOp = System.Windows.Forms.Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (objfrmProductPopUpOp != null)
                {
                    objfrmProductPopUpOp.Close();
                }
                objfrmProductPopUp.CallFromPettySale(this);
                objfrmProductPopUp.Cursor = Cursors.Default;
                objfrmProductPopUp.MdiParent = MdiParent;
                // This form is disabled once the pop-up has been set up.
                this.Enabled = false;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI15:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region PopUpGodownAndBatch
        /// <summary>
        /// Popup godown and batch if it is enabled
        /// </summary>
        /// <param name="strPrdCode">Product code</param> 
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped once FormClosing has started.
                if (!isFormClosing)
                {
                    frmPettyGodownAndBatchPopUp objfrmGodownAndBatchPopUp = new frmPettyGodownAndBatchPopUp();
                    DataTable dtblPrdDetails = new DataTable();
                    // Existing splits of this product are passed to the pop-up so it starts from
                    // them. With no splits, an empty table is passed.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] Dr = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode + "'");
                        if (Dr.Length > 0)
                        {
                            DataSet Ds = new DataSet();
                            Ds.Merge(Dr);
                            dtblPrdDetails = Ds.Tables[0];
                        }
                    }
                    // The product's branch sales rate is passed as the default rate for the
                    // pop-up.
                    ProductDetailsInfo InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(strPrdCode);
                    decimal decProductRate = InfoProductDetails.SalesRate;
                    // The pop-up gets this form so it can return its splits through
                    // CallFromGodownAndBatchPopup.
                    objfrmGodownAndBatchPopUp.CallFromPettySales(this, strPrdCode, dtblPrdDetails, decProductRate);
                    objfrmGodownAndBatchPopUp.Cursor = Cursors.Default;
                    objfrmGodownAndBatchPopUp.MdiParent = MdiParent;
                    this.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI16:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region SalesInvoiceView
        /// <summary>
        /// View the petty sale
        /// </summary>
        public void PettySaleView()
        {
            try
            {
                // view from counter Sales Master table
                DataTable dtbl = SPCounterSalesMaster.CounterSaleMasterViewByCounterMasterId(strCounterMasterIdToEdit);
                // Master fields come from the first row of the lookup by master id. The date is
                // shown as the stored text, which txtVoucherDate_Leave and DateTime.Parse later
                // read back.
                txtInvoiceNo.Text = dtbl.Rows[0]["counterSaleNo"].ToString();
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                // The flags come back as text and are parsed; text other than True or False throws
                // and is reported.
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                cbxPost.Checked = bool.Parse(dtbl.Rows[0]["postedAccount"].ToString());
              
                // view from counter Sales details table with sum
                DataTable dtbl2 = SPCounterSalesDetails1.CounterSaleDetails1ViewByCounterMasterIdWithSum(strCounterMasterIdToEdit);
                // Details are loaded as one row per product with summed values, each added as one
                // grid row.
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtbl2.Rows)
                {
                    dgvProduct.Rows.Add();
                    // The batch is set before the product code because the CellValueChanged raised
                    // by the code reads it. A value of 'y' locks quantity, units and rate, so that
                    // they come from the Details pop-up.
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                }
                // Splits are reloaded per stored detail line, so SaveOrEdit can rewrite them when
                // the voucher is updated.
                dtblGdnAndBthDetails = new System.Data.DataTable();
                dtblGdnAndBthDetails = SPCounterSalesDetails1.CounterSaleDetails1ViewByCounterMasterId(strCounterMasterIdToEdit);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI18:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region PrintSale
        public void Print()
        {
            try
            {
             
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI19:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region CalcTotalAmt
        /// <summary>
        /// To change the final Ammount
        /// </summary>
        private void CalcTotalAmt()
        {
            try
            {
                // Sums the amount of every row not marked 'x' whose amount is non-empty, then
                // rounds to four places. For example, 12.5 and 3.25 give 15.75, shown as '15.75'
                // followed by the currency symbol.
                decimal totAmt = 0;
                foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                {
                    if ((dgvr.Cells["check"].Value == null ? "" : dgvr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dgvr.Cells["amount"].Value != null)
                        {
                            if (dgvr.Cells["amount"].Value.ToString() != "")
                            {
                                totAmt = totAmt + decimal.Parse(dgvr.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }
                totAmt = System.Math.Round(totAmt, 4);
                lblGrand.Text = totAmt.ToString() + InfoCurrency.CurrencySymbol;
            }
            catch (Exception Ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PI63:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region DecimalFieldKeypress
        /// <summary>
        /// To Allow numbers in text boxes
        /// </summary>
        /// <param name="sender">TextBox</param>
        /// <param name="e">key event</param>
        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txtbx = (TextBox)sender;
                // Digits and backspace pass. A decimal point is accepted once only, and it is
                // added by code rather than by the key itself: an empty box becomes '0.' and '12'
                // becomes '12.', with the caret moved to the end. Every other key is swallowed.
                if ((e.KeyChar > 47 && e.KeyChar < 58) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    if (txtbx.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (txtbx.Text == "")
                        {
                            e.Handled = true;
                            txtbx.Clear();
                            txtbx.Text = "0.";
                            txtbx.SelectionStart = txtbx.Text.Length;
                        }
                        else
                        {
                            e.Handled = true;
                            txtbx.Text = txtbx.Text + ".";
                            txtbx.SelectionStart = txtbx.Text.Length;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI64:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region OkRowCkeckingInRowAdd
        /// <summary>
        /// Row checking
        /// </summary>
        /// <param name="inIndex">Current row</param>
        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            string productCode = "";
            string productName = "";
            int isOk = 0;
            try
            {
                // A row counts as complete here when both product code and product name are
                // non-empty. A missing cell throws, which is caught and counts as absent, and a
                // null name is replaced with an empty string.
                productCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (productCode != "")
                {
                    isOk++;
                }
            }
            catch
            {
            }
            try
            {
                productName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (productName != "")
                {
                    isOk++;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            // Rows failing either test get the '+' header and a centred 'x' check cell, the same
            // marks CellValueChanged and EverythingOk use.
            if (isOk != 2)
            {
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion
        #region CallFromGodownAndBatchPopup
        /// <summary>
        /// Saving godown and batch popup values
        /// </summary>
        /// <param name="dtblPrdDtls">Datatable contained details</param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // The first result from the pop-up becomes the split table as it is. Later results
                // replace that product's old rows with the new ones, for the product in the row at
                // inCurrentRowIndex.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    DataRow[] Dr = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");
                    if (Dr.Length > 0)
                    {
                        DataSet Ds = new DataSet();
                        Ds.Merge(Dr);
                        dtblGdnAndBthDetails = Ds.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new System.Data.DataTable();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                // The line's quantity becomes the sum of the split quantities, and its rate the
                // first split's rate. For example, splits of 2 and 3 at rate 10 give quantity 5
                // and rate 10, and CellValueChanged then sets the amount to 50 and refreshes the
                // total.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decProduct = 0;
                    foreach (DataRow Dr in dtblPrdDtls.Rows)
                    {
                        decProduct = decProduct + decimal.Parse(Dr["qty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decProduct.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI21:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CallFromPettySaleRegister
        /// <summary>
        /// Petty sale call from Petty Sale Register
        /// </summary>
        /// <param name="frm">Petty Sale Register form</param>
        /// <param name="strSIMId">Petty sale Master id</param>
        public void CallFromPettySaleRegister(frmPettySaleRegister frm, string strSIMId)
        {
            try
            {
                // The order matters: the edit id must be set before PettySaleView, which loads by
                // it. Delete is enabled and the buttons are relabelled New and Update for editing
                // mode.
                isFromOther = true;
                objfrmPettySaleRegister = frm;
                strCounterMasterIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        public void CallFromPettySaleReport(rptPettySale frm, string strPIMId)
        {
            try
            {
                // Same sequence as CallFromPettySaleRegister, with the petty sale report kept as
                // the opening window.
                isFromOther = true;
                objrptPettySale = frm;
                strCounterMasterIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI81:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strSIMId)
        {
            try
            {
                // Same sequence as CallFromPettySaleRegister, with the detailed profit and loss
                // report kept in objrptDetailed.
                isFromOther = true;
                objrptDetailed = frm;
                strCounterMasterIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromCashFlow(rptCashFlow frm, string strSIMId)
        {
            try
            {
                // Same sequence as CallFromPettySaleRegister, with the cash flow report kept as
                // the opening window.
                isFromOther = true;
                objrptcashflow = frm;
                strCounterMasterIdToEdit = strSIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            try
            {
                // Same sequence as CallFromPettySaleRegister, with the day book kept as the
                // opening window.
                isFromOther = true;
                objrptDayBook = frm;
                strCounterMasterIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI22:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region CallFromVoucherSerach
        /// <summary>
        /// Petty sale call from Voucher search
        /// </summary>
        /// <param name="frm">Voucher search form</param>
        /// <param name="strPIMId">Petty sale Master id</param>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            try
            {
                // Same sequence as CallFromPettySaleRegister, with the voucher search window kept
                // as the opening window.
                isFromOther = true;
                objVoucherSearch = frm;
                strCounterMasterIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                PettySaleView();
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI56:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CheckWhenQuiting
        /// <summary>
        /// Refreshing parent windows while closing petty sale
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first non-null opening window is handled, checked in the order
                // register, voucher search, cash flow, day book, petty sale report. That window is
                // re-enabled and activated, has its grid refilled so saved changes show, and is
                // brought to the front.
                if (isFromOther)
                {
                    if (objfrmPettySaleRegister != null)
                    {
                        objfrmPettySaleRegister.Enabled = true;
                        objfrmPettySaleRegister.Activate();
                        objfrmPettySaleRegister.FillGrid();
                        objfrmPettySaleRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptcashflow != null)
                    {
                        objrptcashflow.Enabled = true;
                        objrptcashflow.Activate();
                        objrptcashflow.FillGrid();
                        objrptcashflow.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptPettySale != null)
                    {
                        objrptPettySale.Enabled = true;
                        objrptPettySale.Activate();
                        objrptPettySale.FillGrid();
                        objrptPettySale.BringToFront();
                    }
                    else if (objrptcashflow != null)
                    {
                        objrptcashflow.Enabled = true;
                        objrptcashflow.Activate();
                        objrptcashflow.FillGrid();
                        objrptcashflow.BringToFront();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI23:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion


        #endregion

        #region Events
        #region frmSalesInvoice_Load

        private void frmSalesInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // New-voucher settings come first, so the currency and number are ready before the
                // grid is prepared.
                InitialSettingsForSave();
                // The check column is frozen so the row mark stays visible while scrolling
                // sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI24:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dgvProduct_EditingControlShowing
        private DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// To allow alone numbers in text boxes 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text editing controls get the key filter; combo cells are left alone. The
                // handler is attached each time an editor is shown.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI35:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region TextBoxCellEditControlKeyPress
        /// <summary>
        /// To allow alone numbers in text boxes
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        // Numeric columns accept digits only.
                        string strColName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
                        if (strColName == "quantity" || strColName == "freeQty" || strColName == "rate" || strColName == "discountPer" || strColName == "discount")
                        {
                            if (!char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is let through in any column, even where the digit filter
                        // above blocked it.
                        if (e.KeyChar == (char)8)
                        {
                            e.Handled = false;
                        }
                        // A decimal point is inserted by code at most once: an empty cell becomes
                        // '0.', otherwise a point is appended, and the caret moves to the end.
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
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI36:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region txtDate_Leave
        /// <summary>
        /// Date validating 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // The box is handed to DateValidationFunction. If the box ends up empty, the
                // working date is put back, so a save never sees an empty date.
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI39:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dtpDate_CloseUp
        /// <summary>
        /// To change date to the date selected from date picker and then focus to next control
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is copied to the text box in the same dd-MMM-yyyy format the
                // rest of the form writes.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI40:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region frmSalesInvoice_FormClosing
        /// <summary>
        /// To enable and refresh parent windows on close
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void frmSalesInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Set before refreshing the opening window, so that no Details pop-up is opened
                // during shutdown.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI49:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region ProcessDialogKey
        /// <summary>
        /// For naviagion using right , left and tab key
        /// </summary>
        /// <param name="keyData">Key data</param>
        /// <returns>bool value</returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right move focus from Clear to Delete (or to Close when Delete is disabled)
            // and from Delete to Close, returning false after moving. From any other focus
            // position the key goes to the base handling and true is returned.
            if (keyData == Keys.Tab || keyData == Keys.Right)
            {
                if (btnClear.Focused)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClose.Focus();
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
                // Keys other than Tab, Right and Left go to the base handling and false is
                // returned.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }
        #endregion
        #region txtNarration_KeyDown
        /// <summary>
        /// To Focus back to the grid from narration 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace in an empty narration, or with the caret at its first character, goes
                // back to the amount cell of the grid's last row.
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
                DravitroMessage.Show("PI26:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region txtNarration_KeyPress
        /// <summary>
        /// To focus save butten while pressing enter key
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enters in a row move focus to Save, so a single Enter still breaks a line in
                // the multiline narration. Any other key restarts the count.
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
                DravitroMessage.Show("PI27:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region txtNarration_Enter
        /// <summary>
        /// to set cursor position into end of the text
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter count and clears the grid's selection
                // and current cell. The text is trimmed and the caret placed at its end.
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
                DravitroMessage.Show("PI28:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dgvProduct_KeyDown
        /// <summary>
        /// To focus to narration when enter key is pressed on the last row
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null)
                    {
                        // Enter on the trailing new row, with at least one row above it, leaves
                        // the grid for the narration in two cases: the cursor is on the product
                        // cell and the amount is empty, or the cursor is on the amount cell
                        // whatever it holds. Because && binds before ||, the amount cell alone is
                        // enough.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == (dgvProduct.CurrentRow.Cells["productCode"]) || dgvProduct.CurrentCell == (dgvProduct.CurrentRow.Cells["amount"]))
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
                DravitroMessage.Show("PI29:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region txtDate_KeyDown
        /// <summary>
        /// To switch focus to grid on pressing enter
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter in the date box goes straight to the first row's product cell.
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI30:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region btnSave_KeyDown
        /// <summary>
        /// To focus back to narration when back key is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the start of the narration.
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI33:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region btnCancel_KeyDown
        /// <summary>
        /// To navigate to back button when the key back is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace moves focus left, skipping Delete when it is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }
        #endregion
        #region btnDelete_KeyDown
        /// <summary>
        /// To navigate to back button when the key back is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete returns to Clear.
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }
        #endregion
        #region btnClear_KeyDown
        /// <summary>
        /// To navigate to back button when the key back is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Clear returns to Save.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }
        #endregion
        #region btnClose_KeyDown
        /// <summary>
        /// To navigate to back button when the key back is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close goes to Delete, or to Clear when Delete is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }
        #endregion
        #region frmSalesInvoice_KeyDown
        /// <summary>
        /// To navigate in this window
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">key event</param>
        private void frmSalesInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form previews keys (KeyPreview is on), so these shortcuts work whichever
                // control has focus. Escape closes the form, asking first when the message-box
                // setting is on.
                if (e.KeyCode == Keys.Escape) // Near To Close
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
                else if (e.Control && e.KeyCode == Keys.S) // Save Or Update
                {
                    // For Ctrl+S while the date box has focus, the date's Leave validation runs
                    // first. Saving from the keyboard does not move focus away, so Leave would not
                    // run before the save.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D) // Del
                {
                    // Ctrl+D deletes only when Delete is enabled, which is when an existing
                    // voucher is open.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D) // Row remove
                {
                    // Alt+D removes the current row. F10 is sent first, and then the remove
                    // handler is called directly with a new link argument, which it does not read.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link Link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs e1 = new LinkLabelLinkClickedEventArgs(Link);
                    lnklblRemove_LinkClicked(sender, e1);
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI34:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        #endregion
        #region lnklbRemove_LinkClicked
        /// <summary>
        /// Clicking on remove
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Removal needs a selected cell and a current row, and nothing happens while the
                // cursor is on the check column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null) // Without removing any add row 
                {
                    if (!(dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["check"]))
                    {
                        // RowCount includes the new-row placeholder, so more than one row means at
                        // least one data row exists. The current row then goes through RemoveRow,
                        // with a confirmation first when the message-box setting is on.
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
                            // With only the placeholder left, the grid is cleared when the product
                            // name cell holds any value.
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
                        // The total is refreshed after any removal path.
                        CalcTotalAmt();
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI38:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region btnClose_Click
        /// <summary>
        /// Close petty sale window
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Asks first only when the message-box setting is on.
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
        #endregion
        #region btnSave_Click
        /// <summary>
        /// Save Or Edit 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bool isFree = true;
                // Clearing the current cell and ending the edit commits a cell that is still being
                // typed, so its CellValueChanged and CellEndEdit run before the checks.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                DataTable dtblTemp = new DataTable();
                // Every saved master is read in order to count them. For a form not opened from
                // another window, saving is refused once 30 or more exist.
                dtblTemp = SPCounterSalesMaster.CounterSaleMasterViewAll();
                if (!isFromOther)
                {
                    if (dtblTemp.Rows.Count >= 30)
                    {
                        isFree = false;
                        DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                if (isFree)
                {
                    // A closed financial year must be reopened before saving. Answering Yes
                    // reopens it through FinancialYearchangeStatus(false) and continues; answering
                    // No stops the save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SpFinancial = new FinancialYearSP();
                            SpFinancial.FinancialYearchangeStatus(false);
                            isFree = true;
                        }
                        else
                        {
                            isFree = false;
                        }
                    }
                    if (isFree)
                    {
                        // Saving continues only after EverythingOk passes. The privilege checked
                        // is 'Add' for a new voucher and 'Edit' for an existing one.
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to " + (strCounterMasterIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    if (checkuserprivilege.CheckPrivilage("Petty Sales", (strCounterMasterIdToEdit == "" ? "Add" : "Edit")))
                                    {
                                        SaveOrEdit();
                                        // After a successful save the form closes when it was
                                        // opened from another window. Otherwise it is cleared and
                                        // the split table emptied for the next voucher.
                                        if (isSaveDone && isFromOther)
                                        {
                                            Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearPettySale();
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
                                if (checkuserprivilege.CheckPrivilage("Petty Sales", (strCounterMasterIdToEdit == "" ? "Add" : "Edit")))
                                {
                                    SaveOrEdit();
                                    if (isSaveDone && isFromOther)
                                    {
                                        Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearPettySale();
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
        #region btnDelete_Click
        /// <summary>
        /// Delete petty sale
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Same closed-year check as saving. Then comes the optional confirmation and the
                // 'Delete' privilege check before DeletePettySale runs.
                bool isFree = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SpFinancial = new FinancialYearSP();
                        SpFinancial.FinancialYearchangeStatus(false);
                        isFree = true;
                    }
                    else
                    {
                        isFree = false;
                    }
                }
                if (isFree)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Petty Sales", "Delete"))
                            {
                                DeletePettySale();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Petty Sales", "Delete"))
                        {
                            DeletePettySale();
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
        #region btnClear_Click
        /// <summary>
        /// To clear petty sale
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // ClearPettySale does not reset the split table, so it is emptied here.
            ClearPettySale();
            dtblGdnAndBthDetails = new System.Data.DataTable();
        }
        #endregion
        #region  btnSearch_Click
        /// <summary>
        /// To open search product
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">event</param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Opens the product search pop-up, which disables this form.
            SearchProduct();
        }
        #endregion
        #region dgvProduct_CellValueChanged
        /// <summary>
        /// To change values in grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells raise the event with index -1 and are ignored. When isValueChange
                // is off, the whole handler is skipped.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        ProductInfo Info = new ProductInfo();
                        ProductDetailsInfo InfoProductDetails = new ProductDetailsInfo();
                        string productCode = "", productName = "", unitPerQty = "", unitPerRate = "";


                        decimal quantity = 0, freeQty = 0, rate = 0, amount = 0, decimalRate = 0, decimalQty = 0, tax = 0, decimalQtyPerDefaultUnit = 0, decimalFree = 0;
                        // OkCount gathers up to six conditions, and a row is complete only when
                        // all six hold: the code cell has a value, the name is non-empty, quantity
                        // is non-zero, unit per quantity and unit per rate are set while a name is
                        // present, and rate is non-zero or quantity is zero.
                        int OkCount = 0;
                        // Checking null and ""
                        try
                        {
                            // Each cell is read in its own try block, so a missing or non-numeric
                            // value only skips its own condition. Numeric cells that fail to parse
                            // are blanked.
                            productCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            OkCount++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            productName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (productName != "")
                            {
                                OkCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        try
                        {
                            quantity = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            // Quantity counts only when it parses to a non-zero value.
                            if (quantity != 0 || freeQty != 0)
                            {
                                OkCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        try
                        {
                            unitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (productName != "")
                            {
                                OkCount++;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            unitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (productName != "")
                            {
                                OkCount++;
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            rate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // Rate counts when it is non-zero, or whatever its value when quantity
                            // is zero.
                            if (rate != 0 || quantity == 0)
                            {
                                OkCount++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            amount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }
                        if (!isRemove)
                        {
                            // A complete row, or an untouched placeholder with nothing counted,
                            // has its marks cleared. Any other row gets '+' and a centred 'x'.
                            // This is skipped while isRemove is on.
                            if (OkCount == 6 || (OkCount == 0 && dgvProduct.Rows[e.RowIndex].IsNewRow))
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
                            isValueChange = true;
                        }

                        // Filling informations

                        if (productCode != "")
                        {
                            // Product and branch details are looked up once a code is present. For
                            // an empty code, the blank objects created above are used.
                            Info = SPProduct.ProductView(productCode);
                            InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(productCode);
                        }
                        // Only the column that changed decides the follow-up work below.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = Info.ProductName;
                            dgvProduct.Rows[e.RowIndex].Cells["mrp"].Value = InfoProductDetails.Mrp;
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, productCode, e.RowIndex);
                            if (productCode != "")
                            {
                                // Quantity, units and rate are locked when the product allows
                                // batches and batches are kept, when godowns are kept, or when the
                                // line's batch cell is 'y'. Locked lines get their values from the
                                // Details pop-up, which CellClick opens only for such rows.
                                // Because && binds before ||, keeping godowns alone is enough to
                                // lock a line.
                                if (InfoProductDetails.AllowBatch && SettingsInfo._maintainBatch || SettingsInfo._maintainGodown || (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) == "y")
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
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // Choosing a unit per quantity recomputes the amount when quantity is
                            // non-zero, then resets the unit to the product's own unit, so the
                            // line always ends on that unit.
                            if (unitPerQty != "")
                            {
                                if (quantity != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = quantity;
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = System.Math.Round(quantity * rate, 4);
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = Info.UnitId;

                            }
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
                                    dgvProduct.Rows[e.RowIndex].Cells["taxType"].ReadOnly = false;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // A unit per rate other than the product's unit is set back to it.
                            // When a rate is present, the amount is recomputed first.
                            if (unitPerRate != "")
                                if (unitPerRate != Info.UnitId)
                                {
                                    if (rate != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = rate;
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = System.Math.Round(quantity * rate, 4);
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = Info.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            // The amount is quantity times rate rounded to four places; for
                            // example, 3 × 2.125 = 6.375. Writing the amount raises this event
                            // again for the amount column, which refreshes the grand total.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = System.Math.Round(quantity * rate, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = System.Math.Round(quantity * rate, 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // Only a change to the amount recomputes the grand total.
                            CalcTotalAmt();
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI44:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dgvProduct_CellEndEdit
        /// <summary>
        /// Saving Product, refreshing godown and batch values
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode") // Filling the code and name and refreshing godown and batch if it is enabled or else only save
                {
                    // The floating combo holds the actual choice, so its selected value is copied
                    // into the cell, the row height restored and the combo hidden.
                    dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
                    mcmbObj.Visible = false;
                    // Only a real product change resets the line; choosing the same product again
                    // keeps its quantity and splits.
                    if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
                    {
                        if (dtblGdnAndBthDetails != null)
                        {
                            if (dtblGdnAndBthDetails.Rows.Count > 0)
                            {
                                // Rows of the product the line held before this edit are dropped.
                                // Quotes are doubled so the code fits the Select filter.
                                DataRow[] Dr = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                                if (Dr.Length > 0)
                                {
                                    DataSet Ds = new DataSet();
                                    Ds.Merge(Dr);
                                    dtblGdnAndBthDetails = Ds.Tables[0];
                                }
                                else
                                {
                                    dtblGdnAndBthDetails.Rows.Clear();
                                }
                            }
                        }
                        // Recalculation is paused while the line's dependent cells are blanked, so
                        // marks and amount are not worked out from half-cleared values.
                        isValueChange = false;
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
                        {
                            // The rate is taken from the new product's branch sales rate, or
                            // blanked when the code was cleared.
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        else
                        {
                            ProductDetailsInfo InfoProductDetails = SPProductDetails.ProductDetailsViewByBranch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = InfoProductDetails.SalesRate;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";
                        // A saved line that changes product has its detail id queued for removal
                        // before the id is cleared.
                        if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                        dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
                        dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
                        isValueChange = true;
                        // The amount is written last with recalculation back on, so this one
                        // change re-marks the row and refreshes the grand total.
                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
                    }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI45:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dgvProduct_CellBeginEdit
        /// <summary>
        /// Fixing the ProductCombo box at begining
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellCancelEventArgs</param>
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Runs only for the product column while the grid has focus. The row and column
                // are sized to the combo, the combo is placed over the cell's on-screen rectangle,
                // then filled, shown and preset to the current code.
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
                    // The code held before editing is remembered for the change test in
                    // CellEndEdit.
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI46:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region dgvProduct_RowsAdded
        /// <summary>
        /// Checking the previous row to mark it when a row is added
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewRowsAddedEventArgs</param>
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // isRemove keeps the styling writes from marking the new row. The check cell gets
                // the control background colour and the button cell its 'Details' value.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = System.Drawing.Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
                // Adding a row means the row above it was left, so that row is checked for code
                // and name. The first row has no row above it.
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
        #region dgvProduct_CellClick
        /// <summary>
        /// To popup godown and batch
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The Details button opens the split pop-up only for rows that have a product and
                // a locked quantity.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // The row index is stored first, because the pop-up's result is
                                // written back to this row.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                }
            }
            catch (Exception Ex)
            {
                DravitroMessage.Show("PI53:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The combo is placed in pixels, so it is hidden on scroll instead of being left over
            // the wrong cell.
            // Mono raises Scroll while the designer lays the grid out, before the combo exists.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }

        private void txtVoucherDate_Enter(object sender, EventArgs e)
        {

        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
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
        /// <summary>
        /// Grid of sale lines. The code finds columns by the designer names declared below, and
        /// batch, detailsId, orderDtlsId and refer are hidden columns holding line data.
        /// </summary>
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.TextBox txtVoucherDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.CheckBox cbxPost;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        /// <summary>
        /// Read-only mark column, frozen at load. It holds 'x' for an incomplete row and is empty
        /// otherwise.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        /// <summary>
        /// Edited through the floating combo: CellEndEdit copies the combo's selected value into
        /// this cell.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        /// <summary>
        /// Button column showing 'Details', which opens the godown and batch pop-up. It is hidden
        /// when neither godowns nor batches are kept.
        /// </summary>
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        /// <summary>
        /// Hidden in the designer, yet its value is one of the six conditions for a complete row.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        /// <summary>
        /// Read-only; it is filled only by code, from quantity times rate or from the split totals.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;

        /// <summary>
        /// Releases the designer components, then the form itself.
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
        /// Builds the controls and wires their events. The grid's value, edit, add and click events
        /// drive the row checks and pricing, and the form has KeyPreview on so its KeyDown handler
        /// sees the shortcuts.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPettySales));
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbxPost = new System.Windows.Forms.CheckBox();
            this.lblGrand = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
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
            this.dgvProduct = new dgv.DataGridViewEnter();
            this.batch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDtlsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.productName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.godownOrBatch = new System.Windows.Forms.DataGridViewButtonColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerQty = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPerRate = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.txtVoucherDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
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
            this.panel2.Controls.Add(this.cbxPost);
            this.panel2.Controls.Add(this.lblGrand);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.label5);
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
            this.panel2.Controls.Add(this.dgvProduct);
            this.panel2.Controls.Add(this.dtpVoucherDate);
            this.panel2.Controls.Add(this.txtVoucherDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtInvoiceNo);
            this.panel2.Controls.Add(this.label11);
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(794, 544);
            this.panel2.TabIndex = 4;
            // 
            // cbxPost
            // 
            this.cbxPost.AutoSize = true;
            this.cbxPost.Location = new System.Drawing.Point(118, 491);
            this.cbxPost.Name = "cbxPost";
            this.cbxPost.Size = new System.Drawing.Size(88, 17);
            this.cbxPost.TabIndex = 9;
            this.cbxPost.TabStop = false;
            this.cbxPost.Text = "Post this sale";
            this.cbxPost.UseVisualStyleBackColor = true;
            // 
            // lblGrand
            // 
            this.lblGrand.AutoEllipsis = true;
            this.lblGrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrand.Location = new System.Drawing.Point(639, 429);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblGrand.Size = new System.Drawing.Size(144, 15);
            this.lblGrand.TabIndex = 114;
            this.lblGrand.Text = "0";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(551, 431);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(82, 13);
            this.label25.TabIndex = 113;
            this.label25.Text = "Grand Total :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 93;
            this.label5.Text = "Invoice No :";
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Location = new System.Drawing.Point(699, 64);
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
            this.btnSearch.Location = new System.Drawing.Point(699, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(503, 511);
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
            this.btnSave.Location = new System.Drawing.Point(410, 487);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(596, 511);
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
            this.btnDelete.Location = new System.Drawing.Point(596, 487);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 23);
            this.btnDelete.TabIndex = 5;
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
            this.btnClear.Location = new System.Drawing.Point(503, 487);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(689, 511);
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
            this.btnClose.Location = new System.Drawing.Point(689, 487);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(410, 511);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 15);
            this.panel1.TabIndex = 29;
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Enabled = false;
            this.cbxPrint.Location = new System.Drawing.Point(12, 491);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new System.Drawing.Size(100, 17);
            this.cbxPrint.TabIndex = 8;
            this.cbxPrint.TabStop = false;
            this.cbxPrint.Text = "Print After Save";
            this.cbxPrint.UseVisualStyleBackColor = true;
            this.cbxPrint.Visible = false;
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new System.Drawing.Point(212, 491);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new System.Drawing.Size(65, 17);
            this.cbxOptional.TabIndex = 7;
            this.cbxOptional.TabStop = false;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(9, 378);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(56, 13);
            this.lblNarration.TabIndex = 20;
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(71, 378);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNarration.Size = new System.Drawing.Size(383, 77);
            this.txtNarration.TabIndex = 2;
            this.txtNarration.Enter += new System.EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new System.Drawing.Point(735, 378);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new System.Drawing.Size(47, 13);
            this.lnklblRemove.TabIndex = 10;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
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
            this.mrp,
            this.godownOrBatch,
            this.quantity,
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
            this.dgvProduct.Location = new System.Drawing.Point(12, 85);
            this.dgvProduct.MultiSelect = false;
            this.dgvProduct.Name = "dgvProduct";
            this.dgvProduct.RowHeadersVisible = false;
            this.dgvProduct.Size = new System.Drawing.Size(768, 287);
            this.dgvProduct.TabIndex = 1;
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
            this.productCode.FillWeight = 46.40302F;
            this.productCode.HeaderText = "Product Code";
            this.productCode.Name = "productCode";
            this.productCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.productCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // productName
            // 
            this.productName.FillWeight = 46.40302F;
            this.productName.HeaderText = "Product Name";
            this.productName.Name = "productName";
            this.productName.ReadOnly = true;
            // 
            // mrp
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrp.DefaultCellStyle = dataGridViewCellStyle3;
            this.mrp.HeaderText = "MRP";
            this.mrp.Name = "mrp";
            this.mrp.ReadOnly = true;
            // 
            // godownOrBatch
            // 
            this.godownOrBatch.FillWeight = 46.40302F;
            this.godownOrBatch.HeaderText = "";
            this.godownOrBatch.Name = "godownOrBatch";
            this.godownOrBatch.Text = "Details";
            this.godownOrBatch.UseColumnTextForButtonValue = true;
            // 
            // quantity
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle4;
            this.quantity.FillWeight = 46.40302F;
            this.quantity.HeaderText = "Quantity";
            this.quantity.MaxInputLength = 5;
            this.quantity.Name = "quantity";
            // 
            // unitPerQty
            // 
            this.unitPerQty.FillWeight = 46.40302F;
            this.unitPerQty.HeaderText = "Unit/Qty";
            this.unitPerQty.Name = "unitPerQty";
            this.unitPerQty.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.unitPerQty.Visible = false;
            // 
            // rate
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.rate.DefaultCellStyle = dataGridViewCellStyle5;
            this.rate.FillWeight = 46.40302F;
            this.rate.HeaderText = "Rate";
            this.rate.MaxInputLength = 10;
            this.rate.Name = "rate";
            // 
            // unitPerRate
            // 
            this.unitPerRate.FillWeight = 46.40302F;
            this.unitPerRate.HeaderText = "Unit";
            this.unitPerRate.Name = "unitPerRate";
            this.unitPerRate.ReadOnly = true;
            this.unitPerRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.unitPerRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // amount
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVoucherDate.Location = new System.Drawing.Point(758, 14);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            this.dtpVoucherDate.Size = new System.Drawing.Size(22, 20);
            this.dtpVoucherDate.TabIndex = 11;
            this.dtpVoucherDate.CloseUp += new System.EventHandler(this.dtpDate_CloseUp);
            // 
            // txtVoucherDate
            // 
            this.txtVoucherDate.Location = new System.Drawing.Point(649, 14);
            this.txtVoucherDate.Name = "txtVoucherDate";
            this.txtVoucherDate.Size = new System.Drawing.Size(131, 20);
            this.txtVoucherDate.TabIndex = 0;
            this.txtVoucherDate.Enter += new System.EventHandler(this.txtVoucherDate_Enter);
            this.txtVoucherDate.Leave += new System.EventHandler(this.txtVoucherDate_Leave);
            this.txtVoucherDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(605, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Date :";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.AcceptsReturn = true;
            this.txtInvoiceNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtInvoiceNo.Location = new System.Drawing.Point(80, 14);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.ReadOnly = true;
            this.txtInvoiceNo.Size = new System.Drawing.Size(200, 20);
            this.txtInvoiceNo.TabIndex = 0;
            this.txtInvoiceNo.TabStop = false;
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
            this.panel8.Size = new System.Drawing.Size(794, 31);
            this.panel8.TabIndex = 3;
            // 
            // frmPettySales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 575);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPettySales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Petty Sale";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSalesInvoice_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSalesInvoice_KeyDown);
            this.Load += new System.EventHandler(this.frmSalesInvoice_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProduct)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
