/*
 * Lets the user split one ledger's amount in a voucher into bill references and hands the result
 * back to the voucher. FillFromVoucher stores copies of the voucher's party balance and interest
 * tables and shows the form. Its Load event reads the pending bills and then fills the grid with
 * this ledger's rows. Choosing a bill fills hidden bill columns and keeps the total label current.
 * Save rebuilds the table from the grid and closes the form. FormClosing then sums the ledger's
 * amounts and passes both tables, the row index, the save flag and the total to the callback.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bill-wise allocation of one ledger's amount in a payment or receipt voucher. Each row is a
    /// "New" reference (this voucher opens a bill) or an "Against" reference (it settles a pending
    /// bill of the party), the two kinds the vouchers post. The rows go back to the voucher in the column order of
    /// its party balance table (LedgerId, type, voucherType, voucherNo, amount, currency, crOrDr,
    /// currecyConversionId) through DoWhenReturningFromPartyBalanceForm; the rows are written to
    /// the party balance table by the voucher when it is saved.
    /// </summary>
    partial class frmPartyBalance : Form
    {
        // The voucher's DoWhenReturningFromPartyBalanceForm.
        Action<DataTable, DataTable, int, bool, string> _doWhenReturning = null;
        /// <summary>
        /// Working copy of the voucher's party balance rows. Column 0 is the ledger id, 1 the type,
        /// 2 and 3 the bill's voucher type and number, and 4 the amount.
        /// </summary>
        DataTable dtblPartyBalance = new DataTable();
        /// <summary>
        /// Working copy of the interest periods. Column 0 is the ledger id, and
        /// DoWhenReturningFromInterestParameterForm replaces this ledger's rows.
        /// </summary>
        DataTable dtblInterest = new DataTable();
        /// <summary>
        /// Pending bills from the query. This code reads its display, voucherType, voucherNo and
        /// balance columns.
        /// </summary>
        DataTable dtblPending = new DataTable();
        /// <summary>
        /// Passed back to the callback unchanged, so the voucher can tell which of its rows this
        /// allocation belongs to.
        /// </summary>
        int inRowIndex = 0;
        string strLedgerId = "";
        /// <summary>
        /// Goes to the pending-bill query and is stored on every row that SaveFunction writes.
        /// </summary>
        string strCrOrDr = "";
        string strMasterId = "";
        string strVoucherType = "";
        DateTime dtDate = DateTime.Now;
        /// <summary>
        /// Set only by SaveFunction after every row passes its checks. Closing with Escape or Close
        /// leaves it false.
        /// </summary>
        bool isSaveClose = false;
        /// <summary>
        /// While true, FormClosing refuses to close the form.
        /// </summary>
        bool isInterestWindowOpen = false;

        public frmPartyBalance()
        {
            InitializeComponent();
        }

        #region Calls from vouchers
        /// <summary>
        /// The vouchers' CallThisFormFromXxx methods stand in frmPartyBalance.Accounts.cs, beside
        /// the payment and receipt vouchers.
        /// </summary>
        private void FillFromVoucher(Action<DataTable, DataTable, int, bool, string> doWhenReturning, DataTable dtblPB, DataTable dtblInPar, int inRowIn, string strLedger, DateTime dtVoucherDate, string strDrOrCr, string strMasterIdForEdit, string strVoucher)
        {
            try
            {
                _doWhenReturning = doWhenReturning;
                // Copy takes both the structure and the data, so edits here do not reach the
                // voucher's tables until the callback hands these copies back.
                dtblPartyBalance = dtblPB.Copy();
                dtblInterest = dtblInPar.Copy();
                inRowIndex = inRowIn;
                strLedgerId = strLedger;
                dtDate = dtVoucherDate;
                strCrOrDr = strDrOrCr;
                strMasterId = strMasterIdForEdit;
                strVoucherType = strVoucher;
                // Every field is set before Show because Load runs on the first Show and reads
                // strLedgerId, strVoucherType and the copied tables.
                WindowState = FormWindowState.Normal;
                Show();
                Activate();
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and are not rethrown, so the calling voucher
                // carries on.
                DravitroMessage.Show("PB01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Interest periods of the ledger come back from the interest parameter form; on save
        /// they replace the ledger's earlier periods.
        /// </summary>
        public void DoWhenReturningFromInterestParameterForm(DataTable dtbl, int inRowIn, bool isSave)
        {
            try
            {
                // The flag is cleared and the form is enabled again whether or not the interest
                // form saved.
                isInterestWindowOpen = false;
                Enabled = true;
                if (isSave)
                {
                    // The loop runs backwards so that RemoveAt does not shift a row that has not
                    // been checked yet.
                    for (int i = dtblInterest.Rows.Count - 1; i >= 0; i--)
                    {
                        if (dtblInterest.Rows[i].ItemArray[0].ToString() == strLedgerId)
                        {
                            dtblInterest.Rows.RemoveAt(i);
                        }
                    }
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        // Only the first four columns of each returned row are copied into the
                        // interest table.
                        dtblInterest.Rows.Add(dr.ItemArray[0], dr.ItemArray[1], dr.ItemArray[2], dr.ItemArray[3]);
                    }
                }
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Pending bills of the ledger on the other side of this voucher, leaving out what this
        /// voucher itself settled when it is being edited.
        /// </summary>
        public void FillPendingBills()
        {
            try
            {
                PartyBalanceSP SpPartyBalance = new PartyBalanceSP();
                dtblPending = SpPartyBalance.PartyBalanceViewPendingByLedgerId(strLedgerId, strCrOrDr, strVoucherType, strMasterId, PublicVariables._branchId);
                DataGridViewComboBoxColumn dgvcmbAgainst = (DataGridViewComboBoxColumn)dgvPartyBalance.Columns["against"];
                dgvcmbAgainst.DataSource = dtblPending;
                // The display text is both the value and the caption, so a cell's value is that
                // text. CellValueChanged and FillGrid match it back to a pending row.
                dgvcmbAgainst.ValueMember = "display";
                dgvcmbAgainst.DisplayMember = "display";
                dgv.ComboCells(dgvPartyBalance);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                // The grid is rebuilt from dtblPartyBalance each time, and only rows whose column
                // 0 equals strLedgerId are shown.
                dgvPartyBalance.Rows.Clear();
                foreach (DataRow dr in dtblPartyBalance.Rows)
                {
                    if (dr.ItemArray[0].ToString() == strLedgerId)
                    {
                        dgvPartyBalance.Rows.Add();
                        // Because AllowUserToAddRows is true, the empty new row always stays last.
                        // After Rows.Add with 2 rows, Count is 3, the new data row is index 1, and
                        // the empty row is index 2.
                        DataGridViewRow dgvRow = dgvPartyBalance.Rows[dgvPartyBalance.Rows.Count - 2];
                        dgvRow.Cells["type"].Value = dr.ItemArray[1].ToString();
                        dgvRow.Cells["voucherType"].Value = dr.ItemArray[2].ToString();
                        dgvRow.Cells["voucherNo"].Value = dr.ItemArray[3].ToString();
                        if (dr.ItemArray[1].ToString() == "Against")
                        {
                            // This needs dtblPending to be filled first, so Load calls
                            // FillPendingBills before FillGrid. If no pending bill matches, the
                            // combo stays blank, but the hidden voucherType and voucherNo cells
                            // still hold the bill, and SaveFunction accepts the row.
                            foreach (DataRow drPending in dtblPending.Rows)
                            {
                                if (drPending["voucherType"].ToString() == dr.ItemArray[2].ToString() && drPending["voucherNo"].ToString() == dr.ItemArray[3].ToString())
                                {
                                    dgvRow.Cells["against"].Value = drPending["display"].ToString();
                                }
                            }
                        }
                        dgvRow.Cells["amount"].Value = dr.ItemArray[4].ToString();
                    }
                }
                CalculateTotal();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The total covers the amounts shown in the grid. The empty new row and text that does not
        /// parse are skipped, so "100", "abc" and "50.5" give 150.50.
        /// </summary>
        public decimal CalculateTotal()
        {
            decimal dcTotal = 0;
            foreach (DataGridViewRow dgvRow in dgvPartyBalance.Rows)
            {
                decimal dcAmount = 0;
                if (!dgvRow.IsNewRow && dgvRow.Cells["amount"].Value != null && decimal.TryParse(dgvRow.Cells["amount"].Value.ToString(), out dcAmount))
                {
                    dcTotal += dcAmount;
                }
            }
            lblTotal.Text = dcTotal.ToString("0.00");
            return dcTotal;
        }

        /// <summary>
        /// The ledger's rows of the voucher's table are replaced by the grid's rows. A row needs a
        /// type and an amount; an "Against" row also needs the bill it settles.
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                // Clone copies the columns but no rows. Each valid grid row is then added in the
                // table's column order.
                DataTable dtblNew = dtblPartyBalance.Clone();
                CurrencyConversionSP SpCurrencyConversion = new CurrencyConversionSP();
                // One conversion id is looked up for the company currency at the voucher date and
                // stored on every row.
                string strConversionId = SpCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(PublicVariables._currencyId, dtDate, PublicVariables._branchId);
                foreach (DataGridViewRow dgvRow in dgvPartyBalance.Rows)
                {
                    if (dgvRow.IsNewRow)
                    {
                        continue;
                    }
                    decimal dcAmount = 0;
                    // A missing type, an empty or non-numeric amount, and an amount of zero or
                    // less all stop the save with nothing changed. Focus moves to the amount cell
                    // even when only the type is missing.
                    if (dgvRow.Cells["type"].Value == null || dgvRow.Cells["amount"].Value == null ||
                        !decimal.TryParse(dgvRow.Cells["amount"].Value.ToString(), out dcAmount) || dcAmount <= 0)
                    {
                        DravitroMessage.Show("Enter type and amount", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvPartyBalance.CurrentCell = dgvRow.Cells["amount"];
                        return;
                    }
                    string strType = dgvRow.Cells["type"].Value.ToString();
                    // A row that is not "Against" is stored with "NA" as its bill type and bill
                    // number.
                    string strBillType = "NA";
                    string strBillNo = "NA";
                    if (strType == "Against")
                    {
                        // This checks the hidden voucherNo cell, which is filled when a bill is
                        // picked or when FillGrid loads an existing row, not the visible combo.
                        if (dgvRow.Cells["voucherNo"].Value == null || dgvRow.Cells["voucherNo"].Value.ToString() == "")
                        {
                            DravitroMessage.Show("Select against bill", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            dgvPartyBalance.CurrentCell = dgvRow.Cells["against"];
                            return;
                        }
                        strBillType = dgvRow.Cells["voucherType"].Value.ToString();
                        strBillNo = dgvRow.Cells["voucherNo"].Value.ToString();
                    }
                    dtblNew.Rows.Add(strLedgerId, strType, strBillType, strBillNo, dcAmount.ToString(), PublicVariables._currencyId, strCrOrDr, strConversionId);
                }
                // isSaveClose must be set before Close. Close raises FormClosing, which calls
                // DoWhenQuitingForm, and that reads the flag.
                dtblPartyBalance = dtblNew;
                isSaveClose = true;
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The total is taken from dtblPartyBalance, not from the grid. After a save it reflects
        /// the new rows; after a cancel it reflects the rows the voucher sent. For example, rows of
        /// 100.00 and 25.50 for this ledger give "125.50".
        /// </summary>
        public void DoWhenQuitingForm()
        {
            try
            {
                decimal dcTotal = 0;
                foreach (DataRow dr in dtblPartyBalance.Rows)
                {
                    decimal dcAmount = 0;
                    if (dr.ItemArray[0].ToString() == strLedgerId && decimal.TryParse(dr.ItemArray[4].ToString(), out dcAmount))
                    {
                        dcTotal += dcAmount;
                    }
                }
                // When the form was opened without FillFromVoucher, there is no callback and
                // nothing is returned.
                if (_doWhenReturning != null)
                {
                    _doWhenReturning(dtblPartyBalance, dtblInterest, inRowIndex, isSaveClose, dcTotal.ToString("0.00"));
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        private void frmPartyBalance_Load(object sender, EventArgs e)
        {
            try
            {
                AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
                lblLedger.Text = SpAccountLedger.AccountLedgerView(strLedgerId).LedgerName;
                lblVoucherType.Text = strVoucherType;
                DataGridViewComboBoxColumn dgvcmbType = (DataGridViewComboBoxColumn)dgvPartyBalance.Columns["type"];
                // The "New" and "Against" strings must match the comparisons in FillGrid,
                // SaveFunction and CellValueChanged.
                dgvcmbType.Items.Add("New");
                dgvcmbType.Items.Add("Against");
                FillPendingBills();
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvPartyBalance_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A combo selection is committed at once, so CellValueChanged fires when an item is
            // picked rather than when the cell is left.
            if (dgvPartyBalance.IsCurrentCellDirty && dgvPartyBalance.CurrentCell is DataGridViewComboBoxCell)
            {
                dgvPartyBalance.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvPartyBalance_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }
                DataGridViewRow dgvRow = dgvPartyBalance.Rows[e.RowIndex];
                if (e.ColumnIndex == dgvPartyBalance.Columns["against"].Index && dgvRow.Cells["against"].Value != null)
                {
                    // The selected display text is matched back to its pending bill to fill the
                    // hidden bill columns. The amount is set to the bill's balance only when it is
                    // empty, so an amount already typed is kept.
                    foreach (DataRow drPending in dtblPending.Rows)
                    {
                        if (drPending["display"].ToString() == dgvRow.Cells["against"].Value.ToString())
                        {
                            dgvRow.Cells["voucherType"].Value = drPending["voucherType"].ToString();
                            dgvRow.Cells["voucherNo"].Value = drPending["voucherNo"].ToString();
                            if (dgvRow.Cells["amount"].Value == null || dgvRow.Cells["amount"].Value.ToString() == "")
                            {
                                dgvRow.Cells["amount"].Value = drPending["balance"].ToString();
                            }
                        }
                    }
                }
                else if (e.ColumnIndex == dgvPartyBalance.Columns["type"].Index && dgvRow.Cells["type"].Value != null && dgvRow.Cells["type"].Value.ToString() != "Against")
                {
                    dgvRow.Cells["against"].Value = null;
                    dgvRow.Cells["voucherType"].Value = "";
                    dgvRow.Cells["voucherNo"].Value = "";
                }
                // This runs after every cell change, including amount edits, to keep lblTotal
                // current.
                CalculateTotal();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PB08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvPartyBalance_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid's default error dialog, for example when a cell value is not among
            // the combo's items.
            e.ThrowException = false;
        }

        /// <summary>
        /// Interest periods apply to a ledger that bears interest; the interest parameter form is
        /// opened by OpenInterestParameters in frmPartyBalance.Accounts.cs.
        /// </summary>
        private void btnInterest_Click(object sender, EventArgs e)
        {
            OpenInterestParameters();
        }

        /// <summary>
        /// The body comes from another part of this partial class. A partial void method with no
        /// implementing body makes the call do nothing.
        /// </summary>
        partial void OpenInterestParameters();

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPartyBalance_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so these keys work while a grid cell has focus.
            // Escape closes without saving, so the voucher gets its unchanged copies back.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveFunction();
            }
        }

        private void frmPartyBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the interest form is open, closing is refused and the callback is not called.
            if (isInterestWindowOpen)
            {
                e.Cancel = true;
                return;
            }
            DoWhenQuitingForm();
        }
        #endregion
    }
}
