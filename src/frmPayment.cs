/*
 * Enters and edits payment vouchers: the user picks a bank or cash account, fills a grid of paid
 * ledgers with amounts and currencies, and saving writes a master record, its detail rows and
 * ledger postings. Each detail is debited and the bank or cash ledger is credited with the
 * converted total. Grid edits pass through dgvVoucher_CellValueChanged, which marks incomplete
 * rows with "x" and refreshes the total; CheckGrid and SaveOrEdit then act only on rows whose
 * marker is an empty string. Two in-memory tables hold bill-by-bill allocations and interest
 * ranges until save; they are filled by the party balance form or, when editing, from the
 * database. Load prepares new mode, a CallThisForm/CallFrom method switches to edit mode, and the
 * caller form is refreshed and brought back when this form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static ValtaTra.dgv;


namespace ValtaTra
{
    internal partial class frmPayment : Form
    {
        /// <summary>
        /// Counts Enter key releases while the current cell is the last row's second-to-last
        /// column. The second release moves focus to the narration box and resets the count to 0.
        /// Enter pressed anywhere else leaves the count unchanged.
        /// </summary>
        private int q = 0;
        /// <summary>
        /// Counts consecutive Enter characters typed in the narration box. Two in a row move focus
        /// to the Save button; any other character resets the count to 0, so Enter, 'a', Enter
        /// never reaches 2.
        /// </summary>
        private int inKeyPrsCou = 0;
        /// <summary>
        /// Ledger id of the grid row whose Against button last opened the party balance form.
        /// RemovePartyBalanceTableRows, RemoveInterestTableRows and
        /// DoWhenReturningFromPartyBalanceForm use it to decide which rows of the two in-memory
        /// tables to replace, so it must still hold that ledger when the callback arrives.
        /// </summary>
        private string strLedgerId = "";
        /// <summary>
        /// Bank or cash ledger id that was selected when the account ledger form was opened.
        /// DoWhenReturningFromAccountLedgerForm restores it when no new id comes back, or when the
        /// returned id is not in the refilled list. ClearFunction resets it to empty.
        /// </summary>
        private string stroldBankId ="";
        /// <summary>
        /// Id of the payment master being edited; empty in new mode. Besides selecting the record
        /// to load, update and delete, its emptiness makes SaveFunction ask for the "Add" privilege
        /// instead of "Edit".
        /// </summary>
        private string strMasterIdForEdit = "";
        /// <summary>
        /// Next free slot in strArrOfRemove. It is advanced each time a saved detail row, one with
        /// a details1Id, is taken out of the grid, either by RemoveRow or by CheckGrid.
        /// </summary>
        private int inArrOfRemoveIndex = 0;
        /// <summary>
        /// True after a CallThisForm/CallFrom method has loaded a saved voucher. It makes
        /// SaveOrEdit update instead of insert, makes save and delete check references first, and
        /// decides which caller form FormClosing brings back and ClearFunction closes.
        /// </summary>
        private bool isInEditMode = false;
        private bool isReadOnly = false;
        /// <summary>
        /// Set when the Against button is clicked: false only when bill-by-bill is on both in the
        /// settings and on the row's ledger, which is the case in which the party balance form may
        /// open.
        /// </summary>
        private bool isReadOnlyAgainst = false;
        /// <summary>
        /// Guard for dgvVoucher_CellValueChanged. Code that writes cells for its own purposes sets
        /// it to false first, so the ledger-driven reset and the row validation do not run on those
        /// writes, and then sets it back to true.
        /// </summary>
        private bool isWorkValueChanged = true;
        /// <summary>
        /// Set by CheckGrid when the grid holds no complete row. The next AccountLedger edit turns
        /// off the value-change guard while it fills its combo, and then clears this flag so that
        /// happens only once.
        /// </summary>
        private bool isAfterCannnotSave = false;
        /// <summary>
        /// Detail ids of saved rows removed from the grid; SaveOrEdit deletes them from the
        /// database in edit mode. That loop stops at the first null slot, so entries are filled
        /// contiguously from index 0 using inArrOfRemoveIndex.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Bill-by-bill allocations for every ledger of this voucher. CreatingPartyBalanceDatatable
        /// adds its columns, and much of the code reads rows by position: 0 ledger id, 1 reference
        /// type, 2 voucher type, 3 voucher number, 4 amount, 5 currency, 6 Cr/Dr, 7 conversion id.
        /// </summary>
        DataTable dtblPartyBalance = new DataTable();
        /// <summary>
        /// Interest ranges per ledger, read by position as 0 ledger id, 1 from date, 2 to date, 3
        /// rate. It is filled from the party balance form or, when editing, from the database, and
        /// DoInterestparameterSettings writes it out on save.
        /// </summary>
        DataTable dtblInterestParameter = new DataTable();

        /// <summary>
        /// Shared helpers: objGeneral shows the current balance and generates the voucher number,
        /// objComboValidation checks the bank/cash combo, SpAccountLedger looks up ledgers and the
        /// cash/bank list, and objTransactionsGeneralFill fills the ledger overlay combo.
        /// </summary>
        General objGeneral = new General();
        ComboValidation objComboValidation = new ComboValidation();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        TransactionsGeneralFill  objTransactionsGeneralFill=new TransactionsGeneralFill ();

        /// <summary>
        /// Forms that can open this one. Each CallThisForm/CallFrom method sets one of them;
        /// FormClosing re-enables, refreshes and fronts the first non-null one in a fixed order,
        /// and ClearFunction closes them and sets them back to null.
        /// </summary>
        frmPaymentRegister _frmPaymentRegister;
        frmVoucherSearch _frmVoucherSearch;
        frmBankReconciliation _frmBankReconciliation;
        rptPayment _rptPaymentReport ;
        rptDayBook _objRptDayBook;
        rptProfitAndLossDetails _objRpt;
        rptCashFlow objrptCashFlow;
        rptBillPayable objrptReceivable;
        /// <summary>
        /// Multi-column combo laid over the AccountLedger cell while it is being edited.
        /// ClearFunction creates a new one each time and adds it to the grid's controls, so it
        /// exists only after Load has run; FillPaymentDetails and CellBeginEdit use its size and
        /// selection.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Text editor of the grid cell currently being edited, kept so that
        /// TextBoxCellEditControlKeyPress can read and rewrite the amount text.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;

        #region Constructor

        /// <summary>
        /// Only builds the controls and wires the event handlers; the data tables, lists and
        /// voucher number are set up in frmPayment_Load.
        /// </summary>
        public frmPayment()
        {

            InitializeComponent();
        }

        #endregion

        #region Event Handling Functions

        /// <summary>
        /// Enter in the date box moves on to the bank/cash combo, the first step of the keyboard
        /// path date, bank/cash, grid, narration, buttons.
        /// </summary>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbBankOrCash.Focus();
                }
            }
            catch (Exception exp)
            {
                // Each handler shows any exception in a message box with its own short code in
                // front of the text, instead of letting it propagate out of the event.
                DravitroMessage.Show("PV01:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbBankOrCash_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvVoucher.Focus();
                    // Enter jumps to the first row's AccountLedger cell. Setting CurrentCell as
                    // well as Selected makes that cell the one that receives typing, not just the
                    // highlighted one.
                    dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[0].Cells["AccountLedger"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace goes back to the date box with the caret at its start and nothing
                    // selected.
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                    txtDate.SelectionLength = 0;
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    // Alt+C sends an F10 keystroke and then runs the + button's handler, which
                    // opens the account ledger form.
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // Space sends F4, the standard key that drops down a combo box's list.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV02:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Columns.Count - 2 is the Currency column, because the hidden details1Id
                    // column is last. The branch needs both the last row of the grid and that
                    // column.
                    if (dgvVoucher.CurrentCell == dgvVoucher[dgvVoucher.Columns.Count - 2, dgvVoucher.Rows.Count - 1])
                    {
                        // The first Enter release on that cell is only counted; the second moves
                        // focus to the narration and clears the grid selection, so a single Enter
                        // does not leave the grid.
                        if (q == 1)
                        {
                            q = 0;
                            txtNarration.Focus();
                            dgvVoucher.ClearSelection();
                            e.Handled = true;
                        }
                        else
                        {
                            q++;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV03:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace leaves the narration only when it is empty or the caret is at its
                    // start, so ordinary deleting inside the text still works.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvVoucher.Focus();
                        // Selects the last row's Currency cell when multi-currency has made the
                        // column visible, otherwise its amount cell.
                        if (dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["Currency"].Visible)
                        {
                            dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["Currency"].Selected = true;
                        }
                        else
                        {
                           dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["amount"].Selected = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV04:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save returns to the narration with the caret at its start.
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV05:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace on Clear moves focus back to Save.
                    btnSave.Focus();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV06:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace on Delete moves focus back to Clear.
                    btnClear.Focus();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV07:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Back)
                {
                    // Delete is enabled only in edit mode, so in new mode Backspace on Close skips
                    // straight to Clear.
                    if (btnDelete.Enabled) btnDelete.Focus();
                    else btnClear.Focus();

                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV08:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // The two tables must get their columns before ClearFunction clears their rows and
                // before any other code indexes them. ClearFunction then sets the dates, fills the
                // lists, generates the voucher number and creates the overlay combo.
                CreatingPartyBalanceDatatable();
                CreatingInterestDatatable();
                ClearFunction();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV34:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPayment_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts work whatever control has focus: Ctrl+S
                // saves, Ctrl+D deletes only when Delete is enabled, and Alt+D removes the current
                // grid row.
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled) btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // The Remove link handler is called with a newly made link argument, since no
                    // real link was clicked.
                    lnklblRemove_LinkClicked(sender, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
                }
                // Escape is tested apart from the chain above and closes the form through
                // btnClose_Click, so the close confirmation still applies.
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV35:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // In edit mode the first non-null caller, in the order written here, is
                // re-enabled, activated, refreshed with FillGrid and brought to the front, so it
                // shows any change just saved or deleted.
                if (isInEditMode)
                {
                    if (_frmPaymentRegister != null)
                    {
                        _frmPaymentRegister.Enabled = true;
                        _frmPaymentRegister.Activate();
                        _frmPaymentRegister.FillGrid();
                        _frmPaymentRegister.BringToFront();
                    }
                    else if (_frmVoucherSearch != null)
                    {
                        _frmVoucherSearch.Enabled = true;
                        _frmVoucherSearch.Activate();
                        _frmVoucherSearch.FillGrid();
                        _frmVoucherSearch.BringToFront();
                    }
                    else if (_rptPaymentReport != null)
                    {
                        _rptPaymentReport.Enabled = true;
                        _rptPaymentReport.Activate();
                        _rptPaymentReport.FillGrid();
                        _rptPaymentReport.BringToFront();
                    }
                    else if (_objRpt != null)
                    {
                        _objRpt.Enabled = true;
                        _objRpt.Activate();
                        _objRpt.FillGrid();
                        _objRpt.BringToFront();
                    }
                    else if (_objRptDayBook != null)
                    {
                        _objRptDayBook.Enabled = true;
                        _objRptDayBook.Activate();
                        _objRptDayBook.FillGrid();
                        _objRptDayBook.BringToFront();
                    }
                    else if (objrptReceivable != null)
                    {
                        objrptReceivable.Enabled = true;
                        objrptReceivable.Activate();
                        objrptReceivable.FillGrid();
                        objrptReceivable.BringToFront();
                    }
                    else if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Enabled = true;
                        objrptCashFlow.Activate();
                        objrptCashFlow.FillGrid();
                        objrptCashFlow.BringToFront();
                    }
                }
                else if (_frmBankReconciliation != null)
                {
                    // Bank reconciliation opens this form in new mode, so it is handled only
                    // outside edit mode, with the same re-enable, refresh and front sequence.
                    _frmBankReconciliation.Enabled = true;
                    _frmBankReconciliation.Activate();
                    _frmBankReconciliation.FillGrid();
                    _frmBankReconciliation.BringToFront();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV36:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // The guard is off while a new row gets its "Against" button text and, in
                // single-currency mode, the company currency, so these writes neither validate nor
                // total the row.
                isWorkValueChanged = false;
                dgvVoucher["Against", e.RowIndex].Value = "Against";
                if (!SettingsInfo._multiCurrency)
                {
                    dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = PublicVariables._currencyId;
                }
                isWorkValueChanged = true;
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV37:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Only when the grid has focus and the AccountLedger column is current: the row
                // and column take the combo's size and the combo is placed at the cell's display
                // rectangle, so it acts as that cell's editor.
                if (dgvVoucher.Focused && dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "AccountLedger")
                {
                    dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                    dgvVoucher.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvVoucher.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    // When isAfterCannnotSave is true the guard is off while FillGridCombo runs,
                    // so value changes it causes do not re-mark rows; otherwise the guard stays
                    // on. The flag is cleared below.
                    isWorkValueChanged = !isAfterCannnotSave;
                    FillGridCombo(mcmbObj, e.RowIndex);
                    isWorkValueChanged = true;
                    // Preselects the combo with the cell's current ledger id, so opening the
                    // editor keeps an existing choice.
                    if (dgvVoucher.CurrentCell.Value != null && dgvVoucher.CurrentCell.Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvVoucher.CurrentCell.Value.ToString();
                    }
                    isAfterCannnotSave = false;
                }
                // An empty Currency cell gets the first currency of its combo's table as soon as
                // editing starts; a null or empty table leaves it empty.
                if (dgvVoucher.Columns[e.ColumnIndex].Name == "Currency")
                {
                    object currencyValue = dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (currencyValue == null || currencyValue.ToString() == "")
                    {
                        DataGridViewComboBoxCell cmbCurrencyCell = (DataGridViewComboBoxCell)dgvVoucher[e.ColumnIndex, e.RowIndex];
                        DataTable dtblCurrency = (DataTable)cmbCurrencyCell.DataSource;
                        if (dtblCurrency != null && dtblCurrency.Rows.Count != 0)
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtblCurrency.Rows[0]["currencyId"].ToString();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV38:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Copies the combo's chosen ledger id back into the cell, which raises
                // CellValueChanged, then restores the template row height and hides the overlay.
                if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "AccountLedger")
                {
                    dgvVoucher.CurrentCell.Value = mcmbObj.SelectedValue;
                    dgvVoucher.CurrentRow.Height = dgvVoucher.RowTemplate.Height;
                    mcmbObj.Visible = false;
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV39:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only text box editors are hooked; the key handler then filters characters only
                // while the amount column is current.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV40:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells, with index -1, and guarded writes are skipped.
                if (e.RowIndex != -1 && e.ColumnIndex != -1 && isWorkValueChanged)
                {
                    DataGridViewRow row = dgvVoucher.Rows[e.RowIndex];
                    object changedValue = row.Cells[e.ColumnIndex].Value;
                    // A newly chosen ledger decides bill-by-bill mode for the row. Bill-by-bill
                    // ledgers get amount and currency locked and the Against button enabled, since
                    // their amount comes from the party balance form; other ledgers get the amount
                    // cleared and the currency emptied in multi-currency mode or set to the
                    // company currency.
                    if (row.Cells[e.ColumnIndex].OwningColumn.Name == "AccountLedger" && changedValue != null && changedValue.ToString() != "")
                    {
                        string strLedger = row.Cells["AccountLedger"].Value.ToString();
                        // Both the global setting and the ledger's own flag must be true; the
                        // ledger is looked up by the id now in the cell.
                        bool isBillByBill = SettingsInfo._billByBill && SpAccountLedger.AccountLedgerView(strLedger).BillByBill;
                        row.Cells["Against"].ReadOnly = !isBillByBill;
                        row.Cells["amount"].ReadOnly = isBillByBill;
                        row.Cells["Currency"].ReadOnly = isBillByBill;
                        if (isBillByBill)
                        {
                            row.Cells["Currency"].Value = PublicVariables._currencyId;
                        }
                        else
                        {
                            row.Cells["amount"].Value = "";
                            if (SettingsInfo._multiCurrency) row.Cells["Currency"].Value = "";
                            else row.Cells["Currency"].Value = PublicVariables._currencyId;
                        }
                    }

                    //a row is marked with x while ledger, amount or currency is missing
                    bool isValidRow = true;
                    object ledgerValue = row.Cells["AccountLedger"].Value;
                    if (ledgerValue == null || ledgerValue.ToString() == "")
                    {
                        isValidRow = false;
                    }
                    object amountValue = row.Cells["amount"].Value;
                    decimal dcAmount;
                    // Text that does not parse as a decimal is wiped and the row marked invalid;
                    // "12.50" parses, "12a" or an empty cell does not.
                    if (amountValue == null || !decimal.TryParse(amountValue.ToString(), out dcAmount))
                    {
                        row.Cells["amount"].Value = "";
                        isValidRow = false;
                    }
                    else if (dcAmount == 0)
                    {
                        // A zero amount counts as missing.
                        isValidRow = false;
                    }
                    object currencyValue = row.Cells["Currency"].Value;
                    if (currencyValue == null || currencyValue.ToString() == "")
                    {
                        isValidRow = false;
                    }
                    // The check column shows "x" for an incomplete row and an empty string for a
                    // complete one. CheckGrid and SaveOrEdit depend on that difference; a row
                    // never edited keeps null there and is treated as neither.
                    if (isValidRow)
                    {
                        row.Cells["check"].Value = "";
                    }
                    else
                    {
                        row.Cells["check"].Value = "x";
                        dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    // The total is recomputed after every accepted change to any cell.
                    FindTotal();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV41:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reacts only to clicks in the Against button column.
                if (dgvVoucher.CurrentCell != null && dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "Against")
                {
                    try
                    {
                        // An unparsable date text is cleared, which then keeps the party balance
                        // form from opening below.
                        DateTime.Parse(txtDate.Text);
                    }
                    catch
                    {
                        txtDate.Text = "";
                    }
                    object ledgerValue = dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value;
                    if (ledgerValue != null && ledgerValue.ToString() != "")
                    {
                        // The form opens only when bill-by-bill is on both in settings and on the
                        // row's ledger, and only with a date in the box.
                        isReadOnlyAgainst = !(SettingsInfo._billByBill && SpAccountLedger.AccountLedgerView(ledgerValue.ToString()).BillByBill);
                        if (!isReadOnlyAgainst && txtDate.Text != "")
                        {
                            strLedgerId = ledgerValue.ToString();
                            frmPartyBalance frmPartyBalanceObj = new frmPartyBalance();
                            frmPartyBalanceObj.MdiParent = MdiParent;
                            // Passes both in-memory tables, the row index, the ledger, the date,
                            // "Dr" and the master id, which is empty in new mode. That form later
                            // calls DoWhenReturningFromPartyBalanceForm with its results.
                            frmPartyBalanceObj.CallThisFormFromPaymentVoucher(this, dtblPartyBalance, dtblInterestParameter, e.RowIndex, strLedgerId, DateTime.Parse(txtDate.Text), "Dr", strMasterIdForEdit, "Payment Voucher");
                            // This form stays disabled until that callback sets Enabled back to
                            // true.
                            Enabled = false;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV42:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFunction();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV43:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV44:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteFunction();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV45:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The confirmation is asked only when the message-box setting is on; otherwise
                // Close runs at once. FormClosing still restores any caller either way.
                if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    Close();
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV46:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege userPrivilage = new CheckUserPrivilege();
                // Requires the "Account Ledger" privilege, checked with an empty action string.
                if (userPrivilage.CheckPrivilage("Account Ledger", ""))
                {
                    // Remembers the current bank/cash choice, since the list is refilled on return
                    // and would lose the selection otherwise.
                    stroldBankId = cmbBankOrCash.SelectedValue != null ? cmbBankOrCash.SelectedValue.ToString() : "";
                    frmAccountLedger frmAccountLedgerObj = new frmAccountLedger();
                    frmAccountLedgerObj.MdiParent = MdiParent;
                    frmAccountLedgerObj.CallThisFormFromPaymentVoucher(this);
                    // Disabled until the ledger form calls DoWhenReturningFromAccountLedgerForm;
                    // the catch re-enables it if opening fails.
                    Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception exp)
            {
                Enabled = true;
                DravitroMessage.Show("PV47:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Nothing happens unless a cell is selected, there is a current row, and the
                // current cell is not in the marker column.
                if (dgvVoucher.SelectedCells.Count > 0 && dgvVoucher.CurrentRow != null && dgvVoucher.CurrentCell != dgvVoucher.CurrentRow.Cells["check"])
                {
                    int inRowIndex = dgvVoucher.CurrentRow.Index;
                    // With more than one row the current row goes through RemoveRow, which also
                    // queues a saved detail id for deletion on save.
                    if (dgvVoucher.RowCount > 1)
                    {
                        if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            RemoveRow();
                        }
                    }
                    else if (dgvVoucher.CurrentRow.Cells["AccountLedger"].Value != null)
                    {
                        if (!SettingsInfo._messageBox || DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            // With a single row that has a ledger value, every row is cleared.
                            dgvVoucher.Rows.Clear();
                        }
                    }
                    FindTotal();
                    dgvVoucher.Focus();
                    // Focus returns to the AccountLedger cell at the same index, which after a
                    // removal holds the row that moved up into it.
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[inRowIndex].Cells["AccountLedger"];
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV48:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter, Enter moves to Save; Enter, 'a', Enter leaves the count at 1, so only two
                // Enters in a row leave the box.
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
            catch (Exception exp)
            {
                DravitroMessage.Show("PV49:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter counter and clears the grid's current
                // cell, which ends any edit still open in the grid.
                inKeyPrsCou = 0;
                dgvVoucher.ClearSelection();
                dgvVoucher.CurrentCell = null;
                // Trims the text and puts the caret at its end, so typing appends to the existing
                // narration.
                txtNarration.Text = txtNarration.Text.Trim();
                txtNarration.SelectionStart = txtNarration.Text.Length;
                txtNarration.Focus();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV50:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbBankOrCash_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows the current balance of the selected bank or cash ledger for the current
                // branch in lblBalance.
                objGeneral.AssignCurrentBalance(cmbBankOrCash, lblBalance, PublicVariables._branchId);
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV51:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbBankOrCash_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs the combo validation helper on the combo, then refreshes the balance label
                // for whatever selection remains.
                objComboValidation.CheckCollection(cmbBankOrCash);
                cmbBankOrCash_SelectedValueChanged(sender, e);
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV52:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Active only in the amount column; the same handler is attached to the grid
                // itself and to each text editor shown for a cell.
                if (dgvVoucher.CurrentCell != null && dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "amount")
                {
                    // Anything but a digit is dropped; Backspace is let through again just below.
                    if (!char.IsNumber(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == '\b')
                    {
                        e.Handled = false;
                    }
                    // The point was already dropped as a non-digit, so it is added by hand: ""
                    // becomes "0.", "12" becomes "12.", and a second point after "12.5" is
                    // ignored. The caret then goes to the end.
                    if (e.KeyChar == '.')
                    {
                        if (TextBoxControl.Text.Contains("."))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            TextBoxControl.Text = TextBoxControl.Text == "" ? "0." : TextBoxControl.Text + ".";
                            TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV53:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation DtValidation = new DateValidation();
                // Runs the date validation helper on the text box when focus leaves it.
                DtValidation.DateValidationFunction(txtDate);
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV54:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // Copies the picked date into the text box as day, abbreviated month and
                // four-digit year, the same format ClearFunction and FillPaymentDetails use.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV55:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Hides the ledger overlay when the grid scrolls, since it was placed at the
                // cell's old rectangle.
                if (mcmbObj != null) mcmbObj.Visible = false;
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV56:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region UserDefined Functions

        /// <summary>
        /// Puts the form into new mode: financial-year dates, fresh lists and voucher number, empty
        /// grid, labels and tables, a new overlay combo, and any caller form closed.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                // The picker range is the financial year and the value is the current date. If
                // that date lies outside the range, setting Value throws, the catch shows the
                // error and the rest of the reset is skipped.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                dtpDate.Value = PublicVariables._currentDate;
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");

                // Leaving edit mode closes and forgets the caller form; in new mode only the bank
                // reconciliation form is closed.
                if (isInEditMode)
                {
                    if (_frmPaymentRegister != null) _frmPaymentRegister.Close();
                    if (_frmVoucherSearch != null) _frmVoucherSearch.Close();
                    if (_rptPaymentReport != null) _rptPaymentReport.Close();
                    if (_objRptDayBook != null) _objRptDayBook.Close();
                    if (_objRpt != null) _objRpt.Close();
                    if (objrptReceivable != null) objrptReceivable.Close();
                    if (objrptCashFlow != null) objrptCashFlow.Close();
                    objrptCashFlow = null;
                    _frmPaymentRegister = null;
                    _frmVoucherSearch = null;
                    _rptPaymentReport = null;
                    _objRptDayBook = null;
                    _objRpt = null;
                    objrptReceivable = null;

                }
                else
                {
                    if (_frmBankReconciliation != null) _frmBankReconciliation.Close();
                    _frmBankReconciliation = null;
                }
                isInEditMode = false;
                strMasterIdForEdit = "";
                // The bank/cash list and the currency list are refilled before the next voucher
                // number is generated into the read-only box.
                FillCombo();
                FillCurrencyCombo();//to get currency combo filled
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Payment Voucher");
                dgvVoucher.Rows.Clear();
                stroldBankId = "";
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                lblTotal.Text = "0.00";
                lblBalance.Text = "0.00";
                lblBalance.ForeColor = Color.Black;
                lblBalance.BackColor = Color.Transparent;
                txtNarration.Clear();
                // A new overlay each call; it stays hidden until an AccountLedger edit begins.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                cbxOptional.Checked = false;
                dgvVoucher.Controls.Add(mcmbObj);
                // Only rows are cleared; the columns added in Load stay.
                dtblPartyBalance.Rows.Clear();
                dtblInterestParameter.Rows.Clear();
                txtDate.Focus();
                // The Currency column is shown only with multi-currency; in single-currency mode
                // RowsAdded fills it with the company currency instead.
                if (SettingsInfo._multiCurrency) dgvVoucher.Columns["Currency"].Visible = true;
                else dgvVoucher.Columns["Currency"].Visible = false;
                this.BringToFront();
                
            }
           catch(Exception exp)
            {
                DravitroMessage.Show("PV09:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Binds the bank/cash combo to the cash and bank ledgers of the current branch, ledger id
        /// as value and name as display text, with nothing selected.
        /// </summary>
        public void FillCombo()
        {
            try
            {
                // Clearing the source first lets it bind to the newly fetched table.
                cmbBankOrCash.DataSource = null;
                DataTable Dtbl = new DataTable();
                Dtbl =SpAccountLedger.AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
                cmbBankOrCash.DataSource = Dtbl;
                cmbBankOrCash.DisplayMember = "ledgerName";
                cmbBankOrCash.ValueMember = "ledgerId";
                // Index -1 leaves no account chosen, so CheckGrid asks for one if the user never
                // picks it.
                cmbBankOrCash.SelectedIndex = -1;
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV10:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills a temporary ComboBox through the currency helper only to take its DataTable, then
        /// binds that table to the grid's Currency column with the symbol shown and the currency id
        /// stored.
        /// </summary>
        public void FillCurrencyCombo()
        {
            try
            {
                TransactionsGeneralFill objTrans = new TransactionsGeneralFill();
			    ComboBox cmb = new ComboBox();
			    objTrans.FillCurrencyCombo(cmb);
			    Currency.DataSource = (DataTable)cmb.DataSource;
			    Currency.DisplayMember = "currencySymbol";
			    Currency.ValueMember = "currencyId";
			    dgv.ComboCells(dgvVoucher);
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV11:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the overlay combo with ledgers for the given row through the shared helper,
        /// passing the AccountLedger column index, the grid and the branch.
        /// </summary>
        public void FillGridCombo(MultiColumnComboBox cmb, int inrowindex)
        {
            try
            {
                objTransactionsGeneralFill.FillAccountLedgerInGrid(cmb, "Payment Voucher", dgvVoucher.Columns["AccountLedger"].Index, inrowindex,dgvVoucher,PublicVariables._branchId);
            }
            catch (Exception exp)
            {
                DravitroMessage.Show("PV12:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Loads the voucher strMasterIdForEdit: master fields, one grid row per detail, then the
        /// party balance and interest tables. It needs the overlay combo and table columns that
        /// Load creates.
        /// </summary>
        public void FillPaymentDetails()
        {
            try
            {
                PaymentMasterSP SpPaymentMaster = new PaymentMasterSP();//General
                PaymentDetailsSP SpPaymentDetails = new PaymentDetailsSP();//General
                PaymentMasterInfo InfPaymentMaster = new PaymentMasterInfo();//General
                IntrestParameterSettingsSP SpInterestPara = new IntrestParameterSettingsSP();
                PartyBalanceSP SpPartyBalance = new PartyBalanceSP();
                CurrencyConversionSP SpCurConver = new CurrencyConversionSP();

                InfPaymentMaster = SpPaymentMaster.PaymentMasterView(strMasterIdForEdit);
                txtVoucherNo.Text = InfPaymentMaster.PaymentNo;
                dtpDate.Value = InfPaymentMaster.Date;
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtNarration.Text = InfPaymentMaster.Narration;
                // Selecting the bank ledger raises SelectedValueChanged, which shows its balance.
                cmbBankOrCash.SelectedValue = InfPaymentMaster.LedgerId;
                cbxOptional.Checked = InfPaymentMaster.Optional;
                bool isReference = false;
                bool isReferenceParty = false;
                DataTable DtblPayDetails = new DataTable();
                DtblPayDetails = SpPaymentDetails.PaymentDetailsViewAll(strMasterIdForEdit);
                int inNoo = 0;
                for (int i = 0; i < DtblPayDetails.Rows.Count; i++)
                {
                    // The row just added sits at Rows.Count - 2, one above the grid's trailing new
                    // row, which is why that index is used below.
                    dgvVoucher.Rows.Add();
                    dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                    dgvVoucher.Columns["AccountLedger"].Width = mcmbObj.Width;

                    // Making that cell current lets FillGridCombo fill the ledger list for this
                    // row.
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"];
                    FillGridCombo(mcmbObj, i);

                    CurrencyConversionInfo InfCurTrans = new CurrencyConversionInfo();
                    InfCurTrans = SpCurConver.CurrencyConversionView(DtblPayDetails.Rows[i]["currecyConversionId"].ToString());

                    // The ledger is written before amount and currency, because a ledger change
                    // raises CellValueChanged, which clears the amount and may reset the currency
                    // for ledgers that are not bill-by-bill.
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].Value = DtblPayDetails.Rows[i]["ledgerId"].ToString();
                    // Stored amounts are in company currency; dividing by the rate of the saved
                    // conversion restores the entered amount, e.g. 800 stored at rate 80 shows 10.
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["amount"].Value = (decimal.Parse(DtblPayDetails.Rows[i]["amount"].ToString())) / InfCurTrans.Rate;
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["Currency"].Value = DtblPayDetails.Rows[i]["currencyId"].ToString();
                    // Keeping the detail id marks the row as saved, so SaveOrEdit edits it instead
                    // of adding a new one, and removing it queues the id for deletion.
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["details1Id"].Value = DtblPayDetails.Rows[i]["paymentDetailsId"].ToString();
                    inNoo++;

                    // The ledger cell is locked when either reference check returns true for this
                    // voucher, so the ledger of such a row cannot be changed.
                    isReference = SpInterestPara.InterestParameterReferenceCheck(strMasterIdForEdit,
                           "Payment Voucher", DtblPayDetails.Rows[i]["ledgerId"].ToString());

                    isReferenceParty = SpPartyBalance.PartyBalanceReferenceCheck(strMasterIdForEdit, "Payment Voucher");
                    if (isReference || isReferenceParty) dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].ReadOnly = true;
                    else dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].ReadOnly = false;
                }

                FillPartyBalanceDatatable();
                FillInterestParameterDatatable();
                // Leaves no current cell after loading.
                if (dgvVoucher.CurrentCell != null) dgvVoucher.CurrentCell = null;

            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV13:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Appends this voucher's saved party-balance rows to dtblPartyBalance in the column layout
        /// the party balance form and DoPartyBalance expect.
        /// </summary>
        public void FillPartyBalanceDatatable()
        {
            try
            {
                PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                CurrencyConversionSP SpCurConver = new CurrencyConversionSP();

                DataTable dtbl = SpPartyBalance.PartyBalanceByVoucherTypeAndVoucherNo("Payment Voucher", strMasterIdForEdit);

                if (dtbl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        DataRow dr = dtblPartyBalance.NewRow();
                        // The row is added to the table first and then filled; its fields can
                        // still be written after Add.
                        dtblPartyBalance.Rows.Add(dr);
                        CurrencyConversionInfo InfCurTrans = new CurrencyConversionInfo();
                        InfCurTrans = SpCurConver.CurrencyConversionView(dtbl.Rows[i]["currecyConversionId"].ToString());

                        dr["LedgerId"] = dtbl.Rows[i]["ledgerId"].ToString();
                        dr["type"] = dtbl.Rows[i]["referenceType"].ToString();
                        // "New" references carry an empty voucher type and number; "Against" ones
                        // keep the voucher they settle.
                        if (dtbl.Rows[i]["referenceType"].ToString() == "New")
                        {
                            dr["voucherType"] = "";
                            dr["voucherNo"] = "";
                        }
                        if (dtbl.Rows[i]["referenceType"].ToString() == "Against")
                        {
                            dr["voucherType"] = dtbl.Rows[i]["voucherType"].ToString();
                            dr["voucherNo"] = dtbl.Rows[i]["voucherNo"].ToString();
                        }
                        // The saved debit becomes the amount and every row is marked "Dr",
                        // matching how DoPartyBalance writes them.
                        dr["amount"] = decimal.Parse(dtbl.Rows[i]["debit"].ToString());

                        dr["currency"] = dtbl.Rows[i]["currencyId"].ToString();
                        dr["crOrDr"] = "Dr";
                        dr["currecyConversionId"] = dtbl.Rows[i]["currecyConversionId"].ToString();

                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV14:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Appends this voucher's saved interest ranges to dtblInterestParameter, dates and rate
        /// kept as text in the order ledger, from, to, rate.
        /// </summary>
        public void FillInterestParameterDatatable()
        {
            try
            {
                IntrestParameterSettingsSP SpIntrestPara = new IntrestParameterSettingsSP();//General

                DataTable dtbl = SpIntrestPara.InterestParameterByVoucherTypeAndVoucherNo("Payment Voucher", strMasterIdForEdit);

                if (dtbl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        DataRow dr = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(dr);

                        dr["LedgerId"] = dtbl.Rows[i]["ledgerId"].ToString();
                        dr["From"] = dtbl.Rows[i]["FromDate"].ToString();
                        dr["To"] = dtbl.Rows[i]["ToDate"].ToString();
                        dr["Interest"] = dtbl.Rows[i]["rate"].ToString();

                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV15:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Entry point for Save and Ctrl+S: commits the grid, runs the checks and confirmations in
        /// order, and only then calls SaveOrEdit.
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                // Ending the edit and clearing the current cell commits the last edited value, so
                // its CellValueChanged marker is current before CheckGrid reads it.
                dgvVoucher.EndEdit();
                dgvVoucher.CurrentCell = null;

                bool isVariable = true;
                DataTable dtbl = new DataTable();
                PaymentMasterSP SpPaymentMaster = new PaymentMasterSP();//General
                dtbl = SpPaymentMaster.PaymentMasterViewAll();
                // New vouchers are refused once 30 or more payment masters exist; editing an
                // existing voucher is still allowed.
                if (!isInEditMode && dtbl.Rows.Count >= 30)
                {
                    isVariable = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                if (isVariable)
                {
                    txtNarration.Text = txtNarration.Text.Trim();

                    // With a closed financial year the user may reopen it; declining stops the
                    // save.
                    if (PublicVariables._closed)
                    {
                        if ((DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information)) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SpFinYear = new FinancialYearSP();//General
                            SpFinYear.FinancialYearchangeStatus(false);
                            isVariable = true;
                        }
                        else
                        {
                            isVariable = false;
                        }
                    }

                    DateValidation DtValidation = new DateValidation();
                    // The date is validated before CheckGrid, which treats an empty date text as
                    // missing and stops the save.
                    DtValidation.DateValidationFunction(txtDate);
                    if (isVariable && CheckGrid())
                    {
                        // The confirmation is asked only with the message-box setting on: "save"
                        // in new mode, "update" in edit mode; No stops the save.
                        if (SettingsInfo._messageBox)
                        {
                            if (!isInEditMode)
                            {
                                if ((DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1)) == DravitroMessage.Result.No)
                                {
                                    isVariable = false;
                                }
                            }
                            else
                            {
                                if ((DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1)) == DravitroMessage.Result.No)
                                {
                                    isVariable = false;
                                }
                            }
                        }
                        if (isVariable)
                        {
                            CheckUserPrivilege userPrivilage = new CheckUserPrivilege();//General
                            // The privilege action is "Add" when no master id is set, "Edit"
                            // otherwise.
                            if (userPrivilage.CheckPrivilage("Payment Voucher", ((strMasterIdForEdit == "") ? "Add" : "Edit")))
                            {
                                PaymentMasterSP SpPaymentMasterCheck = new PaymentMasterSP();//General
                                // In edit mode a voucher for which the reference check returns
                                // true is not updated.
                                if (isInEditMode && SpPaymentMasterCheck.PaymentVoucherCheckRreference(strMasterIdForEdit))
                                {
                                    DravitroMessage.Show("Can't update,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                                else
                                {
                                    // The total label is refreshed before writing.
                                    FindTotal();
                                    SaveOrEdit();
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
              catch(Exception exp)
            {
                DravitroMessage.Show("PV16:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Writes the voucher: master add or edit, removed details deleted, old postings and party
        /// balances cleared in edit mode, then every complete row saved and posted, then the master
        /// credit, messages and reset.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                DataTable dtbl = new DataTable();
                PaymentMasterSP SpPaymentMaster = new PaymentMasterSP();//General
                PaymentMasterInfo InfPaymentMaster = new PaymentMasterInfo();//General

                InfPaymentMaster.PaymentNo = txtVoucherNo.Text;
                InfPaymentMaster.Date = DateTime.Parse(txtDate.Text);
                // CheckGrid has already refused a null SelectedValue, so ToString here has a
                // value.
                InfPaymentMaster.LedgerId = cmbBankOrCash.SelectedValue.ToString();
                InfPaymentMaster.Narration = txtNarration.Text;
                InfPaymentMaster.Optional = cbxOptional.Checked;
                InfPaymentMaster.UserId = PublicVariables._currentUserId;
                InfPaymentMaster.BranchId = PublicVariables._branchId;
                InfPaymentMaster.Extra1 = "";
                InfPaymentMaster.Extra2 = "";
                if (!isInEditMode)
                {
                    // The returned table holds the new master id in row 0 column 0 and the voucher
                    // number actually assigned in column 1; both are used below.
                    dtbl = SpPaymentMaster.PaymentMasterAdd(InfPaymentMaster);
                }
                else
                {
                    InfPaymentMaster.PaymentMasterId = strMasterIdForEdit;
                    SpPaymentMaster.PaymentMasterEdit(InfPaymentMaster);
                }
                PaymentDetailsInfo InfPaymentDetails = new PaymentDetailsInfo();//General
                PaymentDetailsSP SpPaymentDetails = new PaymentDetailsSP();//General


                if (isInEditMode)
                {
                    // In edit mode the details removed from the grid are deleted first, reading
                    // strArrOfRemove until its first null slot.
                    InfPaymentDetails.PaymentMasterId = strMasterIdForEdit;
                    //deletes grid rows selected for removal
                   for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        SpPaymentDetails.PaymentDetailsDelete(strArrOfRemove[i]);
                    }
                }
                else
                {
                    InfPaymentDetails.PaymentMasterId = dtbl.Rows[0].ItemArray[0].ToString();
                }
                if (isInEditMode)
                {
                    LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();//General
                    PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                    IntrestParameterSettingsSP SpIntPar = new IntrestParameterSettingsSP();//General
                    // All ledger postings and party balances of the voucher are deleted, so the
                    // loop below can post them again from the grid and the party table without
                    // doubling them.
                    SpLedgerPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(InfPaymentDetails.PaymentMasterId, "Payment Voucher");
                    SpPartyBalance.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(InfPaymentDetails.PaymentMasterId, "Payment Voucher");

                }

                InfPaymentDetails.Extra1 = "";
                InfPaymentDetails.Extra2 = "";
                decimal dcTotal = 0;
                // Only rows marked with an empty string, and never the new-row placeholder, are
                // written; rows marked "x" or never edited are skipped.
                foreach (DataGridViewRow var in dgvVoucher.Rows)
                {
                    if (var.Cells["check"].Value != null)
                        if (var.Cells["check"].Value.ToString() != "x")
                        {
                            if (!var.IsNewRow)
                            {
                                // For each row: the conversion id for its currency at the voucher
                                // date and branch, the converted amount, a detail add or edit,
                                // then the Do methods for debit posting, party balance, interest
                                // settings and forex. After the loop the bank or cash ledger is
                                // credited with the sum, e.g. rows of 300 and 200 give debits of
                                // 300 and 200 and one credit of 500.
                                CurrencyConversionSP SpCurConver = new CurrencyConversionSP();
                                DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, var.Index];
                                InfPaymentDetails.LedgerId = cmb.Value.ToString();
                                string strCur = var.Cells["Currency"].Value.ToString();
                                InfPaymentDetails.CurrencyConversionId = SpCurConver.CurrencyConversionRateIdViewByCurrencyId(strCur, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                CurrencyConversionInfo InfCurTrans = new CurrencyConversionInfo();
                                InfCurTrans = SpCurConver.CurrencyConversionView(InfPaymentDetails.CurrencyConversionId);
                                // Amount entered times rate gives the company-currency amount,
                                // e.g. 10 at rate 80 saves 800; FillPaymentDetails divides it
                                // back.
                                InfPaymentDetails.Amount = decimal.Parse(var.Cells["amount"].Value.ToString()) * InfCurTrans.Rate;

                                dcTotal = dcTotal + InfPaymentDetails.Amount;
                                // Rows carrying a detail id are updated; others are inserted.
                                if ((var.Cells["details1Id"].Value != null && var.Cells["details1Id"].Value.ToString() != ""))
                                {
                                    InfPaymentDetails.PaymentDetailsId = var.Cells["details1Id"].Value.ToString();
                                    SpPaymentDetails.PaymentDetailsEdit(InfPaymentDetails);

                                }
                                else //add..as all ledger postings are deleted all details postings are added
                                {
                                    SpPaymentDetails.PaymentDetailsAdd(InfPaymentDetails);

                                }
                                //Ledger Posting For Each Ledger
                                DoLedgerPosting(InfPaymentDetails.LedgerId, InfPaymentDetails.Amount, InfPaymentDetails.PaymentMasterId, false);
                                //Party Balace
                                DoPartyBalance(InfPaymentDetails.LedgerId, InfPaymentDetails.PaymentMasterId);
                                //Interest Parameter Setting
                                DoInterestparameterSettings(InfPaymentDetails.LedgerId, InfPaymentDetails.PaymentMasterId);
                                //Forex Unrealised Calculation
                                DoForex(InfPaymentDetails.LedgerId, InfPaymentDetails.PaymentMasterId);


                            }
                        }
                }
                //Ledger Posting ForMaster
                DoLedgerPosting(InfPaymentMaster.LedgerId, dcTotal, InfPaymentDetails.PaymentMasterId, true);

//MESSAGE IS DISPLAYED IF VOUCHER NO HAS CHANGED
                if (!isInEditMode)
				{
                    // In new mode the number shown is compared with the one assigned on insert,
                    // and a message names both when they differ.
                    if (((dtbl.Rows[0].ItemArray[1].ToString())) != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + ((dtbl.Rows[0].ItemArray[1].ToString())), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
				}
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // After saving, edit mode closes only if Print after save is checked. New mode
                // clears for the next voucher unless bank reconciliation opened the form, in which
                // case the entry stays visible.
                if (isInEditMode)
                {
                    if (cbxPrint.Checked) Close();
                }
                else
                {
                    if (_frmBankReconciliation == null) ClearFunction();
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV17:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Adds one ledger posting for this voucher dated from txtDate: the master ledger is
        /// credited and a detail ledger debited with the same amount, so the voucher balances.
        /// </summary>
        public void DoLedgerPosting(string strLedgerId, decimal dcAmount, string voucherNo, bool isMaster)
        {
            try
            {
                LedgerPostingSP SpLedger = new LedgerPostingSP();//General
                LedgerPostingInfo InfLedger = new LedgerPostingInfo();//General



                InfLedger.VoucherType = "Payment Voucher";
                if (isMaster)
                {
                    InfLedger.Debit = 0;
                    InfLedger.Credit = dcAmount;
                }
                else
                {
                    InfLedger.Debit = dcAmount;
                    InfLedger.Credit = 0;
                }
                InfLedger.Extra1 = "";
                InfLedger.Extra2 = "";
                // The optional flag of the voucher is copied onto the posting.
                InfLedger.Optional = cbxOptional.Checked;
                InfLedger.VoucherNo = voucherNo;
                InfLedger.LedgerId = strLedgerId;
                InfLedger.Date = DateTime.Parse(txtDate.Text);//General
                SpLedger.LedgerPostingAdd(InfLedger);

            }
            catch(Exception exp)
            {
                DravitroMessage.Show("PV18:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Writes one party-balance record for every dtblPartyBalance row of the given ledger, each
        /// as a debit of the row's amount at the voucher date.
        /// </summary>
        public void DoPartyBalance(string strLedgerId, string voucherNo)
        {
            try
            {
                PartyBalanceInfo InfPartyBalance = new PartyBalanceInfo();//General
                PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                CurrencyConversionSP SpCurConver = new CurrencyConversionSP();

                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();//General

                if (dtblPartyBalance.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtblPartyBalance.Rows)
                    {
                        // Column 0 holds the ledger id; only that ledger's rows are written.
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            InfPartyBalance.Date = DateTime.Parse(txtDate.Text);
                            InfPartyBalance.BranchId = PublicVariables._branchId;
                            InfPartyBalance.Extra1 = "";
                            InfPartyBalance.Extra2 = "";
                            InfPartyBalance.Optional = cbxOptional.Checked;
                            InfPartyBalance.LedgerId = dr.ItemArray[0].ToString();
                            // For "Against" the payment settles the voucher whose type and number
                            // sit in columns 2 and 3; for "New" this payment is itself the
                            // reference and the against fields are "NA".
                            if (dr.ItemArray[1].ToString() == "Against")
                            {
                                InfPartyBalance.VoucherType = dr.ItemArray[2].ToString();
                                InfPartyBalance.VoucherNo = dr.ItemArray[3].ToString();
                                InfPartyBalance.AgainstVoucherType = "Payment Voucher";
                                InfPartyBalance.AgainstvoucherNo = voucherNo;//is master pass against voucherno

                            }
                            if (dr.ItemArray[1].ToString() == "New")
                            {
                                InfPartyBalance.VoucherType = "Payment Voucher";
                                InfPartyBalance.VoucherNo = voucherNo;//is master pass reference no
                                InfPartyBalance.AgainstVoucherType = "NA";
                                InfPartyBalance.AgainstvoucherNo = "NA";

                            }
                            InfPartyBalance.ReferenceType = dr.ItemArray[1].ToString();
                            AccountLedgerInfo InfACcLedger = new AccountLedgerInfo();
                            InfACcLedger = SpAccountLedger.AccountLedgerView(strLedgerId);
                            // The credit period is taken from the ledger record.
                            InfPartyBalance.CreditPeriod = InfACcLedger.CreditPeriod;
                            // The conversion id is looked up for the row's currency in column 5 at
                            // the voucher date and branch.
                            InfPartyBalance.CurrencyConversionId = SpCurConver.CurrencyConversionRateIdViewByCurrencyId(dr.ItemArray[5].ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);

                            CurrencyConversionInfo InfCurTrans = new CurrencyConversionInfo();
                            InfCurTrans = SpCurConver.CurrencyConversionView(InfPartyBalance.CurrencyConversionId);

                            // The debit is the column 4 amount as stored in the table; the credit
                            // is always 0.
                            InfPartyBalance.Debit = decimal.Parse(dr.ItemArray[4].ToString());
                            InfPartyBalance.Credit = 0;
                            SpPartyBalance.PartyBalanceAdd(InfPartyBalance);

                        }
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV19:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Writes or removes this voucher's interest settings for one ledger, depending on whether
        /// the party table has a "New" reference for it.
        /// </summary>
        public void DoInterestparameterSettings(string strLedgerId, string voucherNo)
        {
            try
            {
                IntrestParameterSettingsInfo InfInterParaSett = new IntrestParameterSettingsInfo();//General
                IntrestParameterSettingsSP SpInterParaSett = new IntrestParameterSettingsSP();//General
                IntrestParameterDetailsInfo InfInterParaDet = new IntrestParameterDetailsInfo();//General
                IntrestParameterDetailsSP SpInterParaDet = new IntrestParameterDetailsSP();//General
                string strReferenceId = "";
                DataTable Dtbl = new DataTable();
                bool isNewExist = false;
                // Interest settings apply only when the ledger has a "New" reference in
                // dtblPartyBalance.
                if (dtblPartyBalance.Rows.Count > 0)
                {
                    for (int i = 0; i < dtblPartyBalance.Rows.Count; i++)
                    {
                        if (dtblPartyBalance.Rows[i]["LedgerId"].ToString() == strLedgerId && dtblPartyBalance.Rows[i]["type"].ToString() == "New")
                        {
                            isNewExist = true;
                            break;
                        }
                    }
                }
                if (isNewExist)
                {
                    // With an empty interest table nothing is written or deleted for this ledger.
                    if (dtblInterestParameter.Rows.Count > 0)
                    {
                        // An empty reference id means no settings exist yet for this voucher and
                        // ledger, so they are added and the new parameter id taken from row 0
                        // column 0. Otherwise the settings are edited and their old detail rows
                        // deleted before re-adding.
                        strReferenceId = SpInterParaSett.InterestParameterReferenceCheckForSave(voucherNo, "Payment Voucher", strLedgerId);

                        InfInterParaSett.VoucherNo = voucherNo;
                        InfInterParaSett.VoucherType = "Payment Voucher";
                        InfInterParaSett.LedgerId = strLedgerId;
                        InfInterParaSett.Date = DateTime.Parse(txtDate.Text);
                        InfInterParaSett.Payable = true;
                        InfInterParaSett.Optional = cbxOptional.Checked;
                        InfInterParaSett.BranchId = PublicVariables._branchId;
                        InfInterParaSett.Extra1 = "";
                        InfInterParaSett.Extra2 = "";
                        if (strReferenceId == "")
                        {
                            Dtbl = SpInterParaSett.IntrestParameterSettingsAdd(InfInterParaSett);
                            InfInterParaDet.ParameterId = Dtbl.Rows[0].ItemArray[0].ToString();
                        }
                        else
                        {
                            InfInterParaSett.ParameterId = strReferenceId;
                            SpInterParaSett.IntrestParameterSettingsEdit(InfInterParaSett);
                            SpInterParaDet.IntrestParameterDetailsDelete(InfInterParaSett.ParameterId);
                            InfInterParaDet.ParameterId = strReferenceId;
                        }

                        // One detail per interest row of this ledger, from date, to date and rate
                        // parsed from the stored text.
                        foreach (DataRow dr in dtblInterestParameter.Rows)
                        {
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                InfInterParaDet.FromDate = DateTime.Parse(dr.ItemArray[1].ToString());
                                InfInterParaDet.Todate = DateTime.Parse(dr.ItemArray[2].ToString());
                                InfInterParaDet.Rate = decimal.Parse(dr.ItemArray[3].ToString());
                                InfInterParaDet.Extra1 = "";
                                InfInterParaDet.Extra2 = "";
                                SpInterParaDet.IntrestParameterDetailsAdd(InfInterParaDet);

                            }
                        }
                    }
                }
                else
                {
                    // Without a "New" reference, any existing settings for this voucher and ledger
                    // are deleted.
                    SpInterParaSett.IntrestParameterSettingsDeleteByLdegerId(voucherNo, "Payment Voucher", strLedgerId);
                }

            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV20:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// For each "Against" party row of the ledger, posts to the ledger named "Forex Gain/Loss"
        /// the difference between the allocated amount and the amount returned by the forex
        /// calculation for the settled voucher.
        /// </summary>
        public void DoForex(string strLedgerId, string voucherNo)
        {
            try
            {
                LedgerPostingSP SpLedger = new LedgerPostingSP();//General
                LedgerPostingInfo InfLedger = new LedgerPostingInfo();//General
                PartyBalanceInfo InfPartyBalance = new PartyBalanceInfo();//General
                PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                CurrencyConversionSP SpCurConv = new CurrencyConversionSP();
                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
                AccountLedgerInfo InfACcLedger = SpAccountLedger.AccountLedgerViewByName("Forex Gain/Loss");
                if (dtblPartyBalance.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtblPartyBalance.Rows)
                    {
                        if (dr.ItemArray[1].ToString() == "Against")
                        {
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                InfLedger.Date = DateTime.Parse(txtDate.Text);
                                InfLedger.VoucherType = "Payment Voucher";
                                InfLedger.VoucherNo = voucherNo;
                                InfLedger.LedgerId = InfACcLedger.LedgerId;
                                InfLedger.Optional = cbxOptional.Checked;
                                InfLedger.BranchId = PublicVariables._branchId;
                                InfLedger.Extra1 = "";
                                InfLedger.Extra2 = "";

                                // Conversion looked up by the id in column 7; the column 4 amount
                                // divided by its rate gives the amount in the row's currency, e.g.
                                // 1000 at rate 50 gives 20.
                                CurrencyConversionInfo InfCurConv = SpCurConv.CurrencyConversionView(dr.ItemArray[7].ToString());
                                decimal dcAgTtl = decimal.Parse(dr.ItemArray[4].ToString());
                                decimal dcAgConv = dcAgTtl / InfCurConv.Rate;
                                // The calculation takes the settled voucher type and number from
                                // columns 2 and 3 and the converted amount.
                                DataTable Dtbl = SpPartyBalance.ForexGainAndLossCalculation(dr.ItemArray[2].ToString(), dr.ItemArray[3].ToString(), dcAgConv);


                                decimal dcForex = 0;
                                // An empty result leaves dcForex at 0.
                                if (Dtbl.Rows.Count > 0)
                                    dcForex = decimal.Parse(Dtbl.Rows[0].ItemArray[0].ToString());//converting againist amount to opened default currency amount
                                // dcForex above the allocated amount posts the difference as a
                                // credit, below it as a debit, equal posts nothing; e.g. 1000
                                // against 1050 credits 50, against 980 debits 20.
                                if (dcForex > dcAgTtl)
                                {
                                    InfLedger.Debit = 0;
                                    InfLedger.Credit = dcForex - dcAgTtl;
                                    SpLedger.LedgerPostingAdd(InfLedger);
                                }
                                else if (dcForex < dcAgTtl)
                                {
                                    InfLedger.Debit = dcAgTtl - dcForex;
                                    InfLedger.Credit = 0;
                                    SpLedger.LedgerPostingAdd(InfLedger);
                                }
                            }
                        }
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV21:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Adds the four interest columns in the order the positional reads expect. Called once
        /// from Load; adding the same column names again to a DataTable throws.
        /// </summary>
        public void CreatingInterestDatatable()
        {
            try
            {
                DataColumn dtcolParent = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dtcolParent);
                DataColumn dtcolFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dtcolFrom);
                DataColumn dtcolTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dtcolTo);
                DataColumn dtcolInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dtcolInterest);
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB22:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Adds the eight party-balance columns; their order is what every ItemArray index in this
        /// class refers to. Called once from Load.
        /// </summary>
        public void CreatingPartyBalanceDatatable()
        {
            try
            {
                DataColumn dtcolLedgerId = new DataColumn("LedgerId");
                dtblPartyBalance.Columns.Add(dtcolLedgerId);
                DataColumn dtcolltype = new DataColumn("type");
                dtblPartyBalance.Columns.Add(dtcolltype);
                DataColumn dtcollvoucherType = new DataColumn("voucherType");
                dtblPartyBalance.Columns.Add(dtcollvoucherType);
                DataColumn dtcollvoucherNo = new DataColumn("voucherNo");
                dtblPartyBalance.Columns.Add(dtcollvoucherNo);
                DataColumn dtcollamount = new DataColumn("amount");
                dtblPartyBalance.Columns.Add(dtcollamount);
                DataColumn dtcollcurrency = new DataColumn("currency");
                dtblPartyBalance.Columns.Add(dtcollcurrency);
                DataColumn dtcollcrOrDr = new DataColumn("crOrDr");
                dtblPartyBalance.Columns.Add(dtcollcrOrDr);
                DataColumn dtcolcurConId = new DataColumn("currecyConversionId");
                dtblPartyBalance.Columns.Add(dtcolcurConId);
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB23:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Removes the current grid row, or blanks it if it is the new-row placeholder, unless an
        /// edited voucher has references.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                PaymentMasterSP SpPaymentMaster = new PaymentMasterSP();//Account
                // In edit mode a voucher for which the reference check returns true keeps all its
                // rows.
                if (isInEditMode && SpPaymentMaster.PaymentVoucherCheckRreference(strMasterIdForEdit))
                {
                    DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
//In edit mode the removed rows are kept to delete them from db
                    if (!dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].IsNewRow)
                    {
                        // A saved row's detail id is queued so SaveOrEdit deletes it from the
                        // database.
                        if (dgvVoucher.CurrentRow.Cells["details1Id"].Value != null && dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString() != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                        // The row leaves the grid immediately; its database record stays until the
                        // next save.
                        dgvVoucher.Rows.RemoveAt(dgvVoucher.CurrentRow.Index);
                    }
                    else
                    {
                        // The placeholder row cannot be removed, so its cells are blanked with the
                        // guard off, leaving its marker unchanged.
                        isWorkValueChanged = false;
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["AccountLedger"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["amount"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["Currency"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value = "";
                        isWorkValueChanged = true;
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB24:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Removes every dtblPartyBalance row whose ledger id equals strLedgerId. After each
        /// removal the foreach is restarted and i stepped back, so the scan repeats until a pass
        /// finds no match; rows A, B, A with ledger A lose both A rows and keep B.
        /// </summary>
        public void RemovePartyBalanceTableRows()
        {
            try
            {
                if (dtblPartyBalance.Rows.Count > 0)
                {
                    for (int i = 0; i < dtblPartyBalance.Rows.Count; i++)
                    {
                        foreach (DataRow dr in dtblPartyBalance.Rows)
                        {
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                dtblPartyBalance.Rows.Remove(dr);
                                i--;
                                break;
                            }
                        }
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB25:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same removal for dtblInterestParameter: every row of strLedgerId goes, with the scan
        /// restarted after each one.
        /// </summary>
        public void RemoveInterestTableRows()
        {
            try
            {
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    for (int i = 0; i < dtblInterestParameter.Rows.Count; i++)
                    {
                        foreach (DataRow dr in dtblInterestParameter.Rows)
                        {
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                dtblInterestParameter.Rows.Remove(dr);
                                i--;
                                break;
                            }
                        }
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB26:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Deletes the loaded voucher after the closed-year prompt, an optional confirmation, the
        /// "Delete" privilege and reference checks. Delete is enabled only in edit mode.
        /// </summary>
        public void DeleteFunction()
        {
            try
            {
                bool isVariable = true;
                if (PublicVariables._closed)
                {
                    if ((DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information)) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SpFinYear = new FinancialYearSP();//General
                        SpFinYear.FinancialYearchangeStatus(false);
                        isVariable = true;
                    }
                    else
                    {
                        isVariable = false;
                    }
                }
                // Declining to reopen a closed year stops the delete.
                if (isVariable)
                {
                    bool isInterReference = false;
                    bool isPartyBalReference = false;
                    PaymentMasterSP SpPaymentMaster = new PaymentMasterSP();//General

                    CheckUserPrivilege userPrivilage = new CheckUserPrivilege();//General
                    // Both branches below run the same steps; the first only after the user
                    // confirms, the second when the message-box setting is off.
                    if (SettingsInfo._messageBox)
                    {

                        if ((DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1)) == DravitroMessage.Result.Yes)
                        {
                            if (userPrivilage.CheckPrivilage("Payment Voucher", "Delete"))
                            {


                                // In edit mode a voucher for which the voucher reference check
                                // returns true is not deleted.
                                if (isInEditMode && SpPaymentMaster.PaymentVoucherCheckRreference(strMasterIdForEdit))
                                {
                                    DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                                else
                                {




                                    // The interest reference check runs for each ledger in the
                                    // interest table and stops at the first one that returns true.
                                    if (dtblInterestParameter.Rows.Count > 0)
                                    {
                                        IntrestParameterSettingsSP SpIntParaSett = new IntrestParameterSettingsSP();//General
                                        foreach (DataRow dr in dtblInterestParameter.Rows)
                                        {
                                            isInterReference = SpIntParaSett.InterestParameterReferenceCheck(strMasterIdForEdit,
                                             "Payment Voucher", dr.ItemArray[0].ToString());
                                            if (isInterReference)
                                            {
                                                break;
                                            }

                                        }
                                    }

                                    // The party-balance check runs only when at least one "New"
                                    // row exists; it is asked per voucher, so its answer is the
                                    // same for every such row.
                                    if (dtblPartyBalance.Rows.Count > 0)
                                    {
                                        PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                                        foreach (DataRow dr in dtblPartyBalance.Rows)
                                        {
                                            if (dr.ItemArray[1].ToString() == "New")
                                            {
                                                isPartyBalReference = SpPartyBalance.PartyBalanceReferenceCheck(strMasterIdForEdit, "Payment Voucher");
                                                if (isPartyBalReference)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                    }

                                    // With no references the voucher's records are deleted; edit
                                    // mode then closes, letting FormClosing refresh the caller,
                                    // while new mode clears.
                                    if (!isInterReference && !isPartyBalReference)
                                    {
                                        SpPaymentMaster.PaymentVoucherDeleteDetails(strMasterIdForEdit);
                                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        if (isInEditMode) Close();
                                        else ClearFunction();
                                    }
                                    else
                                    {
                                        DravitroMessage.Show("Can't delete, reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    }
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
                       
                            // Same steps as the confirmed branch, without asking first.
                            if (userPrivilage.CheckPrivilage("Payment Voucher", "Delete"))
                            {


                                if (isInEditMode && SpPaymentMaster.PaymentVoucherCheckRreference(strMasterIdForEdit))
                                {
                                    DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                                else
                                {




                                    if (dtblInterestParameter.Rows.Count > 0)
                                    {
                                        IntrestParameterSettingsSP SpIntParaSett = new IntrestParameterSettingsSP();//General
                                        foreach (DataRow dr in dtblInterestParameter.Rows)
                                        {
                                            isInterReference = SpIntParaSett.InterestParameterReferenceCheck(strMasterIdForEdit,
                                             "Payment Voucher", dr.ItemArray[0].ToString());
                                            if (isInterReference)
                                            {
                                                break;
                                            }

                                        }
                                    }

                                    if (dtblPartyBalance.Rows.Count > 0)
                                    {
                                        PartyBalanceSP SpPartyBalance = new PartyBalanceSP();//General
                                        foreach (DataRow dr in dtblPartyBalance.Rows)
                                        {
                                            if (dr.ItemArray[1].ToString() == "New")
                                            {
                                                isPartyBalReference = SpPartyBalance.PartyBalanceReferenceCheck(strMasterIdForEdit, "Payment Voucher");
                                                if (isPartyBalReference)
                                                {
                                                    break;
                                                }
                                            }

                                        }
                                    }

                                    if (!isInterReference && !isPartyBalReference)
                                    {
                                        SpPaymentMaster.PaymentVoucherDeleteDetails(strMasterIdForEdit);
                                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        if (isInEditMode) Close();
                                        else ClearFunction();
                                    }
                                    else
                                    {
                                        DravitroMessage.Show("Can't delete, reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    }
                                }
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        
                    }
                }   
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB27:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Callback from the account ledger form with the id it saved, or an empty string. Refills
        /// the bank/cash list, selects the returned id, else the remembered one; if the returned id
        /// is not in the list, SelectedValue stays null and the remembered id is restored.
        /// </summary>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                FillCombo();
                if (strLederId != "")
                {
                    cmbBankOrCash.SelectedValue = strLederId;
                }
                else if (stroldBankId != "")
                {
                    cmbBankOrCash.SelectedValue = stroldBankId;
                }
                else
                {
                    cmbBankOrCash.SelectedIndex = -1;
                }
                if (cmbBankOrCash.SelectedValue == null && stroldBankId != "")
                {
                    cmbBankOrCash.SelectedValue = stroldBankId;
                }
                cmbBankOrCash.Focus();

                // Restores, activates and fronts this form, which was disabled while the ledger
                // form was open.
                WindowState = FormWindowState.Normal; Activate(); this.BringToFront();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB28:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Callback from the party balance form with its allocation and interest tables, the grid
        /// row, whether it was saved and closed, and the allocation total.
        /// </summary>
        public void DoWhenReturningFromPartyBalanceForm(DataTable dtbl, DataTable dtblInPar, int inRIndex, bool isSaveClose, string strTotal)
        {
            try
            {
                Enabled = true;
                // Only a save-close replaces this ledger's party rows; rows of other ledgers in
                // dtbl are ignored, and the columns are copied by position 0 to 7.
                if (isSaveClose)
                {
                    RemovePartyBalanceTableRows();
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            DataRow drow = dtblPartyBalance.NewRow();
                            dtblPartyBalance.Rows.Add(drow);
                            drow["LedgerId"] = dr.ItemArray[0].ToString();
                            drow["type"] = dr.ItemArray[1].ToString();
                            drow["voucherType"] = dr.ItemArray[2].ToString();
                            drow["voucherNo"] = dr.ItemArray[3].ToString();
                            drow["amount"] = dr.ItemArray[4].ToString();
                            drow["currency"] = dr.ItemArray[5].ToString();
                            drow["crOrDr"] = dr.ItemArray[6].ToString();
                            drow["currecyConversionId"] = dr.ItemArray[7].ToString();
                        }
                    }
                }

                // The amount cell is locked and set to the returned total whether or not it was
                // saved; the write raises CellValueChanged, which revalidates the row and the
                // total.
                dgvVoucher.Rows[inRIndex].Cells["amount"].ReadOnly = true;
                dgvVoucher.Rows[inRIndex].Cells["amount"].Value = strTotal;
                dgvVoucher.Rows[inRIndex].Cells["amount"].Selected = true;

                // This ledger's interest rows are always replaced from dtblInPar.
                RemoveInterestTableRows();
                foreach (DataRow dr in dtblInPar.Rows)
                {
                    if (dr.ItemArray[0].ToString() == strLedgerId)
                    {
                        DataRow drow = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(drow);
                        drow["LedgerId"] = dr.ItemArray[0].ToString();
                        drow["From"] = dr.ItemArray[1].ToString();
                        drow["To"] = dr.ItemArray[2].ToString();
                        drow["Interest"] = dr.ItemArray[3].ToString();

                    }
                }
                WindowState = FormWindowState.Normal; Activate(); this.BringToFront();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV29:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Opens a saved voucher from the register: keeps the caller for FormClosing and
        /// ClearFunction, switches to edit mode with New/Update captions and Delete enabled, loads
        /// it, then focuses the date with its text selected. Load must already have run.
        /// </summary>
        public void CallThisFormFromRegister(frmPaymentRegister frm,string strid)
        {
            try
            {
                _frmPaymentRegister = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as CallThisFormFromRegister, with the profit and loss details report as the caller.
        /// </summary>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm,string strid)
        {
            try
            {
                _objRpt = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }

             catch(Exception exp)
            {
                 DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <summary>
        /// Same as CallThisFormFromRegister, with the cash flow report as the caller.
        /// </summary>
        public void CallFromCashFlow(rptCashFlow frm,string strid)
        {
            try
            {
                objrptCashFlow = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
             catch(Exception exp)
            {
                 DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as CallThisFormFromRegister, with the day book report as the caller.
        /// </summary>
        public void CallFromDaybook(rptDayBook frm,string strid)
        {
            try
            {
                _objRptDayBook = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
             catch(Exception exp)
            {
                 DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
       
        /// <summary>
        /// Same as CallThisFormFromRegister, with the bills payable report as the caller.
        /// </summary>
        public void CallFromBillsReceivable(rptBillPayable frm,string strid)
        {
            try
            {
                objrptReceivable = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
             catch(Exception exp)
            {
                 DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as CallThisFormFromRegister, with the payment report as the caller.
        /// </summary>
        public void CallThisFormFromReport(rptPayment frm,string strid)
        {
            try
            {
               _rptPaymentReport = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV57:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as CallThisFormFromRegister, with the voucher search form as the caller.
        /// </summary>
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            try
            {
                _frmVoucherSearch = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB56:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
 
        /// <summary>
        /// Opened from bank reconciliation for a new voucher: nothing is loaded, and the stored
        /// caller keeps SaveOrEdit from clearing the form and lets FormClosing refresh the
        /// reconciliation.
        /// </summary>
        public void CallThisFormBankReconciliation(frmBankReconciliation frm)
        {

            try
            {
                _frmBankReconciliation = frm;
                isInEditMode = false;
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                Activate(); this.BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PB30:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Sums every row's amount converted to company currency with the rate for its currency at
        /// the voucher date, and shows the result with the company currency symbol.
        /// </summary>
        public void FindTotal()
        {
            try
            {
                decimal dcTotal = 0;
		        CurrencyConversionSP SpCurConver = new CurrencyConversionSP();
                CurrencySP SpCurr = new CurrencySP();
		        foreach (DataGridViewRow var in dgvVoucher.Rows)
		        {
			        if (var.Cells["amount"].Value != null)
				        if (var.Cells["amount"].Value.ToString() != "")
				        {
                            // A row whose currency, conversion or amount cannot be read is left
                            // out of the total without a message.
                            try
                            {
					            string strCur = var.Cells["Currency"].Value.ToString();
                                string strCurrencyConvertion = SpCurConver.CurrencyConversionRateIdViewByCurrencyId(strCur, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                CurrencyConversionInfo InfCurTrans = new CurrencyConversionInfo();
                                InfCurTrans = SpCurConver.CurrencyConversionView(strCurrencyConvertion);
					            // e.g. 100 at rate 1 plus 50 at rate 2 gives 200.
					            dcTotal = dcTotal + (decimal.Parse(var.Cells["amount"].Value.ToString())*InfCurTrans.Rate);
                            }
                            catch
                            { }
				        }

		        }

                CurrencyInfo InfCur = new CurrencyInfo();
                InfCur = SpCurr.CurrencyView(PublicVariables._currencyId);
                // Rounded to the company currency's number of decimal places, then its symbol
                // appended after a space.
                lblTotal.Text = Math.Round(dcTotal,InfCur.NoOfDecimalPlace)+ " " + InfCur.CurrencySymbol;

            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV31:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Returns whether saving may go on: a date, a bank/cash account and at least one complete
        /// row are needed, and invalid rows either stop the save or are dropped when the user
        /// continues.
        /// </summary>
        public bool CheckGrid()
        {
            bool isVariable = true;
            try
            {
                // The flag is reset on each call and set again only when no complete row exists.
                isAfterCannnotSave = false;
                if (txtDate.Text == "")
                {
                    isVariable = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbBankOrCash.SelectedValue == null)
                {
                    isVariable = false;
                    DravitroMessage.Show("Select bank or cash account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBankOrCash.Focus();
                }
                else
                {
                    int inCou = 0;
                    // Counts complete rows: marker present, not "x", and not the new-row
                    // placeholder.
                    foreach (DataGridViewRow var in dgvVoucher.Rows)
                    {
                        if (var.Cells["check"].Value != null)
                        {
                            if (var.Cells["check"].Value.ToString() != "x")
                            {
                                if (!var.IsNewRow)
                                {
                                    inCou++;
                                }
                            }
                        }
                    }
                    if (inCou > 0)
                    {


                        // Builds the question with 1-based row numbers, e.g. invalid rows at index
                        // 1 and 2 give "Rows 2, 3 contains invalid entries. Do you want to
                        // continue?"; inChkRRow keeps the first one.
                        string temp = "Rows ";

                        int inCokTrun = 0;
                        int inChkRRow = 0;

                        foreach (DataGridViewRow var in dgvVoucher.Rows)
                        {
                            if (var.Cells["check"].Value != null)
                            {
                                if (var.Cells["check"].Value.ToString() == "x")
                                {
                                    isVariable = false;
                                    if (inCokTrun == 0)
                                    {
                                        temp = temp + System.Convert.ToString(var.Index + 1);
                                        inCokTrun++;
                                        inChkRRow = var.Index;
                                    }
                                    else
                                    {
                                        temp = temp + ", " + System.Convert.ToString(var.Index + 1);
                                    }
                                }
                            }
                        }
                        if (!isVariable)
                        {
                            temp = temp + " contains invalid entries. Do you want to continue?";
                            if ((DravitroMessage.Show(temp, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1)) == DravitroMessage.Result.Yes)
                            {
                                // On Yes, invalid saved rows are queued for deletion and taken
                                // out, and an invalid placeholder row is blanked.
                                isVariable = true;
//if continue is yes to delete the invalid checked rows
                                for (int i = 0; i < dgvVoucher.Rows.Count; i++)
                                {
                                    if (dgvVoucher.Rows[i].Cells["check"].Value != null)
                                    {
                                        if (dgvVoucher.Rows[i].Cells["check"].Value.ToString() == "x")
                                        {
                                            if (!dgvVoucher.Rows[i].IsNewRow)
                                            {
                                                if (dgvVoucher.Rows[i].Cells["details1Id"].Value != null && dgvVoucher.Rows[i].Cells["details1Id"].Value.ToString() != "")
                                                {
                                                    strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[i].Cells["details1Id"].Value.ToString();
                                                    inArrOfRemoveIndex++;
                                                }
                                                dgvVoucher.Rows.RemoveAt(i);
                                            }
                                            else
                                            {
                                                dgvVoucher.Rows[i].Cells["AccountLedger"].Value = "";
                                                dgvVoucher.Rows[i].Cells["Against"].Value = "";
                                                dgvVoucher.Rows[i].Cells["amount"].Value = "";
                                                dgvVoucher.Rows[i].Cells["Currency"].Value = "";
                                                dgvVoucher.Rows[i].Cells["details1Id"].Value = "";
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On No, focus goes to the first invalid row's first faulty part,
                                // checked in order: ledger, empty amount, zero amount, currency.
                                dgvVoucher.Focus();
                                if ((dgvVoucher.Rows[inChkRRow].Cells["AccountLedger"].Value == null ? "" : dgvVoucher.Rows[inChkRRow].Cells["AccountLedger"].Value.ToString()) == "")
                                    dgvVoucher.Rows[inChkRRow].Cells["AccountLedger"].Selected = true;
                                else if ((dgvVoucher.Rows[inChkRRow].Cells["amount"].Value == null ? "" : dgvVoucher.Rows[inChkRRow].Cells["amount"].Value.ToString()) == "")
                                    dgvVoucher.Rows[inChkRRow].Cells["amount"].Selected = true;
                                else if (decimal.Parse(dgvVoucher.Rows[inChkRRow].Cells["amount"].Value.ToString())==0)
                                    //an amount of 0 is as invalid as an empty one
                                    dgvVoucher.Rows[inChkRRow].Cells["amount"].Selected = true;
                                else if (dgvVoucher.Rows[inChkRRow].Cells["Currency"].Value == null || dgvVoucher.Rows[inChkRRow].Cells["Currency"].Value.ToString().Trim() == "")
                                    dgvVoucher.Rows[inChkRRow].Cells["Currency"].Selected = true;

                            }
                        }
                    }
                    else
                    {
//no valid rows exist in the grid
//In payment voucher at least one account ledger should be there
//so cant save that is set
                        DravitroMessage.Show("Can't save payment voucher without atleast one ledger with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        // With no complete row the save stops, isAfterCannnotSave is set for the
                        // next ledger edit, and row 0's ledger cell is selected.
                        isVariable = false;
                        isAfterCannnotSave = true;
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    }
                }
            }
              catch(Exception exp)
            {
                DravitroMessage.Show("PV32:" + exp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            // If an exception was caught, the value reached so far is returned, which is true when
            // no check had failed yet.
            return isVariable;
        }

        public void Print()
        {

        }

        #endregion

     

      
    }

}
