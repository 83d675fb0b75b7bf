/*
 * Lets the user review post-dated cheques for a date range, switch between payable and receivable,
 * set each cheque's status and cash/bank ledger in a grid, and save the result as status updates
 * plus ledger postings. Changing the dates, the status filter or the payable/receivable choice
 * calls FillGrid. FillGrid reloads rows from PDCPayableSP and binds each row's cash/bank combo,
 * and a hidden MultiColumnComboBox is laid over the cash/bank cell while that cell is edited.
 * CellValueChanged keeps an "x" marker in the check column for incomplete rows; CheckGrid reads it
 * before SaveFunction writes each row through PDCClearanceEdit and DoPosting. The shared isPayable
 * flag picks the query, the update and the posting direction, so it must be set before any refill
 * or save.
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
    /// Each event handler wraps its body in try/catch and reports errors with its own PDCC code, so
    /// an exception is shown in a message box rather than reaching the message loop.
    /// </summary>
    class frmPDCClearance : Form
    {
        #region Field

        private DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// Floating combo laid over the cash/bank cell during editing. ClearFunction and FillGrid
        /// each replace it with a new hidden instance added to the grid's controls, so the
        /// reference changes on every refill. It is null until the first ClearFunction, which is
        /// why the Scroll handler checks it.
        /// </summary>
        private MultiColumnComboBox mcmbObj = null;

        #endregion
        #region Fields

        /// <summary>
        /// True for payable cheques, false for receivable. The radio buttons set it and
        /// ClearFunction resets it; FillGrid, SaveFunction and DoPosting read it to pick the query,
        /// the update and the debit/credit direction.
        /// </summary>
        bool isPayable = true;
        General objGeneral = new General();
        ComboValidation objComboValidation = new ComboValidation();
        AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();

        #endregion

        #region Constructor

        public frmPDCClearance()
        {
            InitializeComponent();
        }

        #endregion

        # region KeyDown Events

        /// <summary>
        /// Enter moves to the to-date box with the caret at the start. This and the other KeyDown
        /// handlers form a keyboard path from the dates to the status box, the grid and the
        /// buttons, with Backspace stepping back along it.
        /// </summary>
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtToDate.Focus();

                    txtToDate.SelectionStart = 0;

                    txtToDate.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbStatus.Focus();

                    cmbStatus.SelectionStart = 0;

                    cmbStatus.SelectionLength = 0;
                }
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace steps back only when the box is empty or the caret is at position
                    // 0, so ordinary deletion inside the text still works.
                    if (txtToDate.Text.Trim() == "" || txtToDate.SelectionStart == 0)
                    {
                        txtFromDate.Focus();

                        txtFromDate.SelectionStart = 0;

                        txtFromDate.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvMaster.Focus();

                    // This relies on row 0 existing; with an empty result that row is the grid's
                    // new-row placeholder. Selecting its voucher cell and making it current starts
                    // grid navigation at the top.
                    dgvMaster.Rows[0].Cells["voucherNo"].Selected = true;

                    dgvMaster.CurrentCell = dgvMaster.Rows[0].Cells["voucherNo"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbStatus.Text.Trim() == "" || cmbStatus.SelectionStart == 0)
                    {
                        txtToDate.Focus();

                        txtToDate.SelectionStart = 0;

                        txtToDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // Sending F4 opens the combo's drop-down list.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Rows.Count - 1 is the new-row placeholder that FillGrid's Count - 2 indexing
                    // assumes, so Enter on its cash/bank cell leaves the grid for Save.
                    if (dgvMaster.CurrentCell == dgvMaster.Rows[dgvMaster.Rows.Count - 1].Cells["cashOrBank"])
                    {
                        btnSave.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace on the first voucher cell returns to the status box and clears the
                    // grid selection so no cell stays highlighted.
                    if (dgvMaster.CurrentCell == dgvMaster.Rows[0].Cells["voucherNo"])
                    {
                        cmbStatus.Focus();

                        dgvMaster.ClearSelection();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    dgvMaster.Focus();

                    // Mirror of the grid's Enter rule: Backspace on Save returns to the cash/bank
                    // cell of the last row.
                    dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["cashOrBank"].Selected = true;

                    dgvMaster.CurrentCell = dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["cashOrBank"];
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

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
                DravitroMessage.Show("PDCC06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace walks the buttons backwards, Close to Clear, and Clear to Save.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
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
                DravitroMessage.Show("PDCC07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        # region UserDefined methods

        # region "Functions"

        # region ClearFunction()

        /// <summary>
        /// Resets the form to its starting state; it is called on load, by Clear and after a
        /// successful save. Both pickers are limited to the financial year in PublicVariables and
        /// show the current date. The text boxes start at the full year range, so the first grid
        /// covers the whole year.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                // The picker throws if Value falls outside MinDate..MaxDate, so the range is set
                // before the value.
                dtpFromDate.MinDate = PublicVariables._fromDate;

                dtpFromDate.MaxDate = PublicVariables._toDate;

                dtpFromDate.Value = PublicVariables._currentDate;

                // Assigning the text raises TextChanged, which calls FillGrid once the text
                // parses. On first load the to-date text and the status are still empty, so that
                // call does nothing, and the explicit FillGrid below does the real load.
                txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");

                dtpToDate.MinDate = PublicVariables._fromDate;

                dtpToDate.MaxDate = PublicVariables._toDate;

                dtpToDate.Value = PublicVariables._currentDate;

                txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");

                // isPayable is set directly because rbtnPayable.Checked = true raises
                // CheckedChanged only when the button was not already checked.
                isPayable = true;

                // The rows are cleared and a fresh hidden combo is added here as well as in
                // FillGrid, so the grid is reset even when FillGrid skips because a date or the
                // status is empty.
                dgvMaster.Rows.Clear();

                mcmbObj = new MultiColumnComboBox();

                mcmbObj.Visible = false;

                dgvMaster.Controls.Add(mcmbObj);

                rbtnPayable.Checked = true;

                // Index 0 is "All" in the designer's item list, so the reset shows cheques of
                // every status.
                cmbStatus.SelectedIndex = 0;

                FillGrid();

                txtFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        # region FillGridCombo(MultiColumnComboBox cmb, int inrowindex)

        /// <summary>
        /// Loads the cash and bank ledgers for the current branch and binds the same DataTable to
        /// the row's combo cell and to the floating combo. Both show ledgerName and store ledgerId.
        /// The query and the cast run before the try block, so their exceptions go to the caller's
        /// handler. The table is queried again on every call: once per row during FillGrid, and
        /// again each time a cash/bank edit starts.
        /// </summary>
        public void FillGridCombo(MultiColumnComboBox cmb, int inrowindex)
        {
            AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
            DataTable dt = new DataTable();
            dt = SpAccountLedger.AccountLedgerGetCashBankWithBalance(PublicVariables._branchId);
            DataGridViewComboBoxCell dgvcbobox = (DataGridViewComboBoxCell)dgvMaster[dgvMaster.Columns["cashOrBank"].Index, inrowindex];
            try
            {
                // With a table that has no columns, nothing is rebound and the previous bindings
                // stay.
                if (dt.Columns.Count > 0)
                {
                    dgvcbobox.DataSource = null;
                    cmb.DataSource = null;
                    dgvcbobox.DataSource = dt;
                    dgvcbobox.DisplayMember = "ledgerName";
                    dgvcbobox.ValueMember = "ledgerId";
                    cmb.DataSource = dt;
                    cmb.DisplayMember = "ledgerName";
                    cmb.ValueMember = "ledgerId";
                    // An index of -1 leaves the floating combo with no selection; CellBeginEdit
                    // then selects the cell's current value, if it has one.
                    cmb.SelectedIndex = -1;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        #endregion

        # region FillGrid()

        /// <summary>
        /// Reloads the grid from PDCClearanceFill for the date range, isPayable and the status
        /// text, for example "All" or "Pending". It is skipped when no status is selected or either
        /// date box is empty. DateTime.Parse throws on non-empty text that is not a date, and that
        /// error is reported as PDCC10.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (cmbStatus.SelectedItem != null)
                {
                    if (txtFromDate.Text != "" && txtToDate.Text != "")
                    {
                        dgvMaster.Rows.Clear();

                        mcmbObj = new MultiColumnComboBox();

                        mcmbObj.Visible = false;

                        // Every refill creates a new floating combo and adds it to the grid's
                        // controls; the field then points to the newest one.
                        dgvMaster.Controls.Add(mcmbObj);

                        PDCPayableSP SpPdcPayable = new PDCPayableSP();

                        DataTable dtblPDCView = SpPdcPayable.PDCClearanceFill(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), isPayable, cmbStatus.SelectedItem.ToString());

                        for (int i = 0; i < dtblPDCView.Rows.Count; i++)
                        {
                            dgvMaster.Rows.Add();

                            // Rows.Add inserts before the new-row placeholder, so the added row is
                            // at Count - 2. On a cleared grid, Count goes from 1 to 2 and the row
                            // is index 0, matching i. Making a cell current here makes CurrentRow
                            // that row for the height change.
                            dgvMaster.CurrentCell = dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["cashOrBank"];

                            // Rows are sized to the floating combo so it fits when laid over the
                            // cell.
                            dgvMaster.CurrentRow.Height = mcmbObj.Height;

                            dgvMaster.Columns["cashOrBank"].Width = mcmbObj.Width;

                            // The cell's list is bound before the bankId is assigned at the end of
                            // the loop, so the value can match an item in that list.
                            FillGridCombo(mcmbObj, i);

                            // Each assignment raises CellValueChanged. While status and cashOrBank
                            // are still unset, the check marker reads "x"; the last assignment
                            // settles it.
                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["masterId"].Value = dtblPDCView.Rows[i]["Master Id"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["voucherNo"].Value = dtblPDCView.Rows[i]["Voucher No"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["date"].Value = dtblPDCView.Rows[i]["Date"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["ledgerId"].Value = dtblPDCView.Rows[i]["Ledger Id"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["ledgerName"].Value = dtblPDCView.Rows[i]["Ledger Name"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["amount"].Value = dtblPDCView.Rows[i]["Amount"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["status"].Value = dtblPDCView.Rows[i]["Status"].ToString();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["cashOrBank"].Value = dtblPDCView.Rows[i]["bankId"].ToString();
                        }
                        // Clearing the current cell leaves no cell selected once the fill is done.
                        if (dgvMaster.CurrentCell != null) dgvMaster.CurrentCell = null;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region SaveFunction()

        /// <summary>
        /// Commits edits, asks to reopen a closed financial year, validates with CheckGrid,
        /// optionally asks for confirmation and checks the "PDC Clearance" privilege. It then
        /// updates each eligible row's cheque and reposts its ledger entries, and finally resets
        /// the form.
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                // EndEdit and clearing CurrentCell finish any edit in progress, so CellEndEdit
                // copies the floating combo's value into the cell before the rows are read.
                dgvMaster.EndEdit();

                dgvMaster.CurrentCell = null;

                bool isSaved = true;

                // Declining to reopen a closed year sets isSaved to false, and the && below then
                // skips CheckGrid, so nothing is validated or saved.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?",
                        "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP SpFinancial = new FinancialYearSP();

                        SpFinancial.FinancialYearchangeStatus(false);

                        isSaved = true;
                    }
                    else
                    {
                        isSaved = false;
                    }
                }

                // CheckGrid may show its own prompt and may remove flagged rows, so the loop below
                // reads only the rows left afterwards.
                if (isSaved && CheckGrid())
                {
                    // The confirmation appears only when the message-box setting is on; otherwise
                    // saving goes ahead directly.
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo",
                             DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        {
                            isSaved = false;
                        }
                    }
                    if (isSaved)
                    {
                        CheckUserPrivilege chPrv = new CheckUserPrivilege();

                        if (chPrv.CheckPrivilage("PDC Clearance", ""))
                        {

                            PDCPayableSP SpPDCPayable = new PDCPayableSP();

                            foreach (DataGridViewRow dgvRow in dgvMaster.Rows)
                            {
                                // Rows without a master id or status are skipped, which also skips
                                // the placeholder; rows without cash/bank are skipped unless
                                // Bounced. Pending rows that have a ledger are still written.
                                if (dgvRow.Cells["masterId"].Value != null && dgvRow.Cells["masterId"].Value.ToString() != "")
                                    if (dgvRow.Cells["status"].Value != null && dgvRow.Cells["status"].Value.ToString() != "")
                                        if ((dgvRow.Cells["cashOrBank"].Value != null && dgvRow.Cells["cashOrBank"].Value.ToString() != "") || dgvRow.Cells["status"].Value.ToString() == "Bounced")
                                        {
                                            // Convert.ToString turns a null cash/bank value, which
                                            // is possible for Bounced rows, into an empty string
                                            // instead of throwing.
                                            SpPDCPayable.PDCClearanceEdit(isPayable, dgvRow.Cells["masterId"].Value.ToString(),
                                                dgvRow.Cells["status"].Value.ToString(), Convert.ToString(dgvRow.Cells["cashOrBank"].Value));

                                            // ledgerId and amount are read with ToString and no
                                            // null check; DoPosting parses the amount as a
                                            // decimal.
                                            DoPosting(isPayable, dgvRow.Cells["masterId"].Value.ToString(), dgvRow.Cells["ledgerId"].Value.ToString(),
                                                dgvRow.Cells["amount"].Value.ToString(), dgvRow.Cells["status"].Value.ToString(),
                                                Convert.ToString(dgvRow.Cells["cashOrBank"].Value));
                                        }
                            }

                            // ClearFunction then resets the dates, the mode and the filter, and
                            // reloads the grid.
                            DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                            ClearFunction();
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
                DravitroMessage.Show("PDCC11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        #endregion

        #region DoPosting(bool isPay, string strPDCMasterId, string strLedgerId, string strAmount, string strStatus, string strBankOrCash)

        /// <summary>
        /// Replaces the clearance postings for one cheque. It first deletes existing entries for
        /// the master id and PDC type, then, unless the status is Pending, adds two balancing lines
        /// of the same amount. Example: a payable cheque of 500 marked Cleared gives a debit of 500
        /// on "P D C Payable" and a credit of 500 on the chosen cash/bank ledger; marked Bounced,
        /// the credit goes to the cheque's own ledger. Receivable reverses the sides. Pending
        /// leaves only the deletion.
        /// </summary>
        public void DoPosting(bool isPay, string strPDCMasterId, string strLedgerId, string strAmount, string strStatus, string strBankOrCash)
        {
            try
            {
                LedgerPostingInfo infoLedgerPosting = new LedgerPostingInfo();

                LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();

                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();

                // The posting date is the current working date, not the cheque date. The master id
                // is used as the voucher number, so the delete call can find these entries on a
                // later save.
                infoLedgerPosting.Date = PublicVariables._currentDate;

                infoLedgerPosting.VoucherNo = strPDCMasterId;

                infoLedgerPosting.Optional = false;

                infoLedgerPosting.BranchId = PublicVariables._branchId;

                infoLedgerPosting.Extra1 = "Clearance";

                infoLedgerPosting.Extra2 = "";

                // One info object is reused for both lines. Only LedgerId, Debit and Credit change
                // between the two adds, so the date, voucher number, type and branch carry over.
                if (isPay)
                {
                    AccountLedgerInfo infoPDCPayable = SpAccountLedger.AccountLedgerViewByName("P D C Payable");
                    SpLedgerPosting.LedgerPostingDeleteByVoucherTypeVoucherNoForClearance(strPDCMasterId, "PDC Payable");


                    if (strStatus != "Pending")
                    {
                        infoLedgerPosting.VoucherType = "PDC Payable";

                        infoLedgerPosting.LedgerId = infoPDCPayable.LedgerId;

                        infoLedgerPosting.Debit = decimal.Parse(strAmount);

                        infoLedgerPosting.Credit = 0;

                        SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                        // Cleared credits the cash/bank ledger chosen in the grid; Bounced credits
                        // the cheque's own ledger. A bounced cheque therefore never needs a
                        // cash/bank value, which is why SaveFunction lets Bounced rows through
                        // without one.
                        if (strStatus == "Cleared")
                        {
                            infoLedgerPosting.LedgerId = strBankOrCash;

                            infoLedgerPosting.Debit = 0;

                            infoLedgerPosting.Credit = decimal.Parse(strAmount);

                            SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                        else if (strStatus == "Bounced")
                        {
                            infoLedgerPosting.LedgerId = strLedgerId;

                            infoLedgerPosting.Debit = 0;

                            infoLedgerPosting.Credit = decimal.Parse(strAmount);

                            SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                    }
                }
                else
                {
                    AccountLedgerInfo infoPDCReceivable = SpAccountLedger.AccountLedgerViewByName("P D C Receivable");

                    SpLedgerPosting.LedgerPostingDeleteByVoucherTypeVoucherNoForClearance(strPDCMasterId, "PDC Receivable");

                    if (strStatus != "Pending")
                    {
                        // For receivables the PDC ledger is credited and the cash/bank or party
                        // ledger debited, mirroring the payable branch.
                        infoLedgerPosting.VoucherType = "PDC Receivable";

                        infoLedgerPosting.LedgerId = infoPDCReceivable.LedgerId;

                        infoLedgerPosting.Debit = 0;

                        infoLedgerPosting.Credit = decimal.Parse(strAmount);

                        SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);

                        if (strStatus == "Cleared")
                        {
                            infoLedgerPosting.LedgerId = strBankOrCash;

                            infoLedgerPosting.Debit = decimal.Parse(strAmount);

                            infoLedgerPosting.Credit = 0;

                            SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                        else if (strStatus == "Bounced")
                        {
                            infoLedgerPosting.LedgerId = strLedgerId;

                            infoLedgerPosting.Debit = decimal.Parse(strAmount);

                            infoLedgerPosting.Credit = 0;

                            SpLedgerPosting.LedgerPostingAdd(infoLedgerPosting);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Because this catch is local, an error such as an amount that does not parse is
                // shown for that row, and SaveFunction's loop continues with the next row and
                // still reports success.
                DravitroMessage.Show("PDCC12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region bool CheckGrid()

        /// <summary>
        /// Returns whether saving may proceed. It counts non-placeholder rows whose check cell
        /// holds a value other than "x"; CellValueChanged writes "" for complete rows. With none of
        /// those, or with only the placeholder row, it returns false without a message. Otherwise
        /// it lists the rows marked "x" by 1-based number and asks whether to continue.
        /// </summary>
        public bool CheckGrid()
        {
            bool isOk = true;
            try
            {
                // A count above 1 means at least one row besides the new-row placeholder.
                if (dgvMaster.Rows.Count > 1)
                {
                    int invalidRows = 0;

                    foreach (DataGridViewRow dgvRow in dgvMaster.Rows)
                    {
                        if (dgvRow.Cells["check"].Value != null)
                        {
                            if (dgvRow.Cells["check"].Value.ToString() != "x")
                            {
                                if (!dgvRow.IsNewRow)
                                {
                                    invalidRows++;
                                }
                            }
                        }
                    }

                    if (invalidRows > 0)
                    {
                        string strMessage = "Rows ";

                        int tmpCount = 0;

                        int intRowIndex = 0;

                        foreach (DataGridViewRow dgvRow in dgvMaster.Rows)
                        {

                            if (dgvRow.Cells["check"].Value != null)
                            {
                                if (dgvRow.Cells["check"].Value.ToString() == "x")
                                {
                                    isOk = false;
                                    // Only the first flagged row's index is kept, for focusing if
                                    // the user answers No. Example: flagged rows at indexes 1 and
                                    // 4 give "Rows 2, 5 contains invalid entries. Do you want to
                                    // continue?".
                                    if (tmpCount == 0)
                                    {
                                        strMessage = strMessage + Convert.ToString(dgvRow.Index + 1);

                                        intRowIndex = dgvRow.Index;

                                        tmpCount += 1;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + Convert.ToString(dgvRow.Index + 1);
                                    }
                                }
                            }
                        }

                        if (!isOk)
                        {
                            strMessage = strMessage + " contains invalid entries. Do you want to continue?";

                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                // Answering Yes removes the flagged rows so SaveFunction never
                                // sees them. The placeholder cannot be removed, so its cells are
                                // blanked instead.
                                isOk = true;

                                for (int tmpRow = 0; tmpRow < dgvMaster.Rows.Count; tmpRow++)
                                {
                                    if (dgvMaster.Rows[tmpRow].Cells["check"].Value != null)
                                    {
                                        if (dgvMaster.Rows[tmpRow].Cells["check"].Value.ToString() == "x")
                                        {

                                            if (!dgvMaster.Rows[tmpRow].IsNewRow)
                                            {
                                                dgvMaster.Rows.RemoveAt(tmpRow);

                                                // The index steps back after RemoveAt because the
                                                // next row shifts into the removed slot; without
                                                // this, adjacent flagged rows would be skipped.
                                                tmpRow--;
                                            }
                                            else
                                            {
                                                dgvMaster.Rows[tmpRow].Cells["masterId"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["voucherNo"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["date"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["ledgerId"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["ledgerName"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["amount"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["status"].Value = "";

                                                dgvMaster.Rows[tmpRow].Cells["cashOrBank"].Value = "";

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On No, isOk stays false and the first flagged row's cash/bank
                                // cell is selected if it is empty, pointing the user at the likely
                                // missing value.
                                dgvMaster.Focus();

                                if ((dgvMaster.Rows[intRowIndex].Cells["cashOrBank"].Value == null ? "" : dgvMaster.Rows[intRowIndex].Cells["cashOrBank"].Value.ToString()) == "")
                                    dgvMaster.Rows[intRowIndex].Cells["cashOrBank"].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        isOk = false;
                    }
                }
                else
                {
                    isOk = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

            // If an exception was caught, isOk keeps whatever value it had reached, so it may
            // still be true.
            return isOk;
        }

        #endregion

        # endregion

        # endregion

        # region Events

        # region FormEvents

        private void frmPDCClearance_Load(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts reach the form before the focused
        /// control: Ctrl+S saves and Escape closes.
        /// </summary>
        private void frmPDCClearance_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        # region ButtonClick

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                 SaveFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // With the message-box setting on, closing needs a Yes; otherwise the form closes
                // at once.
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
                DravitroMessage.Show("PDCC18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region dgvMaster Events

        private void dgvMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // When the grid has focus and a cash/bank cell starts editing, the floating combo
                // is sized, placed over the cell's display rectangle, filled and shown. It selects
                // the cell's current ledger id if there is one.
                if (dgvMaster.Focused && dgvMaster.Columns[dgvMaster.CurrentCell.ColumnIndex].Name == "cashOrBank")
                {
                    dgvMaster.CurrentRow.Height = mcmbObj.Height;

                    dgvMaster.Columns[e.ColumnIndex].Width = mcmbObj.Width;

                    mcmbObj.Location = dgvMaster.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;

                    mcmbObj.Visible = true;

                    FillGridCombo(mcmbObj, e.RowIndex);

                    if (dgvMaster.CurrentCell.Value != null)
                    {
                        if (dgvMaster.CurrentCell.Value.ToString() != "")
                        {
                            mcmbObj.SelectedValue = dgvMaster.CurrentCell.Value.ToString();
                        }
                    }
                }

                // Separately from the focus check, an empty cash/bank cell is given the first
                // ledger of its bound list, so starting an edit picks a default account. The list
                // is the table FillGridCombo bound; if that table has no rows, nothing is set.
                if (dgvMaster.Columns[e.ColumnIndex].Name == "cashOrBank")
                {
                    if (dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null || dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == "")
                    {
                        DataGridViewComboBoxCell dgvComboCell = (DataGridViewComboBoxCell)dgvMaster[e.ColumnIndex, e.RowIndex];

                        DataTable dtblLedgers = (DataTable)dgvComboCell.DataSource;

                        if (dtblLedgers != null && dtblLedgers.Rows.Count != 0)
                        {
                            dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtblLedgers.Rows[0]["ledgerId"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Copies the floating combo's selected ledger id into the cell, which raises
        /// CellValueChanged and refreshes the row's marker. It then restores the template row
        /// height and hides the combo.
        /// </summary>
        private void dgvMaster_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvMaster.Columns[dgvMaster.CurrentCell.ColumnIndex].Name == "cashOrBank")
                {

                    dgvMaster.CurrentCell.Value = mcmbObj.SelectedValue;

                    DataTable dtblVoucherType = (DataTable)mcmbObj.DataSource;

                    dgvMaster.CurrentRow.Height = dgvMaster.RowTemplate.Height;

                    mcmbObj.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Recomputes the row's check marker after any cell change. The marker is "x" when masterId
        /// is empty, when status is Cleared and cash/bank is empty, or when reading status or
        /// cash/bank throws, because a null value makes ToString throw. Otherwise it is "". Pending
        /// and Bounced rows are marked valid whatever their cash/bank value.
        /// </summary>
        private void dgvMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // An index of -1 means a header cell, which has no row to mark.
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    bool isTrue = true;

                    if (dgvMaster.Rows[e.RowIndex].Cells["masterId"].Value != null && dgvMaster.Rows[e.RowIndex].Cells["masterId"].Value.ToString() != "")
                    {
                        try
                        {
                            // Nulls are handled through the exception path. During FillGrid,
                            // status is still null when the earlier cells are set, so the row
                            // reads "x" until status and cash/bank arrive.
                            if (dgvMaster.Rows[e.RowIndex].Cells["status"].Value.ToString() == "Cleared")
                            {
                                string pdcType = dgvMaster.Rows[e.RowIndex].Cells["cashOrBank"].Value.ToString();

                                if (pdcType == "")
                                {
                                    dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";

                                    dgvMaster["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                                    isTrue = false;
                                }
                            }
                        }
                        catch
                        {
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";

                            dgvMaster["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                            isTrue = false;
                        }
                    }
                    else
                    {
                        dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";

                        dgvMaster["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                        isTrue = false;
                    }

                    if (isTrue) dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvMaster_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The floating combo is placed in grid coordinates when an edit starts, so it is
                // hidden on scroll rather than left over the wrong cell.
                if (mcmbObj != null) mcmbObj.Visible = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        # region Control Events

        private void txtFromDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime dtParsed;
                // Only text that parses as a date triggers a refill, so partial typing never
                // reaches FillGrid's DateTime.Parse.
                if (DateTime.TryParse(txtFromDate.Text, out dtParsed)) FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtToDate_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime dtParsed;
                if (DateTime.TryParse(txtToDate.Text, out dtParsed)) FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rbtnPayable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio handlers run when the choice changes. Each sets isPayable only if its
                // own button is checked, so whichever runs last refills with the final value.
                if (rbtnPayable.Checked) isPayable = true;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rbtnReceivable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbtnReceivable.Checked) isPayable = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // FillGrid passes the selected item's text to PDCClearanceFill as the status
                // filter.
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtFromDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation Validate1 = new DateValidation();

                Validate1.DateValidationFunction(txtFromDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtToDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation val = new DateValidation();

                val.DateValidationFunction(txtToDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpFromDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                // The picker is only a 22-pixel calendar button sitting over the right end of the
                // text box. Closing it writes the date into the box in dd-MMM-yyyy form, which
                // raises TextChanged and refills the grid.
                txtFromDate.Text = dtpFromDate.Value.ToString("dd-MMM-yyyy");

                txtFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");

                txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PDCC30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #endregion

        # region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Both radio buttons sit in panel2, so checking one unchecks the other and both
        /// CheckedChanged handlers fire.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtnReceivable;
        private System.Windows.Forms.RadioButton rbtnPayable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnSave;
        private dgv.DataGridViewEnter dgvMaster;
        private DateTimePicker dtpToDate;
        private TextBox txtToDate;
        private DateTimePicker dtpFromDate;
        private TextBox txtFromDate;
        private ComboBox cmbStatus;
        private Label label3;
        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the layout and wires every event handler in this class. The column Name values
        /// set here are the strings the code uses to index cells. The status column's items
        /// (Bounced, Cleared, Pending) are the values CellValueChanged, SaveFunction and DoPosting
        /// compare against, and cmbStatus adds "All" first to match ClearFunction's index 0.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPDCClearance));
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            cmbStatus = new System.Windows.Forms.ComboBox();
            label3 = new System.Windows.Forms.Label();
            dtpToDate = new System.Windows.Forms.DateTimePicker();
            txtToDate = new System.Windows.Forms.TextBox();
            dtpFromDate = new System.Windows.Forms.DateTimePicker();
            txtFromDate = new System.Windows.Forms.TextBox();
            dgvMaster = new dgv.DataGridViewEnter();
            check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            masterId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            voucherNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ledgerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ledgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            status = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cashOrBank = new System.Windows.Forms.DataGridViewComboBoxColumn();
            panel4 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            btnSave = new System.Windows.Forms.Button();
            btnClear = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            rbtnReceivable = new System.Windows.Forms.RadioButton();
            rbtnPayable = new System.Windows.Forms.RadioButton();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvMaster)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackgroundImage = ValtaTra.Properties.Resources.head;
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(792, 31);
            panel1.TabIndex = 1;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel2.Controls.Add(cmbStatus);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(dtpToDate);
            panel2.Controls.Add(txtToDate);
            panel2.Controls.Add(dtpFromDate);
            panel2.Controls.Add(txtFromDate);
            panel2.Controls.Add(dgvMaster);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(btnSave);
            panel2.Controls.Add(btnClear);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(rbtnReceivable);
            panel2.Controls.Add(rbtnPayable);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(15);
            panel2.Size = new System.Drawing.Size(792, 435);
            panel2.TabIndex = 2;
            // 
            // cmbStatus
            // 
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Items.AddRange(new object[] {
            "All",
            "Bounced",
            "Cleared",
            "Pending"});
            cmbStatus.Location = new System.Drawing.Point(491, 47);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new System.Drawing.Size(167, 21);
            cmbStatus.TabIndex = 2;
            cmbStatus.SelectedIndexChanged += new System.EventHandler(cmbStatus_SelectedIndexChanged);
            cmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbStatus_KeyDown);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(442, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(43, 13);
            label3.TabIndex = 24;
            label3.Text = "Status :";
            // 
            // dtpToDate
            // 
            dtpToDate.Location = new System.Drawing.Point(393, 48);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new System.Drawing.Size(22, 20);
            dtpToDate.TabIndex = 22;
            dtpToDate.CloseUp += new System.EventHandler(dtpToDate_CloseUp);
            // 
            // txtToDate
            // 
            txtToDate.Location = new System.Drawing.Point(284, 48);
            txtToDate.Name = "txtToDate";
            txtToDate.Size = new System.Drawing.Size(131, 20);
            txtToDate.TabIndex = 1;
            txtToDate.Leave += new System.EventHandler(txtToDate_Leave);
            txtToDate.TextChanged += new System.EventHandler(txtToDate_TextChanged);
            txtToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(txtToDate_KeyDown);
            // 
            // dtpFromDate
            // 
            dtpFromDate.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            dtpFromDate.Location = new System.Drawing.Point(185, 48);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new System.Drawing.Size(22, 20);
            dtpFromDate.TabIndex = 20;
            dtpFromDate.CloseUp += new System.EventHandler(dtpFromDate_CloseUp);
            // 
            // txtFromDate
            // 
            txtFromDate.Location = new System.Drawing.Point(76, 48);
            txtFromDate.Name = "txtFromDate";
            txtFromDate.Size = new System.Drawing.Size(131, 20);
            txtFromDate.TabIndex = 0;
            txtFromDate.Leave += new System.EventHandler(txtFromDate_Leave);
            txtFromDate.TextChanged += new System.EventHandler(txtFromDate_TextChanged);
            txtFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(txtFromDate_KeyDown);
            // 
            // dgvMaster
            // 
            dgvMaster.AllowDrop = true;
            dgvMaster.AllowUserToDeleteRows = false;
            dgvMaster.AllowUserToResizeColumns = false;
            dgvMaster.AllowUserToResizeRows = false;
            dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvMaster.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            check,
            masterId,
            voucherNo,
            date,
            ledgerId,
            ledgerName,
            amount,
            status,
            cashOrBank});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvMaster.DefaultCellStyle = dataGridViewCellStyle1;
            dgvMaster.Location = new System.Drawing.Point(11, 79);
            dgvMaster.MultiSelect = false;
            dgvMaster.Name = "dgvMaster";
            dgvMaster.RowHeadersVisible = false;
            dgvMaster.Size = new System.Drawing.Size(769, 293);
            dgvMaster.TabIndex = 3;
            dgvMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dgvMaster_CellBeginEdit);
            dgvMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvMaster_KeyDown);
            dgvMaster.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMaster_CellEndEdit);
            dgvMaster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(dgvMaster_CellValueChanged);
            dgvMaster.Scroll += new System.Windows.Forms.ScrollEventHandler(dgvMaster_Scroll);
            // 
            // check
            // 
            check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            check.DefaultCellStyle = dataGridViewCellStyle2;
            check.FillWeight = 45.68528F;
            check.Frozen = true;
            check.HeaderText = "";
            check.Name = "check";
            check.ReadOnly = true;
            check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            check.Width = 20;
            // 
            // masterId
            // 
            masterId.HeaderText = "Master Id";
            masterId.Name = "masterId";
            masterId.ReadOnly = true;
            masterId.Visible = false;
            // 
            // voucherNo
            // 
            voucherNo.HeaderText = "Voucher No";
            voucherNo.Name = "voucherNo";
            voucherNo.ReadOnly = true;
            voucherNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // date
            // 
            date.HeaderText = "Date";
            date.MaxInputLength = 10;
            date.Name = "date";
            date.ReadOnly = true;
            // 
            // ledgerId
            // 
            ledgerId.HeaderText = "Ledger Id";
            ledgerId.Name = "ledgerId";
            ledgerId.ReadOnly = true;
            ledgerId.Visible = false;
            // 
            // ledgerName
            // 
            ledgerName.HeaderText = "A/c Ledger";
            ledgerName.Name = "ledgerName";
            ledgerName.ReadOnly = true;
            // 
            // amount
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            amount.DefaultCellStyle = dataGridViewCellStyle3;
            amount.HeaderText = "Amount";
            amount.Name = "amount";
            amount.ReadOnly = true;
            // 
            // status
            // 
            status.HeaderText = "Status";
            status.Items.AddRange(new object[] {
            "Bounced",
            "Cleared",
            "Pending"});
            status.Name = "status";
            status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // cashOrBank
            // 
            cashOrBank.HeaderText = "Cash/Bank";
            cashOrBank.Name = "cashOrBank";
            // 
            // panel4
            // 
            panel4.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel4.Location = new System.Drawing.Point(547, 411);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(76, 15);
            panel4.TabIndex = 17;
            // 
            // panel3
            // 
            panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel3.Location = new System.Drawing.Point(625, 411);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(76, 15);
            panel3.TabIndex = 17;
            // 
            // panel5
            // 
            panel5.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel5.Location = new System.Drawing.Point(703, 411);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(76, 15);
            panel5.TabIndex = 17;
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(547, 385);
            btnSave.Margin = new System.Windows.Forms.Padding(1);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(76, 25);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(btnSave_KeyDown);
            // 
            // btnClear
            // 
            btnClear.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClear.ForeColor = System.Drawing.Color.White;
            btnClear.Location = new System.Drawing.Point(625, 385);
            btnClear.Margin = new System.Windows.Forms.Padding(1);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(76, 25);
            btnClear.TabIndex = 5;
            btnClear.Text = "Clear";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(btnClear_KeyDown);
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(703, 385);
            btnClose.Margin = new System.Windows.Forms.Padding(1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(76, 25);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(btnClose_KeyDown);
            // 
            // rbtnReceivable
            // 
            rbtnReceivable.AutoSize = true;
            rbtnReceivable.Location = new System.Drawing.Point(81, 18);
            rbtnReceivable.Name = "rbtnReceivable";
            rbtnReceivable.Size = new System.Drawing.Size(79, 17);
            rbtnReceivable.TabIndex = 9;
            rbtnReceivable.TabStop = true;
            rbtnReceivable.Text = "Receivable";
            rbtnReceivable.UseVisualStyleBackColor = true;
            rbtnReceivable.CheckedChanged += new System.EventHandler(rbtnReceivable_CheckedChanged);
            // 
            // rbtnPayable
            // 
            rbtnPayable.AutoSize = true;
            rbtnPayable.Location = new System.Drawing.Point(11, 18);
            rbtnPayable.Name = "rbtnPayable";
            rbtnPayable.Size = new System.Drawing.Size(63, 17);
            rbtnPayable.TabIndex = 8;
            rbtnPayable.TabStop = true;
            rbtnPayable.Text = "Payable";
            rbtnPayable.UseVisualStyleBackColor = true;
            rbtnPayable.CheckedChanged += new System.EventHandler(rbtnPayable_CheckedChanged);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(226, 55);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(52, 13);
            label2.TabIndex = 2;
            label2.Text = "To Date :";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 55);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(62, 13);
            label1.TabIndex = 0;
            label1.Text = "From Date :";
            // 
            // frmPDCClearance
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 466);
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmPDCClearance";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "PDC Clearance";
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmPDCClearance_KeyDown);
            Load += new System.EventHandler(frmPDCClearance_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvMaster)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Column fields created in InitializeComponent. The code reads cells by the columns' Name
        /// strings, so renaming a Name breaks those lookups even though these fields still compile.
        /// </summary>
        private DataGridViewTextBoxColumn check;
        private DataGridViewTextBoxColumn masterId;
        private DataGridViewTextBoxColumn voucherNo;
        private DataGridViewTextBoxColumn date;
        private DataGridViewTextBoxColumn ledgerId;
        private DataGridViewTextBoxColumn ledgerName;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewComboBoxColumn status;
        private DataGridViewComboBoxColumn cashOrBank;

        #endregion
    }
}
