/*
 * Records goods a party sends back against one of its delivery notes. The user picks a date, a
 * party and one of that party's delivery notes, and the grid fills with the note's unreturned
 * lines. Cell edits cap quantities, recompute amounts and the total, and mark incomplete rows with
 * '+' and 'x'. A location table keyed by product code holds godown and batch rows taken from the
 * delivery note, a saved voucher or the location popup, and saving turns each matching row into a
 * location line and an inward stock posting. An empty strRejectionInIdToEdit means a new voucher;
 * otherwise the same paths update or delete that voucher.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace ValtaTra
{
    /// <summary>
    /// Form for adding, viewing and editing RejectionIn.
    /// </summary>
    internal partial class frmRejectionIn : Form
    {
        #region Class Object Declarations
        /// <summary>
        /// Object for General class
        /// </summary>
        private General objGeneral = new General();
        /// <summary>
        /// Object for AccountLedgerSP class
        /// </summary>
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        /// <summary>
        /// Object for ComboValidation class
        /// </summary>
        private ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Object for DateValidation class
        /// </summary>
        private DateValidation objDateValidation = new DateValidation();
        /// <summary>
        /// Object for OtherDateValidationFunction class
        /// </summary>
        private OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        /// <summary>
        /// Object for TransactionsGeneralFill class
        /// </summary>
        private TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Object for ProductSP class
        /// </summary>
        private ProductSP SPProduct = new ProductSP();
        /// <summary>
        /// Object for RejectionInMasterSP class
        /// </summary>
        private RejectionInMasterSP SPRejectionInMaster = new RejectionInMasterSP();
        /// <summary>
        /// Object for RejectionInDetails2SP class
        /// </summary>
        private RejectionInDetails2SP SPRejectionInDetails2 = new RejectionInDetails2SP();
        /// <summary>
        /// Object for RejectionInDetails1SP class
        /// </summary>
        private RejectionInDetails1SP SPRejectionInDetails1 = new RejectionInDetails1SP();
        /// <summary>
        /// Object for DeliveryNoteMasterSP class
        /// </summary>
        private DeliveryNoteMasterSP SPDeliveryNoteMaster = new DeliveryNoteMasterSP();
        /// <summary>
        /// Object for DeliveryNoteDetails1SP class
        /// </summary>
        private DeliveryNoteDetails1SP SPDeliveryNoteDetails1 = new DeliveryNoteDetails1SP();
        /// <summary>
        /// Object for DeliveryNoteDetails2SP class
        /// </summary>
        private DeliveryNoteDetails2SP SPDeliveryNoteDetails2 = new DeliveryNoteDetails2SP();
        /// <summary>
        /// Object for UnitConversionSP class
        /// </summary>
        private UnitConversionSP SPUnitConversion = new UnitConversionSP();
        /// <summary>
        /// Object for CurrencyConversionSP class
        /// </summary>
        private CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        /// <summary>
        /// Object for CheckUserPrivileage class
        /// </summary>
        private CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        /// <summary>
        /// Object for CurrencySP class
        /// </summary>
        private CurrencySP SPCurrency = new CurrencySP();
        /// <summary>
        /// Object for ProductDetailsSP class
        /// </summary>
        private ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        /// <summary>
        /// Object for BatchSP class
        /// </summary>
        private BatchSP SPBatch = new BatchSP();
        /// <summary>
        /// Object for StockPostingSP class
        /// </summary>
        private StockPostingSP SPStockPosting = new StockPostingSP();
        /// <summary>
        /// Object for frmRejectionInRegister Form
        /// </summary>
        private frmRejectionInRegister objfrmRejectionInRegister;
        /// <summary>
        /// Object for frmVoucherSearch Form
        /// </summary>
        private frmVoucherSearch objVoucherSearch;
        #endregion
        #region Class level variabe declarations
        /// <summary>
        /// Variable for Key Press Count
        /// </summary>
        private int inKeyPrsCou = 0;
        /// <summary>
        /// Variable for P.
        /// </summary>
        private int p = 0;
        /// <summary>
        /// Ineger for table level details
        /// </summary>
        private int inCurrentRowIndex = 0;
        /// <summary>
        /// Bool for checking from other form
        /// </summary>
        private bool isFromOther = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        private bool isSaveDone = false;
        /// <summary>
        /// Bool to check that is form closing
        /// </summary>
        private bool isFormClosing = false;
        /// <summary>
        /// Bool to check that is form order
        /// </summary>
        private bool isFromOrder = false;
        /// <summary>
        /// Variable for storing Rejection in Id
        /// </summary>
        private string strRejectionInIdToEdit = "";
        /// <summary>
        /// String for storing Product which is to Clear
        /// </summary>
        private string strPrdToClear = "";
        /// <summary>
        /// String for storing Old Ledger Id.
        /// </summary>
        private string strOldLedgerId = "";
        /// <summary>
        /// Bool for checking order filling
        /// </summary>
        private bool isOrderFil = false;
        /// <summary>
        /// Object of RejectionInDetails2Information
        /// </summary>
        private RejectionInDetails2Info InfoRejectionDetails2 = new RejectionInDetails2Info();
        /// <summary>
        /// bool for isDo
        /// </summary>
        private bool isDo = false;
        /// <summary>
        /// Bool to suppress row validity marking while clearing rows
        /// </summary>
        private bool isRemove = false;
        /// <summary>
        /// Bool for checking edit filling
        /// </summary>
        private bool isEditFill = false;
        /// <summary>
        /// Bool to enable cell value change handling
        /// </summary>
        private bool isValueChange = true;
        /// <summary>
        /// To Differntiate DetailedForms
        /// </summary>
        private rptProfitAndLossDetails objrpt;
        /// <summary>
        /// To Differntiate DayBook
        /// </summary>
        private rptDayBook objrptDayBook;
        /// <summary>
        /// Datatable for GodownAndBatchDetails
        /// </summary>
        private DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Editing control of the current grid text cell
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor for frmRejectionIn
        /// </summary>
        public frmRejectionIn()
        {
            InitializeComponent();
        }
        #endregion
        #region Functions
        #region Common Functions
        /// <summary>
        /// Initial Settings For Save
        /// </summary>
        public void InitialSettingsForSave()
        {
            // Prepares the form for a new voucher. A new voucher has nothing to delete, so Delete
            // is turned off, the next number comes from the general voucher numbering for this
            // voucher type, and both date controls start on the session's current date.
            // ClearRejectionIn and the load handler call this before CommonInitialSettings.
            try
            {
                btnDelete.Enabled = false;
                objGeneral.GenerateVoucherNumber(txtRejectionInNo, "Rejection In");
                // EverythingOk and SaveOrEdit parse the date from the text box, not the picker, so
                // the text box is written in the same dd-MMM-yyyy form that the picker close-up
                // and the date leave handler use.
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpDate.Value = PublicVariables._currentDate;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Initial Settings
        /// </summary>
        public void CommonInitialSettings()
        {
            // Holds the setup shared by a new voucher and a cleared one. Filling the party list
            // preselects the Cash ledger, and the party's selected-value handler then sets the
            // currency and rebuilds the delivery note list for that ledger.
            try
            {
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                FillCashOrPartyCombo();
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                this.dgvProduct.Rows.Clear();
                // Column visibility follows the settings. Free quantity is hidden when free
                // quantities are off, and the Details button column is hidden only when neither
                // godowns nor batches are kept. RejectionInView can show free quantity again for a
                // saved voucher that has some.
                if (!SettingsInfo._freeQuantity)
                {
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                if (!SettingsInfo._maintainGodown && !SettingsInfo._maintainBatch)
                {
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }
                txtDate.Focus();
                txtDate.SelectionStart = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Set Material Clear
        /// </summary>
        public void DeliveryNoteClear()
        {
            try
            {
                // The delivery note choice is emptied on every call, even when the grid rows are
                // kept because they were typed in rather than loaded from a delivery note.
                cmbDeliveryNoteNo.DataSource = null;
                // Grid rows and location rows are dropped only when they came from a delivery note.
                if (isFromOrder)
                {
                    dgvProduct.Rows.Clear();
                    // A new table has no columns, and the other methods treat a table without
                    // columns as having no location rows at all.
                    dtblGdnAndBthDetails = new System.Data.DataTable();
                    isFromOrder = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill Cash Or Party Combo
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                // Unbinding first lets the ledger table be bound again from scratch on each call.
                cmbCashOrParty.DataSource = null;
                System.Data.DataTable dtblLedger = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                cmbCashOrParty.DataSource = dtblLedger;
                if (dtblLedger.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // The Cash ledger is preselected if one exists. Select returns the matching
                    // rows, and merging them into a DataSet copies them into a table. The first
                    // column of the first copied row becomes the selected value, so that column
                    // must hold the ledger id. With no Cash ledger, the binding keeps its own
                    // first item selected.
                    DataRow[] rows = dtblLedger.Select("ledgerName ='Cash'");
                    if (rows.Length > 0)
                    {
                        DataSet dset = new DataSet();
                        dset.Merge(rows);
                        cmbCashOrParty.SelectedValue = dset.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill Delivery Note Combo
        /// </summary>
        /// <param name="strLedger"></param>
        public void FillDeliveryNoteCombo(string strLedger)
        {
            try
            {
                // isOrderFil stops cmbDeliveryNoteNo_SelectedValueChanged from loading lines
                // while the list is rebound.
                isOrderFil = true;
                // Lists the delivery notes of the given ledger. The id of the voucher being
                // edited, which is empty for a new voucher, is passed along with the ledger.
                cmbDeliveryNoteNo.DataSource = SPDeliveryNoteMaster.GetDeliveryNoteNoCorrespondingtoLedgerAndBranch(strLedger, strRejectionInIdToEdit);
                // A null result leaves the display and value members unset and the list empty.
                if (cmbDeliveryNoteNo.DataSource != null)
                {
                    cmbDeliveryNoteNo.DisplayMember = "deliveryNoteNo";
                    cmbDeliveryNoteNo.ValueMember = "deliveryNoteMasterId";
                    // No delivery note is preselected, so the grid stays empty until the user picks one.
                    cmbDeliveryNoteNo.SelectedIndex = -1;
                }
                isOrderFil = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Drop Down Combo
        /// </summary>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Space opens the list. F4 is the standard key that drops down a Windows combo
                // box, and it is sent to whichever control has focus.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Add to Stock Posting
        /// </summary>
        /// <param name="StrPrd"></param>
        /// <param name="strMaster"></param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            try
            {
                // Builds one inward stock line from InfoRejectionDetails2 exactly as SaveOrEdit
                // left it for the current location row. It must therefore be called right after
                // that object is filled and its location line is written. The date is parsed from
                // the date text box again.
                StockPostingInfo Info = new StockPostingInfo();
                Info.BatchId = InfoRejectionDetails2.BatchId;
                Info.Date = DateTime.Parse(txtDate.Text);
                Info.Extra1 = "";
                Info.Extra2 = "";
                Info.GodownId = InfoRejectionDetails2.GodownId;
                // The inward movement counts free goods as well, and outward is always 0 for this
                // voucher type. Example: quantity 10 with free quantity 2 posts 12 in.
                Info.InwardQty = InfoRejectionDetails2.Qty + InfoRejectionDetails2.FreeQty;
                Info.Optional = cbxOptional.Checked;
                Info.OutwardQty = 0;
                Info.ProductCode = StrPrd;
                Info.Rate = InfoRejectionDetails2.Rate;
                Info.UnitId = InfoRejectionDetails2.UnitId;
                // The master id is stored as the voucher number. The edit and delete paths remove
                // postings by that same id together with the Rejection In type and the branch.
                Info.VoucherNo = strMaster;
                Info.VoucherType = "Rejection In";
                SPStockPosting.StockPostingAdd(Info);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The rethrow stops SaveOrEdit's row loop. Its own catch then reports the failure
                // and leaves isSaveDone false, so the form is neither closed nor cleared.
                throw;
            }
        }
        /// <summary>
        /// Everything Ok
        /// </summary>
        /// <returns></returns>
        public bool EverythingOk()
        {
            // Checks the header fields in order, stops at the first problem and focuses that
            // control, then checks the grid. Returns true only when the save may go ahead. Rows
            // are judged by the marks dgvProduct_CellValueChanged puts on them. A '+' header means
            // incomplete, an empty header means complete or blank, and a null header means the row
            // was never checked.
            bool ok = true;
            try
            {
                if (txtDate.Text == "")
                {
                    ok = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    ok = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (cmbDeliveryNoteNo.SelectedValue == null)
                {
                    ok = false;
                    DravitroMessage.Show("Select delivery note number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbDeliveryNoteNo.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    ok = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(
                    cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId) == "")
                {
                    // Reached when the conversion lookup, which SaveOrEdit also uses, returns an
                    // empty id for this currency, date and branch. An empty id is taken to mean
                    // that no rate is set.
                    ok = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    // Counts the rows marked complete: the header is non-null, it is not '+', and
                    // the row is not the new row. Example: rows with headers '', '+' and '' plus
                    // the new row give 2. With no such row nothing is saved, whatever the
                    // incomplete rows hold.
                    int inRowCount = 0;
                    foreach (DataGridViewRow item in dgvProduct.Rows)
                    {
                        if (item.HeaderCell.Value != null)
                            if (item.HeaderCell.Value.ToString() != "+")
                            {
                                if (!item.IsNewRow) { inRowCount++; }
                            }
                    }
                    if (inRowCount > 0)
                    {
                        // Builds the message from the 1-based numbers of the incomplete rows and
                        // keeps the index of the first one in r. Example: incomplete rows at
                        // indexes 1 and 4 give 'Rows 2, 5 contains invalid entries...' and r = 1.
                        string exception = "Rows ";
                        int p = 0, r = 0;
                        foreach (DataGridViewRow item in dgvProduct.Rows)
                        {
                            if (item.HeaderCell.Value != null)
                                if (item.HeaderCell.Value.ToString() == "+")
                                {
                                    ok = false;
                                    if (p == 0)
                                    {
                                        exception += Convert.ToString(item.Index + 1);

                                        r = item.Index;
                                        p++;
                                    }
                                    else
                                    {
                                        exception += ", " + Convert.ToString(item.Index + 1);
                                    }
                                }

                        }
                        bool boolDontWantToContinue = false;
                        if (!ok)
                        {
                            exception += " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(exception, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                               DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // On Yes the incomplete rows are dropped. An ordinary row is
                                // removed, while the new row, which cannot be removed, is blanked
                                // instead. i steps back in both cases. After a removal the next
                                // row has moved into index i, and after blanking the header is
                                // empty, so the same index passes the next check.
                                ok = true;
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (!dgvProduct.Rows[i].IsNewRow)
                                        {
                                            dgvProduct.Rows.RemoveAt(i);
                                        }
                                        else
                                        {
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            //Clear combo data
                                            DataGridViewComboBoxCell cmbUnitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            DataGridViewComboBoxCell cmbUnitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            cmbUnitPerQty.DataSource = null;
                                            cmbUnitPerRate.DataSource = null;
                                            //finish
                                            isRemove = true;
                                            // isRemove is raised around these writes so that the
                                            // value-changed handler, run by the check cell write,
                                            // does not mark the blanked row incomplete again.
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        i--;
                                    }
                                }
                                // The total is rebuilt from the rows that remain, skipping any
                                // still marked 'x', and rounded to 4 decimals. SaveOrEdit later
                                // reads this label back as the master total, so the label must be
                                // current before saving.
                                decimal mdeTotalAmount = 0;
                                foreach (DataGridViewRow item in dgvProduct.Rows)
                                {
                                    if ((item.Cells["check"].Value == null ? "" : item.Cells["check"].Value.ToString()) != "x")
                                    {
                                        if (item.Cells["amount"].Value != null)
                                            if (item.Cells["amount"].Value.ToString() != "")
                                            {
                                                mdeTotalAmount += decimal.Parse(item.Cells["amount"].Value.ToString());
                                            }
                                    }
                                }
                                mdeTotalAmount = Math.Round(mdeTotalAmount, 4);
                                lblTotal.Text = mdeTotalAmount.ToString() + " " + cmbCurrency.Text;
                            }
                            else
                            {
                                // On No, saving stops. The first empty or zero field of the first
                                // incomplete row r is selected, checked in the order product code,
                                // quantity, quantity unit, rate and rate unit.
                                boolDontWantToContinue = true;
                                dgvProduct.Focus();
                                if ((dgvProduct.Rows[r].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[r].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[r].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[r].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[r].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[r].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[r].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[r].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[r].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[r].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[r].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[r].Cells["rate"].Value == null ? "" : dgvProduct.Rows[r].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[r].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[r].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[r].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[r].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[r].Cells["unitPerRate"].Value.ToString()) == "")
                                    dgvProduct.Rows[r].Cells["unitPerRate"].Selected = true;
                            }
                        }
                        if (!boolDontWantToContinue)
                        {
                            // Every pair of rows is compared. Two rows with the same non-empty
                            // product code fail the check, and the later row's product cell of the
                            // first clash is selected. Example: codes A, B, A select the third
                            // row's product cell while the outer loop is on the first row. The
                            // second break ends the outer loop once a clash is found.
                            foreach (DataGridViewRow itemOut in dgvProduct.Rows)
                            {
                                foreach (DataGridViewRow itemIn in dgvProduct.Rows)
                                {
                                    if (itemOut.Index != itemIn.Index)
                                    {
                                        if (itemOut.Cells["productCode"].Value != null && itemIn.Cells["productCode"].Value != null)
                                            if (itemOut.Cells["productCode"].Value.ToString() != "" && itemIn.Cells["productCode"].Value.ToString() != "")
                                                if (itemOut.Cells["productCode"].Value.ToString() == itemIn.Cells["productCode"].Value.ToString())
                                                {
                                                    ok = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    itemIn.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (!ok)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No row is complete, so the message is shown, and the first row's product
                        // cell is selected when the grid has a row.
                        DravitroMessage.Show("Can't save rejection in without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        ok = false;
                        if (dgvProduct.Rows.Count > 0)
                        {
                            dgvProduct.Focus();
                            dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the checks counts as a failure, so the save does not go
                // ahead.
                ok = false;
                DravitroMessage.Show("RI8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return ok;
        }
        /// <summary>
        /// Save or Edit
        /// </summary>
        public void SaveOrEdit()
        {
            // isSaveDone starts false and becomes true only after every row has been written.
            // btnSave_Click closes or clears the form only when the save got that far.
            isSaveDone = false;
            try
            {
                CurrencyInfo cInfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());
                RejectionInMasterInfo mInfo = new RejectionInMasterInfo();
                mInfo.RejectionInNo = txtRejectionInNo.Text;
                mInfo.Date = DateTime.Parse(txtDate.Text);
                mInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                mInfo.UserId = PublicVariables._currentUserId;
                mInfo.Narration = txtNarration.Text.Trim();
                mInfo.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(
                    cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                // The conversion record found for this currency, date and branch supplies the rate
                // that turns displayed amounts into stored amounts.
                CurrencyConversionInfo ccInfo = SPCurrencyConversion.CurrencyConversionView(mInfo.CurrecyConversionId);
                // The total is parsed back from the label by removing the currency name, then
                // multiplied by the rate. Example: label '150.5 USD' with rate 3 gives 451.5.
                mInfo.TotalAmount = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) * ccInfo.Rate;
                mInfo.Optional = cbxOptional.Checked;
                mInfo.Extra1 = "";
                mInfo.Extra2 = "";
                mInfo.LrNo = txtLRNo.Text.Trim();
                mInfo.TransportCompany = txtTransportation.Text.Trim();
                // An unchosen delivery note gives an empty id here, although EverythingOk has
                // already rejected a null selection.
                mInfo.DeliveryNoteMasterId = cmbDeliveryNoteNo.SelectedValue == null ? "" : cmbDeliveryNoteNo.SelectedValue.ToString();
                // Pricing level and salesman are those of the delivery note the goods come back
                // from.
                DeliveryNoteMasterInfo infoDeliveryNote = SPDeliveryNoteMaster.DeliveryNoteMasterView(mInfo.DeliveryNoteMasterId);
                mInfo.PricingLevelId = infoDeliveryNote.PricingLevelId;
                mInfo.EmployeeId = infoDeliveryNote.EmployeeId;
                DataTable dtbl = new DataTable();
                // A new voucher inserts the master and gets back a row. Its first column is the
                // new master id, and its second is the number actually used. An edit updates the
                // master in place under strRejectionInIdToEdit.
                if (strRejectionInIdToEdit == "")
                {
                    dtbl = SPRejectionInMaster.RejectionInMasterAdd(mInfo);
                }
                else
                {
                    mInfo.RejectionInMasterId = strRejectionInIdToEdit;
                    SPRejectionInMaster.RejectionInMasterEdit(mInfo);
                }
                RejectionInDetails1Info Info1 = new RejectionInDetails1Info();
                if (strRejectionInIdToEdit == "")
                {
                    Info1.RejectionInMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // Editing rewrites the voucher. Its stock postings and all its detail lines
                    // are deleted first and then rebuilt from the grid below, so the old lines are
                    // not kept next to the new ones.
                    SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strRejectionInIdToEdit, "Rejection In", PublicVariables._branchId);
                    SPRejectionInMaster.RejectionInDetails1and2DeleteByMasterId(strRejectionInIdToEdit);
                    Info1.RejectionInMasterId = strRejectionInIdToEdit;
                }
                Info1.Extra1 = "";
                Info1.Extra2 = "";
                // Only rows whose check cell holds something other than 'x' are written. A row
                // with a null check cell was never checked by the value-changed handler and is
                // skipped, as is the new row.
                foreach (DataGridViewRow row in dgvProduct.Rows)
                {
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            if (!row.IsNewRow)
                            {
                                Info1.DeliveryNoteDetails1Id = row.Cells["deliveryNoteDtlsId"].Value == null ? "" : row.Cells["deliveryNoteDtlsId"].Value.ToString();
                                Info1.ProductCode = row.Cells["productCode"].Value.ToString();
                                // Quantity, rate and amount come from the grid. Rate and amount
                                // are multiplied by the currency rate, while quantity is not. Free
                                // quantity is read only when the free quantity setting is on, and
                                // is 0 otherwise.
                                Info1.Qty = decimal.Parse(row.Cells["quantity"].Value.ToString());
                                if (SettingsInfo._freeQuantity)
                                {
                                    Info1.FreeQty = decimal.Parse(row.Cells["freeQty"].Value.ToString());
                                }
                                else
                                {
                                    Info1.FreeQty = 0;
                                }
                                Info1.UnitId = row.Cells["unitPerQty"].Value.ToString();
                                Info1.Rate = decimal.Parse(row.Cells["rate"].Value.ToString()) * ccInfo.Rate;
                                Info1.Amount = decimal.Parse(row.Cells["amount"].Value.ToString()) * ccInfo.Rate;
                                string strLastInsertedDetailsId = "";
                                // The new detail-1 id links the location lines written for this
                                // row back to it.
                                strLastInsertedDetailsId = SPRejectionInDetails1.RejectionInDetails1Add(Info1);

                                InfoRejectionDetails2.Extra1 = "";
                                InfoRejectionDetails2.Extra2 = "";
                                InfoRejectionDetails2.RejectionInDetails1Id = strLastInsertedDetailsId;
                                InfoRejectionDetails2.UnitId = Info1.UnitId;
                                // Location rows exist only when a delivery note was picked, a voucher
                                // was loaded or the popup returned data. When there is no table,
                                // or no row for this product, only the detail-1 line is written.
                                // No detail-2 line and no stock posting is written, and isDo is
                                // set.
                                if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                                {
                                    if (dtblGdnAndBthDetails.Select("prdCode ='" + Info1.ProductCode.Replace("'", "''") + "'").Length > 0)
                                    {
                                        isDo = false;
                                        // Each location row for this product gives one location
                                        // line and one stock posting. Example: a product spread
                                        // over two godowns writes two location lines and two
                                        // postings.
                                        foreach (DataRow item in dtblGdnAndBthDetails.Rows)
                                        {
                                            if (item["prdCode"].ToString() == Info1.ProductCode)
                                            {
                                                InfoRejectionDetails2.DeliveryNoteDetails2Id = item["id"].ToString();
                                                // When the Details column is shown and quantity is
                                                // read-only, the location row holds the split
                                                // quantities and its own rate, which is converted
                                                // here. Otherwise the grid row's converted rate and
                                                // quantities are copied.
                                                if (dgvProduct.Columns["godownOrBatch"].Visible && row.Cells["quantity"].ReadOnly)
                                                {
                                                    InfoRejectionDetails2.Rate = decimal.Parse(item["rate"].ToString()) * ccInfo.Rate;
                                                    InfoRejectionDetails2.Qty = decimal.Parse(item["qty"].ToString());
                                                    InfoRejectionDetails2.FreeQty = decimal.Parse(item["freeQty"].ToString() == "" ? "0" : item["freeQty"].ToString());
                                                }
                                                else
                                                {
                                                    InfoRejectionDetails2.Rate = Info1.Rate;
                                                    InfoRejectionDetails2.Qty = Info1.Qty;
                                                    InfoRejectionDetails2.FreeQty = Info1.FreeQty;
                                                }
                                                // An empty godown is stored as 'Primary Location'.
                                                InfoRejectionDetails2.GodownId = item["godown"].ToString() == "" ? "Primary Location" : item["godown"].ToString();
                                                // A named batch is saved or looked up through
                                                // BatchSaveorEditandGetId to get its id. A batch
                                                // named NA takes the date parsed from the literal
                                                // for both manufacture and expiry instead of reading
                                                // them from the location row. An empty batch name
                                                // uses batch id 1.
                                                if (item["batch"].ToString() != "")
                                                {
                                                    BatchInfo bInfo = new BatchInfo();
                                                    bInfo.BatchName = item["batch"].ToString();
                                                    if (bInfo.BatchName != "NA")
                                                    {
                                                        bInfo.Mfd = DateTime.Parse(item["mfd"].ToString());
                                                        bInfo.Expd = DateTime.Parse(item["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        bInfo.Mfd = DateTime.Parse("1/1/1753");
                                                        bInfo.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    bInfo.Extra1 = "";
                                                    bInfo.Extra2 = "";

                                                    InfoRejectionDetails2.BatchId = SPBatch.BatchSaveorEditandGetId(bInfo);
                                                }
                                                else
                                                {
                                                    InfoRejectionDetails2.BatchId = "1";
                                                }
                                                // Amount is rate times quantity, so free quantity is
                                                // not charged. Example: rate 4 and quantity 10 give
                                                // 40. The stock posting that follows counts free
                                                // quantity as well.
                                                InfoRejectionDetails2.Amount = InfoRejectionDetails2.Rate * InfoRejectionDetails2.Qty;
                                                SPRejectionInDetails2.RejectionInDetails2Add(InfoRejectionDetails2);
                                                AddtoStockPosting(Info1.ProductCode, Info1.RejectionInMasterId);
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
                            }
                        }
                }
                // Reached only when every row has been written without an exception.
                isSaveDone = true;
                if (strRejectionInIdToEdit == "")
                {
                    // When the number returned in the second column differs from the number shown,
                    // the user is told which number was stored.
                    if (dtbl.Rows[0].ItemArray[1].ToString() != txtRejectionInNo.Text)
                    {
                        DravitroMessage.Show("Rejection in number has been changed from " + txtRejectionInNo.Text + " to "
                        + dtbl.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RI9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Remove Row
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // Removes the current grid row together with its location rows. The column index
                // is kept so the cursor can return to the same column afterwards.
                int intCurrentColumnIndex = dgvProduct.CurrentCell.ColumnIndex;
                if (!dgvProduct.Rows[dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        if (dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                        {
                            // Keeps the location rows of every other product by copying them into
                            // a new table. When none remain, the table becomes an empty one
                            // without columns. Example: rows for A, A and B give only B's row once
                            // A is removed.
                            DataRow[] rows = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                            if (rows.Length > 0)
                            {
                                DataSet dset = new DataSet();
                                dset.Merge(rows);
                                dtblGdnAndBthDetails = dset.Tables[0];
                            }
                            else
                            {
                                dtblGdnAndBthDetails = new System.Data.DataTable();
                            }
                        }
                    }
                    dgvProduct.Rows.RemoveAt(dgvProduct.CurrentRow.Index);
                    // After removing the last row there is no current row, so focus moves to the
                    // delivery note box.
                    if (dgvProduct.CurrentRow != null)
                    {
                        dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intCurrentColumnIndex];
                        dgvProduct.Focus();
                    }
                    else
                    {
                        cmbDeliveryNoteNo.Focus();
                    }
                }
                else
                {
                    // The new row cannot be removed, so its cells and unit lists are blanked
                    // instead, in the same way EverythingOk does it.
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    //Clear combo data
                    DataGridViewComboBoxCell cmbUnitPerQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell cmbUnitPerRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index];
                    dgvProduct[dgvProduct.Columns["unitPerQty"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    dgvProduct[dgvProduct.Columns["unitPerRate"].Index, dgvProduct.CurrentRow.Index].Value = null;
                    cmbUnitPerQty.DataSource = null;
                    cmbUnitPerRate.DataSource = null;
                    //finish
                    isRemove = true;
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    isRemove = false;
                    dgvProduct.CurrentCell = dgvProduct.CurrentRow.Cells[intCurrentColumnIndex];
                    dgvProduct.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Delete Rejection In
        /// </summary>
        public void DeleteRejectionIn()
        {
            try
            {
                // Deletes the master, then its stock postings by the same id, voucher type and
                // branch.
                SPRejectionInMaster.RejectionInMasterDelete(strRejectionInIdToEdit);
                SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strRejectionInIdToEdit, "Rejection In", PublicVariables._branchId);
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A voucher opened from another screen closes after deletion, and closing lets
                // CheckWhenQuiting restore that screen. Otherwise the form is reset for a new
                // voucher.
                if (isFromOther)
                {
                    this.Close();
                }
                else
                {
                    ClearRejectionIn();
                    dtblGdnAndBthDetails = new System.Data.DataTable();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Clear Rejection In
        /// </summary>
        public void ClearRejectionIn()
        {
            try
            {
                // Resets the form to a new voucher. The id is cleared first because later steps,
                // such as refilling the delivery note list, read strRejectionInIdToEdit, and an
                // empty id is what makes the next save insert.
                strRejectionInIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                cbxOptional.Checked = false;
                // The label must start with a number before the currency text, because SaveOrEdit
                // parses it.
                lblTotal.Text = "0 " + cmbCurrency.Text;
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                txtLRNo.Clear();
                txtTransportation.Clear();
                cmbCashOrParty.Enabled = true;
                txtDate.ReadOnly = false;
                dtpDate.Enabled = true;
                // When the voucher came from another screen, every remembered caller form is
                // closed and its reference dropped, so CheckWhenQuiting no longer restores them.
                // isFromOther goes false, so a later save or delete keeps this form open, and the
                // stored voucher count in btnSave_Click applies again.
                if (isFromOther)
                {
                    if (objfrmRejectionInRegister != null)
                    {
                        objfrmRejectionInRegister.Close();
                        objfrmRejectionInRegister = null;
                    }
                    if (objrpt != null)
                    {
                        objrpt.Close();
                        objrpt = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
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
                DravitroMessage.Show("RI12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Pop Up Godown and Batch
        /// </summary>
        /// <param name="strPrdCode"></param>
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // No popup is opened once the form has started closing.
                if (!isFormClosing)
                {
                    frmRejectionGodownAndBatchPopUp ObjfrmRejectionGodownAndBatchPopUp = new frmRejectionGodownAndBatchPopUp();
                    DataTable dtblPrdDetails = new DataTable();
                    // The popup gets a copy of this product's location rows only, or an empty
                    // table when there are none, together with the row's saved detail id.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] drows = dtblGdnAndBthDetails.Select("prdCode ='" + strPrdCode.Replace("'", "''") + "'");
                        if (drows.Length > 0)
                        {
                            DataSet dset = new DataSet();
                            dset.Merge(drows);
                            dtblPrdDetails = dset.Tables[0];
                        }
                    }

                    string detailsId = dgvProduct.Rows[inCurrentRowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[inCurrentRowIndex].Cells["detailsId"].Value.ToString();
                    ObjfrmRejectionGodownAndBatchPopUp.CallFromRejectionIn(this, strPrdCode, dtblPrdDetails, detailsId);
                    ObjfrmRejectionGodownAndBatchPopUp.Cursor = Cursors.Default;
                    ObjfrmRejectionGodownAndBatchPopUp.MdiParent = this.MdiParent;
                    // The popup receives this form as its caller, and this form is disabled once
                    // the popup is set up.
                    this.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Rejection In View
        /// </summary>
        public void RejectionInView()
        {
            try
            {
                // While isEditFill is true, choosing the saved delivery note does not reload the
                // delivery note's remaining quantities over the saved lines.
                isEditFill = true;
                DataTable dtbl = new DataTable();
                // Loads the master row. Choosing the party runs its handler, which clears the
                // delivery note, sets the ledger's currency and refills the delivery note list.
                // That is why the currency and delivery note saved with the voucher are set after
                // the party.
                dtbl = SPRejectionInMaster.RejectionInMasterViewByRejectionInMasterId(strRejectionInIdToEdit);
                txtRejectionInNo.Text = dtbl.Rows[0]["rejectionInNo"].ToString();
                txtDate.Text = dtbl.Rows[0]["date"].ToString();
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                if (dtbl.Rows[0]["deliveryNoteMasterId"].ToString() != "")
                {
                    // Selecting the saved delivery note would normally reload its lines, but
                    // isEditFill stops that. isFromOrder marks the grid as delivery note lines, so
                    // emptying the delivery note box clears them.
                    cmbDeliveryNoteNo.SelectedValue = dtbl.Rows[0]["deliveryNoteMasterId"].ToString();
                    isFromOrder = true;
                }
                DataTable dtblOrderDetails1 = SPRejectionInDetails1.RejectionInDetails1ViewByRejectionInMasterId(strRejectionInIdToEdit);
                // Adds one grid row per saved detail line. Setting the product code raises the
                // value-changed handler, which reads the batch cell to decide whether quantities
                // are read-only, so batch and detail id are written first.
                foreach (DataRow item in dtblOrderDetails1.Rows)
                {
                    dgvProduct.Rows.Add();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["batch"].Value = item["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["detailsId"].Value = item["rejectionInDetails1Id"].ToString();
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["productCode"];
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["productCode"].Value = item["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["quantity"].Value = item["qty"].ToString();
                    // A saved line with free quantity shows the column even when the setting hides
                    // it.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(item["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["freeQty"].Value = item["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["rate"].Value = item["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["amount"].Value = item["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["deliveryNoteDtlsId"].Value = item["deliveryNoteDetails1Id"].ToString();
                }
                dtblGdnAndBthDetails = new System.Data.DataTable();
                // The location table becomes the saved location lines, replacing whatever the
                // delivery note selection left behind.
                dtblGdnAndBthDetails = SPRejectionInDetails2.RejectionInDetails2ViewByRejectionInMasterId(strRejectionInIdToEdit);
                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Column add
        /// </summary>
        public void ColumnAdd()
        {
            // Builds the location table layout used when the popup result has to be merged into an
            // empty table. The column positions matter: CallFromGodownAndBatchPopup reads the rate
            // at position 9, which is rate in this order.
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
        /// Fill Delivery Note Details
        /// </summary>
        public void FillDeliveryNoteDetails()
        {
            try
            {
                // Lines are reloaded from the delivery note only when the user picks a delivery note, not
                // while a saved voucher is being shown.
                if (!isEditFill)
                {
                    // Replaces the grid with the chosen delivery note's unreturned lines, and the
                    // voucher's currency with the note's currency.
                    dgvProduct.Rows.Clear();
                    DataTable dtblOrder = SPDeliveryNoteMaster.DeliveryNoteMasterViewByDeliveryNoteMasterId(cmbDeliveryNoteNo.SelectedValue.ToString());
                    // The voucher takes its currency from the delivery note.
                    cmbCurrency.SelectedValue = dtblOrder.Rows[0]["currencyId"].ToString();
                    DataTable dtblOrderDetails1 = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteMasterIdWithRemaining(
                        cmbDeliveryNoteNo.SelectedValue.ToString(), strRejectionInIdToEdit);
                    dtblGdnAndBthDetails = new System.Data.DataTable();
                    foreach (DataRow itemOrderDetails in dtblOrderDetails1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        // The delivery note detail table is read by position: 0 detail id, 2 product
                        // code, 3 remaining quantity, 4 remaining free quantity, 5 rate.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["deliveryNoteDtlsId"].Value = itemOrderDetails.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["productCode"];
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["productCode"].Value = itemOrderDetails.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["quantity"].Value = itemOrderDetails.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["freeQty"].Value = itemOrderDetails.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["rate"].Value = itemOrderDetails.ItemArray[5].ToString();
                        // Product codes on delivery note lines cannot be changed. Only quantities can be
                        // reduced.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 1].Cells["productCode"].ReadOnly = true;
                    }
                    // The same note's location rows, with their remaining quantities, replace the
                    // location table.
                    dtblGdnAndBthDetails = SPDeliveryNoteDetails2.DeliveryNoteDetails2ViewByDeliveryNoteMasterIdWithRemaining(
                        cmbDeliveryNoteNo.SelectedValue.ToString(), strRejectionInIdToEdit);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Call from Godown and Batch Popup
        /// </summary>
        /// <param name="dtblPrdDtls"></param>
        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            try
            {
                // With no location table yet, the popup's table is taken as it is. Otherwise the
                // current row's product rows are replaced. Rows of other products are copied, and
                // when none exist a fresh table gets the ColumnAdd layout so the merge has columns
                // to fill. Example: a table with A and B and a popup for A leaves B's rows plus
                // the popup's A rows.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    DataRow[] drows = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                    if (drows.Length > 0)
                    {
                        DataSet dset = new DataSet();
                        dset.Merge(drows);
                        dtblGdnAndBthDetails = dset.Tables[0];
                    }
                    else
                    {
                        dtblGdnAndBthDetails = new System.Data.DataTable();
                        ColumnAdd();
                    }
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                // The row's quantities become the sums over the returned location rows, and its
                // rate becomes the first row's rate. Example: rows with quantity 3 and 5 and free
                // quantity 1 and 0 give quantity 8 and free quantity 1. These writes raise the
                // value-changed handler, which caps quantity and recomputes the amount.
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decQty = 0;
                    decimal decFreeQty = 0;
                    foreach (DataRow item in dtblPrdDtls.Rows)
                    {
                        decQty += decimal.Parse(item["qty"].ToString());
                        decFreeQty += decimal.Parse(item["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = decFreeQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0].ItemArray[9].ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Call form Rejection In Register form
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strRIMId"></param>
        public void CallFromRejectionInRegister(frmRejectionInRegister frm, string strRIMId)
        {
            try
            {
                // Opens a saved voucher for editing from the register. isFromOther and the caller
                // reference let CheckWhenQuiting restore the register, and they make a save or
                // delete close this form. The id must be set before the delivery note list and
                // RejectionInView read it.
                isFromOther = true;
                objfrmRejectionInRegister = frm;
                strRejectionInIdToEdit = strRIMId;
                btnDelete.Enabled = true;
                // The delivery note list is filled for the party selected at this moment, before
                // RejectionInView selects the saved party.
                FillDeliveryNoteCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                // isOrderFil is raised here. However, a party change inside RejectionInView
                // refills the delivery note list through FillDeliveryNoteCombo, which lowers it
                // again. The isEditFill flag, set inside RejectionInView, is what keeps
                // FillDeliveryNoteDetails from replacing the saved lines.
                RejectionInView();
                isOrderFil = false;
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
                DravitroMessage.Show("RI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens a saved voucher from the voucher search screen. It follows
        /// CallFromRejectionInRegister step for step and differs only in which caller field it
        /// keeps, so CheckWhenQuiting and ClearRejectionIn act on the search screen.
        /// </summary>
        public void CallFromVoucherSerach(frmVoucherSearch frm, string strRIMId)
        {
            try
            {
                isFromOther = true;
                objVoucherSearch = frm;
                strRejectionInIdToEdit = strRIMId;
                btnDelete.Enabled = true;
                FillDeliveryNoteCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                RejectionInView();
                isOrderFil = false;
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
                DravitroMessage.Show("RI56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens a saved voucher from the detailed profit and loss report. It has the same steps as
        /// the register entry point, keeping the report in objrpt so it can be restored or closed
        /// later.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strRIMId)
        {
            try
            {
                isFromOther = true;
                objrpt = frm;
                strRejectionInIdToEdit = strRIMId;
                btnDelete.Enabled = true;
                FillDeliveryNoteCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                RejectionInView();
                isOrderFil = false;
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
                DravitroMessage.Show("RI56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Opens a saved voucher from the day book. It has the same steps as the register entry
        /// point, keeping the day book in objrptDayBook so it can be restored or closed later.
        /// </summary>
        public void CallFromDayBook(rptDayBook frm, string strRIMId)
        {
            try
            {
                isFromOther = true;
                objrptDayBook = frm;
                strRejectionInIdToEdit = strRIMId;
                btnDelete.Enabled = true;
                FillDeliveryNoteCombo(cmbCashOrParty.SelectedValue.ToString());
                isOrderFil = true;
                RejectionInView();
                isOrderFil = false;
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
                DravitroMessage.Show("RI56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Check When Quiting
        /// </summary>
        public void CheckWhenQuiting()
        {
            try
            {
                // Only the first caller found is restored, checked in the order register, search,
                // detailed report, day book. That caller is re-enabled, activated, refreshed
                // through FillGrid and brought to the front.
                if (isFromOther)
                {
                    if (objfrmRejectionInRegister != null)
                    {
                        objfrmRejectionInRegister.Enabled = true;
                        objfrmRejectionInRegister.Activate();
                        objfrmRejectionInRegister.FillGrid();
                        objfrmRejectionInRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrpt != null)
                    {
                        objrpt.Enabled = true;
                        objrpt.Activate();
                        objrpt.FillGrid();
                        objrpt.BringToFront();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RI23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Events Functions
        /// <summary>
        /// Runs the new-voucher setup before the shared setup, then freezes the check column so it
        /// stays visible while the grid scrolls sideways.
        /// </summary>
        private void frmRejectionIn_Load(object sender, EventArgs e)
        {
            try
            {
                InitialSettingsForSave();
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region DataGride Events
        /// <summary>
        /// Keeps the editing text box so the key filter can read and change its text. Only text
        /// editing controls get the key filter, and combo cells do not.
        /// </summary>
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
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
                DravitroMessage.Show("RI35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Filters keys typed into the quantity, free quantity and rate cells. Digits and backspace
        /// pass, and other keys are dropped. In these cells the decimal point is added by code: at
        /// most one, always appended at the end, and an empty cell becomes '0.'. Example: '12' then
        /// '.' gives '12.', and a second '.' is ignored.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        if (dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "quantity" || dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "freeQty" ||
                            dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "rate")
                        {
                            if (!Char.IsNumber(e.KeyChar))
                            {
                                e.Handled = true;
                            }
                        }
                        // Backspace is not a number, so it was just blocked above, and this line
                        // lets it through again.
                        if (e.KeyChar == 8) // if backspace is pressed.
                        {
                            e.Handled = false;
                        }
                        if (e.KeyChar == '.') // if decimal number is pressed
                        {
                            if (TextBoxControl.Text.Contains(".")) // if decimal point present handle event.
                            {
                                e.Handled = true;
                            }
                            else // if decimal point not present add "."
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text += ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty party on leaving clears the delivery note and resets the balance label
                // to 0.00 in black.
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    DeliveryNoteClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = Color.Black;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    // Falls back to the session's default currency when nothing is selected, so an
                    // empty currency box does not fail EverythingOk's currency check.
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the validator rejects the text, the session's current date is put back in
                // place of the rejected text.
                if (!objDateValidation.DateValidationFunction(txtDate))
                {
                    txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                // Text made only of spaces is replaced by the empty string.
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI58:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picked date is copied to the text box, which is the value saving reads.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
                txtDate.SelectionStart = 0;
                txtDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any party change first drops the delivery note choice, and drops the grid rows
                // too when they came from a delivery note.
                DeliveryNoteClear();
                if (cmbCashOrParty.SelectedIndex != -1)
                {
                    // With a party selected, the balance label shows that ledger's current balance
                    // for the branch.
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo objAccountLedgerInfo = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        // While the list is being bound, the value or text can be the row object's
                        // type name instead of a ledger, and those moments are skipped.
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            objAccountLedgerInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // The voucher currency follows the chosen ledger's currency. The
                            // currency box is disabled, so it is set only from the ledger, the
                            // delivery note or a saved voucher.
                            cmbCurrency.SelectedValue = objAccountLedgerInfo.CurrencyId;
                            // Changing the party always rebuilds the delivery note list for that party.
                            FillDeliveryNoteCombo(cmbCashOrParty.SelectedValue.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void frmRejectionIn_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Marks the form as closing, which stops the location popup from opening, then
                // restores the calling screen.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbDeliveryNoteNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes are ignored while the list is being rebound. A real choice marks the
                // grid as loaded from a delivery note and replaces the lines.
                if (!isOrderFil)
                {
                    if ((cmbDeliveryNoteNo.SelectedValue == null ? "" : cmbDeliveryNoteNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbDeliveryNoteNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbDeliveryNoteNo.Text != "System.Data.DataRowView")
                        {
                            isFromOrder = true;
                            FillDeliveryNoteDetails();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbDeliveryNoteNo_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbDeliveryNoteNo);
                if (cmbDeliveryNoteNo.Text == "")
                {
                    // Emptying the delivery note box drops the lines only if they were loaded from a
                    // delivery note.
                    if (isFromOrder)
                    {
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new System.Data.DataTable();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Key Press Events
        /// <summary>
        /// Key Events for controls.
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right move across the bottom buttons Clear, Delete and Close, skipping
            // Delete when it is disabled, and Left moves back. After moving focus itself the
            // method returns false. For other focused controls, these keys go to the base handler
            // and true is returned. Every other key goes to the base handler and false is
            // returned.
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
                return false;
            }
        }
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves through the header fields in the order date, party, delivery note,
                // then the grid or the narration.
                if (e.KeyCode == Keys.Return)
                {
                    cmbCashOrParty.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace in an empty box, or with the caret at the start, steps back to the
                // date. Space opens the list.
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
                    cmbDeliveryNoteNo.Focus();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbDeliveryNoteNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace steps back to the party. Enter goes to the first product cell, or to
                // the narration when the grid has no rows.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbDeliveryNoteNo.Text == "" || cmbDeliveryNoteNo.SelectionStart == 0)
                    {
                        cmbCashOrParty.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.Rows.Count > 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                    else
                    {
                        txtNarration.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter leaves the currency box the same way Enter leaves the delivery note box.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.Rows.Count > 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                    else
                    {
                        txtNarration.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the last column of the last row leaves the grid for the narration.
                // e.Handled keeps the grid from also moving its own cursor.
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvProduct.CurrentRow != null && dgvProduct.CurrentCell != null)
                    {
                        if (dgvProduct.CurrentCell.ColumnIndex == dgvProduct.ColumnCount - 1 && dgvProduct.CurrentRow.Index == dgvProduct.Rows.Count - 1)
                        {
                            txtNarration.Focus();
                            dgvProduct.ClearSelection();
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace from an empty narration, or with the caret at the start, returns to
                // the last row's amount cell, or to the delivery note box when there are no rows.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        if (dgvProduct.Rows.Count > 0)
                        {
                            dgvProduct.Focus();
                            dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                        }
                        else
                        {
                            cmbDeliveryNoteNo.Focus();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enter presses in a row move on to the transport box, and any other key
                // resets the count. Example: Enter, a letter, then Enter counts only 1.
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtTransportation.Focus();
                        txtTransportation.SelectionStart = 0;
                        txtTransportation.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter count, leaves the grid with no current
                // cell, trims the text and puts the caret at its end.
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
                DravitroMessage.Show("RI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace returns to the narration, and Enter goes to the LR number box.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace returns to the transport box, and Enter goes to Save.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the LR number box.
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace steps back to Delete, or to Clear when Delete is disabled.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Delete steps back to Clear.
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
        private void frmRejectionIn_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, asking first when confirmation messages are turned on.
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                           DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                    // Ctrl+S keeps focus where it is, so the focused field's leave handler has not
                    // run yet. It is called here first so that its checks and fallbacks apply
                    // before the save.
                    if (txtDate.Focused)
                    {
                        txtDate_Leave(sender, e);
                    }
                    else if (cmbDeliveryNoteNo.Focused)
                    {
                        cmbDeliveryNoteNo_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when Delete is enabled, which happens once a saved
                    // voucher is opened.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D sends F10, then runs the remove-row link handler with a new empty
                    // link, just as a click on the link does.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link l = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs o = new LinkLabelLinkClickedEventArgs(l);
                    lnklblRemove_LinkClicked(sender, o);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Link Labels Events
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A row can be removed only when there is a current row and a selected cell, and
                // the cursor is outside the check column.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
                        // RowCount includes the new row, so a count above one means at least one
                        // real row, and RemoveRow handles it. With a single row, a non-null
                        // product name is enough to clear the grid.
                        if (dgvProduct.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                   DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                            //else remove last row
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                   DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvProduct.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }
                        }

                        //code for when removal
                        decimal mdeTotalAmount = 0;
                        // The total is rebuilt over the rows not marked 'x'. Example: amounts 10.5
                        // and 4.25 plus a third row marked 'x' give 14.75.
                        foreach (DataGridViewRow item in dgvProduct.Rows)
                        {
                            if ((item.Cells["check"].Value == null ? "" : item.Cells["check"].Value.ToString()) != "x")
                            {
                                if (item.Cells["amount"].Value != null)
                                    if (item.Cells["amount"].Value.ToString() != "")
                                    {
                                        mdeTotalAmount += decimal.Parse(item.Cells["amount"].Value.ToString());
                                    }
                            }
                        }
                        mdeTotalAmount = Math.Round(mdeTotalAmount, 4);
                        lblTotal.Text = mdeTotalAmount.ToString() + " " + cmbCurrency.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region Buttons Click Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                   DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                bool ok = true;
                // Clearing the current cell and ending the edit commits any cell still being typed
                // in. Its value-changed handling and row marks are then in place before
                // EverythingOk reads them.
                dgvProduct.CurrentCell = null;
                dgvProduct.EndEdit();
                //For checking form entries for 30 for evaluation version
                DataTable dtbl = new DataTable();
                dtbl = SPRejectionInMaster.RejectionInMasterViewAll();
                // Saving is refused once 30 vouchers are stored, unless the voucher was opened
                // from another screen.
                if (!isFromOther && dtbl.Rows.Count >= 30)
                {
                    ok = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (ok)
                {
                    // A closed financial year must be reopened first, and answering No stops the
                    // save.
                    if (PublicVariables._closed)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?",
                            "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP objFinancialYearSP = new FinancialYearSP();
                            objFinancialYearSP.FinancialYearchangeStatus(false);
                            ok = true;
                        }
                        else
                        {
                            ok = false;
                        }
                    }
                    if (ok)
                    {
                        // Validation comes before the confirmation question and the privilege
                        // check. The privilege asked for is Add for a new voucher and Edit for an
                        // opened one.
                        if (EverythingOk())
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to " + (strRejectionInIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo",
                                    DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    if (checkuserprivilege.CheckPrivilage("Rejection In", strRejectionInIdToEdit == "" ? "Add" : "Edit"))
                                    {
                                        SaveOrEdit();
                                        // A voucher opened from another form closes after saving.
                                        // Otherwise the form is reset for the next entry. A failed
                                        // save keeps the entries.
                                        if (isSaveDone && isFromOther)
                                        {
                                            this.Close();
                                        }
                                        else if (isSaveDone)
                                        {
                                            ClearRejectionIn();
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
                                // Takes the same path as above without the confirmation question.
                                if (checkuserprivilege.CheckPrivilage("Rejection In", strRejectionInIdToEdit == "" ? "Add" : "Edit"))
                                {
                                    SaveOrEdit();
                                    if (isSaveDone && isFromOther)
                                    {
                                        this.Close();
                                    }
                                    else if (isSaveDone)
                                    {
                                        ClearRejectionIn();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RI41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion goes through the same closed-year check as saving and asks for the
                // Delete privilege.
                bool ok = true;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?",
                        "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP objFinancialYearSP = new FinancialYearSP();
                        objFinancialYearSP.FinancialYearchangeStatus(false);
                        ok = true;
                    }
                    else
                    {
                        ok = false;
                    }
                }
                if (ok)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                            DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (checkuserprivilege.CheckPrivilage("Rejection In", "Delete"))
                            {
                                DeleteRejectionIn();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                    else
                    {
                        if (checkuserprivilege.CheckPrivilage("Rejection In", "Delete"))
                        {
                            DeleteRejectionIn();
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
                DravitroMessage.Show("RI42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clear resets the form and replaces the location table with an empty one.
            ClearRejectionIn();
            dtblGdnAndBthDetails = new System.Data.DataTable();
        }
        #endregion
        #region DataGridView Events
        private void dgvProduct_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Runs for every cell change, including changes made by code, so writes here and
                // in other methods re-enter it. The row gets one point each for a product code, a
                // non-empty name, a non-zero quantity or free quantity, a quantity unit and a rate
                // unit on a named product, and a non-zero rate or zero quantity. A score of 6 or 0
                // marks the row complete or blank, and anything in between marks it with '+' and
                // 'x'. The changed column then decides the follow-up.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isValueChange)
                    {
                        ProductInfo pInfo = new ProductInfo();
                        ProductDetailsInfo bInfo = new ProductDetailsInfo();
                        string strPrdCode = "";
                        string strPrdName = "";
                        string strUnitPerQty = "";
                        string strUnitPerRate = "";
                        decimal mdeQty = 0;
                        decimal mdeFrQty = 0;
                        decimal mdeRate = 0;
                        decimal mdeAmt = 0;
                        decimal mdeFactr = 1;
                        int intCheck = 0;
                        // Each read has its own try because a null cell or an unparsable number
                        // throws. Most cells are then reset to blank or 0 instead of the handler
                        // stopping.
                        try
                        {
                            strPrdCode = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                            intCheck++;
                        }
                        catch
                        {
                        }
                        try
                        {
                            strPrdName = dgvProduct.Rows[e.RowIndex].Cells["productName"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intCheck++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = "";
                        }
                        // Free quantity is read only when the setting is on, and otherwise stays
                        // 0.
                        if (SettingsInfo._freeQuantity)
                        {
                            try
                            {
                                mdeFrQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value.ToString());
                            }
                            catch
                            {
                                dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
                            }
                        }
                        try
                        {
                            mdeQty = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value.ToString());
                            if (mdeQty != 0 || mdeFrQty != 0)
                            {
                                intCheck++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
                        }
                        try
                        {
                            strUnitPerQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intCheck++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            strUnitPerRate = dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value.ToString();
                            if (strPrdName != "")
                            {
                                intCheck++;
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            mdeRate = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString());
                            // The rate point is also given when quantity is 0. Example: a row with
                            // a product, both units, free quantity 5, quantity 0 and rate 0 still
                            // scores 6.
                            if (mdeRate != 0 || mdeQty == 0)
                            {
                                intCheck++;
                            }
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
                        }
                        try
                        {
                            mdeAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                        }
                        catch
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "";
                        }
                        if (!isRemove)
                        {
                            // isRemove suspends the marking while other code blanks a row.
                            // Example: product, name, quantity 5, both units and rate 2 score 6,
                            // so the row is complete. The same row without a rate unit scores 5
                            // and gets '+' and 'x'.
                            if (intCheck == 6 || intCheck == 0)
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
                        // Product and branch details are looked up only for a non-empty code, and
                        // otherwise the new empty info objects are used.
                        if (strPrdCode != "")
                        {
                            //Product
                            pInfo = SPProduct.ProductView(strPrdCode);
                            //ProductDetails
                            bInfo = SPProductDetails.ProductDetailsViewByBranch(strPrdCode);
                            //finish
                        }
                        // A new product code fills the name and the row's unit list. Quantities
                        // become read-only, for entry through the Details popup, when the product
                        // keeps batches and batches are on, when godowns are on, or when the row's
                        // batch cell holds 'y'. Otherwise quantities are typed and the Details
                        // cell is read-only. Example: godowns off, batches on, a product without
                        // batches and no 'y' give typed quantities.
                        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["productName"].Value = pInfo.ProductName;
                            objTransactionsGeneralFill.FillUnitPerQtyComboForGrid(dgvProduct, strPrdCode, e.RowIndex);
                            if (strPrdCode != "")
                            {
                                if (!((!bInfo.AllowBatch || !SettingsInfo._maintainBatch) && !SettingsInfo._maintainGodown &&
                                    (dgvProduct.Rows[e.RowIndex].Cells["batch"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["batch"].Value.ToString()) != "y"))
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = true;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = true;
                                }
                                else
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].ReadOnly = false;
                                    dgvProduct.Rows[e.RowIndex].Cells["godownOrBatch"].ReadOnly = true;
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerQty")
                        {
                            // A quantity unit choice divides quantity and free quantity by that
                            // unit's factor, recomputes the amount, then sets the unit back to the
                            // product's own unit. Example: factor 12, quantity 24 and rate 5 give
                            // quantity 2 and amount 10.
                            if (strUnitPerQty != "")
                            {
                                mdeFactr = SPUnitConversion.UnitConversionRateView(strPrdCode, strUnitPerQty);
                                if (mdeQty != 0)
                                {
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = (mdeQty / mdeFactr);
                                    dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((mdeQty * mdeRate) / mdeFactr, 4);
                                }
                                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = pInfo.UnitId;
                                if (SettingsInfo._freeQuantity)
                                {
                                    if (mdeFrQty != 0)
                                    {
                                        dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = (mdeFrQty / mdeFactr);
                                    }
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
                        {
                            // A rate unit other than the product's own unit multiplies the rate by
                            // that unit's factor, recomputes the amount, then sets the unit back.
                            // Example: rate 5, factor 12 and quantity 3 give rate 60 and amount
                            // 180.
                            if (strUnitPerRate != "")
                                if (strUnitPerRate != pInfo.UnitId)
                                {
                                    if (mdeRate != 0)
                                    {
                                        mdeFactr = SPUnitConversion.UnitConversionRateView(strPrdCode, strUnitPerRate);
                                        dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = (mdeRate * mdeFactr);
                                        dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((mdeQty * mdeRate) * mdeFactr, 4);
                                    }
                                    dgvProduct.Rows[e.RowIndex].Cells["unitPerRate"].Value = pInfo.UnitId;
                                }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "freeQty")
                        {
                            if ((dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value.ToString()) != "")
                            {
                                DeliveryNoteDetails1Info Info = new DeliveryNoteDetails1Info();
                                Info = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(
                                    dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value.ToString(), strRejectionInIdToEdit);
                                // Free quantity is capped at the remaining free quantity of the
                                // delivery note line, in the same way as quantity.
                                if (mdeFrQty > Info.FreeQty)
                                {
                                    mdeFrQty = Info.FreeQty;
                                    dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = Info.FreeQty.ToString();
                                }
                            }
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "quantity")
                        {
                            if ((dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value.ToString()) != "")
                            {
                                DeliveryNoteDetails1Info Info = new DeliveryNoteDetails1Info();
                                Info = SPDeliveryNoteDetails1.DeliveryNoteDetails1ViewByDeliveryNoteDetails1IdWithRemaining(
                                    dgvProduct.Rows[e.RowIndex].Cells["deliveryNoteDtlsId"].Value.ToString(), strRejectionInIdToEdit);
                                // For a line taken from a delivery note, the quantity is capped at what
                                // is still unreturned on that delivery note line. The voucher being
                                // edited is passed so its own earlier lines are not counted
                                // against it. Example: 8 remaining and 10 typed gives 8. Writing
                                // the capped value raises this handler again.
                                if (mdeQty > Info.Qty)
                                {
                                    mdeQty = Info.Qty;
                                    dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = mdeQty;
                                }
                            }
                            // Amount is quantity times rate, rounded to 4 places, so free quantity
                            // is not charged. Example: 8 × 2.5 gives 20. The write raises this
                            // handler on the amount column, which refreshes the total.
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((mdeQty * mdeRate), 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "rate")
                        {
                            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round((mdeQty * mdeRate), 4);
                        }
                        else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
                        {
                            // Any amount change rebuilds the total label over the rows not marked
                            // 'x', so an incomplete row adds nothing until it is complete.
                            decimal mdeTotalAmount = 0;
                            foreach (DataGridViewRow item in dgvProduct.Rows)
                            {
                                if ((item.Cells["check"].Value == null ? "" : item.Cells["check"].Value.ToString()) != "x")
                                {
                                    if (item.Cells["amount"].Value != null)
                                        if (item.Cells["amount"].Value.ToString() != "")
                                        {
                                            mdeTotalAmount += decimal.Parse(item.Cells["amount"].Value.ToString());
                                        }
                                }
                            }
                            mdeTotalAmount = Math.Round(mdeTotalAmount, 4);
                            lblTotal.Text = mdeTotalAmount.ToString() + " " + cmbCurrency.Text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Before the user edits a product code cell while the grid has focus, the cell's
                // current code is kept in strPrdToClear.
                if (dgvProduct.Focused && dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name == "productCode")
                {
                    strPrdToClear = dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // A new row gets 'Details' in its button cell and the system Control colour in its
                // check cell. isRemove keeps that write from marking the new row incomplete.
                isRemove = true;
                dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
                dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
                isRemove = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking Details on a row with a product and read-only quantities opens the
                // location popup. The row index is stored first because the popup's result is
                // written back to the row at inCurrentRowIndex.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RI53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
        }
        #endregion
        #endregion
    }
}
