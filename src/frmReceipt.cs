/*
 * Records a receipt voucher: the user picks a date and a cash or bank ledger, then enters account
 * ledger, amount and currency rows in dgvVoucher. Saving writes a master row, one detail row per
 * valid grid row, ledger postings, party balance, interest settings and forex gain/loss postings.
 * The CellValueChanged handler checks each row and writes "x" into its check cell when the row is
 * incomplete; CheckGrid and SaveOrEdit rely on that mark. Bill-by-bill allocations come back from
 * frmPartyBalance and are kept in two in-memory DataTables whose columns must be created at Load,
 * before ClearFunction or any fill runs. Edit mode is entered through the CallFrom… methods, which
 * set strMasterIdForEdit and load the voucher. On close, the form that opened this one is
 * re-enabled and refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTra
{
    internal partial class frmReceipt : Form
    {
        /// <summary>
        /// Counts Return key-ups on the last editable cell of the last grid row. dgvVoucher_KeyUp
        /// moves focus to the narration box on the second one.
        /// </summary>
        int q = 0;
        /// <summary>
        /// Counts Enter presses in a row inside txtNarration. Any other character resets it, and
        /// the second Enter moves focus to Save.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Ledger of the row whose Against button was last clicked. RemovePartyBalanceTableRows,
        /// RemoveInterestTableRows and DoWhenReturningFromPartyBalanceForm use it to limit their
        /// work to that ledger's rows.
        /// </summary>
        string strLedgerId = "";
        /// <summary>
        /// Cash or bank selection saved by btnNewLedger_Click before the ledger creation form
        /// opens. DoWhenReturningFromAccountLedgerForm restores it when no new ledger comes back.
        /// </summary>
        string stroldBankId = "";
        /// <summary>
        /// Master id of the voucher being edited. It stays empty for a new voucher, and
        /// SaveFunction uses that emptiness to ask for the "Add" rather than the "Edit" privilege.
        /// </summary>
        string strMasterIdForEdit = "";
        /// <summary>
        /// Next free slot in strArrOfRemove. RemoveRow and CheckGrid advance it each time they
        /// queue a saved detail id.
        /// </summary>
        int inArrOfRemoveIndex = 0;
        /// <summary>
        /// True after any CallFrom… method loads a stored voucher. It switches saving to update,
        /// enables Delete, and decides which opener form is closed or refreshed.
        /// </summary>
        bool isInEditMode = false;
        bool isReadOnly = false;
        /// <summary>
        /// Set by dgvVoucher_CellContentClick. It is false only when bill-by-bill is on both in the
        /// settings and on the clicked row's ledger, and only then is frmPartyBalance opened.
        /// </summary>
        bool isReadOnlyAgainst = false;
        /// <summary>
        /// Gate for dgvVoucher_CellValueChanged. Code that writes cells itself (RowsAdded,
        /// RemoveRow, the combo fill) turns it off first, so its own writes are neither checked nor
        /// marked "x".
        /// </summary>
        bool isWorkValueChanged = true;
        /// <summary>
        /// Set by CheckGrid when it refuses a save because no row is complete.
        /// dgvVoucher_CellBeginEdit reads it once on the next ledger edit and then resets it.
        /// </summary>
        bool isAfterCannnotSave = false;
        /// <summary>
        /// Detail ids of saved rows the user removed. SaveOrEdit deletes them from the database on
        /// update, walking from slot 0 until the first null, so the slots must be filled without
        /// gaps; there are 100 slots.
        /// </summary>
        string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Editing textbox of the cell being edited, captured in EditingControlShowing. The key
        /// press handler reads and rewrites its text when handling the decimal point.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Bill-by-bill allocations for every ledger on the voucher. DoPartyBalance, DoForex and
        /// DeleteFunction read its columns by position, so the column order set in
        /// CreatingPartyBalanceDatatable must not change.
        /// </summary>
        DataTable dtblPartyBalance = new DataTable();
        /// <summary>
        /// Interest periods and rates per ledger, with columns LedgerId, From, To and Interest read
        /// by position. Both the party balance form and FillInterestParameterDatatable fill it.
        /// </summary>
        DataTable dtblInterestParameter = new DataTable();
        /// <summary>
        /// Multi-column combo that floats over the AccountLedger cell being edited. ClearFunction
        /// creates a new one and adds it to the grid's controls, so its Location is in grid
        /// coordinates.
        /// </summary>
        MultiColumnComboBox mcmbObj;
        General objGeneral = new General();
        ComboValidation objComboValidation = new ComboValidation();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// References to the form that opened this one. Each CallFrom… method sets one of them;
        /// FormClosing refreshes the first one set, and ClearFunction closes them.
        /// </summary>
        frmReceiptRegister _frmReceiptRegister;
        frmVoucherSearch _frmVoucherSearch;
        frmBankReconciliation _frmBankReconciliation;
        rptReceipt _rptReceiptReport;
        rptDayBook _objrptDaybook;
        rptProfitAndLossDetails _objrptDetailed;
        rptCashFlow objrptCashFlow;
        rptBillPayable objrptBillsPayable;

        /// <summary>
        /// Builds the controls only. The table columns, combo lists and voucher number are set up
        /// in frmPayment_Load through ClearFunction.
        /// </summary>
        public frmReceipt()
        {
            InitializeComponent();
        }

        // Fired when key is pressed on date textbox
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves forward along the entry order the key handlers form: date, then
                // bank or cash, then grid, then narration, then Save. Backspace in the later
                // controls walks the same chain backwards.
                if (e.KeyCode == Keys.Return)
                {
                    cmbBankOrCash.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on associated ledger combobox
        private void cmbBankOrCash_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Row 0 exists even when the grid is empty, because the grid keeps its new-row
                    // placeholder; AllowUserToAddRows is left at its default.
                    dgvVoucher.Focus();
                    dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[0].Cells["AccountLedger"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                    txtDate.SelectionLength = 0;
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
                else if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired if relevant key is pressed
        private void dgvVoucher_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // The last editable column is chosen by the currency mode. With the six
                    // designer columns, multi-currency compares against index 4 (Currency) of the
                    // last row, and single currency against index 3 (amount). The hidden
                    // details1Id column is always last.
                    if (SettingsInfo._multiCurrency)
                    {
                        if (dgvVoucher.CurrentCell == dgvVoucher[dgvVoucher.Columns.Count - 2, dgvVoucher.Rows.Count - 1])
                        { // for multi-currency
                            // The first Return that lands on the last cell only raises q to 1. The
                            // next one resets q to 0, clears the grid selection and moves focus to
                            // the narration box.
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
                    else
                    {
                        if (dgvVoucher.CurrentCell == dgvVoucher[dgvVoucher.Columns.Count - 3, dgvVoucher.Rows.Count - 1])
                        { // for single-currency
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
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on narration textbox
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace returns to the grid only when the narration is empty or the caret
                    // is at its start, so ordinary deleting inside the text is left alone.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvVoucher.Focus();

                        // Whether Currency is visible shows the currency mode (ClearFunction sets
                        // it), which decides whether Currency or amount is the cell to land on.
                        // Selected only highlights the cell; it does not change CurrentCell.
                        if (dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["Currency"].Visible == true)
                        {
                            dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["Currency"].Selected = true;   // for multi currency
                        }
                        else
                        {
                            dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["amount"].Selected = true;     // for single currency
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on save button
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace on Save goes back to the start of the narration, continuing the
                // backward chain Close, Delete or Clear, Save, narration.
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on clear button
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on delete button
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on close button
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Delete is skipped when disabled, which is the case for a new voucher, so
                    // Backspace from Close then lands on Clear.
                    if (btnDelete.Enabled == true)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called to clear all child forms and referencing variables and also clear all values of current form
        public void ClearFunction()
        {
            try
            {
                // The date picker is limited to the financial year range held in PublicVariables.
                // The text box uses the dd-MMM-yyyy format, which later DateTime.Parse calls read
                // back.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                dtpDate.Value = PublicVariables._currentDate;
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");

                // After an edit, "New" closes every report or register that may have opened this
                // form and drops the references, so FormClosing no longer refreshes them. In
                // new-voucher mode only the bank reconciliation reference is closed.
                if (isInEditMode == true)
                {
                    if (_frmReceiptRegister != null)
                        _frmReceiptRegister.Close();

                    if (_frmVoucherSearch != null)
                        _frmVoucherSearch.Close();

                    if (_rptReceiptReport != null)
                        _rptReceiptReport.Close();

                    if (_objrptDetailed != null)
                        _objrptDetailed.Close();

                    if (_objrptDaybook != null)
                        _objrptDaybook.Close();

                    if (objrptBillsPayable != null)
                        objrptBillsPayable.Close();

                    if (objrptCashFlow != null)
                        objrptCashFlow.Close();

                    objrptCashFlow = null;
                    objrptBillsPayable = null;
                    _frmReceiptRegister = null;
                    _frmVoucherSearch = null;
                    _rptReceiptReport = null;
                    _objrptDetailed = null;
                    _objrptDaybook = null;
                }
                else
                {
                    if (_frmBankReconciliation != null)
                        _frmBankReconciliation.Close();

                    _frmBankReconciliation = null;
                }

                // Edit state is reset before the refill, so the next save inserts a new voucher
                // instead of updating the old one.
                isInEditMode = false;
                strMasterIdForEdit = "";

                FillCombo();
                FillCurrencyCombo();
                // The number shown here is only a proposal. SaveOrEdit compares it with the number
                // the database actually stores and tells the user if they differ.
                objGeneral.GenerateVoucherNumber(txtVoucherNo, "Receipt Voucher");
                dgvVoucher.Rows.Clear();
                stroldBankId = "";
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                lblTotal.Text = ("0.00");
                lblBalance.Text = "0.00";
                lblBalance.ForeColor = Color.Black;
                lblBalance.BackColor = Color.Transparent;
                txtNarration.Clear();
                // A new overlay combo is created hidden on every clear and added to the grid.
                // CellBeginEdit shows and positions it when an AccountLedger cell is edited.
                mcmbObj = new MultiColumnComboBox();
                mcmbObj.Visible = false;
                cbxOptional.Checked = false;
                dgvVoucher.Controls.Add(mcmbObj);
                // Only rows are cleared; the columns created at Load stay, so the tables can be
                // refilled without being built again.
                dtblPartyBalance.Rows.Clear();
                dtblInterestParameter.Rows.Clear();
                txtDate.Focus();

                // The Currency column is shown only under multi-currency. With a single currency,
                // RowsAdded fills each new row with the home currency.
                if (SettingsInfo._multiCurrency)
                    dgvVoucher.Columns["Currency"].Visible = true;
                else
                    dgvVoucher.Columns["Currency"].Visible = false;

                this.BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fill cash/bank combo
        public void FillCombo()
        {
            try
            {
                // The old list is detached before the new table is bound. That table comes from
                // AccountLedgerGetCashBankWithBalance for the current branch and must provide
                // ledgerName and ledgerId columns.
                cmbBankOrCash.DataSource = null;
                AccountLedgerSP spac = new AccountLedgerSP();
                DataTable dtbl = new DataTable();
                dtbl = spac.AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
                cmbBankOrCash.DataSource = dtbl;
                cmbBankOrCash.DisplayMember = "ledgerName";
                cmbBankOrCash.ValueMember = "ledgerId";
                // Leaving nothing selected makes the user choose. CheckGrid refuses to save while
                // SelectedValue is null.
                cmbBankOrCash.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fill currency combo
        public void FillCurrencyCombo()
        {
            try
            {
                TransactionsGeneralFill objTGF = new TransactionsGeneralFill();
                // A throwaway ComboBox is filled by the shared currency helper only to get its
                // DataTable. That table becomes the Currency column's list: cells show
                // currencySymbol and store currencyId.
                ComboBox cmb = new ComboBox();
                objTGF.FillCurrencyCombo(cmb);
                Currency.DataSource = (DataTable)cmb.DataSource;
                Currency.DisplayMember = "currencySymbol";
                Currency.ValueMember = "currencyId";
                dgv.ComboCells(dgvVoucher);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fill combo in grid for Accountledger coulmn
        public void FillGridCombo(MultiColumnComboBox cmb, int inrowindex)
        {
            try
            {
                // The shared helper fills the given combo with account ledgers for the branch. It
                // receives the grid, the AccountLedger column index and the row index along with
                // the voucher type text.
                objTransactionsGeneralFill.FillAccountLedgerInGrid(cmb, "Payment Voucher", dgvVoucher.Columns["AccountLedger"].Index, inrowindex, dgvVoucher, PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fill existing data in vouchers which is being editing into controls
        public void FillPaymentDetails()
        {
            try
            {
                ReceiptMasterSP spMR = new ReceiptMasterSP();
                ReceiptDetailsSP spCD = new ReceiptDetailsSP();
                ReceiptMasterInfo infoRD = new ReceiptMasterInfo();
                IntrestParameterSettingsSP spIP = new IntrestParameterSettingsSP();
                PartyBalanceSP spPB = new PartyBalanceSP();
                CurrencyConversionSP spCC = new CurrencyConversionSP();

                // strMasterIdForEdit must already hold the voucher id; every CallFrom… method sets
                // it before calling here.
                infoRD = spMR.ReceiptMasterView(strMasterIdForEdit);
                txtVoucherNo.Text = infoRD.ReceiptNo;
                dtpDate.Value = infoRD.Date;
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtNarration.Text = infoRD.Narration;
                // Setting SelectedValue raises SelectedValueChanged, which refreshes the current
                // balance label for the loaded bank or cash ledger.
                cmbBankOrCash.SelectedValue = infoRD.LedgerId;
                cbxOptional.Checked = infoRD.Optional;

                bool isOn = false;
                bool isAg = false;

                DataTable dtbl = new DataTable();
                dtbl = spCD.ReceiptDetailsViewAll(strMasterIdForEdit);
                int inIndex = 0;

                // The detail rows are appended to whatever the grid holds, and both in-memory
                // tables are appended to as well. Nothing here clears them first.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Rows.Add inserts above the new-row placeholder, so the added row is at
                    // Rows.Count - 2. Example: an empty grid has 1 row (the placeholder); after
                    // Add it has 2, and the added row is index 0.
                    dgvVoucher.Rows.Add();
                    dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                    dgvVoucher.Columns["AccountLedger"].Width = mcmbObj.Width;
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"];
                    FillGridCombo(mcmbObj, i);
                    CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(dtbl.Rows[i]["currecyConversionId"].ToString());
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].Value = dtbl.Rows[i]["ledgerId"].ToString();
                    // The stored amount is in home currency, because SaveOrEdit multiplies by the
                    // rate. Dividing by the rate of the stored conversion gives back the entered
                    // amount: 750 stored at rate 75 shows as 10.
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["amount"].Value = decimal.Parse(dtbl.Rows[i]["amount"].ToString()) / infoCC.Rate;
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["Currency"].Value = dtbl.Rows[i]["currencyId"].ToString();
                    // A filled details1Id marks the row as already saved. SaveOrEdit then edits
                    // that detail instead of adding a new one, and RemoveRow queues it for
                    // deletion.
                    dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["details1Id"].Value = dtbl.Rows[i]["receiptDetailsId"].ToString();
                    inIndex++;

                    // The interest check is per ledger, but the party balance check is per
                    // voucher. So when isAg is true, every row's ledger cell is locked.
                    isOn = spIP.InterestParameterReferenceCheck(strMasterIdForEdit, "Receipt Voucher", dtbl.Rows[i]["ledgerId"].ToString());
                    isAg = spPB.PartyBalanceReferenceCheck(strMasterIdForEdit, "Receipt Voucher");

                    if (isOn == true || isAg == true)
                        dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].ReadOnly = true;
                    else
                        dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["AccountLedger"].ReadOnly = false;
                }

                // The tables are loaded after the grid so they hold the stored allocations.
                // Without them, a save would rewrite party balances and interest settings as
                // empty.
                FillPartyBalanceDatatable();
                FillInterestParameterDatatable();

                // Leaving no current cell stops the last loaded ledger cell from opening for edit
                // when focus reaches the grid.
                if (dgvVoucher.CurrentCell != null)
                    dgvVoucher.CurrentCell = null;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillPartyBalanceDatatable()
        {
            try
            {
                PartyBalanceSP spPB = new PartyBalanceSP();
                // Returns the party balance rows stored for this receipt. An empty result leaves
                // dtblPartyBalance as it is.
                DataTable dtbl = spPB.PartyBalanceByVoucherTypeAndVoucherNo("Receipt Voucher", strMasterIdForEdit);

                if (dtbl.Rows.Count > 0)
                {
                    for (int i = 0; i < dtbl.Rows.Count; i++)
                    {
                        // The row is added to the table before its fields are set. This works
                        // because the columns are untyped and carry no constraints.
                        DataRow dr = dtblPartyBalance.NewRow();
                        dtblPartyBalance.Rows.Add(dr);

                        CurrencyConversionSP spCC = new CurrencyConversionSP();
                        CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(dtbl.Rows[i]["currecyConversionId"].ToString());

                        dr["LedgerId"] = dtbl.Rows[i]["ledgerId"].ToString();
                        dr["type"] = dtbl.Rows[i]["referenceType"].ToString();

                        // A "New" reference stands for this receipt itself, so it carries no
                        // voucher type or number. An "Against" reference keeps the bill it
                        // settles.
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

                        // The amount comes from the credit column and crOrDr is fixed to "Cr",
                        // matching DoPartyBalance, which writes receipt party balances as credits.
                        dr["amount"] = decimal.Parse(dtbl.Rows[i]["credit"].ToString());
                        dr["currency"] = dtbl.Rows[i]["currencyId"].ToString();
                        dr["crOrDr"] = "Cr";
                        dr["currecyConversionId"] = dtbl.Rows[i]["currecyConversionId"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillInterestParameterDatatable()
        {
            try
            {
                IntrestParameterSettingsSP spIPS = new IntrestParameterSettingsSP();
                // Interest periods stored for this receipt. The dates are kept as text, and
                // DoInterestparameterSettings parses them back with DateTime.Parse.
                DataTable dtbl = spIPS.InterestParameterByVoucherTypeAndVoucherNo("Receipt Voucher", strMasterIdForEdit);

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
            catch (Exception ex)
            {
                DravitroMessage.Show("RV15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called to save current data into data base updation
        public void SaveFunction()
        {
            try
            {
                // Committing the edit first sends the value through CellValueChanged, so the row's
                // "x" mark is current before CheckGrid reads it. Clearing the current cell ends an
                // AccountLedger edit, and CellEndEdit copies the overlay combo's value into the
                // cell.
                dgvVoucher.EndEdit();
                dgvVoucher.CurrentCell = null;
                bool isOkay = true;
                txtNarration.Text = txtNarration.Text.Trim();
                DataTable dtbl = new DataTable();
                ReceiptMasterSP spMaster = new ReceiptMasterSP();
                dtbl = spMaster.ReceiptMasterViewAll();

                // A new voucher is refused once ReceiptMasterViewAll returns 30 or more rows.
                // Updating an existing voucher is not counted against this limit.
                if (isInEditMode == false && dtbl.Rows.Count >= 30)
                {
                    isOkay = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                if (isOkay == true)
                {
                    // When the selected financial year is closed, Yes reopens it through
                    // FinancialYearchangeStatus(false) and the save continues; No stops the save.
                    if (PublicVariables._closed == true)
                    {
                        if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                        {
                            FinancialYearSP SpFy = new FinancialYearSP();
                            SpFy.FinancialYearchangeStatus(false);
                            isOkay = true;
                        }
                        else
                        {
                            isOkay = false;
                        }
                    }

                    DateValidation objDV = new DateValidation();
                    // The shared date validation runs on txtDate before CheckGrid tests it for
                    // empty text.
                    objDV.DateValidationFunction(txtDate);

                    // CheckGrid runs only when nothing above stopped the save. It may show
                    // messages and drop rows marked "x", queuing their saved ids for deletion.
                    if (isOkay == true && CheckGrid() == true)
                    {
                        // Confirmation questions appear only when the message box setting is on;
                        // otherwise the save goes ahead without asking.
                        if (SettingsInfo._messageBox)
                        {
                            if (!isInEditMode)
                            {
                                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    isOkay = false;
                                }
                            }
                            else
                            {
                                if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    isOkay = false;
                                }
                            }
                        }

                        if (isOkay == true)
                        {
                            CheckUserPrivilege objUserPrivilage = new CheckUserPrivilege();

                            // The privilege action follows strMasterIdForEdit: an empty id asks
                            // for "Add" and any other id asks for "Edit".
                            if (objUserPrivilage.CheckPrivilage("Receipt Voucher", (strMasterIdForEdit == "") ? "Add" : "Edit"))
                            {
                                ReceiptMasterSP spMaster1 = new ReceiptMasterSP();

                                // An update is refused when other records reference this receipt,
                                // because SaveOrEdit deletes and rewrites its postings and party
                                // balances.
                                if (isInEditMode == true && spMaster1.ReceiptVoucherCheckRreference(strMasterIdForEdit) == true)
                                {
                                    DravitroMessage.Show("Can't update,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                                else
                                {
                                    // FindTotal only refreshes lblTotal; SaveOrEdit sums its own
                                    // total for the bank or cash posting.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RV16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                DataTable dt = new DataTable();
                ReceiptMasterSP spMaster = new ReceiptMasterSP();
                ReceiptMasterInfo infoMaster = new ReceiptMasterInfo();
                infoMaster.ReceiptNo = txtVoucherNo.Text;
                // The text is in dd-MMM-yyyy form, set by ClearFunction, dtpDate_CloseUp or
                // FillPaymentDetails, and DateTime.Parse reads it with the current culture.
                infoMaster.Date = DateTime.Parse(txtDate.Text);
                // CheckGrid has already refused a null SelectedValue, so ToString here has a value
                // to work on.
                infoMaster.LedgerId = cmbBankOrCash.SelectedValue.ToString();
                infoMaster.Narration = txtNarration.Text;
                infoMaster.Optional = cbxOptional.Checked;
                infoMaster.UserId = PublicVariables._currentUserId;
                infoMaster.BranchId = PublicVariables._branchId;
                infoMaster.Extra1 = "";
                infoMaster.Extra2 = "";

                if (isInEditMode == false)
                {
                    // The add returns a table whose first row holds the new master id in column 0
                    // and the stored receipt number in column 1. Both are read further down.
                    dt = spMaster.ReceiptMasterAdd(infoMaster);
                }
                else
                {
                    infoMaster.ReceiptMasterId = strMasterIdForEdit;
                    spMaster.ReceiptMasterEdit(infoMaster);
                }

                ReceiptDetailsInfo infoDetails = new ReceiptDetailsInfo();
                ReceiptDetailsSP spDetails = new ReceiptDetailsSP();

                if (isInEditMode == true)
                {
                    infoDetails.ReceiptMasterId = strMasterIdForEdit;

                    // Each queued removed detail is deleted. The loop stops at the first empty
                    // slot, which the RemoveRow and CheckGrid fill order keeps directly after the
                    // last id.
                    for (int i = 0; strArrOfRemove[i] != null; i++)
                    {
                        spDetails.ReceiptDetailsDelete(strArrOfRemove[i]);
                    }
                }
                else
                {
                    infoDetails.ReceiptMasterId = dt.Rows[0].ItemArray[0].ToString();
                }

                if (isInEditMode)
                {
                    LedgerPostingSP spLP = new LedgerPostingSP();
                    PartyBalanceSP spPB = new PartyBalanceSP();
                    IntrestParameterSettingsSP spIP = new IntrestParameterSettingsSP();
                    // The old ledger postings and party balances of this voucher are deleted and
                    // then written again for each row below. Interest settings are handled per
                    // ledger in DoInterestparameterSettings instead.
                    spLP.LedgerPostingDeleteByVoucherTypeAndVoucherNo(infoDetails.ReceiptMasterId, "Receipt Voucher");
                    spPB.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(infoDetails.ReceiptMasterId, "Receipt Voucher");
                }

                infoDetails.Extra1 = "";
                infoDetails.Extra2 = "";
                decimal dcTotal = 0;

                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    // Only rows whose check cell was set and is not "x" are saved. A row that
                    // never went through CellValueChanged has a null check value and is skipped as
                    // well.
                    if (row.Cells["check"].Value != null)
                        if (row.Cells["check"].Value.ToString() != "x")
                        {
                            if (row.IsNewRow == false)
                            {
                                CurrencyConversionSP spCC = new CurrencyConversionSP();
                                DataGridViewComboBoxCell dgvCC;
                                dgvCC = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, row.Index];
                                infoDetails.LedgerId = dgvCC.Value.ToString();
                                string strCID = row.Cells["Currency"].Value.ToString();
                                // The conversion used is the one for the row's currency on the
                                // voucher date and branch, and the stored amount is the entered
                                // amount times its rate. Example: 10 entered at rate 75 stores 750
                                // and adds 750 to dcTotal.
                                infoDetails.CurrencyConversionId = spCC.CurrencyConversionRateIdViewByCurrencyId(strCID, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(infoDetails.CurrencyConversionId);
                                infoDetails.Amount = decimal.Parse(row.Cells["amount"].Value.ToString()) * infoCC.Rate;
                                dcTotal += infoDetails.Amount;

                                // Rows loaded from the database carry their detail id and are
                                // edited; rows typed in since are added.
                                if (row.Cells["details1Id"].Value != null && row.Cells["details1Id"].Value.ToString() != "")
                                {
                                    infoDetails.ReceiptDetailsId = row.Cells["details1Id"].Value.ToString();
                                    spDetails.ReceiptDetailsEdit(infoDetails);
                                }
                                else
                                {
                                    spDetails.ReceiptDetailsAdd(infoDetails);
                                }

                                // A true last argument makes DoLedgerPosting credit the ledger, so
                                // each row credits its party with the home-currency amount. The
                                // row's party balance, interest and forex entries are then written
                                // for the same ledger.
                                DoLedgerPosting(infoDetails.LedgerId, infoDetails.Amount, infoDetails.ReceiptMasterId, true);
                                DoPartyBalance(infoDetails.LedgerId, infoDetails.ReceiptMasterId);
                                DoInterestparameterSettings(infoDetails.LedgerId, infoDetails.ReceiptMasterId);
                                DoForex(infoDetails.LedgerId, infoDetails.ReceiptMasterId);
                            }
                        }
                }

                // The bank or cash ledger is debited with the sum of all saved rows. Example: rows
                // of 750 and 250 give two credits and one debit of 1000.
                DoLedgerPosting(infoMaster.LedgerId, dcTotal, infoDetails.ReceiptMasterId, false);

                if (isInEditMode == false)
                {
                    // Column 1 of the returned row holds the number actually stored, which can
                    // differ from the proposal shown in txtVoucherNo.
                    if (dt.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed from " + txtVoucherNo.Text + " to " + dt.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // After a save, an edited voucher closes the form only when cbxPrint is checked;
                // a new one clears it. A new voucher opened from bank reconciliation is not cleared.
                if (isInEditMode)
                {
                    if (cbxPrint.Checked == true)
                        Close();
                }
                else
                {
                    if (_frmBankReconciliation == null)
                        ClearFunction();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoLedgerPosting(string strLedgerId, decimal dcAmount, string voucherNo, bool isMaster)
        {
            try
            {
                LedgerPostingSP spLedgerPosting = new LedgerPostingSP();
                LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();

                infoLedgerPosting.VoucherType = "Receipt Voucher";

                // True posts a credit and false a debit, each with the other side zero. SaveOrEdit
                // passes true for party rows and false for the bank or cash total.
                if (isMaster == true)
                {
                    infoLedgerPosting.Debit = 0;
                    infoLedgerPosting.Credit = dcAmount;
                }
                else
                {
                    infoLedgerPosting.Debit = dcAmount;
                    infoLedgerPosting.Credit = 0;
                }

                infoLedgerPosting.Extra1 = "";
                infoLedgerPosting.Extra2 = "";
                infoLedgerPosting.Optional = cbxOptional.Checked;
                // The voucherNo argument receives the receipt master id, not the displayed voucher
                // number.
                infoLedgerPosting.VoucherNo = voucherNo;
                infoLedgerPosting.LedgerId = strLedgerId;
                infoLedgerPosting.Date = DateTime.Parse(txtDate.Text);

                spLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoPartyBalance(string strLedgerId, string voucherNo)
        {
            try
            {
                PartyBalanceInfo infoPartyBalance = new PartyBalanceInfo();
                PartyBalanceSP spPartyBalance = new PartyBalanceSP();
                CurrencyConversionSP spCC = new CurrencyConversionSP();
                AccountLedgerSP spAL = new AccountLedgerSP();

                if (dtblPartyBalance.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtblPartyBalance.Rows)
                    {
                        // Only allocations of this ledger are written. The positions are 0
                        // LedgerId, 1 type, 2 voucherType, 3 voucherNo, 4 amount and 5 currency,
                        // as laid out by CreatingPartyBalanceDatatable.
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            infoPartyBalance.Date = DateTime.Parse(txtDate.Text);
                            infoPartyBalance.BranchId = PublicVariables._branchId;
                            infoPartyBalance.Extra1 = "";
                            infoPartyBalance.Extra2 = "";
                            infoPartyBalance.Optional = cbxOptional.Checked;

                            infoPartyBalance.LedgerId = dr.ItemArray[0].ToString();

                            // An "Against" entry points at the settled bill and records this
                            // receipt as the voucher settling it.
                            if (dr.ItemArray[1].ToString() == "Against")
                            {
                                infoPartyBalance.VoucherType = dr.ItemArray[2].ToString();
                                infoPartyBalance.VoucherNo = dr.ItemArray[3].ToString();
                                infoPartyBalance.AgainstVoucherType = "Receipt Voucher";
                                infoPartyBalance.AgainstvoucherNo = voucherNo;
                            }

                            // A "New" entry makes this receipt the bill itself, with "NA" as the
                            // against voucher.
                            if (dr.ItemArray[1].ToString() == "New")
                            {
                                infoPartyBalance.VoucherType = "Receipt Voucher";
                                infoPartyBalance.VoucherNo = voucherNo;
                                infoPartyBalance.AgainstVoucherType = "NA";
                                infoPartyBalance.AgainstvoucherNo = "NA";
                            }

                            infoPartyBalance.ReferenceType = dr.ItemArray[1].ToString();
                            AccountLedgerInfo infoAL = spAL.AccountLedgerView(strLedgerId);
                            // The credit period is copied from the party ledger onto each party
                            // balance row.
                            infoPartyBalance.CreditPeriod = infoAL.CreditPeriod;

                            // The conversion id is looked up again for the entry's currency on the
                            // voucher date, so it follows the current date and not the stored one.
                            infoPartyBalance.CurrencyConversionId = spCC.CurrencyConversionRateIdViewByCurrencyId(dr.ItemArray[5].ToString(), DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                            CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(infoPartyBalance.CurrencyConversionId);

                            infoPartyBalance.Debit = 0;
                            // The amount is written as held in the table, without a rate applied
                            // here, and always as a credit.
                            infoPartyBalance.Credit = decimal.Parse(dr.ItemArray[4].ToString());
                            spPartyBalance.PartyBalanceAdd(infoPartyBalance);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoInterestparameterSettings(string strLedgerId, string voucherNo)
        {
            try
            {
                IntrestParameterSettingsInfo infoIS = new IntrestParameterSettingsInfo();
                IntrestParameterSettingsSP spIS = new IntrestParameterSettingsSP();
                IntrestParameterDetailsInfo infoID = new IntrestParameterDetailsInfo();
                IntrestParameterDetailsSP spID = new IntrestParameterDetailsSP();

                string strID = "";
                DataTable dtbl = new DataTable();
                bool isNew = false;

                if (dtblPartyBalance.Rows.Count > 0)
                {
                    // isNew becomes true as soon as this ledger has any "New" reference; "Against"
                    // rows alone leave it false.
                    for (int j = 0; j < dtblPartyBalance.Rows.Count; j++)
                    {
                        if (dtblPartyBalance.Rows[j]["LedgerId"].ToString() == strLedgerId && dtblPartyBalance.Rows[j]["type"].ToString() == "New")
                        {
                            isNew = true;
                            break;
                        }
                        else
                            isNew = false;
                    }
                }

                // Only a ledger with a new reference keeps interest settings. Otherwise any
                // settings this voucher has for the ledger are deleted. When isNew is true but the
                // interest table is empty, neither branch writes anything.
                if (isNew == true)
                {
                    if (dtblInterestParameter.Rows.Count > 0)
                    {
                        // An empty result means there are no stored settings for this voucher and
                        // ledger yet. A value is the existing parameter id, which is reused.
                        strID = spIS.InterestParameterReferenceCheckForSave(voucherNo, "Receipt Voucher", strLedgerId);
                        infoIS.VoucherNo = voucherNo;
                        infoIS.VoucherType = "Receipt Voucher";
                        infoIS.LedgerId = strLedgerId;
                        infoIS.Date = DateTime.Parse(txtDate.Text);
                        infoIS.Payable = false;
                        infoIS.Optional = cbxOptional.Checked;
                        infoIS.BranchId = PublicVariables._branchId;
                        infoIS.Extra1 = "";
                        infoIS.Extra2 = "";

                        if (strID == "")
                        {
                            // A new settings header is added, and column 0 of the returned row is
                            // the id the detail lines attach to.
                            dtbl = spIS.IntrestParameterSettingsAdd(infoIS);
                            infoID.ParameterId = dtbl.Rows[0].ItemArray[0].ToString();
                        }
                        else
                        {
                            infoIS.ParameterId = strID;
                            // On reuse, the header is updated and all its detail lines are
                            // deleted, so the loop below writes the full current set.
                            spIS.IntrestParameterSettingsEdit(infoIS);
                            spID.IntrestParameterDetailsDelete(infoIS.ParameterId);
                            infoID.ParameterId = strID;
                        }

                        foreach (DataRow dr in dtblInterestParameter.Rows)
                        {
                            // Only this ledger's periods are written; positions 1, 2 and 3 hold
                            // From, To and Interest.
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                infoID.FromDate = DateTime.Parse(dr.ItemArray[1].ToString());
                                infoID.Todate = DateTime.Parse(dr.ItemArray[2].ToString());
                                infoID.Rate = decimal.Parse(dr.ItemArray[3].ToString());
                                infoID.Extra1 = "";
                                infoID.Extra2 = "";
                                spID.IntrestParameterDetailsAdd(infoID);
                            }
                        }
                    }
                }
                else
                {
                    spIS.IntrestParameterSettingsDeleteByLdegerId(voucherNo, "Receipt Voucher", strLedgerId);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoForex(string strLedgerId, string voucherNo)
        {
            try
            {
                LedgerPostingSP spLP = new LedgerPostingSP();
                LedgerPostingInfo infoLP = new LedgerPostingInfo();
                PartyBalanceInfo infoPT = new PartyBalanceInfo();
                PartyBalanceSP spPT = new PartyBalanceSP();
                CurrencyConversionSP spCC = new CurrencyConversionSP();
                AccountLedgerSP spAL = new AccountLedgerSP();
                // Gains and losses are posted to the ledger found by its name "Forex Gain/Loss".
                AccountLedgerInfo inAL = spAL.AccountLedgerViewByName("Forex Gain/Loss");
                DataTable dtbl = new DataTable();

                if (dtblPartyBalance.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtblPartyBalance.Rows)
                    {
                        // Only allocations against an existing bill can produce a forex
                        // difference, and only those of this ledger are handled.
                        if (dr.ItemArray[1].ToString() == "Against")
                        {
                            if (dr.ItemArray[0].ToString() == strLedgerId)
                            {
                                infoLP.Date = DateTime.Parse(txtDate.Text);
                                infoLP.VoucherType = "Receipt Voucher";
                                infoLP.VoucherNo = voucherNo;
                                infoLP.LedgerId = inAL.LedgerId;
                                infoLP.Optional = cbxOptional.Checked;
                                infoLP.BranchId = PublicVariables._branchId;
                                infoLP.Extra1 = "";
                                infoLP.Extra2 = "";

                                // Position 7 holds the allocation's conversion id, and its rate
                                // turns the amount back into the bill's own currency.
                                CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(dr.ItemArray[7].ToString());

                                decimal dcAmount = decimal.Parse(dr.ItemArray[4].ToString());
                                decimal dcConvertedAmount = dcAmount / infoCC.Rate;
                                // The calculation is given the settled bill's type and number and
                                // the converted amount. Its first cell is used as the amount to
                                // compare, and it counts as 0 when no row comes back.
                                dtbl = spPT.ForexGainAndLossCalculation(dr.ItemArray[2].ToString(), dr.ItemArray[3].ToString(), dcConvertedAmount);
                                decimal dcDrOrCrAmount = 0;

                                if (dtbl.Rows.Count > 0)
                                    dcDrOrCrAmount = decimal.Parse(dtbl.Rows[0].ItemArray[0].ToString());

                                // A larger returned amount posts the difference as a debit, a
                                // smaller one as a credit, and an equal one posts nothing.
                                // Example: amount 1000 with 1050 returned debits 50; with 980
                                // returned it credits 20.
                                if (dcDrOrCrAmount > dcAmount)
                                {
                                    infoLP.Debit = dcDrOrCrAmount - dcAmount;
                                    infoLP.Credit = 0;
                                    spLP.LedgerPostingAdd(infoLP);
                                }
                                else if (dcDrOrCrAmount < dcAmount)
                                {
                                    infoLP.Debit = 0;
                                    infoLP.Credit = dcAmount - dcDrOrCrAmount;
                                    spLP.LedgerPostingAdd(infoLP);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CreatingInterestDatatable()
        {
            try
            {
                // The columns are untyped, so every value is stored as text. Other methods read
                // them by position, so this order is fixed.
                DataColumn dcLedger = new DataColumn("LedgerId");
                dtblInterestParameter.Columns.Add(dcLedger);

                DataColumn dcFrom = new DataColumn("From");
                dtblInterestParameter.Columns.Add(dcFrom);

                DataColumn dcTo = new DataColumn("To");
                dtblInterestParameter.Columns.Add(dcTo);

                DataColumn dcInterest = new DataColumn("Interest");
                dtblInterestParameter.Columns.Add(dcInterest);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void CreatingPartyBalanceDatatable()
        {
            try
            {
                // Positions 0 to 7 are read by index in DoPartyBalance, DoForex, DeleteFunction
                // and DoWhenReturningFromPartyBalanceForm, so new columns can only be added at the
                // end.
                DataColumn dcLedger = new DataColumn("LedgerId");
                dtblPartyBalance.Columns.Add(dcLedger);

                DataColumn dcType = new DataColumn("type");
                dtblPartyBalance.Columns.Add(dcType);

                DataColumn dcVoucherType = new DataColumn("voucherType");
                dtblPartyBalance.Columns.Add(dcVoucherType);

                DataColumn dcVoucherNo = new DataColumn("voucherNo");
                dtblPartyBalance.Columns.Add(dcVoucherNo);

                DataColumn dcAmount = new DataColumn("amount");
                dtblPartyBalance.Columns.Add(dcAmount);

                DataColumn dcCurrency = new DataColumn("currency");
                dtblPartyBalance.Columns.Add(dcCurrency);

                DataColumn dcCrOrDr = new DataColumn("crOrDr");
                dtblPartyBalance.Columns.Add(dcCrOrDr);

                DataColumn dcCurrencyCId = new DataColumn("currecyConversionId");
                dtblPartyBalance.Columns.Add(dcCurrencyCId);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Removes the current row from the grid, remembering saved detail ids for deletion
        public void RemoveRow()
        {
            try
            {
                ReceiptMasterSP spMaster = new ReceiptMasterSP();

                // In edit mode no row can be removed once other records reference this receipt.
                if (isInEditMode == true && spMaster.ReceiptVoucherCheckRreference(strMasterIdForEdit) == true)
                {
                    DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    if (dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].IsNewRow == false)
                    {
                        // A saved row is removed from the grid at once, while its detail id is
                        // queued so SaveOrEdit deletes it on the next update.
                        if (dgvVoucher.CurrentRow.Cells["details1Id"].Value != null && dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString() != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                        dgvVoucher.Rows.RemoveAt(dgvVoucher.CurrentRow.Index);
                    }
                    else
                    {
                        // The new-row placeholder cannot be removed, so its cells are blanked
                        // instead. isWorkValueChanged is off meanwhile, so the blanks do not mark
                        // the row "x".
                        isWorkValueChanged = false;
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["AccountLedger"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["amount"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["Currency"].Value = "";
                        dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value = "";
                        isWorkValueChanged = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void RemovePartyBalanceTableRows()
        {
            try
            {
                if (dtblPartyBalance.Rows.Count > 0)
                {
                    // Every row whose LedgerId equals strLedgerId is removed. foreach must stop
                    // after each removal because the collection changed, and inD -= 1 cancels the
                    // loop's step. Example: rows A, B, A with ledger A go to B, A, then to B, and
                    // then one pass finds nothing and the loop ends.
                    for (int inD = 0; inD < dtblPartyBalance.Rows.Count; inD++)
                    {
                        foreach (DataRow dr1 in dtblPartyBalance.Rows)
                        {
                            if (dr1.ItemArray[0].ToString() == strLedgerId)
                            {
                                dtblPartyBalance.Rows.Remove(dr1);
                                inD -= 1; // to not skip checking next one
                                break;    // we ll remove one by one here
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void RemoveInterestTableRows()
        {
            try
            {
                if (dtblInterestParameter.Rows.Count > 0)
                {
                    // Same removal pattern as RemovePartyBalanceTableRows, applied to the interest
                    // table and strLedgerId.
                    for (int inD = 0; inD < dtblInterestParameter.Rows.Count; inD++)
                    {
                        foreach (DataRow dr1 in dtblInterestParameter.Rows)
                        {
                            if (dr1.ItemArray[0].ToString() == strLedgerId)
                            {
                                dtblInterestParameter.Rows.Remove(dr1);
                                inD -= 1; // to not skip checking next one
                                break;    // we ll remove one by one here
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called to delete the current voucher from data base
        public void DeleteFunction()
        {
            try
            {
                bool isOkay = true;
                bool isSettings = false;
                bool isPartyBalance = false;

                // A closed financial year must be reopened (answer Yes) before anything is
                // deleted; No stops the delete.
                if (PublicVariables._closed == true)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SpFy = new FinancialYearSP();
                        SpFy.FinancialYearchangeStatus(false);
                        isOkay = true;
                    }
                    else
                    {
                        isOkay = false;
                    }
                }

                if (isOkay == true)
                {
                    ReceiptMasterSP spMaster = new ReceiptMasterSP();
                    // The two branches below do the same checks; the first one also asks for
                    // confirmation when the message box setting is on.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            CheckUserPrivilege objUserPrivilage = new CheckUserPrivilege();

                            if (objUserPrivilage.CheckPrivilage("Receipt Voucher", "Delete"))
                            {
                                if (isInEditMode == true && spMaster.ReceiptVoucherCheckRreference(strMasterIdForEdit) == true)
                                {
                                    DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                                else
                                {
                                    // If any interest row is referenced by another record, the
                                    // delete stops. The check is made per ledger and stops at the
                                    // first hit.
                                    if (dtblInterestParameter.Rows.Count > 0)
                                    {
                                        IntrestParameterSettingsSP spIPS = new IntrestParameterSettingsSP();

                                        foreach (DataRow dr in dtblInterestParameter.Rows)
                                        {
                                            isSettings = spIPS.InterestParameterReferenceCheck(strMasterIdForEdit, "Receipt Voucher", dr.ItemArray[0].ToString());

                                            if (isSettings == true)
                                            {
                                                break;
                                            }
                                        }
                                    }

                                    // Only "New" references can be referenced elsewhere. The check
                                    // itself covers the whole voucher, so the first "New" row
                                    // decides.
                                    if (dtblPartyBalance.Rows.Count > 0)
                                    {
                                        PartyBalanceSP spPB = new PartyBalanceSP();

                                        foreach (DataRow dr in dtblPartyBalance.Rows)
                                        {
                                            if (dr.ItemArray[1].ToString() == "New")
                                            {
                                                isPartyBalance = spPB.PartyBalanceReferenceCheck(strMasterIdForEdit, "Receipt Voucher");

                                                if (isPartyBalance == true)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    // The delete runs only when neither check found a reference,
                                    // using the master id. Delete is enabled only in edit mode, so
                                    // that id is set.
                                    if (isSettings == false && isPartyBalance == false)
                                    {
                                        spMaster.ReceiptVoucherDeleteDetails(strMasterIdForEdit);
                                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        // Closing after a delete in edit mode lets FormClosing
                                        // refresh the form that opened this one.
                                        if (isInEditMode == true)
                                            Close();
                                        else
                                            ClearFunction();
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
                        // Same steps as the branch above, without the confirmation question.
                        CheckUserPrivilege objUserPrivilage = new CheckUserPrivilege();

                        if (objUserPrivilage.CheckPrivilage("Receipt Voucher", "Delete"))
                        {
                            if (isInEditMode == true && spMaster.ReceiptVoucherCheckRreference(strMasterIdForEdit) == true)
                            {
                                DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                            else
                            {
                                if (dtblInterestParameter.Rows.Count > 0)
                                {
                                    IntrestParameterSettingsSP spIPS = new IntrestParameterSettingsSP();

                                    foreach (DataRow dr in dtblInterestParameter.Rows)
                                    {
                                        isSettings = spIPS.InterestParameterReferenceCheck(strMasterIdForEdit, "Receipt Voucher", dr.ItemArray[0].ToString());

                                        if (isSettings == true)
                                        {
                                            break;
                                        }
                                    }
                                }

                                if (dtblPartyBalance.Rows.Count > 0)
                                {
                                    PartyBalanceSP spPB = new PartyBalanceSP();

                                    foreach (DataRow dr in dtblPartyBalance.Rows)
                                    {
                                        if (dr.ItemArray[1].ToString() == "New")
                                        {
                                            isPartyBalance = spPB.PartyBalanceReferenceCheck(strMasterIdForEdit, "Receipt Voucher");

                                            if (isPartyBalance == true)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }

                                if (isSettings == false && isPartyBalance == false)
                                {
                                    spMaster.ReceiptVoucherDeleteDetails(strMasterIdForEdit);
                                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    if (isInEditMode == true)
                                        Close();
                                    else
                                        ClearFunction();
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
            catch (Exception ex)
            {
                DravitroMessage.Show("PB27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called of return from ledger creation form to save the newly created ledger and move it to Textbox control after filling it
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                // btnNewLedger_Click disabled this form when it opened the ledger form;
                // re-enabling it here is what makes the form usable again.
                this.Enabled = true;
                FillCombo();

                // The choice goes in order: the ledger just created if an id came back, else the
                // previous selection, else nothing.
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

                // If the returned id is not in the refreshed cash or bank list, SelectedValue
                // stays null and the earlier selection is put back.
                if (cmbBankOrCash.SelectedValue == null && stroldBankId != "")
                {
                    cmbBankOrCash.SelectedValue = stroldBankId;
                }

                cmbBankOrCash.Focus();
                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DoWhenReturningFromPartyBalanceForm(DataTable dtbl, DataTable dtblInPar, int inRIndex, bool isSaveClose, string strTotal)
        {
            try
            {
                this.Enabled = true;
                decimal dc = 0;

                // On save-close this ledger's allocations are replaced: the old ones are removed
                // and the returned ones are copied by position. When not saving, the existing
                // allocations are kept.
                if (isSaveClose == true)
                {
                    RemovePartyBalanceTableRows();

                    foreach (DataRow dr in dtbl.Rows)
                    {
                        if (dr.ItemArray[0].ToString() == strLedgerId)
                        {
                            DataRow dr1 = dtblPartyBalance.NewRow();
                            dtblPartyBalance.Rows.Add(dr1);
                            dr1["LedgerId"] = dr.ItemArray[0].ToString();
                            dr1["type"] = dr.ItemArray[1].ToString();
                            dr1["voucherType"] = dr.ItemArray[2].ToString();
                            dr1["voucherNo"] = dr.ItemArray[3].ToString();
                            dr1["amount"] = dr.ItemArray[4].ToString();
                            dr1["currency"] = dr.ItemArray[5].ToString();
                            dr1["crOrDr"] = dr.ItemArray[6].ToString();
                            dr1["currecyConversionId"] = dr.ItemArray[7].ToString();
                        }
                    }
                }

                // The amount cell gets the allocation total and is locked. Writing it raises
                // CellValueChanged, which rechecks the row and the grand total.
                dgvVoucher.Rows[inRIndex].Cells["amount"].ReadOnly = true;
                dgvVoucher.Rows[inRIndex].Cells["amount"].Value = strTotal;
                dgvVoucher.Rows[inRIndex].Cells["amount"].Selected = true;

                // Interest rows for this ledger are always replaced with those returned, even when
                // the party balance form was closed without saving.
                RemoveInterestTableRows();

                foreach (DataRow dr in dtblInPar.Rows)
                {
                    if (dr.ItemArray[0].ToString() == strLedgerId)
                    {
                        DataRow dr1 = dtblInterestParameter.NewRow();
                        dtblInterestParameter.Rows.Add(dr1);
                        dr1["LedgerId"] = dr.ItemArray[0].ToString();
                        dr1["From"] = dr.ItemArray[1].ToString();
                        dr1["To"] = dr.ItemArray[2].ToString();
                        dr1["Interest"] = dr.ItemArray[3].ToString();
                    }
                }

                this.WindowState = FormWindowState.Normal;
                this.Activate();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from detailed reports form to show the vouchers clicked on report
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            try
            {
                // Each CallFrom… method follows the same steps: keep the opener for FormClosing,
                // switch to edit mode with "New" and "Update" labels and Delete enabled, then load
                // the voucher.
                _objrptDetailed = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        // Called from cash flow reports form to show the vouchers clicked on report
        public void CallFromCashFlow(rptCashFlow frm, string strid)
        {
            try
            {
                // The cash flow report is checked last in FormClosing's order, so it is refreshed
                // only when no other opener reference is set.
                objrptCashFlow = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        // Called from day book reports form to show the vouchers clicked on report
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            try
            {
                // Keeping the day book reference also lets ClearFunction close that report when
                // the user presses "New".
                _objrptDaybook = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from Bills payable reports form to show the vouchers clicked on report
        public void CallFromBillsPayabelReport(rptBillPayable frm, string strid)
        {
            try
            {
                // The bills payable report is refreshed through its FillGrid when this form closes
                // in edit mode.
                objrptBillsPayable = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from registers to  show the vouchers clicked on list
        public void CallThisFormFromRegister(frmReceiptRegister frm, string strid)
        {
            try
            {
                // The register is first in FormClosing's order, so when it is set it is the form
                // that gets refreshed.
                _frmReceiptRegister = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from receipt report form to show the vouchers clicked on report
        public void CallThisFormFromReport(rptReceipt frm, string strid)
        {
            try
            {
                // The receipt report is third in FormClosing's order, after the register and
                // voucher search.
                _rptReceiptReport = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;

                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;

                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from voucher search to  show the vouchers clicked on list
        public void CallThisFormFromVoucherSearch(frmVoucherSearch frm, string strid)
        {
            try
            {
                // The voucher search is second in FormClosing's order.
                _frmVoucherSearch = frm;
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillPaymentDetails();
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Called from cash and bank reconciliation form to show the vouchers clicked on list
        public void CallThisFormBankReconciliation(frmBankReconciliation frm)
        {
            try
            {
                // This keeps new-voucher mode but remembers the reconciliation form. After a save
                // the form is then not cleared, and on close the reconciliation list is refreshed.
                _frmBankReconciliation = frm;
                isInEditMode = false;
                btnClear.Text = "Clear";
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                this.Activate();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // For finding total amount in the table
        public void FindTotal()
        {
            try
            {
                // The total converts each row with an amount at its currency's rate for the
                // voucher date. A row whose currency is missing or whose lookup or parse fails is
                // skipped by the empty catch and adds nothing.
                decimal dcTotal = 0;
                CurrencyConversionSP spCC = new CurrencyConversionSP();
                CurrencySP spCur = new CurrencySP();
                foreach (DataGridViewRow row in dgvVoucher.Rows)
                {
                    if (row.Cells["amount"].Value != null)
                        if (row.Cells["amount"].Value.ToString() != "")
                        {
                            try
                            {
                                string strCID = row.Cells["Currency"].Value.ToString();
                                string strCCID = spCC.CurrencyConversionRateIdViewByCurrencyId(strCID, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(strCCID);

                                dcTotal += decimal.Parse(row.Cells["amount"].Value.ToString()) * infoCC.Rate;
                            }
                            catch
                            {
                            }
                        }
                }
                CurrencyInfo infoCur = new CurrencyInfo();
                infoCur = spCur.CurrencyView(PublicVariables._currencyId);

                // The sum is rounded to the home currency's decimal places and followed by its
                // symbol. Example: 10 at rate 75 plus 250 at rate 1 shows 1000 with the symbol.
                lblTotal.Text = (Math.Round(dcTotal, infoCur.NoOfDecimalPlace).ToString() + " " + infoCur.CurrencySymbol);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // For Checking the values in grid view or not
        public bool CheckGrid()
        {
            // isCheck starts true; if an exception is caught below, the value it held at that
            // moment is returned.
            bool isCheck = true;
            try
            {
                // The flag is cleared on every check, so it only survives to the next ledger edit
                // when this check set it.
                isAfterCannnotSave = false;

                if (txtDate.Text == "")
                {
                    isCheck = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbBankOrCash.SelectedValue == null)
                {
                    isCheck = false;
                    DravitroMessage.Show("Select bank or cash account", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbBankOrCash.Focus();
                }
                else
                {
                    int inTotRow = 0;

                    // Valid rows are the non-placeholder rows whose check cell was set and is not
                    // "x".
                    foreach (DataGridViewRow row in dgvVoucher.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                        {
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!row.IsNewRow)
                                {
                                    inTotRow++;
                                }
                            }
                        }
                    }

                    // With at least one valid row, every row marked "x" is listed with 1-based
                    // numbers. Example: marks on rows 2 and 4 give "Rows 2, 4 contains invalid
                    // entries…", and inIndex becomes 1, the first marked row.
                    if (inTotRow > 0)
                    {
                        string strMessage = "Rows ";
                        int inI = 0;
                        int inIndex = 0;

                        foreach (DataGridViewRow row in dgvVoucher.Rows)
                        {
                            if (row.Cells["check"].Value != null)
                            {
                                if (row.Cells["check"].Value.ToString() == "x")
                                {
                                    isCheck = false;

                                    if (inI == 0)
                                    {
                                        strMessage += Convert.ToString(row.Index + 1);
                                        inIndex = row.Index;
                                        inI++;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + Convert.ToString(row.Index + 1);
                                    }
                                }
                            }
                        }

                        if (isCheck == false)
                        {
                            strMessage += " contains invalid entries. Do you want to continue?";

                            // Yes keeps the save going: marked saved rows are queued for deletion
                            // and removed, and the marked placeholder row is only blanked.
                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                isCheck = true;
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
                                // No stops the save and selects the first missing field of the
                                // first marked row, in the order ledger, empty amount, zero
                                // amount, currency.
                                dgvVoucher.Focus();

                                if ((dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Value == null ? "" : dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Value.ToString()) == "")
                                    dgvVoucher.Rows[inIndex].Cells["AccountLedger"].Selected = true;
                                else if ((dgvVoucher.Rows[inIndex].Cells["amount"].Value == null ? "" : dgvVoucher.Rows[inIndex].Cells["amount"].Value.ToString()) == "")
                                    dgvVoucher.Rows[inIndex].Cells["amount"].Selected = true;
                                else if (decimal.Parse(dgvVoucher.Rows[inIndex].Cells["amount"].Value.ToString()) == 0)
                                    dgvVoucher.Rows[inIndex].Cells["amount"].Selected = true;
                                else if (dgvVoucher.Rows[inIndex].Cells["Currency"].Value == null || dgvVoucher.Rows[inIndex].Cells["Currency"].Value.ToString().Trim() == "")
                                    dgvVoucher.Rows[inIndex].Cells["Currency"].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // With no valid row the save is refused. isAfterCannnotSave tells the next
                        // ledger edit to fill its combo with value-change handling off.
                        DravitroMessage.Show("Can't save receipt voucher without atleast one ledger with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        isCheck = false;
                        isAfterCannnotSave = true;

                        dgvVoucher.Focus();
                        dgvVoucher.Rows[0].Cells["AccountLedger"].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isCheck;
        }

        // Fired on load event of form
        private void frmPayment_Load(object sender, EventArgs e)
        {
            try
            {
                // Both tables need their columns before ClearFunction clears their rows and before
                // any fill adds to them.
                CreatingPartyBalanceDatatable();
                CreatingInterestDatatable();
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed
        private void frmPayment_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on in the designer, so these shortcuts reach the form before the
                // focused control: Ctrl+S saves, Ctrl+D deletes only when Delete is enabled, and
                // Alt+D removes the current row.
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled == true)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    // The remove handler does not use its event arguments, so a new empty link is
                    // enough to call it directly.
                    LinkLabel.Link lnk = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs e1 = new LinkLabelLinkClickedEventArgs(lnk);
                    lnklblRemove_LinkClicked(sender, e1);
                }

                // Escape is tested on its own, not as part of the else-if chain, and goes through
                // the same close confirmation as the button.
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired while form closing
        private void frmPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // In edit mode only the first opener set is re-enabled, refreshed and brought
                // forward, in the order register, search, receipt report, detailed report, day
                // book, bills payable, cash flow.
                if (isInEditMode == true)
                {
                    if (_frmReceiptRegister != null)
                    {
                        _frmReceiptRegister.Enabled = true;
                        _frmReceiptRegister.Activate();
                        _frmReceiptRegister.FillGrid();
                        _frmReceiptRegister.BringToFront();
                    }
                    else if (_frmVoucherSearch != null)
                    {
                        _frmVoucherSearch.Enabled = true;
                        _frmVoucherSearch.Activate();
                        _frmVoucherSearch.FillGrid();
                        _frmVoucherSearch.BringToFront();
                    }
                    else if (_rptReceiptReport != null)
                    {
                        _rptReceiptReport.Enabled = true;
                        _rptReceiptReport.Activate();
                        _rptReceiptReport.FillGrid();
                        _rptReceiptReport.BringToFront();
                    }
                    else if (_objrptDetailed != null)
                    {
                        _objrptDetailed.Enabled = true;
                        _objrptDetailed.Activate();
                        _objrptDetailed.FillGrid();
                        _objrptDetailed.BringToFront();
                    }
                    else if (_objrptDaybook != null)
                    {
                        _objrptDaybook.Enabled = true;
                        _objrptDaybook.Activate();
                        _objrptDaybook.FillGrid();
                        _objrptDaybook.BringToFront();
                    }
                    else if (objrptBillsPayable != null)
                    {
                        objrptBillsPayable.Enabled = true;
                        objrptBillsPayable.Activate();
                        objrptBillsPayable.FillGrid();
                        objrptBillsPayable.BringToFront();
                    }
                    else if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Enabled = true;
                        objrptCashFlow.Activate();
                        objrptCashFlow.FillGrid();
                        objrptCashFlow.BringToFront();
                    }
                }
                else
                {
                    if (_frmBankReconciliation != null)
                    {
                        _frmBankReconciliation.Enabled = true;
                        _frmBankReconciliation.Activate();
                        _frmBankReconciliation.FillGrid();
                        _frmBankReconciliation.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when row is added
        private void dgvVoucher_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Defaults are written with the gate off, so a new row is not marked "x" before
                // the user types. Only e.RowIndex is set, which is the first row when several are
                // added in one call.
                isWorkValueChanged = false;
                dgvVoucher["Against", e.RowIndex].Value = "Against";

                if (!SettingsInfo._multiCurrency)
                    dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = PublicVariables._currencyId;

                isWorkValueChanged = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        // Fired when cell begin to edit
        private void dgvVoucher_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Fired when account ledger column cell begin to edit
                if (dgvVoucher.Focused && dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "AccountLedger")
                {
                    dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                    dgvVoucher.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvVoucher.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;

                    // After a refused save, the combo of the first ledger edit is filled with
                    // value-change handling off; it is turned back on after the fill.
                    if (isAfterCannnotSave == true)
                        isWorkValueChanged = false;
                    else
                        isWorkValueChanged = true;

                    FillGridCombo(mcmbObj, e.RowIndex);
                    isWorkValueChanged = true;

                    // An existing ledger id is preselected in the overlay, so editing a filled row
                    // starts from its current ledger.
                    if (dgvVoucher.CurrentCell.Value != null)
                    {
                        if (dgvVoucher.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvVoucher.CurrentCell.Value.ToString();
                        }
                    }

                    isAfterCannnotSave = false;
                }

                // Fired when currency column cell begin to edit
                if (dgvVoucher.Columns[e.ColumnIndex].Name == "Currency")
                {
                    // An empty currency cell is given the first currency in its list as soon as
                    // editing starts.
                    if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                    {
                        DataGridViewComboBoxCell dgvComb;
                        dgvComb = (DataGridViewComboBoxCell)dgvVoucher[e.ColumnIndex, e.RowIndex];
                        DataTable dtbl = (DataTable)dgvComb.DataSource;

                        if (dtbl != null && dtbl.Rows.Count != 0)
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["currencyId"].ToString();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when cell end to edit
        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "AccountLedger")
                {
                    // The overlay's SelectedValue, which may be null, becomes the cell value and
                    // raises CellValueChanged. The row height is restored and the overlay hidden.
                    dgvVoucher.CurrentCell.Value = mcmbObj.SelectedValue;
                    DataTable dtbl = (DataTable)mcmbObj.DataSource;
                    dgvVoucher.CurrentRow.Height = dgvVoucher.RowTemplate.Height;
                    mcmbObj.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when cell is showing for edit
        private void dgvVoucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Only textbox cells give a DataGridViewTextBoxEditingControl; other cells leave
                // TextBoxControl null and attach nothing.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when value changed in the cell
        private void dgvVoucher_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report an index of -1 and are ignored.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {

                    if (isWorkValueChanged == true)
                    {
                        // Changing the ledger resets the row's editable cells. These writes raise
                        // CellValueChanged again for the amount and currency cells, which reruns
                        // the checks below.
                        if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "AccountLedger")
                        {
                            if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                DataGridViewComboBoxCell dgvCC;
                                dgvCC = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, e.RowIndex];
                                string strIDNew = dgvCC.Value.ToString();

                                if (SettingsInfo._billByBill)
                                {
                                    AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                                    AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                                    infoAccountLedger = SpAccountLedger.AccountLedgerView(strIDNew);

                                    // A bill-by-bill ledger gets its amount only from the party
                                    // balance form: Against opens, while amount and currency are
                                    // locked to the home currency.
                                    if (infoAccountLedger.BillByBill == true)
                                    {
                                        dgvVoucher.Rows[e.RowIndex].Cells["Against"].ReadOnly = false;
                                        dgvVoucher.Rows[e.RowIndex].Cells["amount"].ReadOnly = true;
                                        dgvVoucher.Rows[e.RowIndex].Cells["Currency"].ReadOnly = true;
                                        dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = PublicVariables._currencyId;
                                    }
                                    else
                                    {
                                        // A plain ledger is entered by hand: Against is locked,
                                        // and the amount is cleared. The currency is cleared for
                                        // multi-currency or set to home otherwise.
                                        dgvVoucher.Rows[e.RowIndex].Cells["Against"].ReadOnly = true;
                                        dgvVoucher.Rows[e.RowIndex].Cells["amount"].ReadOnly = false;
                                        dgvVoucher.Rows[e.RowIndex].Cells["Currency"].ReadOnly = false;
                                        dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value = "";

                                        if (SettingsInfo._multiCurrency)
                                            dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = "";
                                        else
                                            dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = PublicVariables._currencyId;
                                    }
                                }
                                else
                                {
                                    dgvVoucher.Rows[e.RowIndex].Cells["Against"].ReadOnly = true;
                                    dgvVoucher.Rows[e.RowIndex].Cells["amount"].ReadOnly = false;
                                    dgvVoucher.Rows[e.RowIndex].Cells["Currency"].ReadOnly = false;
                                    dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value = "";

                                    if (SettingsInfo._multiCurrency)
                                        dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = "";
                                    else
                                        dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value = PublicVariables._currencyId;
                                }
                            }
                        }

                        // Three checks follow. The ledger must be present, the amount must parse
                        // to a nonzero number, and the currency must be present. Each failure
                        // writes "x"; a null value fails through its caught exception.
                        bool isOkay = true;

                        try
                        {
                            string strLedId = dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString();

                            if (strLedId == "")
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isOkay = false;
                            }
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            isOkay = false;
                        }

                        try
                        {
                            decimal dcAmt = decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value.ToString());

                            if (dcAmt == 0)
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isOkay = false;
                            }
                        }
                        catch
                        {
                            // Unparsable text is erased as well as marked. Example: "abc" in
                            // amount leaves an empty cell with "x" in check.
                            dgvVoucher.Rows[e.RowIndex].Cells["amount"].Value = "";
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            isOkay = false;
                        }

                        try
                        {
                            string strCID = dgvVoucher.Rows[e.RowIndex].Cells["Currency"].Value.ToString();

                            if (strCID == "")
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                isOkay = false;
                            }
                        }
                        catch
                        {
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            isOkay = false;
                        }

                        // The mark is cleared only when all three checks pass.
                        if (isOkay == true)
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "";

                        // The grand total is recomputed the same way as FindTotal after every
                        // accepted cell change.
                        decimal dcTotal = 0;
                        CurrencyConversionSP spCC = new CurrencyConversionSP();
                        CurrencySP spCur = new CurrencySP();
                        foreach (DataGridViewRow row in dgvVoucher.Rows)
                        {
                            if (row.Cells["amount"].Value != null)
                                if (row.Cells["amount"].Value.ToString() != "")
                                {
                                    try
                                    {
                                        string strCID = row.Cells["Currency"].Value.ToString();
                                        string strCCID = spCC.CurrencyConversionRateIdViewByCurrencyId(strCID, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                        CurrencyConversionInfo infoCC = spCC.CurrencyConversionView(strCCID);

                                        dcTotal += decimal.Parse(row.Cells["amount"].Value.ToString()) * infoCC.Rate;
                                    }
                                    catch
                                    {
                                    }
                                }
                        }

                        CurrencyInfo infoCur = new CurrencyInfo();
                        infoCur = spCur.CurrencyView(PublicVariables._currencyId);

                        lblTotal.Text = (Math.Round(dcTotal, infoCur.NoOfDecimalPlace).ToString() + " " + infoCur.CurrencySymbol);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV41:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when content of cell is clikced
        private void dgvVoucher_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (dgvVoucher.CurrentCell != null)
                    {
                        // Only the Against button column opens the party balance form.
                        if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "Against")
                        {
                            if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value != null)
                                if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString() != "")
                                {
                                    DataGridViewComboBoxCell dgvCC;
                                    dgvCC = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["AccountLedger"].Index, e.RowIndex];
                                    string strIDNew = dgvCC.Value.ToString();
                                    isReadOnlyAgainst = false;

                                    // isReadOnlyAgainst is recomputed only for a row that has a
                                    // ledger; otherwise it keeps its previous value.
                                    if (SettingsInfo._billByBill)
                                    {
                                        AccountLedgerSP spAccountLedger = new AccountLedgerSP();
                                        AccountLedgerInfo infoAccountLedger = new AccountLedgerInfo();
                                        infoAccountLedger = SpAccountLedger.AccountLedgerView(strIDNew);

                                        if (infoAccountLedger.BillByBill == true)
                                        {
                                            isReadOnlyAgainst = false;
                                        }
                                        else
                                        {
                                            isReadOnlyAgainst = true;
                                        }
                                    }
                                    else
                                    {
                                        isReadOnlyAgainst = true;
                                    }
                                }

                            if (isReadOnlyAgainst == false)
                            {
                                if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value != null)
                                    if (dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString() != "")
                                    {
                                        // The ledger is kept in strLedgerId so the return from the
                                        // party balance form updates only this ledger's rows.
                                        strLedgerId = dgvVoucher.Rows[e.RowIndex].Cells["AccountLedger"].Value.ToString();

                                        if (strLedgerId != "")
                                        {
                                            frmPartyBalance frmFp = new frmPartyBalance();
                                            frmFp.MdiParent = this.MdiParent;
                                            // The party balance form gets both tables, the row
                                            // index, the ledger, the voucher date, "Cr" and the
                                            // master id. This form stays disabled until
                                            // DoWhenReturningFromPartyBalanceForm re-enables it.
                                            frmFp.CallThisFormFromReceiptVoucher(this, dtblPartyBalance, dtblInterestParameter, e.RowIndex, strLedgerId, DateTime.Parse(txtDate.Text), "Cr", strMasterIdForEdit, "Receipt Voucher");
                                            Enabled = false;
                                        }
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when save button is clicked
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Every save path goes through SaveFunction, whether from this button or from
                // Ctrl+S.
                SaveFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV43:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when clear button is clikced
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV44:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when delete button is clicked
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV45:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when close button is clikced
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // With the message box setting on, closing asks first. FormClosing then refreshes
                // the opener in either case.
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
            catch (Exception ex)
            {
                DravitroMessage.Show("RV46:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when button is clicked to add new ledger
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege objUserPrivilage = new CheckUserPrivilege();

                // Opening ledger creation needs the "Account Ledger" privilege, asked with an
                // empty action.
                if (objUserPrivilage.CheckPrivilage("Account Ledger", ""))
                {
                    //// Saving currently selected ledger id before creating new one
                    if (cmbBankOrCash.SelectedValue != null)
                    {
                        // The current selection is remembered because FillCombo resets it when the
                        // ledger form returns.
                        stroldBankId = cmbBankOrCash.SelectedValue.ToString();
                    }
                    else
                    {
                        stroldBankId = "";
                    }

                    //// Opening account ledger form and disabling current instance until it returns
                    frmAccountLedger frmAL = new frmAccountLedger();
                    frmAL.MdiParent = this.MdiParent;
                    // The ledger form calls back DoWhenReturningFromAccountLedgerForm, the only
                    // place that re-enables this form.
                    frmAL.CallThisFormFromReceiptVoucher(this);
                    this.Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

            }
            catch (Exception ex)
            {
                // If opening the ledger form fails, the form is re-enabled here so it is not left
                // disabled.
                this.Enabled = true;
                DravitroMessage.Show("RV47:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when link is cliked to remove current selected row
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvVoucher.SelectedCells.Count > 0 && dgvVoucher.CurrentRow != null)
                {
                    // Nothing is removed while the check column's cell is current.
                    if (dgvVoucher.CurrentCell != dgvVoucher.CurrentRow.Cells["check"])
                    {
                        int inRIndex = dgvVoucher.CurrentRow.Index;

                        // With more than one row, including the placeholder, RemoveRow handles it.
                        // With only the placeholder, the grid is cleared when its ledger cell
                        // holds a value.
                        if (dgvVoucher.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            if (dgvVoucher.CurrentRow.Cells["AccountLedger"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvVoucher.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvVoucher.Rows.Clear();
                                }
                            }
                        }
                        // The total is refreshed and focus returns to AccountLedger at the old row
                        // index. Example: after removing row index 2 of 4 rows, index 2 now holds
                        // the row that followed.
                        FindTotal();
                        dgvVoucher.Focus();
                        dgvVoucher.CurrentCell = dgvVoucher.Rows[inRIndex].Cells["AccountLedger"];
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV48:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed on narration textbox
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The box is multiline, so the first Enter adds a line break and the second in a
                // row moves focus to Save. Example: Enter, a letter, Enter does not move focus,
                // because the letter reset the count.
                if (e.KeyChar == 13)
                {
                    inKeyPrsCou += 1;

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
            catch (Exception ex)
            {
                DravitroMessage.Show("RV49:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when narration textbox gets focussed
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the narration resets the Enter count and leaves the grid with no
                // current cell. The text is trimmed and the caret put at its end.
                inKeyPrsCou = 0;
                dgvVoucher.ClearSelection();
                dgvVoucher.CurrentCell = null;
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
                DravitroMessage.Show("RV50:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when selected value is changed in cash/bank combobox and to show current balance of selected ledger in the label near to combo
        private void cmbBankOrCash_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The shared helper reads the selected ledger's balance into lblBalance.
                objGeneral.AssignCurrentBalance(cmbBankOrCash, lblBalance, PublicVariables._branchId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV51:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when cash/bank combobox losses its focus
        private void cmbBankOrCash_Leave(object sender, EventArgs e)
        {
            try
            {
                // The combo text is validated against its list before the balance is refreshed,
                // since typed text may not match a list item.
                objComboValidation.CheckCollection(cmbBankOrCash);
                cmbBankOrCash_SelectedValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV52:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when key is pressed in edit mode of cell
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvVoucher.CurrentCell != null)
                {
                    // Only amount cells are filtered; the same handler also receives the grid's
                    // own key presses.
                    if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "amount")
                    {
                        // Any non-digit is blocked first; Backspace (8) and '.' are then let
                        // through or handled below.
                        if (!char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }

                        if (e.KeyChar == 8)   ////backspace
                        {
                            e.Handled = false;
                        }

                        // The typed '.' stays blocked and the code adds it itself. A second point
                        // is refused, an empty box becomes "0.", and otherwise '.' is appended at
                        // the end with the caret moved after it. Example: "12" becomes "12.".
                        if (e.KeyChar == '.')
                        {
                            if (TextBoxControl.Text.Contains("."))   ////checking whether string has decimalPoint. if string has decimalpoint then restricts to add another decimalpoint.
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
                DravitroMessage.Show("RV53:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when date textbox gets out of focus
        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                // The shared date validation runs each time focus leaves the date box, and again
                // in SaveFunction.
                DateValidation dMValidation = new DateValidation();
                dMValidation.DateValidationFunction(txtDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV54:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        // Fired when date picker popup closed
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picker only feeds the text box, which stays the value the rest of the form
                // reads, in dd-MMM-yyyy form.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV55:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvVoucher_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The overlay combo is placed in grid coordinates and would no longer sit over its
                // cell after a scroll, so it is hidden.
                if (mcmbObj != null) mcmbObj.Visible = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RV56:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
