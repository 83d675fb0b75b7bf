/*
 * Runs a purchase invoice entry screen. Header fields and a product grid feed cell handlers that
 * recompute gross value, discount, net value, tax and amount. Totals are written to labels with
 * the currency name appended. Saving passes EverythingOk and then SaveOrEdit, which writes the
 * master row, detail rows, godown/batch rows, stock, ledger, additional cost, interest and party
 * balance records, each amount multiplied by the conversion rate for the voucher date. A CallFrom
 * method loads a saved invoice by id and switches the form to update mode. Flags such as
 * isValueChange, isRemove, isOrderOrReceiptFil and isEditFill mute handlers while code fills
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;

namespace ValtaTra
{
    internal partial class frmPurchaseInvoice : Form
    {
        #region Variables

        /// <summary>
        /// Data-access helpers are created once with the form and reused by every method. Most
        /// calls pass ids as strings and get back either info objects or DataTables that the form
        /// reads by column name or position.
        /// </summary>
        General objGeneral = new General();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        ComboValidation objComboValidation = new ComboValidation();
        DateValidation objDateValidation = new DateValidation();
        OtherDateValidationFunction objOtherDateValidation = new OtherDateValidationFunction();
        IntrestParameterSettingsSP Spinterest = new IntrestParameterSettingsSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ProductSP SPProduct = new ProductSP();
        PurchaseMasterSP SPPurchaseMaster = new PurchaseMasterSP();
        PurchaseDetails1SP SPPurchaseDetails1 = new PurchaseDetails1SP();
        PartyBalanceSP SPPartyBalance = new PartyBalanceSP();
        IntrestParameterDetailsSP SpInterestDetails = new IntrestParameterDetailsSP();
        MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();
        MaterialReceiptDetails1SP SPMaterialReceiptDetails1 = new MaterialReceiptDetails1SP();
        MaterialReceiptDetails2SP SPMaterialReceiptDetails2 = new MaterialReceiptDetails2SP();
        UnitConversionSP SPUnitConversion = new UnitConversionSP();
        CurrencyConversionSP SPCurrencyConversion = new CurrencyConversionSP();
        CheckUserPrivilege checkuserprivilege = new CheckUserPrivilege();
        PurchaseOrderMasterSP SPPurchaseOrderMaster = new PurchaseOrderMasterSP();
        CurrencySP SPCurrency = new CurrencySP();
        AdditionalCostSP SPAdditionalCost = new AdditionalCostSP();
        ProductDetailsSP SPProductDetails = new ProductDetailsSP();
        BatchSP SPBatch = new BatchSP();
        StockPostingSP SPStockPosting = new StockPostingSP();
        LedgerPostingSP SPLedgerPosting = new LedgerPostingSP();
        /// <summary>
        /// Product picker placed over the productCode cell while it is being edited.
        /// CommonInitialSettings creates it and adds it to the grid. CellBeginEdit shows and
        /// positions it, and CellEndEdit copies its SelectedValue into the cell and hides it again.
        /// Scrolling also hides it.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// References to the screen that opened this form. Only the one matching the CallFrom
        /// method used is set. CheckWhenQuiting re-enables and refreshes the first non-null
        /// reference, and ClearPurchaseInvoice closes several of them and sets them back to null.
        /// </summary>
        frmPurchaseInvoiceRegister objfrmPurchaseInvoiceRegister;
        rptPurchase objrptPurchase;
        frmVoucherSearch objVoucherSearch;
        PurchaseOrderDetails1SP SPPurchaseOrderDetails1 = new PurchaseOrderDetails1SP();
        /// <summary>
        /// Godown and batch rows for the products in the grid, matched to grid rows by the prdCode
        /// column. A null table, or one with no columns, means no details exist, and SaveOrEdit
        /// then writes one default detail row per product. The popup callback, the order and
        /// receipt loaders and PurchaseInvoiceView all replace or edit this table.
        /// </summary>
        DataTable dtblGdnAndBthDetails;
        /// <summary>
        /// Additional cost lines: costId, ledgerId, a decimal amount, branchId and BankAccount. The
        /// additional cost form hands back a whole table through CallFromAdditonalcost.
        /// AddtoAdditionalCostAndLedgerPost posts each row that has a ledger id.
        /// </summary>
        DataTable dtblAdditionalCost;
        PurchaseDetails2SP SPPurchaseDetails2 = new PurchaseDetails2SP();
        /// <summary>
        /// Counts Enter presses made one after another in the narration box. The second press moves
        /// focus to bill discount and resets the count, and any other key also resets it.
        /// </summary>
        int inKeyPrsCou = 0;
       
      
        /// <summary>
        /// Index of the next free slot in strArrOfRemove. It is reset to 0 together with the array
        /// in CommonInitialSettings.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Grid row whose godown/batch popup is open. dgvProduct_CellClick sets it, and
        /// PopUpGodownAndBatch and CallFromGodownAndBatchPopup read it, so the popup's rows go back
        /// to the row it was opened for.
        /// </summary>
        int inCurrentRowIndex = 0;
        /// <summary>
        /// Credit period text remembered when the box is entered. On leave, a different value
        /// rebuilds the interest table empty.
        /// </summary>
        string strCrdPeriod;
        rptProfitAndLossDetails objrptDetailed;
        rptCashFlow objrptCashFlow;
        rptTaxReport objTaxReport;
        rptBillPayable objrptBillPayable;
        rptDayBook objrptDayBook;
        /// <summary>
        /// True once the form has been opened through a CallFrom method. After a save or delete it
        /// makes the form close instead of clearing, and when closing it makes CheckWhenQuiting
        /// hand control back to the caller.
        /// </summary>
        bool isFromOther = false;
        /// <summary>
        /// True when the last SaveOrEdit call finished without an error.
        /// </summary>
        bool isSaveDone = false;
        /// <summary>
        /// Set in FormClosing so that PopUpGodownAndBatch and cmbTaxType_Leave skip their popups
        /// and messages while the form is closing.
        /// </summary>
        bool isFormClosing = false;
        /// <summary>
        /// True while the grid holds rows filled from an order or receipt, or from a saved invoice
        /// linked to one. When that link is then cleared, OrderClear and cmbOrderorReceiptNo_Leave
        /// queue the rows' detail ids for deletion and empty the grid.
        /// </summary>
        bool isFromOrder = false;
        /// <summary>
        /// Interest slabs with string columns LedgerId, From, To and Interest, filled from the
        /// interest parameter form or from the saved invoice. It is replaced by an empty table
        /// whenever the party, invoice date or credit period changes, so slabs entered for old
        /// values are dropped.
        /// </summary>
        DataTable dtblInterestParameter = new DataTable();
        /// <summary>
        /// Amount of the "Bill-Tax" row, which dgvTax_CellValueChanged computes from other taxes.
        /// CalcTotalAmt adds it to the grand total when the tax type is "Applicable to product".
        /// </summary>
        decimal dTaxOfPrdTax = 0;
        /// <summary>
        /// Bill-level tax that CalCurrtaxTotal computes from the item total. CalcTotalAmt adds it
        /// to the grand total when the tax type is "Applicable to bill".
        /// </summary>
        decimal dBillTax = 0;
        /// <summary>
        /// Ids of saved detail rows that have left the grid and must be deleted on update.
        /// SaveOrEdit deletes entries from index 0 up to the first null slot. The array has a fixed
        /// size of 100.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Id of the invoice being edited. An empty string means a new invoice, and SaveOrEdit, the
        /// privilege check and the confirmation text all branch on that.
        /// </summary>
        string strPurchaseInvoiceIdToEdit = "";
        /// <summary>
        /// Product code the cell held when editing began, set in CellBeginEdit. CellEndEdit
        /// compares against it to tell whether the product really changed before it resets the row
        /// and drops that product's godown/batch rows.
        /// </summary>
        string strPrdToClear = "";
        /// <summary>
        /// Invoice date remembered when the box is entered or an invoice is loaded.
        /// txtInvoiceDate_Leave compares against it so the interest table is reset only on a real
        /// change.
        /// </summary>
        string strDate = "";
        /// <summary>
        /// Interest parameter id found for the previous ledger when the party changes while slabs
        /// exist. On update, SaveOrEdit deletes those settings before writing new ones.
        /// </summary>
        string strParaId = "";
        /// <summary>
        /// Party selected when the new-ledger form was opened. DoWhenReturningFromAccountLedgerForm
        /// restores it when no new ledger comes back, or when the new id is not in the list.
        /// </summary>
        string strOldLedgerId = "";
        /// <summary>
        /// True while the order/receipt list is being rebound, or while a saved invoice is being
        /// loaded. While it is set, cmbOrderorReceiptNo_SelectedValueChanged does not refill the
        /// grid from the selected order or receipt.
        /// </summary>
        bool isOrderOrReceiptFil = false;
        /// <summary>
        /// One info object is reused for every godown/batch detail row that SaveOrEdit writes.
        /// AddtoStockPosting reads quantity, rate, godown, batch and receipt link from it, so it
        /// must be filled for the current row before each call.
        /// </summary>
        PurchaseDetails2Info InfoPurchaseDetails2 = new PurchaseDetails2Info();
        /// <summary>
        /// Set for each grid row in SaveOrEdit when no godown/batch rows exist for the product. The
        /// row then gets one default detail row and one stock posting.
        /// </summary>
        bool isDo = false;
        /// <summary>
        /// Id of the invoice last saved or updated, taken from the new row or from the edit id.
        /// </summary>
        string strPrintId = "";
        /// <summary>
        /// While true, CellValueChanged skips its completeness marking, so code that blanks a row
        /// or sets a row's style does not mark it "+"/"x".
        /// </summary>
        bool isRemove = false;
        TaxMasterSP SpTax = new TaxMasterSP();
        /// <summary>
        /// True for the whole of PurchaseInvoiceView. FillOrderDetails and
        /// FillMaterialReceiptDetails do nothing while it is set, so the loaded rows are not
        /// replaced by an order's remaining lines.
        /// </summary>
        bool isEditFill = false;
        /// <summary>
        /// When false, dgvProduct_CellValueChanged returns without doing anything. Code sets it
        /// false around its own cell writes so those writes do not recompute or re-mark the row.
        /// </summary>
        bool isValueChange = true;   
 
        #endregion
      
        #region Constructor
        /// <summary>
        /// Only builds the controls; data and settings are set in frmPurchaseInvoice_Load.
        /// </summary>
        public frmPurchaseInvoice()
        {
            InitializeComponent();
        }
        #endregion
        
        #region Functions

        #region General Functions


        /// <summary>
        /// Common function for set up settings at time of Saving.
        /// </summary>
        public void InitialSettingsForSave()
        {
            try
            {
                //Disabling delete button at time of save.
                btnDelete.Enabled = false;

                //Generate voucher number to be shown.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Purchase Invoice");

                //Assign current date to voucher date and show it.
                txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                // The text box and the picker are set together. SaveOrEdit and EverythingOk parse
                // the text box, not the picker, so the two must agree.
                dtpVoucherDate.Value = PublicVariables._currentDate;

                //Assign current date to invoice date and show it.
                txtInvoiceDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpInvoiceDate.Value = PublicVariables._currentDate;
            }
            catch (Exception ex)
            {
                // Each handler puts its own code, such as "PI1:", before the message so the
                // failing method can be identified. The error is shown and swallowed, so loading
                // goes on.
                DravitroMessage.Show("PI1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Common function for setup settings when form loaded.Setup in while saving as well as while editing.
        /// </summary>
        public void CommonInitialSettings()
        {
            try
            {
                //DateTimePicker Minimum and Maximum values to set.
                dtpVoucherDate.MinDate = PublicVariables._fromDate;
                // Restricts the picker to the financial year. Dates typed into the text box are
                // checked by DateValidationFunction on leave instead.
                dtpVoucherDate.MaxDate = PublicVariables._toDate;

                //Clear string array on deleted rows in the grid.
                strArrOfRemove = new string[100];
                // Runs on load and from ClearPurchaseInvoice, so detail ids queued for an earlier
                // invoice are not deleted when the next one is saved.
                inArrOfRemoveIndex = 0;

                //Creating object for multicolumncombobox containg product's details and adding it to gridcell.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                // Adding the picker to the grid's own controls makes the Location set in
                // CellBeginEdit from the cell rectangle relative to the grid.
                dgvProduct.Controls.Add(mcmbObj);

                //Adding items into tax type too.
                if (taxType.Items.Count == 0)
                {
                    // The guard stops repeated calls from ClearPurchaseInvoice from adding the two
                    // tax type choices again. Those same strings are compared in the amount
                    // formulas.
                    taxType.Items.AddRange(new object[2] { "Included",
                                                           "Excluded"});
                }
                
                 //Fill combo boxes.
                FillCashOrPartyCombo();
                // Fills the purchase account combo with ledgers under the group whose id is passed
                // to the fill helper.
                objTransactionsGeneralFill.FillLedgerUnderGroupCombo(cmbPurchaseAcc, "23");

                //Show "Purchase Account", a default purchase account.
                AccountLedgerInfo infoLedger = SpAccountLedger.AccountLedgerViewByName("Purchase Account");
                // Preselects the ledger found by this name, so a new invoice debits that account
                // unless the user picks another.
                cmbPurchaseAcc.SelectedValue = infoLedger.LedgerId;
                objTransactionsGeneralFill.FillCurrencyCombo(cmbCurrency);
                // "NA" is the value the rest of the form tests for: "NA" purchase mode hides the
                // order/receipt combo, and "NA" tax type hides the tax grid.
                cmbPurchaseMode.Text = "NA";
                cmbTaxType.Text = "NA";
                cmbOrderorReceiptNo.Visible = false;
                lblOrderReceipt.Visible = false;
                // The tax combo column gets its list before any row is added, so tax ids set on
                // rows later have matching entries.
                FillTaxInGrid();
                // Empty additional cost and interest tables for the new invoice, so lines from the
                // previous invoice are not posted again.
                CreateDataTableFroAdditionalCost();
                CreatingInterestDatatable();

                //Clear data grid.
                dgvProduct.Rows.Clear();

                //Check if setting is on.Hide if it's off.
                if (SettingsInfo._freeQuantity == false)
                {
                    // Only hidden. SaveOrEdit reads the free quantity cell only when this setting
                    // is on and writes 0 otherwise.
                    dgvProduct.Columns["freeQty"].Visible = false;
                }
                
                if (SettingsInfo._tax == false)
                {
                    cmbTaxType.Visible = false;
                    // With the tax column hidden, SaveOrEdit stores TaxId "1", TaxType "NA" and
                    // zero tax amount for every row.
                    dgvProduct.Columns["tax"].Visible = false;
                    dgvProduct.Columns["taxType"].Visible = false;
                    dgvProduct.Columns["taxAmt"].Visible = false;
                    // With dgvTax hidden, SavePurchaseLedgerPosting skips the tax ledger lines.
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                    lblTaxType.Visible = false;
                }

                if (SettingsInfo._multiCurrency == false)
                {
                    // Without multi-currency the combo stays locked; the party or the default sets
                    // the currency.
                    cmbCurrency.Enabled = false;
                }

                if (SettingsInfo._maintainGodown == false && SettingsInfo._maintainBatch == false)
                {
                    // Hides the Details button column. SaveOrEdit tests this column's visibility
                    // to decide whether quantities and rates come from the godown/batch rows or
                    // from the grid.
                    dgvProduct.Columns["godownOrBatch"].Visible = false;
                }

                //Focus fells into the voucher date.
                txtVoucherDate.Focus();
                // Puts the caret at the start of the voucher date so typing replaces the date from
                // its first character.
                txtVoucherDate.SelectionStart = 0;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Clear Order no, if changed.
        /// </summary>
        public void OrderClear()
        {
            // Called when the party changes or is blanked. Unbinding the list first drops order or
            // receipt numbers that belong to the previous party.
            try
            {
                //Null order or receipt number dropdown combo.
                cmbOrderorReceiptNo.DataSource = null;

                //Make currency enable if it is true in setting.
                if (SettingsInfo._multiCurrency == true)
                {
                    // The currency was locked when an order or receipt filled the grid. Unlocking
                    // lets the user choose again, but only when multi-currency is on.
                    cmbCurrency.Enabled = true;
                }

                //Clear Datagrid.
                if (isFromOrder == true)
                {
                    // Rows already saved carry a detailsId. They disappear from the grid here, so
                    // their ids are queued for SaveOrEdit to delete on update.
                    foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                    {
                        if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    // The godown/batch rows came with the order, so they go with the grid rows. A
                    // table with no columns counts as "no details" everywhere else.
                    dtblGdnAndBthDetails = new DataTable();
                    isFromOrder = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill cash or party combo.
        /// </summary>
        public void FillCashOrPartyCombo()
        {
            try
            {
                //Null cashorparty combo.
                cmbCashOrParty.DataSource = null;
                //Fill combo with accountledgers alone.
                DataTable dtbl = SpAccountLedger.AccountLedgerGetWithBalance();
                // Named before the rows (Mono raises SelectedValueChanged only then).
                cmbCashOrParty.DisplayMember = "ledgerName";
                cmbCashOrParty.ValueMember = "ledgerId";
                // Binds the ledger list returned with balances; DisplayMember and ValueMember name
                // its ledgerName and ledgerId columns.
                cmbCashOrParty.DataSource = dtbl;

                //Select cash as default.
                if (dtbl.Rows.Count > 0)
                {
                    cmbCashOrParty.DisplayMember = "ledgerName";
                    cmbCashOrParty.ValueMember = "ledgerId";
                    // Looks for a ledger named exactly "Cash". When none exists, no default
                    // selection is made here.
                    DataRow[] foundrow = dtbl.Select("ledgerName ='Cash'");
                    if (foundrow.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(foundrow);
                        // The matched row is copied into a DataSet to read it. The first column of
                        // that row becomes the selected value.
                        cmbCashOrParty.SelectedValue = ds.Tables[0].Rows[0].ItemArray[0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill Order number combo.
        /// </summary>
        public void FillOrderCombo()
        {
            try
            {
                //Checking Ledger id combo and null it.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    // During binding, SelectedValue or Text can still be the bound DataRowView
                    // itself. Comparing with its type name skips that passing state.
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        // The flag keeps cmbOrderorReceiptNo_SelectedValueChanged from loading
                        // order details while the list is rebound.
                        isOrderOrReceiptFil = true;
                        // The id of the invoice being edited is passed along with the party's
                        // ledger id; it is empty for a new invoice.
                        cmbOrderorReceiptNo.DataSource = SPPurchaseOrderMaster.GetOrderNoCorrespondingtoLedgerAndBranchByNotInCurrPI(cmbCashOrParty.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                        if (cmbOrderorReceiptNo.DataSource != null)
                        {
                            cmbOrderorReceiptNo.DisplayMember = "orderNo";
                            cmbOrderorReceiptNo.ValueMember = "orderMasterId";
                            // Nothing is selected after binding, so the user must pick an order.
                            // EverythingOk blocks save in "Against Order" mode until one is
                            // chosen.
                            cmbOrderorReceiptNo.SelectedIndex = -1;
                        }
                        isOrderOrReceiptFil = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill Material Receipt number combo.
        /// </summary>
        public void FillMaterialReceiptCombo()
        {
            // Same steps as FillOrderCombo, but lists material receipts and binds receiptNo and
            // receiptMasterId.
            try
            {
                //Checking Ledger id combo and null it.
                if (cmbCashOrParty.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                    {
                        isOrderOrReceiptFil = true;
                        cmbOrderorReceiptNo.DataSource = SPMaterialReceiptMaster.GetMaterialReceiptNoCorrespondingtoLedgerAndBranchByNotInCurrPI(cmbCashOrParty.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                        if (cmbOrderorReceiptNo.DataSource != null)
                        {
                            cmbOrderorReceiptNo.DisplayMember = "receiptNo";
                            cmbOrderorReceiptNo.ValueMember = "receiptMasterId";
                            cmbOrderorReceiptNo.SelectedIndex = -1;
                        }
                        isOrderOrReceiptFil = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI57:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Addtional Cost Functions

        /// <summary>
        /// Calling from additional cost. 
        /// </summary>
        /// <param name="dtbl">Datatable contaion additional cost</param>
        public void CallFromAdditonalcost(DataTable dtbl)
        {
            // Callback from the additional cost form, which was opened from btnAdditional_Click
            // while this form was disabled. The table passed in replaces the current one entirely.
            try
            {
                dtblAdditionalCost = dtbl;
                decimal _decAmt = 0;

                //Total amount from additional Cost.
                if (dtblAdditionalCost.Rows.Count > 0)
                {
                    // Compute sums the decimal amount column. Rows of 150 and 25.5 give 175.5,
                    // which is shown in txtAddtional.
                    _decAmt = decimal.Parse(dtblAdditionalCost.Compute("Sum(amount)", String.Empty).ToString());
                    txtAddtional.Text = _decAmt.ToString();
                }
                else
                {
                    // An empty table means no additional cost. The box is set to "0", not left
                    // blank, because CalcTotalAmt, EverythingOk and SaveOrEdit all parse it.
                    txtAddtional.Text = "0";
                }

                // The grand total changes with additional cost, so it is recomputed before control
                // returns to the user.
                CalcTotalAmt();

                //Enable form after closing additionalcost form.
                this.Enabled = true;
                // Re-enables and raises this form, which was disabled while the additional cost
                // form was open, and puts focus on narration.
                this.Activate();
                this.BringToFront();
                txtNarration.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI68:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Creation of additional cost deatils in the table structure. 
        /// </summary>
        public void CreateDataTableFroAdditionalCost()
        {
            try
            {
                // Only amount is typed as decimal, so Compute("Sum(amount)") adds numbers.
                // PurchaseInvoiceView fills costId, ledgerId and amount of this shape from the
                // saved rows.
                dtblAdditionalCost = new DataTable();
                DataColumn dtcol = new DataColumn("costId");
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("ledgerId");
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("amount", typeof(decimal));
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("branchId");
                dtblAdditionalCost.Columns.Add(dtcol);
                dtcol = new DataColumn("BankAccount");
                dtblAdditionalCost.Columns.Add(dtcol);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI70:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Key Pessed in ComboBox

        /// <summary>
        /// On pressing space bar dropdown the combo
        /// </summary>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // F4 opens the list of the focused combo box. Combo KeyDown handlers pass Space
                // presses here.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To entry datas to stock posting table
        /// </summary>
        /// <param name="StrPrd"> product id</param>
        /// <param name="strMaster">Purchase invoice master id</param>
        public void AddtoStockPosting(string StrPrd, string strMaster)
        {
            // Writes an inward stock line from InfoPurchaseDetails2 for one detail row. When the
            // row is tied to a material receipt line, it also posts an outward line against that
            // receipt, so goods already taken in by the receipt are not counted twice. Any failure
            // is shown and rethrown.
            try
            {
                //Set values to StockpostingInfo.
                StockPostingInfo InfoStockPosting = new StockPostingInfo();
                InfoStockPosting.BatchId = InfoPurchaseDetails2.BatchId;
                InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                InfoStockPosting.Extra1 = "";
                InfoStockPosting.Extra2 = "";
                InfoStockPosting.GodownId = InfoPurchaseDetails2.GodownId;
                // Free quantity also enters stock: Qty 10 with FreeQty 2 gives InwardQty 12.
                InfoStockPosting.InwardQty = InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty;
                InfoStockPosting.Optional = cbxOptional.Checked;
                InfoStockPosting.OutwardQty = 0;
                InfoStockPosting.ProductCode = StrPrd;
                // SaveOrEdit has already converted this rate to base currency with the invoice's
                // conversion rate.
                InfoStockPosting.Rate = InfoPurchaseDetails2.Rate;
                InfoStockPosting.UnitId = InfoPurchaseDetails2.UnitId;
                // The voucher number is the purchase master id. Update and delete remove stock
                // postings by this id and the "Purchase Invoice" type.
                InfoStockPosting.VoucherNo = strMaster;
                InfoStockPosting.VoucherType = "Purchase Invoice";

                //Add it to Stocpostingatble
                SPStockPosting.StockPostingAdd(InfoStockPosting);

                //Reduce purchase order qty and free qty.
                if (InfoPurchaseDetails2.ReceiptDetails2Id != "NA" && cmbOrderorReceiptNo.SelectedValue != null)
                {
                    // ReceiptDetails2Id is "NA" for rows without a receipt link. This call fetches
                    // the linked receipt line with the receipt detail id and this invoice's
                    // details1 id.
                    MaterialReceiptDetails2Info InfoMRD2 = new MaterialReceiptDetails2Info();
                    InfoMRD2 = SPMaterialReceiptDetails2.MRDetails2ViewByMRDetails2IdWithRemainingNotInCurrPI(InfoPurchaseDetails2.ReceiptDetails2Id, InfoPurchaseDetails2.PurchaseDetails1Id);
                    // Receipt quantity including its free quantity; it is the largest amount that
                    // can be reversed.
                    decimal decMRDQty = InfoMRD2.Qty + InfoMRD2.FreeQty;

                    // The same posting object is reused. Fields are set again and InwardQty is
                    // zeroed, so this line only moves stock out.
                    InfoStockPosting.BatchId = InfoPurchaseDetails2.BatchId;
                    InfoStockPosting.Date = DateTime.Parse(txtVoucherDate.Text);
                    InfoStockPosting.Extra1 = "";
                    InfoStockPosting.Extra2 = "";
                    InfoStockPosting.GodownId = InfoPurchaseDetails2.GodownId;
                    InfoStockPosting.ProductCode = StrPrd;
                    InfoStockPosting.UnitId = InfoPurchaseDetails2.UnitId;
                    InfoStockPosting.Optional = cbxOptional.Checked;
                    // Outward quantity is capped at the receipt's quantity. Invoice 12 against
                    // receipt 10 posts 10 outward; invoice 8 against receipt 10 posts 8.
                    if ((InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty) >= decMRDQty)
                        InfoStockPosting.OutwardQty = decMRDQty;
                    else
                        InfoStockPosting.OutwardQty = InfoPurchaseDetails2.Qty + InfoPurchaseDetails2.FreeQty;

                    InfoStockPosting.InwardQty = 0;

                    MaterialReceiptMasterInfo infoMR = SPMaterialReceiptMaster.MaterialReceiptMasterView(cmbOrderorReceiptNo.SelectedValue.ToString());
                    CurrencyConversionInfo infoCur = SPCurrencyConversion.CurrencyConversionView(infoMR.CurrecyConversionId);

                    // The receipt line's rate is in the receipt's currency; its own conversion
                    // rate turns it into base currency. For example 5 × 80 = 400.
                    InfoStockPosting.Rate = InfoMRD2.Rate * infoCur.Rate;
                    InfoStockPosting.VoucherNo = cmbOrderorReceiptNo.SelectedValue.ToString();
                    // Posted as a Material Receipt voucher, with this invoice as the reference, so
                    // the reversal can be found and deleted together with the invoice's postings.
                    InfoStockPosting.VoucherType = "Material Receipt";
                    InfoStockPosting.ReferenceNo = strMaster;
                    InfoStockPosting.ReferenceType = "Purchase Invoice";
                    SPStockPosting.StockPostingAddAgainst(InfoStockPosting);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown so SaveOrEdit stops at this row. Its own catch then shows PI9, and
                // isSaveDone stays false.
                throw;
            }
        }


        /// <summary>
        /// Check all the conditions to save in the datagridview
        /// </summary>
        public bool EverythingOk()
        {
            // Checks header fields in a fixed order and stops at the first failure, focusing that
            // control. It then checks the rows: it counts complete ones, offers to drop invalid
            // ones, and looks for repeated products. Finally it checks that the bill discount does
            // not exceed items plus additional cost. It returns false on any failure or exception.
            bool blnFlag = true;
            try
            {
                if (txtVoucherDate.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtVoucherDate.Focus();
                }
                else if (txtInvoiceNo.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Enter invoice number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtInvoiceNo.Focus();
                }
                else if (txtInvoiceDate.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select invoice date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtInvoiceDate.Focus();
                }
                else if (cmbCashOrParty.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select cash/party", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCashOrParty.Focus();
                }
                else if (txtCreditPeriod.Text == "")
                {
                    blnFlag = false;
                    DravitroMessage.Show("Enter credit period", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCreditPeriod.Focus();
                }
                else if (cmbPurchaseMode.Text == "Against Order" && cmbOrderorReceiptNo.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select order number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseMode.Text == "Against Receipt" && cmbOrderorReceiptNo.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select receipt number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseAcc.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select purchase account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.SelectedValue == null)
                {
                    blnFlag = false;
                    DravitroMessage.Show("Select currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbCurrency.Focus();
                }
                else if (SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId) == "")
                {
                    // Without a conversion rate for this currency, voucher date and branch,
                    // SaveOrEdit could not convert amounts, so save is blocked here.
                    blnFlag = false;
                    DravitroMessage.Show("Set coversion rate for currency", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    //Check no of non-blank rows in grid.
                    int inRows = 0;
                    // A row counts only when its header is set and is not "+". CellValueChanged
                    // writes "" for complete rows, so rows it has never marked, and the new-row
                    // placeholder, do not count.
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if (dr.HeaderCell.Value != null)
                            if (dr.HeaderCell.Value.ToString() != "+")
                                if (!dr.IsNewRow)
                                {
                                    inRows++;
                                }
                    }
                    // With no complete rows the else branch below refuses the save.
                    if (inRows > 0)
                    {
                        //Message to be given.
                        string strMsg = "Rows ";
                        //Row count to take no of rows to give message.
                        int inRowCount = 0;
                        //To save row index to be removed since we need to change tax values.
                        int inRemoveIndex = 0;
                        // Collects 1-based numbers of rows marked "+". Invalid rows at index 1 and
                        // 3 give "Rows 2, 4". The index of the first one is kept so it can be
                        // focused if the user declines.
                        foreach (DataGridViewRow row in dgvProduct.Rows)
                        {
                            if (row.HeaderCell.Value != null)
                                if (row.HeaderCell.Value.ToString() == "+")
                                {
                                    blnFlag = false;
                                    if (inRowCount == 0)
                                    {
                                        strMsg = strMsg + Convert.ToString(row.Index + 1);
                                        inRemoveIndex = row.Index;
                                        inRowCount = inRowCount + 1;
                                    }
                                    else
                                    {
                                        strMsg = strMsg + ", " + Convert.ToString(row.Index + 1);
                                    }
                                }
                        }
                        // Set when the user declines removing invalid rows. The duplicate check is
                        // then skipped, because the user is sent back to fix the row.
                        bool isJump = false;
                        if (blnFlag == false)
                        {
                            strMsg = strMsg + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strMsg, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {

                                // On Yes, invalid rows are dropped. Saved ones have their
                                // detailsId queued for deletion. The placeholder row cannot be
                                // removed from a grid, so it is blanked instead.
                                blnFlag = true;
                                //Remove invalid rows in grid.
                                for (int i = 0; i < dgvProduct.Rows.Count; i++)
                                {
                                    if ((dgvProduct.Rows[i].HeaderCell.Value == null ? "" : dgvProduct.Rows[i].HeaderCell.Value.ToString()) == "+")
                                    {
                                        if (dgvProduct.Rows[i].IsNewRow == false)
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
                                            dgvProduct.Rows[i].Cells["productCode"].Value = "";
                                            dgvProduct.Rows[i].Cells["productName"].Value = "";
                                            dgvProduct.Rows[i].Cells["rate"].Value = "";
                                            dgvProduct.Rows[i].Cells["amount"].Value = "";
                                            DataGridViewComboBoxCell cmbboxUnitQty = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i];
                                            DataGridViewComboBoxCell cmbboxUnitRate = (DataGridViewComboBoxCell)dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i];
                                            dgvProduct[dgvProduct.Columns["unitPerQty"].Index, i].Value = null;
                                            dgvProduct[dgvProduct.Columns["unitPerRate"].Index, i].Value = null;
                                            cmbboxUnitQty.DataSource = null;
                                            cmbboxUnitRate.DataSource = null;
                                            // isRemove keeps CellValueChanged from marking the row
                                            // "+" again while its header and check cell are
                                            // cleared.
                                            isRemove = true;
                                            dgvProduct.Rows[i].HeaderCell.Value = "";
                                            dgvProduct.Rows[i].Cells["check"].Value = "";
                                            isRemove = false;
                                        }
                                        // The index steps back so the same position is tested
                                        // again. After RemoveAt the next row has moved into it; a
                                        // blanked row now has an empty header and is passed over.
                                        i = i - 1;
                                    }
                                }
                                // Removed rows change the item total, so totals are recomputed
                                // before the checks go on.
                                CalcTotalAmt();
                            }
                            else
                            {
                                // The user kept the invalid rows. Focus goes to the grid and to
                                // the first problem cell of the first invalid row.
                                isJump = true;
                                dgvProduct.Focus();
                                // Checks in order: missing product, missing or zero quantity,
                                // missing quantity unit, missing or zero rate, then the rate unit.
                                // The first one found gets the selection.
                                if ((dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["productCode"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRemoveIndex].Cells["quantity"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["unitPerQty"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["rate"].Selected = true;
                                else if (decimal.Parse(dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == 0)
                                    dgvProduct.Rows[inRemoveIndex].Cells["rate"].Selected = true;
                                else if ((dgvProduct.Rows[inRemoveIndex].Cells["unitPerRate"].Value == null ? "" : dgvProduct.Rows[inRemoveIndex].Cells["rate"].Value.ToString()) == "")
                                    dgvProduct.Rows[inRemoveIndex].Cells["unitPerRate"].Selected = true;
                            }
                        }
                        // Duplicate check, run only when the user did not choose to go back and
                        // fix rows.
                        if (isJump == false)
                        {
                            //Check for duplicate entries.
                            foreach (DataGridViewRow row in dgvProduct.Rows)
                            {
                                // Compares every pair of rows by product code. The first repeat
                                // found shows one message, selects the second row of the pair and
                                // ends both loops.
                                foreach (DataGridViewRow row1 in dgvProduct.Rows)
                                {
                                    if (row.Index != row1.Index)
                                    {
                                        if (row.Cells["productCode"].Value != null && row1.Cells["productCode"].Value != null)
                                            if (row.Cells["productCode"].Value.ToString() != "" && row1.Cells["productCode"].Value.ToString() != "")
                                                if (row.Cells["productCode"].Value.ToString() == row1.Cells["productCode"].Value.ToString())
                                                {
                                                    blnFlag = false;
                                                    DravitroMessage.Show("Repeated entry of same product exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                                    dgvProduct.Focus();
                                                    row1.Cells["productCode"].Selected = true;
                                                    break;
                                                }
                                    }
                                }
                                if (blnFlag == false)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No complete row at all; the grid's first row is selected for entry.
                        DravitroMessage.Show("Can't save purchase invoice without atleast one product with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        blnFlag = false;
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                if (blnFlag == true)
                {
                    // Totals are read back from the labels by removing the currency name. "1000
                    // USD" with additional cost 50 gives 1050, so a bill discount of 1100 is
                    // refused.
                    decimal total = (decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim()) + decimal.Parse(txtAddtional.Text));
                    if (decimal.Parse(txtBillDis.Text) > total)
                    {
                        blnFlag = false;
                        DravitroMessage.Show("Bill discount cannot be greater than sum of total amount and additional cost", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an unparseable label, counts as a failed check.
                blnFlag = false;
                DravitroMessage.Show("PI8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return blnFlag;
        }
        #endregion
        #endregion


        #region Method for create datatable interestparameter

        public void CreatingInterestDatatable()
        {
            try
            {
                // Replaces the slab table with an empty one of four string columns.
                // DoInterestparameterSettings reads the columns by position: LedgerId, From, To,
                // Interest.
                dtblInterestParameter = new DataTable();
                DataColumn dtcol1 = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dtcol1);
                DataColumn dtcol2 = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dtcol2);
                DataColumn dtcol3 = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dtcol3);
                DataColumn dtcol4 = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dtcol4);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI65:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region ShowFormMethods

        public void CallFromGodownAndBatchPopup(DataTable dtblPrdDtls)
        {
            // Callback from the godown/batch popup with the rows for the product in row
            // inCurrentRowIndex. That product's old rows are replaced by the new ones, and the
            // quantities are summed into the grid row.
            try
            {
                // First use: the popup's table becomes the store, columns included.
                if (dtblGdnAndBthDetails == null || dtblGdnAndBthDetails.Columns.Count == 0)
                {
                    dtblGdnAndBthDetails = dtblPrdDtls;
                }
                else
                {
                    // Keeps the rows of all other products. Merging them through a DataSet gives a
                    // new table that has the same columns.
                    DataRow[] drModify = dtblGdnAndBthDetails.Select("prdCode <>'" + dgvProduct.Rows[inCurrentRowIndex].Cells["productCode"].Value.ToString() + "'");

                    if (drModify.Length > 0)
                    {
                        DataSet ds = new DataSet();
                        ds.Merge(drModify);
                        dtblGdnAndBthDetails = ds.Tables[0];
                    }
                    else
                    {
                        // No other product had rows, so the store starts empty; the Merge below
                        // brings in the popup's columns and rows.
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    // Adds this product's new rows to the store.
                    dtblGdnAndBthDetails.Merge(dtblPrdDtls);
                }
                if (dtblPrdDtls.Rows.Count > 0)
                {
                    decimal decQty = 0;
                    decimal decFreeQty = 0;
                    foreach (DataRow dr in dtblPrdDtls.Rows)
                    {
                        // Quantities add up across godowns and batches: 5 in one batch and 3 in
                        // another give quantity 8.
                        decQty += decimal.Parse(dr["qty"].ToString());
                        decFreeQty += decimal.Parse(dr["freeQty"].ToString());
                    }
                    dgvProduct.Rows[inCurrentRowIndex].Cells["quantity"].Value = decQty.ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["freeQty"].Value = decFreeQty.ToString();
                    // Discount percent and rate come from the first popup row only.
                    dgvProduct.Rows[inCurrentRowIndex].Cells["discountPer"].Value = dtblPrdDtls.Rows[0]["disPer"].ToString();
                    dgvProduct.Rows[inCurrentRowIndex].Cells["rate"].Value = dtblPrdDtls.Rows[0]["rate"].ToString();
                    DataGridViewCellEventArgs cellArg = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, inCurrentRowIndex);
                    // Writing quantity and rate fires CellValueChanged, which sets gv to quantity
                    // × rate. The direct end-edit call for discountPer then applies the discount
                    // and writes net value and amount.
                    dgvProduct_CellEndEdit(this, cellArg);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromPurchaseInvoiceRegister(frmPurchaseInvoiceRegister frm, string strPIMId)
        {
            try
            {
                // Opens a saved invoice for update. isOrderOrReceiptFil is held true across
                // PurchaseInvoiceView, so selecting the saved order or receipt does not refill the
                // grid from it. The caller is remembered so closing hands control back to it.
                isFromOther = true;
                objfrmPurchaseInvoiceRegister = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                // Delete is offered only for an invoice that already exists.
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
                // Captions mark update mode. btnClear then starts a new invoice, and btnSave_Click
                // asks "update" and checks the "Edit" privilege.
                btnClear.Text = "New";
                btnSave.Text = "Update";
                dgvProduct.ClearSelection();
                // The voucher date is read-only when PurchaseInvoiceView locked it for a
                // referenced invoice; focus is then left where it is.
                if (!txtVoucherDate.ReadOnly)
                {
                    txtVoucherDate.Focus();
                    txtVoucherDate.SelectionStart = 0;
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromPurchaseInvoiceReport(rptPurchase frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the purchase report as the
                // caller.
                isFromOther = true;
                objrptPurchase = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI81:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the detailed profit and loss
                // report as the caller.
                isFromOther = true;
                objrptDetailed = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromCashFlow(rptCashFlow frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the cash flow report as the
                // caller.
                isFromOther = true;
                objrptCashFlow = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromTaxReport(rptTaxReport frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the tax report as the
                // caller.
                isFromOther = true;
                objTaxReport = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromBillsPayabelReport(rptBillPayable frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the bills payable report as
                // the caller.
                isFromOther = true;
                objrptBillPayable = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromDayBook(rptDayBook frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the day book as the caller.
                isFromOther = true;
                objrptDayBook = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromVoucherSerach(frmVoucherSearch frm, string strPIMId)
        {
            try
            {
                // Same steps as CallFromPurchaseInvoiceRegister, with the voucher search as the
                // caller.
                isFromOther = true;
                objVoucherSearch = frm;
                strPurchaseInvoiceIdToEdit = strPIMId;
                btnDelete.Enabled = true;
                FillOrderCombo();
                isOrderOrReceiptFil = true;
                PurchaseInvoiceView();
                isOrderOrReceiptFil = false;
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CheckWhenQuiting()
        {
            try
            {
                // Runs while the form closes. If it was opened from another screen, that screen is
                // re-enabled, refreshed with FillGrid and raised. The checks run in a fixed order
                // (register, voucher search, detailed report, day book, purchase report, bills
                // payable, tax report, cash flow) and only the first non-null caller is handled.
                if (isFromOther)
                {
                    if (objfrmPurchaseInvoiceRegister != null)
                    {
                        objfrmPurchaseInvoiceRegister.Enabled = true;
                        objfrmPurchaseInvoiceRegister.Activate();
                        objfrmPurchaseInvoiceRegister.FillGrid();
                        objfrmPurchaseInvoiceRegister.BringToFront();
                    }
                    else if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Enabled = true;
                        objVoucherSearch.Activate();
                        objVoucherSearch.FillGrid();
                        objVoucherSearch.BringToFront();
                    }
                    else if (objrptDetailed != null)
                    {
                        objrptDetailed.Enabled = true;
                        objrptDetailed.Activate();
                        objrptDetailed.FillGrid();
                        objrptDetailed.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.Activate();
                        objrptDayBook.FillGrid();
                        objrptDayBook.BringToFront();
                    }
                    else if (objrptPurchase != null)
                    {
                        objrptPurchase.Enabled = true;
                        objrptPurchase.Activate();
                        objrptPurchase.FillGrid();
                        objrptPurchase.BringToFront();
                    }
                    else if (objrptBillPayable != null)
                    {
                        objrptBillPayable.Enabled = true;
                        objrptBillPayable.Activate();
                        objrptBillPayable.FillGrid();
                        objrptBillPayable.BringToFront();
                    }
                    else if (objTaxReport != null)
                    {
                        objTaxReport.Enabled = true;
                        objTaxReport.Activate();
                        objTaxReport.FillGrid();
                        objTaxReport.BringToFront();
                    }
                    else if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Enabled = true;
                        objrptCashFlow.Activate();
                        objrptCashFlow.FillGrid();
                        objrptCashFlow.BringToFront();

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CallFromInterestParameterForm(DataTable dtbl, bool isSave)
        {
            try
            {
                // Callback from the interest parameter form. The form is re-enabled in both cases,
                // but the table is replaced only when isSave is true, so closing without saving
                // keeps the previous slabs.
                this.Enabled = true;
                if (isSave)
                {
                    dtblInterestParameter = dtbl;
                }
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI66:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FunctionForRowValidation

        private void OkRowCkeckingInRowAdd(int inIndex)
        {
            // Runs on the row just above a newly added row. The row counts as complete only when
            // both product code and product name are non-empty. A null code throws and is ignored,
            // so it is not counted; a null name is replaced by "". Incomplete rows get header "+"
            // and check "x", which EverythingOk and SaveOrEdit treat as invalid.
            string strCode = "";
            string strName = "";
            int inCheck = 0;
            try
            {
                strCode = dgvProduct.Rows[inIndex].Cells["productCode"].Value.ToString();
                if (strCode != "")
                {
                    inCheck++;
                }
            }
            catch
            { }
            try
            {
                strName = dgvProduct.Rows[inIndex].Cells["productName"].Value.ToString();
                if (strName != "")
                {
                    inCheck++;
                }
            }
            catch
            {
                dgvProduct.Rows[inIndex].Cells["productName"].Value = "";
            }
            // Fewer than two filled fields marks the row invalid, with the "x" centred in the
            // check column.
            if (inCheck != 2)
            {
                dgvProduct.Rows[inIndex].HeaderCell.Value = "+";
                dgvProduct.Rows[inIndex].Cells["check"].Value = "x";
                dgvProduct["check", inIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        #endregion

        #region FunctionEvent


        private void frmPurchaseInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                // The voucher number and dates are set before the common setup, which then fills
                // combos and clears the grid.
                InitialSettingsForSave();
                // Freezing the check column keeps the "x" mark visible when the grid scrolls
                // sideways.
                dgvProduct.Columns["check"].Frozen = true;
                CommonInitialSettings();
                dgv.ComboCells(dgvProduct);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #region dgvProduct
        private void dgvProduct_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The editing text box is kept in TextBoxControl so the key-press handler can read
                // and rewrite its text. A KeyPress handler is attached each time an editor is
                // shown.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Digit filtering applies only to the quantity, free quantity, rate, discount
                // percent and discount columns, where any non-digit is blocked. The backspace and
                // point checks below run for every column.
                if (dgvProduct.CurrentCell != null)
                {
                    if (dgvProduct.CurrentCell.ColumnIndex != -1)
                    {
                        string columnName = dgvProduct.Columns[dgvProduct.CurrentCell.ColumnIndex].Name;
                        if (columnName == "quantity" || columnName == "freeQty" || columnName == "rate" || columnName == "discountPer" || columnName == "discount")
                        {
                            if (!(char.IsNumber(e.KeyChar)))
                            {
                                e.Handled = true;
                            }
                        }
                        //To allow backSpase key//
                        if (e.KeyChar == 8)
                        {
                            // Backspace arrives as character 8 and is let through even where the
                            // digit filter above blocked it.
                            e.Handled = false;
                        }
                        //To check "." presses more than once//
                        if (e.KeyChar == '.')
                        {
                            // A second point is refused. Otherwise the code appends the point
                            // itself, writing "0." into an empty box, and moves the caret to the
                            // end; in the numeric columns the key was already marked handled, so
                            // it appears only once.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PI36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region CashOrParty
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                // CheckCollection runs on the party box first. If the box ends up empty, any
                // order-based grid is cleared and the balance label resets to 0.00 in black.
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    OrderClear();
                    lblBalance.Text = "0.00";
                    lblBalance.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Currency

        private void cmbCurrency_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCurrency);
                if (cmbCurrency.SelectedValue == null)
                {
                    // With no valid currency chosen, the default currency id from PublicVariables
                    // is selected.
                    cmbCurrency.SelectedValue = PublicVariables._currencyId;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region VoucherDate


        private void txtVoucherDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // The validator may empty the text. An empty date falls back to the current date
                // in dd-MMM-yyyy, the format the save code parses.
                objDateValidation.DateValidationFunction(txtVoucherDate);
                if (txtVoucherDate.Text == "")
                {
                    txtVoucherDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region TextChanged

        private void cmbCurrency_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is trimmed to empty, so the combo does not keep blank text.
            if (cmbCurrency.Text.Trim() == "")
            {
                cmbCurrency.Text = cmbCurrency.Text.Trim();
            }
        }


        #endregion

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // Copies the picked date into the text box, which is the value the save code
                // parses, and returns focus to it.
                txtVoucherDate.Text = dtpVoucherDate.Value.ToString("dd-MMM-yyyy");
                txtVoucherDate.Focus();
                txtVoucherDate.SelectionStart = 0;
                txtVoucherDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region cmbCashOrParty

        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A party change always clears any order-based grid first. It then shows the
                // ledger's balance, currency and credit period, and refills the order or receipt
                // list for the new party.
                OrderClear();
                if ((cmbCashOrParty.SelectedIndex != -1))
                {
                    objGeneral.AssignCurrentBalance(cmbCashOrParty, lblBalance, PublicVariables._branchId);
                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView")
                        {
                            infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                            // Selecting the ledger's currency fires
                            // cmbCurrency_SelectedValueChanged, which rewrites the totals with the
                            // new currency name.
                            cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                            txtCreditPeriod.Text = infoAccountLedger.CreditPeriod.ToString();
                            // Before the slab table is reset, the saved interest setting id for
                            // the previous ledger (taken from the first slab row) is looked up
                            // into strParaId, so SaveOrEdit can delete it on update.
                            if (dtblInterestParameter.Rows.Count > 0)
                            {
                                strParaId = Spinterest.InterestParameterReferenceCheckForSave(strPurchaseInvoiceIdToEdit, "Purchase Invoice", dtblInterestParameter.Rows[0]["LedgerId"].ToString());
                            }
                            CreatingInterestDatatable();
                        }
                    }
                    // The order or receipt list is refilled for the new party only when a linked
                    // mode is active.
                    if (cmbPurchaseMode.Text == "Against Order")
                    {
                        FillOrderCombo();
                    }
                    else if (cmbPurchaseMode.Text == "Against Receipt")
                    {
                        FillMaterialReceiptCombo();
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        private void frmPurchaseInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {

                // Set before CheckWhenQuiting so Leave handlers that fire during closing skip
                // popups and messages.
                isFormClosing = true;
                CheckWhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace with an empty box, or with the caret at the start, moves focus back to
                // the nearest earlier control that can be edited. Enter moves to the next enabled
                // one. The other KeyDown handlers use the same forward and backward chain.
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbOrderorReceiptNo.Text.Trim() == "" || cmbOrderorReceiptNo.SelectionStart == 0)
                    {
                        if (cmbPurchaseMode.Enabled)
                        {
                            cmbPurchaseMode.Focus();
                        }
                        else if (!(txtCreditPeriod.ReadOnly))
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!(txtInvoiceDate.ReadOnly))
                        {
                            txtInvoiceDate.Focus();
                            txtInvoiceDate.SelectionStart = 0;
                            txtInvoiceDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtInvoiceNo.Focus();
                            txtInvoiceNo.SelectionStart = 0;
                            txtInvoiceNo.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter skips controls that are hidden or disabled and ends on the first
                    // product cell of the grid.
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTransportation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to bill discount; Enter moves on to the LR
                // number.
                if (e.KeyCode == Keys.Back)
                {
                    if (txtTransportation.Text.Trim() == "" || txtTransportation.SelectionStart == 0)
                    {
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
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
                DravitroMessage.Show("PI51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtLRNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace at the start goes back to transportation; Enter moves to the Save
                // button.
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
                DravitroMessage.Show("PI52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignored while the list is rebound or a saved invoice is loading. Only a real
                // order or receipt selection loads rows.
                if (!isOrderOrReceiptFil)
                {
                    if ((cmbOrderorReceiptNo.SelectedValue == null ? "" : cmbOrderorReceiptNo.SelectedValue.ToString()) != "")
                    {
                        if (cmbOrderorReceiptNo.SelectedValue.ToString() != "System.Data.DataRowView" && cmbOrderorReceiptNo.Text != "System.Data.DataRowView")
                        {
                            // Set before filling, so a later clear of the order also clears these
                            // rows.
                            isFromOrder = true;
                            if (cmbPurchaseMode.Text == "Against Order")
                            {
                                FillOrderDetails();
                            }
                            else
                            {
                                FillMaterialReceiptDetails();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbOrderorReceiptNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // When the order box is left empty, rows that came from an order or receipt are
                // queued for deletion and removed, and the currency goes back to the party's
                // currency or to the default.
                objComboValidation.CheckCollection(cmbOrderorReceiptNo);
                if (cmbOrderorReceiptNo.Text == "")
                {
                    if (SettingsInfo._multiCurrency)
                    {
                        cmbCurrency.Enabled = true;
                    }
                    // Only rows that came from an order are dropped; rows typed by hand stay.
                    if (isFromOrder)
                    {
                        foreach (DataGridViewRow dgvr in dgvProduct.Rows)
                        {
                            if ((dgvr.Cells["detailsId"].Value == null ? "" : dgvr.Cells["detailsId"].Value.ToString()) != "")
                            {
                                strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["detailsId"].Value.ToString();
                                inArrOfRemoveIndex++;
                            }
                        }
                        dgvProduct.Rows.Clear();
                        isFromOrder = false;
                        dtblGdnAndBthDetails = new DataTable();
                    }
                    AccountLedgerInfo infoAccountLedger;
                    if (cmbCashOrParty.SelectedValue != null)
                    {
                        infoAccountLedger = new AccountLedgerInfo();
                        infoAccountLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                        cmbCurrency.SelectedValue = infoAccountLedger.CurrencyId;
                    }
                    else
                    {
                        // The default currency is selected only if it is among the combo's rows.
                        // The cast expects the combo to be bound to a DataTable.
                        if (((DataTable)cmbCurrency.DataSource).Select("currencyId ='" + PublicVariables._currencyId + "'").Length > 0)
                        {
                            cmbCurrency.SelectedValue = PublicVariables._currencyId;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbPurchaseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Modes other than "NA" show the order/receipt combo with a matching label and refill
            // it for the current party. Choosing "NA" only hides the combo; rows already loaded
            // stay in the grid.
            if (cmbPurchaseMode.Text != "")
            {
                if (cmbPurchaseMode.Text == "NA")
                {
                    cmbOrderorReceiptNo.Visible = false;
                    lblOrderReceipt.Visible = false;
                }
                else
                {
                    cmbOrderorReceiptNo.Visible = true;
                    lblOrderReceipt.Visible = true;
                    if (cmbPurchaseMode.Text == "Against Order")
                    {
                        lblOrderReceipt.Text = "Order No :";
                        FillOrderCombo();
                    }
                    else
                    {
                        lblOrderReceipt.Text = "Receipt No :";
                        FillMaterialReceiptCombo();
                    }
                }
            }
        }

        private void txtInvoiceDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // The second argument false is passed to the date validator. An empty result falls
                // back to the current date.
                objOtherDateValidation.DateValidationFunction(txtInvoiceDate, false);
                if (txtInvoiceDate.Text == "")
                {
                    txtInvoiceDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                // btnInterest_Click takes the due date as invoice date plus credit period, so a
                // changed invoice date rebuilds the slab table empty.
                if (strDate != txtInvoiceDate.Text)
                {
                    strDate = txtInvoiceDate.Text;
                    CreatingInterestDatatable();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI59:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtCreditPeriod_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero credit period is shown as blank for typing. Unparseable text also blanks
                // the box.
                if (strCrdPeriod == "")
                {
                    strCrdPeriod = txtCreditPeriod.Text;
                }
                if (int.Parse(txtCreditPeriod.Text) == 0)
                {
                    txtCreditPeriod.Text = "";
                }
            }
            catch
            {
                txtCreditPeriod.Text = "";
            }
        }

        private void txtCreditPeriod_Leave(object sender, EventArgs e)
        {
            try
            {
                // Text that is not an integer, including an empty box, is replaced by the party's
                // credit period, or by "0" when no party is chosen.
                int.Parse(txtCreditPeriod.Text);
            }
            catch
            {
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    AccountLedgerInfo infoLedger = new AccountLedgerInfo();
                    infoLedger = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                    txtCreditPeriod.Text = infoLedger.CreditPeriod.ToString();

                }
                else
                {
                    txtCreditPeriod.Text = "0";
                }
            }
            // A changed credit period rebuilds the slab table, because the due date the slabs were
            // entered for has moved.
            if (strCrdPeriod != txtCreditPeriod.Text)
            {
                strCrdPeriod = txtCreditPeriod.Text;
                CreatingInterestDatatable();
            }
        }

        private void btnAdditional_Click(object sender, EventArgs e)
        {
            try
            {
                // The additional cost form opens only when the item total is non-zero; that total
                // is passed to it. This form stays disabled until CallFromAdditonalcost re-enables
                // it.
                decimal decPILedgerBillable = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                if (decPILedgerBillable != 0)
                {
                    this.Enabled = false;
                    frmAdditionalcost frm = new frmAdditionalcost();
                    frm.MdiParent = MDIValtaTra.MDIObj;
                    frm.WindowState = FormWindowState.Normal;
                    frm.Show();
                    frm.CallFromPIForm(this, dtblAdditionalCost, decPILedgerBillable);
                    frm.Activate();
                    frm.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Re-enabled on failure so the form is not left unusable.
                this.Enabled = true;
                DravitroMessage.Show("PI62:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            // Totals and the tax label carry the currency name, so a currency change rewrites
            // them.
            CalcTotalAmt();
            TaxTotal();
        }

        private void txtCreditPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits and backspace.
            IntigerFieldKeypress(sender, e);
        }

        private void txtBillDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            DecimalFieldKeypress(sender, e);
        }

        private void txtBillDis_Enter(object sender, EventArgs e)
        {
            try
            {
                // A zero bill discount is blanked for typing, and unparseable text is blanked as
                // well.
                if (decimal.Parse(txtBillDis.Text) == 0)
                {
                    txtBillDis.Text = "";
                }
            }
            catch
            {
                txtBillDis.Text = "";
            }
        }

        private void txtBillDis_Leave(object sender, EventArgs e)
        {
            try
            {
                // Invalid text becomes "0" before the totals are recomputed, because CalcTotalAmt
                // parses the box.
                decimal.Parse(txtBillDis.Text);
            }
            catch
            {
                txtBillDis.Text = "0";
            }
            CalcTotalAmt();
        }

        private void btnInterest_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the interest form only for a chosen party that passes
                // PartyandInterestCheck while the interest calculation setting is on.
                if ((cmbCashOrParty.SelectedValue == null ? "" : cmbCashOrParty.SelectedValue.ToString()) != "")
                {
                    if (SettingsInfo._interestCalculation && SpAccountLedger.PartyandInterestCheck(cmbCashOrParty.SelectedValue.ToString()))
                    {
                        // The due date is the invoice date plus the credit period in days; with a
                        // credit period of 30, it is 30 days after the invoice date.
                        DateTime dtInvoiceDate = DateTime.Parse(txtInvoiceDate.Text).AddDays(int.Parse(txtCreditPeriod.Text));
                        frmInterestParameters ObjfrmInterestParameters = new frmInterestParameters();
                        ObjfrmInterestParameters.MdiParent = MdiParent;
                        ObjfrmInterestParameters.CallThisFormFromPI(this, dtblInterestParameter, cmbCashOrParty.SelectedValue.ToString(), dtInvoiceDate);
                        // Disabled until CallFromInterestParameterForm re-enables it.
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI78:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtInvoiceDate_Enter(object sender, EventArgs e)
        {
            // Remembers the invoice date only when none is stored yet. ClearPurchaseInvoice
            // empties strDate so the next invoice records afresh.
            if (strDate == "")
            {
                strDate = txtInvoiceDate.Text;
            }
        }
        #endregion


        public void ColumnAdd()
        {
            try
            {
                // Builds an empty godown/batch table with the string columns that SaveOrEdit,
                // PopUpGodownAndBatch and the popup callback read by name. FillOrderDetails calls
                // it before adding one row per order line.
                this.dtblGdnAndBthDetails = new DataTable();
                this.dtblGdnAndBthDetails.Columns.Add("prdCode");
                this.dtblGdnAndBthDetails.Columns.Add("id");
                this.dtblGdnAndBthDetails.Columns.Add("modeId");
                this.dtblGdnAndBthDetails.Columns.Add("godown");
                this.dtblGdnAndBthDetails.Columns.Add("batch");
                this.dtblGdnAndBthDetails.Columns.Add("mfd");
                this.dtblGdnAndBthDetails.Columns.Add("expd");
                this.dtblGdnAndBthDetails.Columns.Add("qty");
                this.dtblGdnAndBthDetails.Columns.Add("freeQty");
                this.dtblGdnAndBthDetails.Columns.Add("unitPerQty");
                this.dtblGdnAndBthDetails.Columns.Add("rate");
                this.dtblGdnAndBthDetails.Columns.Add("unitPerRate");
                this.dtblGdnAndBthDetails.Columns.Add("disPer");
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI71:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void CalculateTaxAmtofProduct(int inRowIndex, decimal dNetValue)
        {
            try
            {
                // Runs only when the row has both a tax and a tax type. "Included": tax already
                // inside the net value, net × rate / (rate + 100), so net 118 at 18% gives 18.
                // "Excluded": net × rate / 100, so net 100 at 18% gives 18.
                if ((this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value == null ? "" : this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString()) != "")
                {
                    if ((this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value == null ? "" : this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString()) != "")
                    {
                        TaxMasterInfo infoTaxMasterView = this.SpTax.TaxMasterView(this.dgvProduct.Rows[inRowIndex].Cells["tax"].Value.ToString());
                        decimal num = new decimal(0);
                        // Any tax type other than "Included" uses the excluded formula.
                        if (this.dgvProduct.Rows[inRowIndex].Cells["taxType"].Value.ToString() == "Included")
                        {
                            num = (dNetValue * infoTaxMasterView.Rate) / (infoTaxMasterView.Rate + new decimal(100));
                        }
                        else
                        {
                            num = (dNetValue * infoTaxMasterView.Rate) / new decimal(100);
                        }
                        this.dgvProduct.Rows[inRowIndex].Cells["taxAmt"].Value = num.ToString();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI72:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void IntigerFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox btbTextBox = (TextBox)sender;
                // Characters above '/' and below ':' are the digits 0 to 9; together with
                // backspace they are the only keys let through. The cast throws for a sender that
                // is not a TextBox, which is caught as PI61.
                if (((e.KeyChar > '/') && (e.KeyChar < ':')) || (e.KeyChar == '\b'))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI61:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void AddtoAdditionalCostAndLedgerPost(string masterId, decimal dRate)
        {
            try
            {
                // Posts each additional cost line as a debit to its ledger and also records it in
                // the additional cost table, both times multiplied by dRate. Nothing is posted
                // when the table is empty or the amounts add up to zero.
                decimal num = new decimal(0);
                if (dtblAdditionalCost.Rows.Count > 0) 
                {
                    num = decimal.Parse(this.dtblAdditionalCost.Compute("Sum(amount)", string.Empty).ToString());
                }
                // The amounts may add up to zero even when rows exist; such a table posts nothing.
                if ((this.dtblAdditionalCost != null) && ((this.dtblAdditionalCost.Rows.Count != 0) && (num != new decimal(0))))
                {
                    LedgerPostingSP lSp = new LedgerPostingSP();
                    LedgerPostingInfo ledgerInfo = new LedgerPostingInfo();
                    ledgerInfo.VoucherType = "Purchase Invoice";
                    ledgerInfo.Extra1 = "";
                    ledgerInfo.Extra2 = "";
                    ledgerInfo.VoucherNo = masterId;
                    ledgerInfo.Optional = cbxOptional.Checked;
                    ledgerInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    ledgerInfo.BranchId = PublicVariables._branchId;
                    AdditionalCostSP additionalSp = new AdditionalCostSP();
                    AdditionalCostInfo additionalCostInfo = new AdditionalCostInfo();
                    additionalCostInfo.VoucherType = "Purchase Invoice";
                    additionalCostInfo.VoucherNo = masterId;
                    additionalCostInfo.Extra1 = "";
                    additionalCostInfo.Extra2 = "";
                    foreach (DataRow row in this.dtblAdditionalCost.Rows)
                    {
                        if ((row["ledgerId"] != null) && (row["ledgerId"].ToString().Trim() != ""))
                        {
                            ledgerInfo.LedgerId = row["ledgerId"].ToString();
                            ledgerInfo.Credit = new decimal(0);
                            try
                            {
                                // The line's amount in invoice currency times the conversion rate:
                                // 50 at rate 80 gives 4000.
                                ledgerInfo.Debit = decimal.Parse(row["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            lSp.LedgerPostingAdd1(ledgerInfo);

                            // The same line is recorded in the additional cost table under this
                            // voucher, so PurchaseInvoiceView can reload it and update can delete
                            // it.
                            additionalCostInfo.LedgerId = row["ledgerId"].ToString();
                            additionalCostInfo.BranchId = PublicVariables._branchId;
                            additionalCostInfo.Credit = new decimal(0);
                            additionalCostInfo.Debit = new decimal(0);
                            try
                            {
                                additionalCostInfo.Debit = decimal.Parse(row["amount"].ToString()) * dRate;
                            }
                            catch
                            {
                            }
                            additionalSp.AdditionalCostAdd(additionalCostInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show(exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown so SaveOrEdit stops and leaves isSaveDone false.
                throw;
            }
        }
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo, decimal dRate)
        {
            try
            {
                IntrestParameterSettingsInfo intrestParameterSettingsInfo = new IntrestParameterSettingsInfo();
                IntrestParameterDetailsInfo detailsInfo = new IntrestParameterDetailsInfo();
                string id = "";
                DataTable dtblIntrestParameterSettings = new DataTable();
                // Nothing is written without slabs. An existing setting for this voucher and
                // ledger is edited and its slab rows deleted; otherwise a new setting is added and
                // its id is read from the first column of the returned table. The slabs are then
                // written again.
                if (this.dtblInterestParameter.Rows.Count > 0)
                {
                    id = this.Spinterest.InterestParameterReferenceCheckForSave(voucherNo, "Purchase Invoice", strLedgerId);
                    intrestParameterSettingsInfo.VoucherNo = voucherNo;
                    intrestParameterSettingsInfo.VoucherType = "Purchase Invoice";
                    intrestParameterSettingsInfo.LedgerId = strLedgerId;
                    intrestParameterSettingsInfo.Date = DateTime.Parse(this.txtVoucherDate.Text);
                    intrestParameterSettingsInfo.Payable = false;
                    intrestParameterSettingsInfo.Optional = this.cbxOptional.Checked;
                    intrestParameterSettingsInfo.BranchId = PublicVariables._branchId;
                    intrestParameterSettingsInfo.Extra1 = "";
                    intrestParameterSettingsInfo.Extra2 = "";
                    // An empty id means no setting exists yet for this invoice and ledger.
                    if (id == "")
                        dtblIntrestParameterSettings = this.Spinterest.IntrestParameterSettingsAdd(intrestParameterSettingsInfo);
                    else
                    {
                        intrestParameterSettingsInfo.ParameterId = id;
                        this.Spinterest.IntrestParameterSettingsEdit(intrestParameterSettingsInfo);
                        this.SpInterestDetails.IntrestParameterDetailsDelete(intrestParameterSettingsInfo.ParameterId);
                    }
                    foreach (DataRow row in this.dtblInterestParameter.Rows)
                    {
                        // Only slabs for this ledger are written. Positions follow
                        // CreatingInterestDatatable: LedgerId, From, To, Interest.
                        if (row.ItemArray[0].ToString() == strLedgerId)
                        {
                            if (id == "")
                                detailsInfo.ParameterId = dtblIntrestParameterSettings.Rows[0].ItemArray[0].ToString();
                            else
                                detailsInfo.ParameterId = id;
                            detailsInfo.FromDate = DateTime.Parse(row.ItemArray[1].ToString());
                            detailsInfo.Todate = DateTime.Parse(row.ItemArray[2].ToString());
                            // The slab's interest value is multiplied by dRate, the invoice's
                            // conversion rate, like the amounts elsewhere in the save.
                            detailsInfo.Rate = decimal.Parse(row.ItemArray[3].ToString()) * dRate;
                            detailsInfo.Extra1 = "";
                            detailsInfo.Extra2 = "";
                            this.SpInterestDetails.IntrestParameterDetailsAdd(detailsInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Not rethrown: a failure here shows PI73 and SaveOrEdit goes on with the party
                // balance.
                DravitroMessage.Show("PI73:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void SaveOrEdit()
        {
            // Cleared first, so any failure below leaves it false and btnSave_Click keeps the
            // entries.
            isSaveDone = false;
            try
            {
                //Currency convrtn
                CurrencyInfo cInfo = SPCurrency.CurrencyView(cmbCurrency.SelectedValue.ToString());

                // Header values are copied from the controls; the text of dates and numbers must
                // parse, which EverythingOk and the Leave handlers try to ensure.
                PurchaseMasterInfo pim = new PurchaseMasterInfo();
                pim.InvoiceNo = txtVoucherNo.Text;
                pim.VendorInvoiceNo = txtInvoiceNo.Text;
                pim.Date = DateTime.Parse(txtVoucherDate.Text);
                pim.InvoiceDate = DateTime.Parse(txtInvoiceDate.Text);
                pim.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                pim.PurchaseAccount = cmbPurchaseAcc.SelectedValue.ToString();
                pim.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                pim.UserId = PublicVariables._currentUserId;
                pim.Narration = txtNarration.Text.Trim();

                //Currency convrtn
                pim.CurrecyConversionId = SPCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(cmbCurrency.SelectedValue.ToString(), DateTime.Parse(txtVoucherDate.Text), PublicVariables._branchId);
                // conInfo.Rate turns invoice-currency amounts into base currency: a grand total of
                // 100 at rate 80 is stored as 8000.
                CurrencyConversionInfo conInfo = SPCurrencyConversion.CurrencyConversionView(pim.CurrecyConversionId);

                // The grand total is read back from its label after removing the currency name, so
                // the label must hold a current total.
                pim.TotalAmount = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;


                pim.Optional = cbxOptional.Checked;
                pim.TaxType = cmbTaxType.Text;
                // Additional cost, bill discount and total tax are converted with the same rate.
                pim.AdditionalCost = decimal.Parse(txtAddtional.Text) * conInfo.Rate;
                pim.BillDiscount = decimal.Parse(txtBillDis.Text) * conInfo.Rate;
                pim.TotalTax = decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;
                // Two tax slots. In the code below, slot 1 takes the "Bill-Bill" tax in bill mode
                // and slot 2 the "Bill-Tax" row in product mode. An unused slot gets tax id "1"
                // and amount 0.
                if (cmbTaxType.Text == "NA")
                {
                    pim.TaxId2 = pim.TaxId1 = "1";
                    pim.TaxAmount1 = pim.TaxAmount2 = new decimal(0);
                }
                else
                {
                    // Scans the tax grid by calculating mode. Only a "Bill-Tax" row fills slot 2
                    // in product mode, and only a "Bill-Bill" row fills slot 1 in bill mode.
                    foreach (DataGridViewRow dgvr in dgvTax.Rows)
                    {
                        if (dgvr.Cells["mode"].Value != null)
                        {
                            if (this.cmbTaxType.Text == "Applicable to product")
                            {
                                pim.TaxId1 = "1";
                                pim.TaxAmount1 = new decimal(0);
                                if (dgvr.Cells["mode"].Value.ToString() == "Bill-Tax")
                                {
                                    pim.TaxId2 = dgvr.Cells["id"].Value.ToString();
                                    pim.TaxAmount2 = decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * conInfo.Rate;
                                }
                            }
                            else if (this.cmbTaxType.Text == "Applicable to bill")
                            {
                                pim.TaxId2 = "1";
                                pim.TaxAmount2 = new decimal(0);
                                if (dgvr.Cells["mode"].Value.ToString() == "Bill-Bill")
                                {
                                    pim.TaxId1 = dgvr.Cells["id"].Value.ToString();
                                    pim.TaxAmount1 = decimal.Parse(dgvr.Cells["amt"].Value.ToString()) * conInfo.Rate;
                                }
                            }
                        }
                    }
                    // A slot no row filled gets the same "1" and 0 defaults.
                    if (pim.TaxId2 == null)
                    {
                        pim.TaxId2 = "1";
                        pim.TaxAmount2 = new decimal(0);
                    }
                    if (pim.TaxId1 == null)
                    {
                        pim.TaxId1 = "1";
                        pim.TaxAmount1 = new decimal(0);
                    }
                }
                pim.Extra1 = "";
                pim.Extra2 = "";
                pim.LrNo = txtLRNo.Text.Trim();
                pim.TransportCompany = txtTransportation.Text.Trim();
                // Stores the order or receipt id according to the mode; the other one, or both,
                // are "NA", the value used throughout for no link.
                if (this.cmbPurchaseMode.Text == "Against Order")
                {
                    pim.ReceiptMasterId = "NA";
                    pim.OrderMasterId = this.cmbOrderorReceiptNo.SelectedValue == null ? "" : this.cmbOrderorReceiptNo.SelectedValue.ToString();
                }
                else if (this.cmbPurchaseMode.Text == "Against Receipt")
                {
                    pim.OrderMasterId = "NA";
                    pim.ReceiptMasterId = this.cmbOrderorReceiptNo.SelectedValue == null ? "" : this.cmbOrderorReceiptNo.SelectedValue.ToString();
                }
                else
                {
                    pim.ReceiptMasterId = "NA";
                    pim.OrderMasterId = "NA";
                }
                DataTable dtbl = new DataTable();
                // For a new invoice, the returned table holds the new id in column 0 and the
                // voucher number actually used in column 1.
                if (this.strPurchaseInvoiceIdToEdit == "")
                    dtbl = this.SPPurchaseMaster.PurchaseMasterAdd(pim);
                else
                {
                    pim.PurchaseMasterId = this.strPurchaseInvoiceIdToEdit;
                    this.SPPurchaseMaster.PurchaseMasterEdit(pim);
                    // On update, saved godown/batch rows that are no longer in
                    // dtblGdnAndBthDetails are deleted. Every id still held is filtered out of the
                    // saved list, and what remains is deleted. Saved A, B, C with A and C still
                    // held leaves B to delete.
                    DataTable dtblPDetailsGdnandBth = this.SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterId(this.strPurchaseInvoiceIdToEdit);
                    if (this.dtblGdnAndBthDetails.Rows.Count > 0)
                    {
                        foreach (DataRow row in this.dtblGdnAndBthDetails.Rows)
                        {
                            if (row["id"].ToString() != "")
                            {
                                DataRow[] dr = dtblPDetailsGdnandBth.Select("id <>'" + row["id"].ToString().Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dr);
                                    dtblPDetailsGdnandBth = ds.Tables[0];
                                }
                                else
                                    dtblPDetailsGdnandBth.Rows.Clear();
                            }
                        }
                    }
                    // Deletes the saved detail rows that no longer exist on the form.
                    if (dtblPDetailsGdnandBth.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtblPDetailsGdnandBth.Rows)
                        {
                            SPPurchaseDetails2.PurchaseDetails2Delete(row["id"].ToString());
                        }
                    }
                }
                PurchaseDetails1Info pdils = new PurchaseDetails1Info();
                if (strPurchaseInvoiceIdToEdit == "")
                {
                    // The new id is used for the details and postings below, and kept as the print
                    // id.
                    strPrintId = dtbl.Rows[0].ItemArray[0].ToString();
                    pdils.PurchaseMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                else
                {
                    // On update, all stock, ledger, additional cost and party balance records of
                    // this invoice are deleted, then written again below from the form's current
                    // state.
                    this.SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice", PublicVariables._branchId);
                    this.SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    this.SPAdditionalCost.AdditionalCostDeleteByVcouherTypeAndVoucherNo("Purchase Invoice", this.strPurchaseInvoiceIdToEdit);
                    this.SPPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    // strParaId is set only when the party changed while slabs existed; that
                    // ledger's interest settings are deleted.
                    if (this.strParaId != "")
                    {
                        this.Spinterest.IntrestParameterSettingsDelete(this.strParaId, "Purchase Invoice");
                    }
                    // Deletes the detail rows queued by removals, up to the first empty slot.
                    for (int i = 0; this.strArrOfRemove[i] != null; i++)
                    {
                        this.SPPurchaseDetails1.PurchaseDetails1Delete(this.strArrOfRemove[i]);
                    }
                    pdils.PurchaseMasterId = this.strPurchaseInvoiceIdToEdit;
                    strPrintId = this.strPurchaseInvoiceIdToEdit;
                }
                pdils.Extra1 = "";
                pdils.Extra2 = "";
                // Each grid row whose check cell is set and not "x", other than the placeholder,
                // becomes a details1 row. A row whose check cell is null is skipped.
                foreach (DataGridViewRow gr in this.dgvProduct.Rows)
                {
                    if (gr.Cells["check"].Value != null)
                        if (gr.Cells["check"].Value.ToString() != "x")
                        {
                            if (!gr.IsNewRow)
                            {
                                // The hidden orderDtlsId cell holds the order line id or the
                                // receipt line id, depending on the mode; the other field gets
                                // "NA".
                                if (this.cmbPurchaseMode.Text == "Against Order")
                                {
                                    pdils.OrderDetails1Id = gr.Cells["orderDtlsId"].Value == null ? "" : gr.Cells["orderDtlsId"].Value.ToString();
                                    pdils.ReceiptDetails1Id = "NA";
                                }
                                else if (this.cmbPurchaseMode.Text == "Against Receipt")
                                {
                                    pdils.ReceiptDetails1Id = gr.Cells["orderDtlsId"].Value == null ? "" : gr.Cells["orderDtlsId"].Value.ToString();
                                    pdils.OrderDetails1Id = "NA";
                                }
                                else
                                {
                                    pdils.OrderDetails1Id = "NA";
                                    pdils.ReceiptDetails1Id = "NA";
                                }
                                pdils.ProductCode = gr.Cells["productCode"].Value.ToString();
                                // The product's branch details are loaded so the purchase rate
                                // stored there can be updated to this invoice's rate.
                                ProductDetailsInfo pdInfo = this.SPProductDetails.ProductDetailsViewByBranch(pdils.ProductCode);
                                pdils.Qty = decimal.Parse(gr.Cells["quantity"].Value.ToString());
                                if (SettingsInfo._freeQuantity)
                                    pdils.FreeQty = decimal.Parse(gr.Cells["freeQty"].Value.ToString());
                                else
                                    pdils.FreeQty = new decimal(0);
                                pdils.UnitId = gr.Cells["unitPerQty"].Value.ToString();
                                // Row rate in base currency: 12.5 at rate 80 is 1000.
                                pdils.Rate = decimal.Parse(gr.Cells["rate"].Value.ToString()) * conInfo.Rate;
                                //Update rate to pdinfo
                                pdInfo.PurchaseRate = pdils.Rate;
                                // Writes the converted rate back as the product's purchase rate,
                                // once for each saved row.
                                this.SPProductDetails.ProductDetailsEdit(pdInfo);
                                pdils.GrossAmount = decimal.Parse(gr.Cells["gv"].Value.ToString()) * conInfo.Rate;
                                pdils.DiscountPercentage = decimal.Parse(gr.Cells["discountPer"].Value.ToString());
                                pdils.NetAmount = decimal.Parse(gr.Cells["netValue"].Value.ToString()) * conInfo.Rate;
                                // The tax column's visibility decides whether row tax is saved.
                                // When hidden, "1", "NA" and 0 are written.
                                if (this.dgvProduct.Columns["tax"].Visible)
                                {
                                    pdils.TaxId = gr.Cells["tax"].Value.ToString();
                                    string taxType = gr.Cells["taxType"].Value == null ? "NA" : gr.Cells["taxType"].Value.ToString();
                                    // An empty or null tax type is saved as "NA".
                                    pdils.TaxType = taxType == "" ? "NA" : taxType;
                                    pdils.TaxAmount = decimal.Parse(gr.Cells["taxAmt"].Value.ToString()) * conInfo.Rate;
                                }
                                else
                                {
                                    pdils.TaxId = "1";
                                    pdils.TaxType = "NA";
                                    pdils.TaxAmount = new decimal(0);
                                }
                                pdils.Amount = decimal.Parse(gr.Cells["amount"].Value.ToString()) * conInfo.Rate;
                                string purchaseDetails1Id = "";
                                // A row without a detailsId is new, and Add returns its id. A row
                                // that has one is edited in place.
                                if ((gr.Cells["detailsId"].Value == null ? "" : gr.Cells["detailsId"].Value.ToString()) == "")
                                {
                                    purchaseDetails1Id = this.SPPurchaseDetails1.PurchaseDetails1Add(pdils);
                                }
                                else
                                {
                                    pdils.PurchaseDetails1Id = purchaseDetails1Id = gr.Cells["detailsId"].Value.ToString();
                                    this.SPPurchaseDetails1.PurchaseDetails1Edit(pdils);
                                }
                                //Details 2 adding
                                this.InfoPurchaseDetails2.Extra1 = "";
                                this.InfoPurchaseDetails2.Extra2 = "";
                                // Every godown/batch detail row written below links to this
                                // details1 id.
                                this.InfoPurchaseDetails2.PurchaseDetails1Id = purchaseDetails1Id;
                                this.InfoPurchaseDetails2.UnitId = pdils.UnitId;
                                // When godown/batch rows exist for this product, one detail row
                                // and one stock posting are written per row. Otherwise isDo makes
                                // the default path below write a single row.
                                if ((this.dtblGdnAndBthDetails != null) && (this.dtblGdnAndBthDetails.Columns.Count > 0))
                                {
                                    if (this.dtblGdnAndBthDetails.Select("prdCode ='" + pdils.ProductCode.Replace("'", "''") + "'").Length > 0)
                                    {
                                        this.isDo = false;
                                        foreach (DataRow row in this.dtblGdnAndBthDetails.Rows)
                                        {
                                            if (row["prdCode"].ToString() == pdils.ProductCode)
                                            {
                                                // A read-only quantity cell means the row is filled
                                                // through the popup (set in CellValueChanged). Each
                                                // popup row's own rate, quantity and discount are
                                                // then used. Otherwise the grid row's values are
                                                // used for every godown row.
                                                if ((this.dgvProduct.Columns["godownOrBatch"].Visible) && gr.Cells["quantity"].ReadOnly)
                                                {
                                                    this.InfoPurchaseDetails2.Rate = decimal.Parse(row["rate"].ToString()) * conInfo.Rate;
                                                    this.InfoPurchaseDetails2.Qty = decimal.Parse(row["qty"].ToString());
                                                    this.InfoPurchaseDetails2.FreeQty = decimal.Parse(row["freeQty"].ToString() == "" ? "0" : row["freeQty"].ToString());
                                                    this.InfoPurchaseDetails2.DiscountPercentage = decimal.Parse(row["disPer"].ToString());
                                                }
                                                else
                                                {
                                                    this.InfoPurchaseDetails2.Rate = pdils.Rate;
                                                    this.InfoPurchaseDetails2.Qty = pdils.Qty;
                                                    this.InfoPurchaseDetails2.FreeQty = pdils.FreeQty;
                                                    this.InfoPurchaseDetails2.DiscountPercentage = pdils.DiscountPercentage;
                                                }
                                                // Blank values fall back to "NA" for the receipt
                                                // link and to "Primary Location" for the godown.
                                                this.InfoPurchaseDetails2.ReceiptDetails2Id = row["modeId"].ToString() == "" ? "NA" : row["modeId"].ToString();
                                                this.InfoPurchaseDetails2.GodownId = row["godown"].ToString() == "" ? "Primary Location" : row["godown"].ToString();
                                                // A batch name is saved or looked up and its id
                                                // used. The name "NA" has no dates, so both dates
                                                // get the same fixed value parsed from a literal.
                                                if (row["batch"].ToString() != "")
                                                {
                                                    BatchInfo bInfo = new BatchInfo();
                                                    bInfo.BatchName = row["batch"].ToString();
                                                    if (bInfo.BatchName != "NA")
                                                    {
                                                        bInfo.Mfd = DateTime.Parse(row["mfd"].ToString());
                                                        bInfo.Expd = DateTime.Parse(row["expd"].ToString());
                                                    }
                                                    else
                                                    {
                                                        bInfo.Mfd = DateTime.Parse("1/1/1753");
                                                        bInfo.Expd = DateTime.Parse("1/1/1753");
                                                    }
                                                    bInfo.Extra1 = "";
                                                    bInfo.Extra2 = "";
                                                    this.InfoPurchaseDetails2.BatchId = this.SPBatch.BatchSaveorEditandGetId(bInfo);
                                                }
                                                else
                                                    this.InfoPurchaseDetails2.BatchId = "1";
                                                // Amount is rate × quantity, without discount: 20 ×
                                                // 5 = 100.
                                                this.InfoPurchaseDetails2.Amount = this.InfoPurchaseDetails2.Rate * this.InfoPurchaseDetails2.Qty;
                                                // A popup row without an id is new; a row that has
                                                // one edits the saved detail row.
                                                if (row["id"].ToString() == "")
                                                {
                                                    this.SPPurchaseDetails2.PurchaseDetails2Add(this.InfoPurchaseDetails2);
                                                }
                                                else
                                                {
                                                    this.InfoPurchaseDetails2.PurchaseDetails2Id = row["id"].ToString();
                                                    this.SPPurchaseDetails2.PurchaseDetails2Edit(this.InfoPurchaseDetails2);
                                                }
                                                // Stock is posted once for each godown/batch row,
                                                // from the values just put into
                                                // InfoPurchaseDetails2.
                                                this.AddtoStockPosting(pdils.ProductCode, pdils.PurchaseMasterId);
                                            }
                                        }
                                    }
                                    else
                                        this.isDo = true;
                                }
                                else
                                    this.isDo = true;
                                // Default path: one detail row in "Primary Location" with batch
                                // "1", using the grid values and the row's amount.
                                if (this.isDo)
                                {
                                    this.InfoPurchaseDetails2.Rate = pdils.Rate;
                                    this.InfoPurchaseDetails2.Qty = pdils.Qty;
                                    this.InfoPurchaseDetails2.FreeQty = pdils.FreeQty;
                                    this.InfoPurchaseDetails2.ReceiptDetails2Id = "NA";
                                    this.InfoPurchaseDetails2.DiscountPercentage = pdils.DiscountPercentage;
                                    this.InfoPurchaseDetails2.GodownId = "Primary Location";
                                    this.InfoPurchaseDetails2.BatchId = "1";
                                    this.InfoPurchaseDetails2.Amount = pdils.Amount;
                                    this.SPPurchaseDetails2.PurchaseDetails2Add(this.InfoPurchaseDetails2);
                                    this.AddtoStockPosting(pdils.ProductCode, pdils.PurchaseMasterId);
                                }
                            }
                        }
                }
                //LedgerPosting
                this.SavePurchaseLedgerPosting(pdils.PurchaseMasterId, conInfo.Rate);
                // Party and purchase postings come first; additional cost lines then add their own
                // debits.
                this.AddtoAdditionalCostAndLedgerPost(pdils.PurchaseMasterId, conInfo.Rate);
                // The ledger's flags decide two extra records: interest slabs when the ledger has
                // interest and the setting is on, and a party balance entry when bill-by-bill
                // applies.
                AccountLedgerInfo lInfo = SpAccountLedger.AccountLedgerView(cmbCashOrParty.SelectedValue.ToString());
                if (lInfo.InterestOrNot && SettingsInfo._interestCalculation)
                    this.DoInterestparameterSettings(cmbCashOrParty.SelectedValue.ToString(), pdils.PurchaseMasterId, conInfo.Rate);
                // Bill-by-bill ledgers get a "New" reference credited with the converted grand
                // total.
                if (lInfo.BillByBill && SettingsInfo._billByBill)
                {
                    PartyBalanceInfo pbInfo = new PartyBalanceInfo();
                    pbInfo.AgainstvoucherNo = "NA";
                    pbInfo.AgainstVoucherType = "NA";
                    pbInfo.BranchId = PublicVariables._branchId;


                    //Amount conversion
                    pbInfo.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) * conInfo.Rate;

                    // Credit period and conversion id are stored with the balance entry along with
                    // the amount.
                    pbInfo.Debit = new decimal(0);
                    pbInfo.CreditPeriod = int.Parse(txtCreditPeriod.Text);
                    pbInfo.CurrencyConversionId = conInfo.CurrecyConversionId;
                    pbInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                    pbInfo.Extra1 = "";
                    pbInfo.Extra2 = "";
                    pbInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                    pbInfo.Optional = cbxOptional.Checked;
                    pbInfo.ReferenceType = "New";
                    pbInfo.VoucherNo = pdils.PurchaseMasterId;
                    pbInfo.VoucherType = "Purchase Invoice";
                    SPPartyBalance.PartyBalanceAdd(pbInfo);
                }
                // Set only after every posting call has returned. The messages below do not change
                // it.
                isSaveDone = true;
                if (this.strPurchaseInvoiceIdToEdit == "")
                {
                    // For a new invoice, a voucher number in the returned row that differs from
                    // the one shown is reported to the user.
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
            catch (Exception exception)
            {
                // Errors, including those rethrown by the posting helpers, end here with PI9, and
                // isSaveDone stays false.
                DravitroMessage.Show("PI9:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SavePurchaseLedgerPosting(string strPIMId, decimal dConRate)
        {
            try
            {
                // Credits the party with the grand total and debits the purchase account with
                // grand total minus additional cost minus tax, then debits each non-zero tax
                // ledger. Grand 1230 with additional 50 and tax 180 gives party credit 1230,
                // purchase debit 1000 and tax debit 180. The additional cost lines posted later
                // supply the last 50.
                LedgerPostingInfo lpInfo = new LedgerPostingInfo();
                lpInfo.VoucherNo = strPIMId;
                lpInfo.VoucherType = "Purchase Invoice";
                lpInfo.Date = DateTime.Parse(txtVoucherDate.Text);
                lpInfo.Optional = cbxOptional.Checked;
                lpInfo.LedgerId = cmbCashOrParty.SelectedValue.ToString();
                lpInfo.Credit = decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) *dConRate;
                lpInfo.Debit = new decimal(0);
                lpInfo.Extra1 = "";
                lpInfo.Extra2 = "";
                this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                // The same info object is reused; only ledger, debit and credit change.
                lpInfo.LedgerId = this.cmbPurchaseAcc.SelectedValue.ToString();
                lpInfo.Debit = (decimal.Parse(lblGrand.Text.Replace(cmbCurrency.Text, "").Trim()) - decimal.Parse(txtAddtional.Text) - decimal.Parse(lblTaxAmt.Text.Replace(cmbCurrency.Text, "").Trim())) *dConRate;
                lpInfo.Credit = new decimal(0);
                this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                // Tax ledger lines are written only while the tax grid is visible, that is, when
                // the tax type is not "NA".
                if (this.dgvTax.Visible)
                {
                    foreach (DataGridViewRow gr in this.dgvTax.Rows)
                    {
                        if (decimal.Parse(gr.Cells["amt"].Value.ToString()) != new decimal(0))
                        {
                            lpInfo.LedgerId = gr.Cells["ledgerId"].Value.ToString();
                            lpInfo.Debit = decimal.Parse(gr.Cells["amt"].Value.ToString()) * dConRate;
                            lpInfo.Credit = new decimal(0);
                            this.SPLedgerPosting.LedgerPostingAdd(lpInfo);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI67" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown so SaveOrEdit stops and leaves isSaveDone false.
                throw;
            }
        }

        //to remove a row in datagriview

        public void RemoveRow()
        {
            try
            {
                // A row loaded with refer "y" cannot be removed. Otherwise a saved row (one with a
                // detailsId) is checked against the database, and if nothing refers to it, its id
                // is queued for deletion. Rows whose refer cell is null skip these checks.
                bool removeable = true;
                int colIndex = this.dgvProduct.CurrentCell.ColumnIndex;
                if (!this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].IsNewRow)
                {
                    if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value != null)
                    {
                        if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["refer"].Value.ToString() == "y")
                        {
                            removeable = false;
                        }
                        else
                        {
                            if ((this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value == null ? "" : this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()) != "")
                            {
                                if (this.SPPurchaseDetails1.PurchaseDetails1ReferenceCheck(this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString()))
                                {
                                    removeable = false;
                                }
                                else
                                {
                                    this.strArrOfRemove[this.inArrOfRemoveIndex] = this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
                                    this.inArrOfRemoveIndex++;
                                }
                            }
                        }
                    }
                    if (removeable)
                    {
                        // The removed product's godown/batch rows go too; rows of other products
                        // are kept.
                        if ((this.dtblGdnAndBthDetails != null) && (this.dtblGdnAndBthDetails.Columns.Count > 0))
                        {
                            if (this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value != null)
                            {
                                DataRow[] dr = this.dtblGdnAndBthDetails.Select("prdCode <>'" + this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value.ToString().Replace("'", "''") + "'");
                                if (dr.Length > 0)
                                {
                                    DataSet ds = new DataSet();
                                    ds.Merge(dr);
                                    this.dtblGdnAndBthDetails = ds.Tables[0];
                                }
                                else
                                    this.dtblGdnAndBthDetails = new DataTable();
                            }
                        }
                        // After removal, the same column is selected in whichever row became
                        // current.
                        this.dgvProduct.Rows.RemoveAt(this.dgvProduct.CurrentRow.Index);
                        if (this.dgvProduct.CurrentRow != null)
                        {
                            this.dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[colIndex];
                            this.dgvProduct.Focus();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Cant remove , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    // The placeholder row cannot be removed, so its cells are blanked and its unit
                    // combos unbound. isRemove stops CellValueChanged from re-marking it.
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productCode"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["productName"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["rate"].Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["amount"].Value = "";
                    DataGridViewComboBoxCell cbunit = (DataGridViewComboBoxCell)this.dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, this.dgvProduct.CurrentRow.Index];
                    DataGridViewComboBoxCell cbunitper = (DataGridViewComboBoxCell)this.dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, this.dgvProduct.CurrentRow.Index];
                    this.dgvProduct[this.dgvProduct.Columns["unitPerQty"].Index, this.dgvProduct.CurrentRow.Index].Value = null;
                    this.dgvProduct[this.dgvProduct.Columns["unitPerRate"].Index, this.dgvProduct.CurrentRow.Index].Value = null;
                    cbunit.DataSource = null;
                    cbunitper.DataSource = null;
                    this.isRemove = true;
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].HeaderCell.Value = "";
                    this.dgvProduct.Rows[this.dgvProduct.CurrentRow.Index].Cells["check"].Value = "";
                    this.isRemove = false;
                    this.dgvProduct.CurrentCell = this.dgvProduct.CurrentRow.Cells[colIndex];
                    this.dgvProduct.Focus();
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI10:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void DeletePurchaseInvoice()
        {
            try
            {
                // PurchaseMasterDelete returns false when references block the delete, and then
                // nothing else is removed. On success, the stock and ledger postings of the
                // invoice are deleted here as well.
                if (!this.SPPurchaseMaster.PurchaseMasterDelete(this.strPurchaseInvoiceIdToEdit))
                {
                    DravitroMessage.Show("Cant delete , reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }
                else
                {
                    this.SPStockPosting.StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice", PublicVariables._branchId);
                    this.SPLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(this.strPurchaseInvoiceIdToEdit, "Purchase Invoice");
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    // Opened from another screen, the form closes; otherwise it is reset for a new
                    // invoice.
                    if (this.isFromOther)
                    {
                        this.Close();
                    }
                    else
                    {
                        this.ClearPurchaseInvoice();
                        this.dtblGdnAndBthDetails = new DataTable();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("PI11:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #region User defined functions

        //The below function is used to clear the form's controls
        public void ClearPurchaseInvoice()
        {
            try
            {
                // Resets the tax extras and the remembered date, credit period and edit id, so the
                // next save adds a new invoice.
                dTaxOfPrdTax = 0;
                dBillTax = 0;
                strDate = "";
                strCrdPeriod = "";
                strPurchaseInvoiceIdToEdit = "";
                dgvProduct.Rows.Clear();
                txtNarration.Text = "";
                txtInvoiceNo.Text = "";
                // Numeric boxes get "0" rather than blank because they are parsed in totals and
                // save.
                txtCreditPeriod.Text = txtBillDis.Text = txtAddtional.Text = "0";
                cbxOptional.Checked = false;
                // Labels get "0 " plus the currency name, the same format the total calculations
                // write.
                lblTotal.Text = lblGrand.Text = lblTaxAmt.Text = "0 " + cmbCurrency.Text;
                // Unlocks fields that PurchaseInvoiceView may have locked for a referenced
                // invoice.
                txtVoucherDate.ReadOnly = false;
                dtpVoucherDate.Enabled = true;
                txtInvoiceDate.ReadOnly = false;
                dtpInvoiceDate.Enabled = true;
                txtCreditPeriod.ReadOnly = false;
                cmbPurchaseMode.Enabled = cmbOrderorReceiptNo.Enabled = true;
                txtLRNo.Clear();
                txtTransportation.Clear();
                // Gets a new voucher number and dates, then refills combos, tables and the empty
                // grid.
                InitialSettingsForSave();
                CommonInitialSettings();
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                cmbCashOrParty.Enabled = true;

                if (SettingsInfo._multiCurrency)
                {
                    cmbCurrency.Enabled = true;
                }
                // Closes the screens that opened this form and drops the references, so the form
                // is no longer in update mode for them.
                if (isFromOther)
                {
                    if (objfrmPurchaseInvoiceRegister != null)
                    {
                        objfrmPurchaseInvoiceRegister.Close();
                        objfrmPurchaseInvoiceRegister = null;
                    }
                    if (objrptPurchase != null)
                    {
                        objrptPurchase.Close();
                        objrptPurchase = null;
                    }
                    if (objVoucherSearch != null)
                    {
                        objVoucherSearch.Close();
                        objVoucherSearch = null;
                    }
                    if (objrptDetailed != null)
                    {
                        objrptDetailed.Close();
                        objrptDetailed = null;
                    }
                    if (objrptDayBook != null)
                    {
                        objrptDayBook.Close();
                        objrptDayBook = null;
                    }
                    if (objrptBillPayable != null)
                    {
                        objrptBillPayable.Close();
                        objrptBillPayable = null;
                    }
                    if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Close();
                        objrptCashFlow = null;
                    }
                    isFromOther = false;
                    BringToFront();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the selected product's details to the gridview.
        public void FillProductToGrid(DataTable dtblProduct)
        {
            try
            {
                bool bflag;
                // Adds each product from the search popup that is not already in the grid. Column
                // 0 of each row is the product code.
                foreach (DataRow dtr in dtblProduct.Rows) //This loop is used to add the selected rows to grid
                {
                    bflag = true;
                    foreach (DataGridViewRow dgr in dgvProduct.Rows)
                    {
                        if (dgr.Cells["productCode"].Value != null)
                            if (dgr.Cells["productCode"].Value.ToString() == dtr.ItemArray[0].ToString())
                            {
                                bflag = false;
                            }
                    }
                    if (bflag)
                    {
                        // After Add, the new row sits just above the placeholder, hence Rows.Count
                        // - 2. With three rows plus the placeholder, Count becomes 5 and the new
                        // row is index 3.
                        dgvProduct.Rows.Add();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        // The product list is filled for this cell before the code is set.
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct, PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dtr.ItemArray[0].ToString();
                        // Setting the code fires CellValueChanged, which fills the product name,
                        // tax and units; the rate is the product's purchase rate.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value =
                            SPProduct.ProductRateForPurchase(dtr.ItemArray[0].ToString()).ToString();
                    }
                }
                dgvProduct.Focus();
                dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                dgvProduct.CurrentCell = dgvProduct.Rows[0].Cells["productCode"];
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is call frmProductPopUp
        public void SearchProduct()
        {
            try
            {
                // Only one product popup at a time: an open one is closed first. This form is
                // disabled while the popup is in use.
                frmProductPopUp objfrmpro = new frmProductPopUp();
                frmProductPopUp objfrmProPopUp = Application.OpenForms["frmProductPopUp"] as frmProductPopUp;
                if (objfrmProPopUp != null)
                {
                    objfrmProPopUp.Close();
                }
                objfrmpro.CallFromPurchaseInvoice(this);
                objfrmpro.Cursor = Cursors.Default;
                objfrmpro.MdiParent = MdiParent;
                Enabled = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to pass godown and batch details while calling frmInvoiceGodownAndBatchPopUp
        public void PopUpGodownAndBatch(string strPrdCode)
        {
            try
            {
                // Skipped while the form closes. The popup receives only this product's saved
                // rows, or an empty table when there are none.
                if (!isFormClosing)
                {
                    frmInvoiceGodownAndBatchPopUp objGodownAndBatchPopUp = new frmInvoiceGodownAndBatchPopUp();
                    DataTable dtbl = new DataTable();
                    // A null store, or one without columns, means no rows to pass.
                    if (dtblGdnAndBthDetails != null && dtblGdnAndBthDetails.Columns.Count > 0)
                    {
                        DataRow[] drow = dtblGdnAndBthDetails.Select("prdCode ='" + (strPrdCode ?? "").Replace("'", "''") + "'");
                        if (drow.Length > 0)
                        {
                            DataSet ds = new DataSet();
                            ds.Merge(drow);
                            dtbl = ds.Tables[0];
                        }
                    }
                    // A blank order line id becomes "NA". A receipt-linked row opens the popup
                    // with true as its last argument.
                    string strOrderDtlsId = dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value == null ? "" : dgvProduct.Rows[inCurrentRowIndex].Cells["orderDtlsId"].Value.ToString();
                    strOrderDtlsId = strOrderDtlsId == "" ? "NA" : strOrderDtlsId;
                    // Under Mono a form given its MDI parent after Show raises Load again, which clears
                    // the rows just put in, so the parent is set first.
                    objGodownAndBatchPopUp.MdiParent = MdiParent;
                    if (cmbPurchaseMode.Text == "Against Receipt" && strOrderDtlsId != "NA")
                    {
                        objGodownAndBatchPopUp.CallFromPurchaseInvoice(this, strPrdCode, dtbl, true);
                    }
                    else
                    {
                        objGodownAndBatchPopUp.CallFromPurchaseInvoice(this, strPrdCode, dtbl, false);
                    }
                    objGodownAndBatchPopUp.Cursor = Cursors.Default;
                    // Disabled until the popup calls back through CallFromGodownAndBatchPopup.
                    Enabled = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // Refills the party list so a ledger just created appears. It then selects the new
                // ledger, or else the one chosen before, or else nothing.
                Enabled = true;
                //Fills the combo box
                FillCashOrPartyCombo();
                //These conditions are to return control to the textbox and set the value of combo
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
                // If the new id is not in the list, the earlier party is selected instead.
                if (cmbCashOrParty.SelectedValue == null && strOldLedgerId != "")
                {
                    cmbCashOrParty.SelectedValue = strOldLedgerId;
                }
                cmbCashOrParty.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the intrest datatable
        public void FillInterestParameterDatatable()
        {
            try
            {
                //Create the intrest parameter datatable
                CreatingInterestDatatable();
                // Rebuilds the slab table from this invoice's saved interest settings, using
                // converted rates and mapping the database columns onto the four used here.
                IntrestParameterSettingsSP objSPInterest = new IntrestParameterSettingsSP();
                DataTable dtbl = objSPInterest.InterestParameterByVoucherTypeAndVoucherNoWithConversion(
                    "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                // An invoice without saved slabs leaves the table empty.
                if (dtbl.Rows.Count > 0)
                {
                    for (int inI = 0; inI < dtbl.Rows.Count; inI++)
                    {
                        DataRow dr = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(dr);
                        dr["LedgerId"] = dtbl.Rows[inI]["ledgerId"].ToString();
                        dr["From"] = dtbl.Rows[inI]["FromDate"].ToString();
                        dr["To"] = dtbl.Rows[inI]["ToDate"].ToString();
                        dr["Interest"] = dtbl.Rows[inI]["rate"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI69:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        
        //The below function is used to fill the controls values.
        public void PurchaseInvoiceView()
        {
            try
            {
                // isEditFill stays true until the end, so selecting the saved order or receipt
                // does not replace the rows with the order's remaining lines.
                isEditFill = true;
                // The tax grid is built for the current tax type first. Setting cmbTaxType below
                // fires its change handler, which rebuilds the grid for the saved type.
                FillTaxGrid();
                DataTable dtbl =
                    SPPurchaseMaster.PurchaseMasterViewByPurchaseMasterId(strPurchaseInvoiceIdToEdit);
                txtVoucherNo.Text = dtbl.Rows[0]["invoiceNo"].ToString();
                txtAddtional.Text = dtbl.Rows[0]["additionalCost"].ToString();
                txtBillDis.Text = dtbl.Rows[0]["billDiscount"].ToString();
                txtInvoiceNo.Text = dtbl.Rows[0]["vendorInvoiceNo"].ToString();
                // Dates come back as the database's text and are shown as they are.
                txtVoucherDate.Text = dtbl.Rows[0]["date"].ToString();
                txtInvoiceDate.Text = dtbl.Rows[0]["invoiceDate"].ToString();
                cmbPurchaseAcc.SelectedValue = dtbl.Rows[0]["purchaseAccount"].ToString();
                cmbTaxType.Text = dtbl.Rows[0]["taxType"].ToString();
               
                // strDate is set so leaving the invoice date box does not reset the slabs while
                // the date is unchanged.
                strDate = dtbl.Rows[0]["invoiceDate"].ToString();
                txtCreditPeriod.Text = dtbl.Rows[0]["creditPeriod"].ToString();
                // Setting the party fires its change handler, which clears any order grid and sets
                // the currency and credit period from the ledger.
                cmbCashOrParty.SelectedValue = dtbl.Rows[0]["ledgerId"].ToString();
                txtLRNo.Text = dtbl.Rows[0]["lrNo"].ToString();
                txtTransportation.Text = dtbl.Rows[0]["transportCompany"].ToString();
                // The saved currency is set after the party, so it overrides the ledger's
                // currency.
                cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                txtNarration.Text = dtbl.Rows[0]["narration"].ToString();
                cbxOptional.Checked = bool.Parse(dtbl.Rows[0]["optional"].ToString());
                // A linked order or receipt sets the mode, selects it and locks the currency.
                // isFromOrder marks the rows as order-based.
                if (dtbl.Rows[0]["orderMasterId"].ToString() != "NA")
                {
                    cmbPurchaseMode.Text = "Against Order";
                    cmbOrderorReceiptNo.SelectedValue = dtbl.Rows[0]["orderMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else if (dtbl.Rows[0]["receiptMasterId"].ToString() != "NA")
                {
                    cmbPurchaseMode.Text = "Against Receipt";
                    cmbOrderorReceiptNo.SelectedValue = dtbl.Rows[0]["receiptMasterId"].ToString();
                    cmbCurrency.Enabled = false;
                    isFromOrder = true;
                }
                else
                {
                    cmbPurchaseMode.Text = "NA";
                }

                // Refer "y" on the master means other records refer to this invoice, so party,
                // currency, new ledger and voucher date are locked.
                if (dtbl.Rows[0]["Refer"].ToString() == "y")
                {
                    btnNewLedger.Enabled = false;
                    cmbCashOrParty.Enabled = false;
                    cmbCurrency.Enabled = false;
                    txtVoucherDate.ReadOnly = true;
                    dtpVoucherDate.Enabled = false;
                }
           
                DataTable dtblProduct
                    = SPPurchaseDetails1.PurchaseDetails1ViewByPurchaseMasterId(strPurchaseInvoiceIdToEdit);
              
                // The grid is cleared and rebuilt from the saved detail rows.
                dgvProduct.Rows.Clear();
                foreach (DataRow dr in dtblProduct.Rows)
                {
                    dgvProduct.Rows.Add();
                    // The batch cell holds the saved value; CellValueChanged makes quantity
                    // read-only when it is "y".
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["batch"].Value = dr["batch"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["detailsId"].Value = dr["purchaseDetails1Id"].ToString();
                    // orderDtlsId holds the receipt line id when set, otherwise the order line id,
                    // which may be "NA".
                    if (dr["receiptDetails1Id"].ToString() != "NA")
                    {
                       dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["receiptDetails1Id"].ToString();
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value = dr["orderDetails1Id"].ToString();
                    }
                    dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                    objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,PublicVariables._branchId, false, "");
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value = dr["productCode"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value = dr["qty"].ToString();
                    // The free quantity column is shown when any saved row has free quantity, even
                    // if the setting is off.
                    if (!dgvProduct.Columns["freeQty"].Visible && decimal.Parse(dr["freeQty"].ToString()) != 0)
                    {
                        dgvProduct.Columns["freeQty"].Visible = true;
                    }
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value = dr["freeQty"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value = dr["rate"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value = dr["amount"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["refer"].Value = dr["Refer"].ToString();
                    dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = dr["discountPercentage"].ToString();

                    // A saved tax that is missing from the tax combo list is added to it, so the
                    // cell can show it.
                    if (((DataTable)tax.DataSource).Select("taxId ='" + dr["taxId"].ToString() + "'").Length > 0)
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    else
                    {
                        DataRow row = ((DataTable)tax.DataSource).NewRow();
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dr["taxId"].ToString());
                        row["taxId"] = objTaxMasterInfo.TaxId;
                        row["taxName"] = objTaxMasterInfo.TaxName;
                        ((DataTable)tax.DataSource).Rows.Add(row);
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["tax"].Value = dr["taxId"].ToString();
                    }
                    // "NA" tax type leaves the cell empty and locked; any other type is shown and
                    // editable.
                    if (dr["taxType"].ToString() != "NA")
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = dr["taxType"].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = false;
                    }
                    else
                    {
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].Value = null;
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["taxType"].ReadOnly = true;
                    }
                    DataGridViewCellEventArgs eventArgs = new DataGridViewCellEventArgs(dgvProduct.Columns["discountPer"].Index, dgvProduct.Rows.Count - 2);
                    // Calls the end-edit handler for discountPer to recompute discount, net value
                    // and amount from the loaded values.
                    dgvProduct_CellEndEdit(this, eventArgs);
                    // A referenced row locks its product code, and locks the order and mode when
                    // an order or receipt is selected.
                    if (dr["Refer"].ToString() == "y")
                    {
                        if (cmbOrderorReceiptNo.SelectedValue != null)
                        {
                            cmbOrderorReceiptNo.Enabled = false;
                            cmbPurchaseMode.Enabled = false;
                        }
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                }
                //The below register datatable is used to send the values to the frmInvoiceGodownAndBatchPopUp form
                dtblGdnAndBthDetails = new DataTable();
                // The godown/batch store becomes the saved detail rows; their id column is what
                // SaveOrEdit compares to find rows to delete.
                dtblGdnAndBthDetails
                    = SPPurchaseDetails2.PurchaseDetails2ViewByPurchaseMasterId(
                        strPurchaseInvoiceIdToEdit);



                //Fill Additional Cost Datatable
                AdditionalCostSP objAdditionalCost = new AdditionalCostSP();
                DataTable dtblAdditional = new DataTable();
                // Converted additional cost rows are copied into the form's table shape.
                dtblAdditional = objAdditionalCost.AdditionalCostViewByVoucherTypeAndVoucherNoWithConversion("Purchase Invoice", strPurchaseInvoiceIdToEdit);
                CreateDataTableFroAdditionalCost();
                foreach (DataRow drw in dtblAdditional.Rows)
                {
                    DataRow dr = dtblAdditionalCost.NewRow();
                    dr["costId"] = drw["costId"];
                    dr["ledgerId"] = drw["ledgerId"];
                    dr["amount"] = drw["amount"];
                    dtblAdditionalCost.Rows.Add(dr);
                }

                //Fill Intrest Datatable
                FillInterestParameterDatatable();

                // Party locked when its interest settings are referenced elsewhere.
                if (Spinterest.InterestParameterReferenceCheck(strPurchaseInvoiceIdToEdit,
                        "Purchase Invoice", cmbCashOrParty.SelectedValue.ToString()))
                {
                    cmbCashOrParty.Enabled = false;
                }

                // Party locked, and the invoice date picker and credit period too, when payments
                // refer to this invoice's party balance.
                if (SPPartyBalance.PartyBalanceAgainstReferenceCheck(strPurchaseInvoiceIdToEdit,
                        "Purchase Invoice"))
                {
                    cmbCashOrParty.Enabled = false;
                    dtpInvoiceDate.Enabled = false;
                    txtCreditPeriod.ReadOnly = true;
                    txtInvoiceDate.ReadOnly = false;
                }

                // Cleared at the end, so order or receipt selections after loading do load rows
                // again.
                isEditFill = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
          
        }

        //The below function is used to fill the tax grid in tax column
        private void FillTaxInGrid()
        {
            try
            {
                // The tax combo column lists product taxes for purchase invoices; the edit id is
                // passed too.
                tax.DataSource = SpTax.TaxGetByCondition("Product", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                tax.ValueMember = "taxId";
                tax.DisplayMember = "taxName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI74:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to show the tax details in the tax grid when tax type is either bill or product
        private void FillTaxGrid()
        {
            try
            {
                // Rebuilds the tax grid for the tax type. Product mode queries with an empty
                // condition and bill mode with "Bill". Every row starts at "0", and
                // CalCurrtaxTotal fills in the amounts. Any other text leaves the grid empty.
                dgvTax.Rows.Clear();
                DataTable dtbl = new DataTable();
                if (cmbTaxType.Text == "NA")
                {
                    dgvTax.Visible = false;
                    lblTaxTotal.Visible = false;
                    lblTaxAmt.Visible = false;
                }
                else if (cmbTaxType.Text == "Applicable to product")
                {
                    dgvTax.Visible = true;
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    lblTaxTotal.Visible = true;
                    lblTaxAmt.Visible = true;
                    dgvTax.Visible = true;
                    dtbl = SpTax.TaxGetByCondition("Bill", true, "Purchase Invoice", strPurchaseInvoiceIdToEdit);
                }
                foreach (DataRow dr in dtbl.Rows)
                {
                    dgvTax.Rows.Add();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["id"].Value = dr["taxId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["ledgerId"].Value = dr["ledgerId"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["taxName"].Value = dr["taxName"].ToString();
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["amt"].Value = "0";
                    dgvTax.Rows[dgvTax.Rows.Count - 1].Cells["mode"].Value
                        = dr["calculatingMode"].ToString();

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI75:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the order details in gridview
        public void FillOrderDetails()
        {
            try
            {
                // Skipped while a saved invoice loads. Saved rows are queued for deletion before
                // the grid is replaced by the order's remaining lines, and the order's currency is
                // selected and locked.
                if (!isEditFill)
                {
                    foreach (DataGridViewRow dr in dgvProduct.Rows)
                    {
                        if ((dr.Cells["detailsId"].Value == null ? "" : dr.Cells["detailsId"].Value.ToString()) != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dr.Cells["detailsId"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvProduct.Rows.Clear();
                    DataTable dtbl = SPPurchaseOrderMaster.PurchaseOrderMasterViewByOrderMasterId(cmbOrderorReceiptNo.SelectedValue.ToString());
                    // The currency id is read from column 17 of the order master row.
                    cmbCurrency.SelectedValue = dtbl.Rows[0].ItemArray[17].ToString();
                    cmbCurrency.Enabled = false;
                    DataTable dtbl1 = SPPurchaseOrderDetails1.PurchaseOrderDetails1ViewByOrderMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                    // ColumnAdd below replaces the table again with the named columns.
                    dtblGdnAndBthDetails = new DataTable();
                    ColumnAdd();
                    // Positions used: 0 order line id, 2 product code, 3 quantity, 4 free
                    // quantity, 5 rate, 7 amount.
                    foreach (DataRow dr in dtbl1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value
                            = dr.ItemArray[0].ToString();

                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,
                                                                               PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value
                            = dr.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value
                            = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value
                            = dr.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value
                            = dr.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value
                            = dr.ItemArray[7].ToString();
                        // The product code is locked, since the line belongs to the order.
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;

                        //The below register datatable is used to send the values to the frmInvoiceGodownAndBatchPopUp form
                        DataRow drow = dtblGdnAndBthDetails.NewRow();
                        // One godown/batch row per order line with empty godown and batch "NA".
                        // SaveOrEdit then posts to "Primary Location" and writes a batch named
                        // "NA".
                        drow["prdCode"] = dr.ItemArray[2].ToString();
                        drow["modeId"] = "NA";
                        drow["id"] = "";
                        drow["godown"] = "";
                        drow["batch"] = "NA";
                        drow["mfd"] = "";
                        drow["expd"] = "";
                        drow["qty"] = dr.ItemArray[3].ToString();
                        drow["freeQty"] = dr.ItemArray[4].ToString();
                        // The unit ids come from the row's unit cells, filled when setting the
                        // product code ran CellValueChanged.
                        drow["unitPerQty"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerQty"].Value.ToString();
                        drow["rate"] = dr.ItemArray[5].ToString();
                        drow["unitPerRate"] = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["unitPerRate"].Value.ToString();
                        drow["disPer"] = "0";
                        dtblGdnAndBthDetails.Rows.Add(drow);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to fill the material receipt detail in gridview

        public void FillMaterialReceiptDetails()
        {
            try
            {
                // Same steps as FillOrderDetails, except that the currency is read by column name,
                // existing detail ids are not queued, and the godown/batch rows come from the
                // receipt's remaining detail lines.
                if (!isEditFill)
                {
                    dgvProduct.Rows.Clear();
                    DataTable dtbl = SPMaterialReceiptMaster.MaterialReceiptMasterViewByReceiptMasterId(cmbOrderorReceiptNo.SelectedValue.ToString());
                    cmbCurrency.SelectedValue = dtbl.Rows[0]["currencyId"].ToString();
                    cmbCurrency.Enabled = false;
                    DataTable dtbl1 = SPMaterialReceiptDetails1.MaterialReceiptDetails1ViewByMaterialReceiptMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                    dtblGdnAndBthDetails = new DataTable();
                    foreach (DataRow dr in dtbl1.Rows)
                    {
                        dgvProduct.Rows.Add();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["orderDtlsId"].Value
                            = dr.ItemArray[0].ToString();
                        dgvProduct.CurrentCell = dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"];
                        objTransactionsGeneralFill.FillProductComboForGridCell(mcmbObj, dgvProduct,
                                                                               PublicVariables._branchId, false, "");
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].Value
                            = dr.ItemArray[2].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["discountPer"].Value = "0";
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["quantity"].Value
                            = dr.ItemArray[3].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["freeQty"].Value
                            = dr.ItemArray[4].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["rate"].Value
                            = dr.ItemArray[5].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["amount"].Value
                            = dr.ItemArray[7].ToString();
                        dgvProduct.Rows[dgvProduct.Rows.Count - 2].Cells["productCode"].ReadOnly = true;
                    }
                    // The store is replaced by the receipt's remaining godown/batch lines, whose
                    // modeId links each row back to its receipt line.
                    dtblGdnAndBthDetails = SPMaterialReceiptDetails2.MRDtls2ViewByMRMasterIdWithRemainingByNotInCurrPI(cmbOrderorReceiptNo.SelectedValue.ToString(), strPurchaseInvoiceIdToEdit);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI58:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to calculate tax total when the grid has taxtype grid has been popuplated
        private void TaxTotal()
        {
            try
            {
                // Sums the tax grid amounts and rounds to 4 places: 12.34567 plus 1 gives 13.3457.
                decimal dtax = 0;
                foreach (DataGridViewRow dr in dgvTax.Rows)
                {

                    if (dr.Cells["amt"].Value != null)
                    {
                        dtax = dtax + decimal.Parse(dr.Cells["amt"].Value.ToString());
                    }
                }
                dtax = Math.Round(dtax, 4);
                lblTaxAmt.Text = dtax.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI76:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to calculate the tax amounts shown in the tax grid
        private void CalCurrtaxTotal()
        {
            try
            {
                // Product mode: each tax grid row gets the sum of taxAmt over product rows with
                // that tax id, so rows of 18 and 9 under the same tax give 27. Bill mode: the
                // first tax row gets item total × rate / 100, so 1000 at 5% is 50, also kept in
                // dBillTax.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    foreach (DataGridViewRow dgrTax in dgvTax.Rows)
                    {
                        decimal taxTotal = 0;
                        foreach (DataGridViewRow dgrProduct in dgvProduct.Rows)
                        {
                            if ((dgrProduct.Cells["taxAmt"].Value != null) && (dgrProduct.Cells["tax"].Value != null))
                            {
                                if ((dgrProduct.Cells["taxAmt"].Value.ToString() != "") && (dgrProduct.Cells["tax"].Value.ToString() != ""))
                                {
                                    if (dgrProduct.Cells["tax"].Value.ToString() == dgrTax.Cells["id"].Value.ToString())
                                    {
                                        taxTotal += decimal.Parse(dgrProduct.Cells["taxAmt"].Value.ToString());
                                    }
                                }
                            }
                        }
                        taxTotal = Math.Round(taxTotal, 4);
                        dgrTax.Cells["amt"].Value = taxTotal.ToString();
                    }
                }
                if (cmbTaxType.Text == "Applicable to bill")
                {

                    // The item total is read from lblTotal, so CalcTotalAmt writes that label
                    // before calling here.
                    decimal gTotal = decimal.Parse(lblTotal.Text.Replace(cmbCurrency.Text, "").Trim());
                    if (dgvTax.Rows.Count > 0)
                    {
                        TaxMasterInfo objTaxMasterInfo = SpTax.TaxMasterView(dgvTax.Rows[0].Cells["id"].Value.ToString());
                        dBillTax = gTotal * objTaxMasterInfo.Rate / 100;
                        dBillTax = Math.Round(dBillTax, 4);
                        // The amount is stored as a decimal value, not as text.
                        dgvTax.Rows[0].Cells["amt"].Value = dBillTax;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI77:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //The below function is used to find total amount  of all products in gridview
        private void CalcTotalAmt()
        {
            try
            {
                // Adds the amount of each row not marked "x", then grand = total − bill discount +
                // additional cost + tax. In bill mode: 1000 − 50 + 20 + 50 = 1020. In product
                // mode, row amounts already hold their excluded tax, so only the tax-on-tax amount
                // is added.
                decimal dTotal = 0;
                foreach (DataGridViewRow dr in dgvProduct.Rows)
                {
                    if ((dr.Cells["check"].Value == null ? "" : dr.Cells["check"].Value.ToString()) != "x")
                    {
                        if (dr.Cells["amount"].Value != null)
                        {
                            if (dr.Cells["amount"].Value.ToString() != "")
                            {
                                dTotal += decimal.Parse(dr.Cells["amount"].Value.ToString());
                            }
                        }
                    }
                }
                lblTotal.Text = dTotal.ToString() + " " + cmbCurrency.Text;
                dTotal = dTotal - decimal.Parse(txtBillDis.Text) + decimal.Parse(txtAddtional.Text);
                // The grand total without tax is written first and overwritten below.
                lblGrand.Text = dTotal.ToString() + " " + cmbCurrency.Text;
                // Refreshes dBillTax from the lblTotal just written, so it runs after that line.
                CalCurrtaxTotal();
                // The extra tax added depends on the tax type; "NA" adds nothing.
                if (cmbTaxType.Text == "Applicable to product")
                {
                    dTotal = dTotal + dTaxOfPrdTax;
                }
                else if (cmbTaxType.Text == "Applicable to bill")
                {
                    dTotal = dTotal + dBillTax;
                }
                dTotal = Math.Round(dTotal, 4);
                lblGrand.Text = dTotal.ToString() + " " + cmbCurrency.Text;
            }
            catch (Exception ex)
            {
                // Re-enabled on failure, since callbacks may call this while the form is still
                // disabled.
                Enabled = true;
                DravitroMessage.Show("PI63:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DecimalFieldKeypress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox objTextbox = (TextBox)sender;
                // Digits and backspace pass. A single point is inserted by the code itself, as
                // "0." in an empty box, and the key is marked handled so it is not doubled. The
                // caret then moves to the end, so the point always goes at the end of the text.
                if ((e.KeyChar > '/' && e.KeyChar < ':') || (e.KeyChar == (char)8))
                {
                    e.Handled = false;
                }
                else if (e.KeyChar == '.')
                {
                    if (objTextbox.Text.Contains("."))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        if (objTextbox.Text == "")
                        {
                            e.Handled = true;
                            objTextbox.Clear();
                            objTextbox.Text = "0.";
                            objTextbox.SelectionStart = objTextbox.Text.Length;
                        }
                        else
                        {
                            e.Handled = true;
                            objTextbox.Text = objTextbox.Text + ".";
                            objTextbox.SelectionStart = objTextbox.Text.Length;
                        }
                    }
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI64:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #endregion

        #region Keydown events

        #region Textbox and Combobox
        private void cmbTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both tax extras are reset. Product mode shows the tax columns and loads each
                // product's default tax and type; other modes hide them and clear each row's tax.
                // The tax grid and totals are then rebuilt.
                if (cmbTaxType.Text != "")
                {
                    dTaxOfPrdTax = dBillTax = 0;
                    if (cmbTaxType.Text == "Applicable to product")
                    {
                        dgvProduct.Columns["tax"].Visible = true;
                        dgvProduct.Columns["taxType"].Visible = true;
                        dgvProduct.Columns["taxAmt"].Visible = true;

                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if ((dr.Cells["productCode"].Value == null ? "" : dr.Cells["productCode"].Value.ToString()) != "")
                            {
                                ProductDetailsInfo info = SPProductDetails.ProductDetailsViewByBranch(dr.Cells["productCode"].Value.ToString());
                                dr.Cells["tax"].Value = info.TaxId;
                                if (info.TaxType != "NA")
                                {
                                    dr.Cells["taxType"].Value = info.TaxType;
                                    dr.Cells["taxType"].ReadOnly = false;
                                }
                                else
                                {
                                    dr.Cells["taxType"].Value = null;
                                    dr.Cells["taxType"].ReadOnly = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        dgvProduct.Columns["tax"].Visible = false;
                        dgvProduct.Columns["taxType"].Visible = false;
                        dgvProduct.Columns["taxAmt"].Visible = false;
                        // Clearing row taxes sets taxAmt to 0, so later totals do not include the
                        // old product taxes.
                        foreach (DataGridViewRow dr in dgvProduct.Rows)
                        {
                            if (!dr.IsNewRow)
                            {
                                dr.Cells["tax"].Value = null;
                                dr.Cells["taxType"].Value = null;
                                dr.Cells["taxAmt"].Value = 0;
                            }
                        }
                    }
                    FillTaxGrid();

                    CalCurrtaxTotal();
                    CalcTotalAmt();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI79:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void dgvTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Finds the "Bill-Tax" row, a tax charged on other taxes, and sets its amount to
                // the sum over the taxes it applies to (from TaxDetailsViewByTaxId) of their
                // amount × its rate / 100. Applying 10% to a tax amount of 180 gives 18, which is
                // also kept in dTaxOfPrdTax.
                int rowIndx = -1;
                string taxId = "";
                if (dgvTax.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in dgvTax.Rows)
                    {
                        if (dr.Cells["mode"].Value != null)
                        {
                            if (dr.Cells["mode"].Value.ToString() == "Bill-Tax")
                            {
                                taxId = dr.Cells["id"].Value.ToString();
                                rowIndx = dr.Index;
                            }
                        }
                    }
                    if (taxId != "")
                    {

                        decimal taxAmt = 0;
                        TaxDetailsSP SPTaxDetails = new TaxDetailsSP();
                        TaxMasterInfo info = SpTax.TaxMasterView(taxId);
                        DataTable dt = SPTaxDetails.TaxDetailsViewByTaxId(taxId);
                        // Each selectedTaxId listed for the tax is matched to a tax grid row by
                        // its id.
                        foreach (DataRow dtrow in dt.Rows)
                        {
                            foreach (DataGridViewRow dr in dgvTax.Rows)
                            {
                                if (dr.Cells["id"].Value.ToString() == dtrow["selectedTaxId"].ToString())
                                {
                                    if (dr.Cells["amt"].Value != null)
                                    {
                                        taxAmt = taxAmt + (decimal.Parse(dr.Cells["amt"].Value.ToString()) * info.Rate) / 100;
                                    }
                                }
                            }
                        }
                        if (rowIndx != -1)
                        {
                            taxAmt = Math.Round(taxAmt, 4);
                            // Kept for CalcTotalAmt, which adds it in product mode.
                            dTaxOfPrdTax = taxAmt;
                            dgvTax.Rows[rowIndx].Cells["amt"].Value = taxAmt.ToString();
                        }
                    }
                    // The tax total label is refreshed after any tax grid change.
                    TaxTotal();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI80:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtInvoiceNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves forward to the first control that can be edited: invoice date, party,
            // credit period, mode, order, tax type, purchase account, currency, then the grid.
            // Backspace at the start goes back to the voucher date if it is editable.
            if (e.KeyCode == Keys.Return)
            {
                if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtInvoiceNo.Text.Trim() == "" || txtInvoiceNo.SelectionStart == 0)
                {
                    if (!txtVoucherDate.ReadOnly)
                    {
                        txtVoucherDate.Focus();
                        txtVoucherDate.SelectionStart = 0;
                        txtVoucherDate.SelectionLength = 0;
                    }
                }
            }
        }

        private void txtCreditPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter continues the forward chain from mode onward; Backspace at the start goes back
            // to the party, invoice date or invoice number.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbPurchaseMode.Enabled)
                {
                    cmbPurchaseMode.Focus();
                }
                else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtCreditPeriod.SelectionStart == 0 || txtCreditPeriod.Text.Trim() == "")
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtInvoiceDate.ReadOnly)
                    {
                        txtInvoiceDate.Focus();
                        txtInvoiceDate.SelectionStart = 0;
                        txtInvoiceDate.SelectionLength = 0;
                    }
                    else
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
        }
        private void cmbPurchaseMode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter continues forward from the order combo. Backspace goes back without checking
            // the caret position, since this is a combo selection.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                {
                    cmbTaxType.Focus();
                }
                else if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Goes back to credit period, party, invoice date or invoice number, whichever can
                // be edited first.
                if (!txtCreditPeriod.ReadOnly)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
                else if (cmbCashOrParty.Enabled)
                {
                    cmbCashOrParty.Focus();
                }
                else if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }
        private void cmbTaxType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to purchase account, currency or the grid. Backspace goes back through
            // the order, mode, credit period, party, invoice date and invoice number.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbPurchaseAcc.Enabled)
                {
                    cmbPurchaseAcc.Focus();
                }
                else if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                {
                    cmbOrderorReceiptNo.Focus();
                }
                else if (cmbPurchaseMode.Enabled)
                {
                    cmbPurchaseMode.Focus();
                }
                else if (!txtCreditPeriod.ReadOnly)
                {
                    txtCreditPeriod.Focus();
                    txtCreditPeriod.SelectionStart = 0;
                    txtCreditPeriod.SelectionLength = 0;
                }
                else if (cmbCashOrParty.Enabled)
                {
                    cmbCashOrParty.Focus();
                }
                else if (!txtInvoiceDate.ReadOnly)
                {
                    txtInvoiceDate.Focus();
                    txtInvoiceDate.SelectionStart = 0;
                    txtInvoiceDate.SelectionLength = 0;
                }
                else
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }
        private void cmbPurchaseAcc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to currency or the grid. Backspace at the start goes back through the
            // same chain starting at tax type.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCurrency.Enabled)
                {
                    cmbCurrency.Focus();
                }
                else
                {
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (cmbPurchaseAcc.Text.Trim() == "" || cmbPurchaseAcc.SelectionStart == 0)
                {
                    if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtInvoiceDate.ReadOnly)
                    {
                        txtInvoiceDate.Focus();
                        txtInvoiceDate.SelectionStart = 0;
                        txtInvoiceDate.SelectionLength = 0;
                    }
                    else
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }

        private void txtInvoiceDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves forward through the chain from the party. Backspace at the start
                // goes back to the invoice number.
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbCashOrParty.Enabled)
                    {
                        cmbCashOrParty.Focus();
                    }
                    else if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtInvoiceDate.Text.Trim() == "" || txtInvoiceDate.SelectionStart == 0)
                    {
                        txtInvoiceNo.Focus();
                        txtInvoiceNo.SelectionStart = 0;
                        txtInvoiceNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI60:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtBillDis_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to transportation; Backspace at the start goes back to narration.
            if (e.KeyCode == Keys.Return)
            {
                txtTransportation.Focus();
                txtTransportation.SelectionStart = 0;
                txtTransportation.SelectionLength = 0;
            }
            else if (e.KeyCode == Keys.Back)
            {
                if (txtBillDis.Text.Trim() == "" || txtBillDis.SelectionStart == 0)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
        }
        #endregion

        #region Buttons and Link label
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Tab and Right from Clear move to Delete, or to Close when Delete is disabled; from
            // Delete they move to Close. Left does the reverse. In all other cases the base
            // handling runs, but its result is replaced: true for these three keys, false for any
            // other.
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
                // Other keys go through base handling, and false is returned.
                base.ProcessDialogKey(keyData);
                return false;
            }
        }
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the narration goes back to the amount cell of the
                    // last grid row.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[dgvProduct.RowCount - 1].Cells["amount"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Two Enters in a row move to bill discount, and any other key starts the count
                // again.
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou += 1;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        txtBillDis.Focus();
                        txtBillDis.SelectionStart = 0;
                        txtBillDis.SelectionLength = 0;
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Resets the Enter count and clears the grid's selection and current cell. The
                // text is trimmed and the caret placed at its end.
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
                DravitroMessage.Show("PI28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        // On the placeholder row of a grid that has other rows, Enter leaves for
                        // narration when the amount is empty and the product cell is current, or
                        // when the amount cell is current.
                        if (dgvProduct.CurrentRow.IsNewRow && dgvProduct.Rows.Count > 1 && dgvProduct.CurrentRow.Index == (dgvProduct.Rows.Count - 1))
                        {
                            if ((dgvProduct.CurrentRow.Cells["amount"].Value == null ? "" : dgvProduct.CurrentRow.Cells["amount"].Value.ToString()) == "" && dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["productCode"] || dgvProduct.CurrentCell == dgvProduct.CurrentRow.Cells["amount"])
                            {
                                txtNarration.Focus();
                                dgvProduct.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves from voucher date to the invoice number.
                if (e.KeyCode == Keys.Return)
                {
                    txtInvoiceNo.Focus();
                    txtInvoiceNo.SelectionStart = 0;
                    txtInvoiceNo.SelectionLength = 0;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCashOrParty.Text.Trim() == "" || cmbCashOrParty.SelectionStart == 0)
                    {
                        if (!txtInvoiceDate.ReadOnly)
                        {
                            txtInvoiceDate.Focus();
                            txtInvoiceDate.SelectionStart = 0;
                            txtInvoiceDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtInvoiceNo.Focus();
                            txtInvoiceNo.SelectionStart = 0;
                            txtInvoiceNo.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (!txtCreditPeriod.ReadOnly)
                    {
                        txtCreditPeriod.Focus();
                        txtCreditPeriod.SelectionStart = 0;
                        txtCreditPeriod.SelectionLength = 0;
                    }
                    else if (cmbPurchaseMode.Enabled)
                    {
                        cmbPurchaseMode.Focus();
                    }
                    else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                    {
                        cmbOrderorReceiptNo.Focus();
                    }
                    else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                    {
                        cmbTaxType.Focus();
                    }
                    else if (cmbPurchaseAcc.Enabled)
                    {
                        cmbPurchaseAcc.Focus();
                    }
                    else if (cmbCurrency.Enabled)
                    {
                        cmbCurrency.Focus();
                    }
                    else
                    {
                        dgvProduct.Focus();
                        dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
                // Alt+C opens the new ledger form through btnNewLedger_Click after sending F10.
                if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (cmbCurrency.Text.Trim() == "" || cmbCurrency.SelectionStart == 0)
                    {
                        if (cmbPurchaseAcc.Enabled)
                        {
                            cmbPurchaseAcc.Focus();
                        }
                        else if (cmbTaxType.Visible && cmbTaxType.Enabled)
                        {
                            cmbTaxType.Focus();
                        }
                        else if (cmbOrderorReceiptNo.Visible && cmbOrderorReceiptNo.Enabled)
                        {
                            cmbOrderorReceiptNo.Focus();
                        }
                        else if (cmbPurchaseMode.Enabled)
                        {
                            cmbPurchaseMode.Focus();
                        }
                        else if (!txtCreditPeriod.ReadOnly)
                        {
                            txtCreditPeriod.Focus();
                            txtCreditPeriod.SelectionStart = 0;
                            txtCreditPeriod.SelectionLength = 0;
                        }
                        else if (cmbCashOrParty.Enabled)
                        {
                            cmbCashOrParty.Focus();
                        }
                        else if (!txtInvoiceDate.ReadOnly)
                        {
                            txtInvoiceDate.Focus();
                            txtInvoiceDate.SelectionStart = 0;
                            txtInvoiceDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtInvoiceNo.Focus();
                            txtInvoiceNo.SelectionStart = 0;
                            txtInvoiceNo.SelectionLength = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Enter from currency goes into the grid's first product cell.
                    dgvProduct.Focus();
                    dgvProduct.Rows[0].Cells["productCode"].Selected = true;
                }
                else if (e.KeyCode == Keys.Space)
                {
                    DropDownCombo(e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save goes back to the LR number.
                if (e.KeyCode == Keys.Back)
                {
                    txtLRNo.Focus();
                    txtLRNo.SelectionStart = 0;
                    txtLRNo.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace goes back to Delete when enabled, otherwise to Clear.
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
            // Backspace on Delete goes back to Clear.
            if (e.KeyCode == Keys.Back)
            {
                btnClear.Focus();
            }
        }
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Clear goes back to Save.
            if (e.KeyCode == Keys.Back)
            {
                btnSave.Focus();
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on Close goes back to Delete when enabled, otherwise to Clear.
            if (e.KeyCode == Keys.Back)
            {
                if (btnDelete.Enabled)
                    btnDelete.Focus();
                else
                    btnClear.Focus();
            }
        }
        #endregion

        #endregion
        
        #region KeyDown Events for Function

        private void frmPurchaseInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, asking first when the message box setting is on.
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
                    // Ctrl+S saves without the focused field losing focus, so that field's Leave
                    // handler is run first to validate and apply its value.
                    if (txtVoucherDate.Focused)
                    {
                        txtVoucherDate_Leave(sender, e);
                    }
                    else if (cmbOrderorReceiptNo.Focused)
                    {
                        cmbOrderorReceiptNo_Leave(sender, e);
                    }
                    else if (cmbCashOrParty.Focused)
                    {
                        cmbCashOrParty_Leave(sender, e);
                    }
                    else if (cmbCurrency.Focused)
                    {
                        cmbCurrency_Leave(sender, e);
                    }
                    else if (txtBillDis.Focused)
                    {
                        txtBillDis_Leave(sender, e);
                    }
                    else if (txtCreditPeriod.Focused)
                    {
                        txtCreditPeriod_Leave(sender, e);
                    }
                    else if (txtInvoiceDate.Focused)
                    {
                        txtInvoiceDate_Leave(sender, e);
                    }
                    else if (cmbTaxType.Focused)
                    {
                        cmbTaxType_Leave(sender, e);
                    }
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D deletes only when the invoice is loaded for update, that is, when
                    // Delete is enabled.
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    // Alt+D removes the current grid row through the link handler, called with a
                    // new link.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs ex = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, ex);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Ignored when the check column cell is current. With more than one row, RemoveRow
                // handles it; with only one row, the grid is cleared if that row has a product
                // name.
                if (dgvProduct.SelectedCells.Count > 0 && dgvProduct.CurrentRow != null)
                {
                    if (dgvProduct.CurrentCell != dgvProduct.CurrentRow.Cells["check"])
                    {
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
                                RemoveRow();

                        }
                        else
                        {
                            // A single row is cleared only when its name cell is not null.
                            if (dgvProduct.CurrentRow.Cells["productName"].Value != null)
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                        dgvProduct.Rows.Clear();
                                }
                                else
                                {
                                    dgvProduct.Rows.Clear();
                                }

                        }

                        // Totals are recomputed after any removal.
                        CalcTotalAmt();

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {

            // Closes the form, asking first when the message box setting is on.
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
        
        #endregion

    #region Save....

    /// <summary>
    /// save purchase invoice. if saved and isFromOther-App closed, else if saved values are cleared.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      try
      {
        // Clearing the current cell and calling EndEdit commits the cell being edited, so its last
        // value passes through the cell handlers before validation.
        bool isProceed = true;
        dgvProduct.CurrentCell = null;
        dgvProduct.EndEdit();
        System.Data.DataTable dtblCount = new System.Data.DataTable();
        // Counts all saved invoices. When the form was not opened from another screen and 30 or
        // more exist, saving is refused with a message.
        dtblCount = this.SPPurchaseMaster.PurchaseMasterViewAll();
        if (!isFromOther && dtblCount.Rows.Count >= 30)
        {
          isProceed = false;
          DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
        if (isProceed)
        {
          // In a closed financial year the user may reopen it, which sets its status to open, or
          // cancel the save.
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
            // Order of checks: validation, optional confirmation, the "Add" or "Edit" privilege,
            // then SaveOrEdit.
            if (EverythingOk())
            {
              if (SettingsInfo._messageBox)
              {
                if (DravitroMessage.Show("Do you want to "+ (strPurchaseInvoiceIdToEdit == "" ? "save" : "update") + "?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                  // A new invoice needs the "Add" privilege and an update needs "Edit".
                  if (this.checkuserprivilege.CheckPrivilage("Purchase Invoice", strPurchaseInvoiceIdToEdit == "" ? "Add" : "Edit"))
                  {
                    SaveOrEdit();

                    if (this.cbxPrint.Checked)
                    {
                    }
                    // When opened from another screen, the form closes after saving. Otherwise it
                    // is cleared, and the godown/batch details are reset so they do not carry into
                    // the next invoice. A failed save keeps the entries.
                    if (isSaveDone && isFromOther)
                      Close();
                    else if (isSaveDone)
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
                // Same steps without confirmation when the message box setting is off.
                if (this.checkuserprivilege.CheckPrivilage("Purchase Invoice", strPurchaseInvoiceIdToEdit == "" ? "Add" : "Edit"))
                {
                  SaveOrEdit();

                  if (this.cbxPrint.Checked)
                  {
                  }
                  if (isSaveDone && isFromOther)
                    Close();
                  else if (isSaveDone)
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
        // Same closed-year check as saving, then optional confirmation and the "Delete" privilege
        // before DeletePurchaseInvoice.
        bool isProceed = true;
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
              if (this.checkuserprivilege.CheckPrivilage("Purchase Invoice", "Delete"))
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
            if (this.checkuserprivilege.CheckPrivilage("Purchase Invoice", "Delete"))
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
      // The godown/batch store is replaced after clearing, so no rows carry into the next invoice.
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
      // Opens the product search popup.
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
        // Needs the "Account Ledger" privilege. The current party is remembered so
        // DoWhenReturningFromAccountLedgerForm can restore it, and this form stays disabled until
        // that callback.
        if (this.checkuserprivilege.CheckPrivilage("Account Ledger", ""))
        {
          if (cmbCashOrParty.SelectedValue != null)
            strOldLedgerId = cmbCashOrParty.SelectedValue.ToString();
          else
            strOldLedgerId = "";
          frmAccountLedger objfrmAccountLedger = new frmAccountLedger();
          objfrmAccountLedger.MdiParent = MdiParent;
          objfrmAccountLedger.CallThisFormFromPurchaseInvoice(this);
          this.Enabled = false;
        }
        else
        {
          DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
      }
      catch (Exception Ex)
      {
        // Re-enabled on failure so the form is not left locked.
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
        // Header cells (index -1) are ignored.
        if (e.RowIndex != -1 && e.ColumnIndex != -1)
        {
          // False while code writes its own cell values, so those writes do not re-enter here.
          if (isValueChange)
          {
            ProductInfo Proinfo = new ProductInfo();
            ProductDetailsInfo prodetailsinfo = new ProductDetailsInfo();
            string strProCode = "", strProName = "", strProQty = "", strPrRate = "";
            // Reads every cell of the row into locals, resetting unparseable cells to defaults,
            // before acting on the changed column.
            decimal decProQty = 0, decProFreeQty = 0, decRate = 0, decAmount = 0, decProUntQty = 1, decProTaxPer = 0, decNetVlu = 0, decGvAmount = 0,
                    decTaxAmt = 0, decDiscount = 0;
            // i counts the six required parts: code, name, quantity or free quantity, quantity
            // unit, rate unit and rate. Six means the row is complete.
            int i = 0;
            // Any non-null code counts, even an empty one; a null code throws and is not counted.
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
              // Counts when either quantity or free quantity is non-zero: 0 bought with 2 free
              // still counts.
              if (decProQty != 0 || decProFreeQty != 0) { ++i; }
            }
            catch { dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = ""; }
            try
            {
              strProQty = dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value.ToString();
              // Each unit counts when its cell is not null and the product name is non-empty.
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
              // Rate counts when non-zero, or when quantity is zero: rate 0 with quantity 5 does
              // not count.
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
              // The discountPer cell is read into decProTaxPer.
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
            // Marks the row complete (i == 6) or untouched (a placeholder row with i == 0) with
            // empty header and check, and any other row with "+" and "x". With tax shown, a tax
            // other than "1" without a type also marks the row invalid.
            if (!isRemove)
            {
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
              // False during the writes below so they do not fire this handler again.
              isValueChange = false;
              if (dgvProduct.Columns["tax"].Visible)
              {
                if (dgvProduct.Rows[e.RowIndex].Cells["tax"].Value != null)
                {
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
            // Product and branch details are loaded once for any product-based branch below.
            if (strProCode != "")
            {
              Proinfo = SPProduct.ProductView(strProCode);
              prodetailsinfo = SPProductDetails.ProductDetailsViewByBranch(strProCode);
            }
            // The branches below act on the column that changed.
            if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
            {
              // The name and default tax come from the product, and the unit combos are refilled.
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
                // Quantity, rate and discount cells become read-only when batches apply (product
                // allows them and the setting is on), when godowns are kept, or when the row's
                // batch cell is "y". Values then come only through the godown/batch popup.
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
              // A chosen quantity unit is converted with its conversion rate, then the unit is set
              // back to the product's base unit. Quantity 10 with rate 2 becomes 5, and gv becomes
              // 10 × rate / 2.
              if (strProQty != "")
              {
                decProUntQty = SPUnitConversion.UnitConversionRateView(strProCode, strProQty);
                if (decProQty != 0)
                {
                  dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = decProQty / decProUntQty;
                  dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = (decProQty * decRate) / decProUntQty;
                }
                dgvProduct.Rows[e.RowIndex].Cells["unitPerQty"].Value = Proinfo.UnitId;
                if (SettingsInfo._freeQuantity)
                {
                    if (decProFreeQty != 0)
                    {
                      // Free quantity is converted by the same rate: 4 free at rate 2 becomes 2.
                      dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = decProFreeQty / decProUntQty;
                    }
                }
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "gv")
            {
              // discount = gv × percent / 100, net = gv − discount, amount = net + row tax. gv 200
              // at 10% gives discount 20, net 180 and, with tax 0, amount 180.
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
              // Tax id "1" clears and locks the tax type; any other tax unlocks it.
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
              // "Excluded" adds tax to net (180 + 18 = 198). Otherwise the amount is the net
              // value, tax already inside. In product mode the tax grid is refreshed.
              if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" :
                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
              {
                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(decNetVlu + decTaxAmt, 4);
              }
              else
              {
                dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(decNetVlu, 4);
              }
              if (dgvProduct.Columns["tax"].Visible)
              {
                CalCurrtaxTotal();
              }
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "unitPerRate")
            {
              // A rate unit other than the base unit converts the rate with that unit's rate: 4
              // with rate 2 becomes 8, and gv = quantity × 4 × 2. The unit is then set back to
              // base.
              if (strPrRate != "")
              {
                if (strPrRate != Proinfo.UnitId)
                {
                  if (decRate != 0)
                  {
                    decProUntQty = SPUnitConversion.UnitConversionRateView(strProCode, strPrRate);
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
              // On a saved row, free quantity cannot go below the amount already used (column 1 of
              // the used-quantity result): used 3 and typed 2 resets it to 3.
              if (strPurchaseInvoiceIdToEdit != "")
              {
                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                {
                  dtblTemp1 = SPPurchaseDetails1.PurchaseUsedQtyGetByPurchaseDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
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
              // Same floor for quantity using column 0, then gv = quantity × rate: 5 × 20 = 100.
              if (strPurchaseInvoiceIdToEdit != "")
              {
                if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
                {
                  dtblTemp1 = SPPurchaseDetails1.PurchaseUsedQtyGetByPurchaseDetails1Id(dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString());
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
              // A rate change recomputes gv from the quantity read at the start.
              dgvProduct.Rows[e.RowIndex].Cells["gv"].Value = decProQty * decRate;
            }
            else if (dgvProduct.Columns[e.ColumnIndex].Name == "amount")
            {
              // An amount change refreshes the totals.
              CalcTotalAmt();
            }
            // Row tax is recomputed from the net value read at the start of this call, whatever
            // column changed.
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

        // Takes the picker's value into the cell, hides the picker and restores the row height.
        if (dgvProduct.Columns[e.ColumnIndex].Name == "productCode")
        {
          dgvProduct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = mcmbObj.SelectedValue;
          System.Data.DataTable dtbl = (System.Data.DataTable)mcmbObj.DataSource;
          dgvProduct.CurrentRow.Height = dgvProduct.RowTemplate.Height;
          mcmbObj.Visible = false;
          // If the product really changed (compared with strPrdToClear), the old product's
          // godown/batch rows are dropped and the row's fields reset.
          if (strPrdToClear != (dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()))
          {
            if (dtblGdnAndBthDetails != null)
            {
              if (dtblGdnAndBthDetails.Rows.Count > 0)
              {
                // Keeps only the godown/batch detail rows whose prdCode differs from the product
                // the row held before this edit (strPrdToClear). Single quotes are doubled so the
                // code cannot break the filter expression.
                System.Data.DataRow[] dRow = dtblGdnAndBthDetails.Select("prdCode <>'" + strPrdToClear.Replace("'", "''") + "'");
                if (dRow.Length > 0)
                {
                  DataSet ds = new DataSet();
                  ds.Merge(dRow);
                  dtblGdnAndBthDetails = ds.Tables[0];
                }
                else
                {
                  dtblGdnAndBthDetails.Rows.Clear();
                }
              }
            }

            // The writes below run with isValueChange false; the code cell change itself has
            // already passed through CellValueChanged.
            isValueChange = false;
            if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) == "")
            {
              dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = "";
            }
            else
            {
              // The product's purchase rate replaces the rate when the cell is empty or that rate
              // is non-zero; a zero product rate keeps a typed rate.
              decimal decRate = decimal.Parse(SPProduct.ProductRateForPurchase(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()).ToString());
              if ((dgvProduct.Rows[e.RowIndex].Cells["rate"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["rate"].Value.ToString()) == "" ||
                decRate != 0)
              {
                dgvProduct.Rows[e.RowIndex].Cells["rate"].Value = decRate.ToString();
              }
            }


            // Batch, quantity, free quantity and order link are cleared for the new product.
            dgvProduct.Rows[e.RowIndex].Cells["batch"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["quantity"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["freeQty"].Value = "0";
            dgvProduct.Rows[e.RowIndex].Cells["orderDtlsId"].Value = "";

            //this block which move the removed product  details id to an array later it is used for
            //deleting each detaild id and it associated tables while editing purchaseinvoice
            if ((dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value.ToString()) != "")
            {
              strArrOfRemove[inArrOfRemoveIndex] = dgvProduct.Rows[dgvProduct.CurrentRow.Index].Cells["detailsId"].Value.ToString();
              inArrOfRemoveIndex++;
            }

            // detailsId and refer are cleared so the row is saved as new.
            dgvProduct.Rows[e.RowIndex].Cells["detailsId"].Value = "";
            dgvProduct.Rows[e.RowIndex].Cells["refer"].Value = "";
            isValueChange = true;

            // Written with isValueChange true, so CellValueChanged runs for the amount column and
            // refreshes the totals.
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = "0";
          }
        }
        else if (dgvProduct.Columns[e.ColumnIndex].Name == "discountPer")
        {
          // Blank or null cells read as 0, and the percent is capped at 100. gv 500 at 12% gives
          // discount 60 and net 440; with "Excluded" tax 44 the amount is 484.
          decimal gvAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
          decimal discountPer = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value.ToString());
          if (discountPer > 100) { dgvProduct.Rows[e.RowIndex].Cells["discountPer"].Value = 100; discountPer = 100; }
          dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = (gvAmount * discountPer) / 100;
          decimal disAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
          dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value = gvAmount - disAmount;
          decimal netValue = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["netValue"].Value.ToString());
          decimal taxAmt = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["taxAmt"].Value.ToString());
          if ((dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value == null ? "" :
                dgvProduct.Rows[e.RowIndex].Cells["taxType"].Value.ToString()) == "Excluded")
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
          }
          else
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
          }
        }
        else if (dgvProduct.Columns[e.ColumnIndex].Name == "discount")
        {
          // A discount above gv is reset to 0, and the percent is worked back: 50 of 400 is 12.5%.
          // A zero gv gives 0%.
          decimal gvAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["gv"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["gv"].Value.ToString());
          decimal disAmount = decimal.Parse(dgvProduct.Rows[e.RowIndex].Cells["discount"].Value == null ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString() == "" ? "0" : dgvProduct.Rows[e.RowIndex].Cells["discount"].Value.ToString());
          if (disAmount > gvAmount)
          {
            disAmount = 0;
            dgvProduct.Rows[e.RowIndex].Cells["discount"].Value = 0;
          }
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
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue + taxAmt, 4);
          }
          else
          {
            dgvProduct.Rows[e.RowIndex].Cells["amount"].Value = Math.Round(netValue, 4);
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

        // Only when the grid has focus and a productCode cell is edited. The picker is laid over
        // the cell with row and column sized to it and the current code preselected, and that code
        // is remembered in strPrdToClear.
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
        // isRemove is held while the check cell colour and the button text are written, so
        // CellValueChanged does not mark the new row.
        isRemove = true;
        dgvProduct["check", e.RowIndex].Style.BackColor = Color.FromName("Control");
        dgvProduct["godownOrBatch", e.RowIndex].Value = "Details";
        isRemove = false;

        //this function is used for the ok checking of the previous row on grid row added
        if (e.RowIndex != 0)
        {
          // The row above the first added row is checked for completeness.
          OkRowCkeckingInRowAdd(e.RowIndex - 1);
        }
      }
      catch (Exception Ex)
      {
        DravitroMessage.Show("PI47:" + Ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
      }
    }
    #endregion

        #region Cellclick Coding

        /// <summary>
        /// Display GodownBatch When Clicking The G/B Button For The Particular Row
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">DataGridViewCellEventArgs e</param>
        private void dgvProduct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The popup opens only for a row that has a product and a read-only quantity, that
                // is, a row filled through the popup.
                if (e.ColumnIndex != -1 && e.RowIndex != -1)
                {
                    if (dgvProduct.Columns[e.ColumnIndex].Name == "godownOrBatch")
                    {
                        if ((dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value == null ? "" : dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString()) != "")
                        {
                            if (dgvProduct.Rows[e.RowIndex].Cells["quantity"].ReadOnly)
                            {
                                // The row index is kept so the popup's callback writes back to
                                // this row.
                                inCurrentRowIndex = e.RowIndex;
                                PopUpGodownAndBatch(dgvProduct.Rows[e.RowIndex].Cells["productCode"].Value.ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI53:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Scroll Coding

        private void dgvProduct_Scroll(object sender, ScrollEventArgs e)
        {
            // The picker sits at a fixed position inside the grid, so it is hidden when the grid
            // scrolls.
            if (mcmbObj != null)
                mcmbObj.Visible = false;
        }
        #endregion

        #region dtpInvoiceDate_CloseUp

        private void dtpInvoiceDate_CloseUp(object sender, System.EventArgs e)
        {
            try
            {
                // Copies the picked invoice date into the text box; any error here is ignored.
                txtInvoiceDate.Text = dtpInvoiceDate.Value.ToString("dd-MMM-yyyy");
                txtInvoiceDate.Focus();
                txtInvoiceDate.SelectionStart = 0;
                txtInvoiceDate.SelectionLength = 0;
            }
            catch (Exception Ex)
            {
            }
        }

        #endregion

        private void lblTaxAmt_Click(object sender, System.EventArgs e)
        {


        }

        #region ComboLeave
        #region cmbTaxType_Leave
        /// <summary>
        /// Tax Type Currently Having G/B Or NA Type Only 
        /// </summary>
        /// <param name="sender"> object sender</param>
        /// <param name="e">EventArgs</param>
        private void cmbTaxType_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // A tax type other than "NA" with no taxes in its category reverts to "NA". The
                // message is shown only while the user is still working on this form: not on Clear
                // or Close, not while closing, and only when this is the active MDI child.
                if (cmbTaxType.Text != "")
                {
                    if (cmbTaxType.Text != "NA")
                    {
                        if (dgvTax.Rows.Count == 0)
                        {
                            // These checks keep the message from appearing when focus leaves for
                            // Clear, Close or another window.
                            if (!btnClear.Focused && !btnClose.Focused && !isFormClosing && MDIValtaTra.MDIObj.ActiveMdiChild == this)
                            {
                                DravitroMessage.Show("No tax available under this category", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            cmbTaxType.Text = "NA";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PI83:"+ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion combo Leave

        protected override void Dispose(bool disposing)
        {
            // Standard form disposal: the components container is disposed along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls created by InitializeComponent; the code reads their values and toggles their
        /// state.
        /// </summary>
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
        /// Product grid. Its column field names below match the names used with Cells[...]
        /// throughout the code.
        /// </summary>
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.TextBox txtVoucherDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label lblOrderReceipt;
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
        private System.Windows.Forms.ComboBox cmbOrderorReceiptNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbPurchaseMode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private MultiColumnComboBox cmbPurchaseAcc;
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.TextBox txtInvoiceDate;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtCreditPeriod;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private dgv.DataGridViewEnter dgvTax;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblTaxAmt;
        private System.Windows.Forms.Label lblTaxTotal;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnAdditional;
        private System.Windows.Forms.Button btnInterest;
        private System.Windows.Forms.TextBox txtAddtional;
        private System.Windows.Forms.TextBox txtBillDis;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Editing control of the current text cell, assigned in dgvProduct_EditingControlShowing.
        /// </summary>
        private DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Tax grid columns; id, ledgerId, mode, taxName and amt are read by name in the tax
        /// calculations and the save code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ledgerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn amt;
        /// <summary>
        /// Product grid columns. batch, detailsId, orderDtlsId, refer and check carry row state
        /// used by save, removal and validation.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        /// <summary>
        /// Product and unit columns are combo columns, so values set in code need matching entries
        /// in their lists.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn gv;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn netValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn tax;
        private System.Windows.Forms.DataGridViewComboBoxColumn taxType;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        
    #endregion

    }
}
