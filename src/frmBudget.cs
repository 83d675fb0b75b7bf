/*
 * Keeps budget periods of the current financial year and the amount allocated to each ledger for
 * them. On load the ledger list is bound to the grid's combo column, the entry fields are reset
 * and saved periods are listed in the register. Double-clicking a register row calls
 * FillControlsForEdit, which loads that period and switches the form to update mode. SaveFunction
 * checks the dates and total, then writes the period and rewrites its allocation rows;
 * DeleteFunction removes both. strPeriodId is the shared state: empty means a new period, and
 * ClearFunction empties it again after each successful save or delete.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Budgeting: a budget period (from and to date, within the current financial year) and the
    /// amount allocated to each account ledger for it. Budget Analysis and the budget variance
    /// report compare these allocations with the ledger postings of the period.
    /// </summary>
    partial class frmBudget : Form
    {
        BudgetPeriodSP SPBudgetPeriod = new BudgetPeriodSP();
        BudgetAllocationSP SPBudgetAllocation = new BudgetAllocationSP();
        string strPeriodId = "";        // period in edit, "" for a new one

        public frmBudget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the ledger table to the combo column, so each cell stores a ledgerId.
        /// dgvAllocation_CellFormatting searches this same table for the name to display, which is
        /// why Load runs this before any row is filled.
        /// </summary>
        public void FillLedger()
        {
            try
            {
                DataTable dtblLedger = new AccountLedgerSP().AccountLedgerViewAll();
                dgvcLedger.DataSource = dtblLedger;
                dgvcLedger.ValueMember = "ledgerId";
                dgvcLedger.DisplayMember = "ledgerName";
                dgv.ComboCells(dgvAllocation);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BU01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Called on load and after each save or delete, so the register shows the change straight
        /// away.
        /// </summary>
        public void FillRegister()
        {
            try
            {
                dgvRegister.DataSource = SPBudgetPeriod.BudgetPeriodViewAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BU02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Sum of the allocation rows that name a ledger.
        /// </summary>
        public decimal FindTotal()
        {
            decimal dcTotal = 0;
            // A row counts only if it names a ledger and its amount parses as a decimal. For
            // example, rows (ledger, "100"), (ledger, "abc") and (no ledger, "50") give 100.00.
            // SaveFunction stores rows by the same test, so the saved total equals the sum of the
            // saved allocations.
            foreach (DataGridViewRow row in dgvAllocation.Rows)
            {
                decimal dcAmount;
                if (row.Cells["dgvcLedger"].Value != null && row.Cells["dgvcAmount"].Value != null && decimal.TryParse(row.Cells["dgvcAmount"].Value.ToString(), out dcAmount))
                    dcTotal += dcAmount;
            }
            lblTotalAmount.Text = dcTotal.ToString("0.00");
            return dcTotal;
        }

        public void ClearFunction()
        {
            // An empty id puts SaveFunction back into add mode. The default dates are the
            // financial year bounds, which pass its range check. Disabling Delete also blocks
            // Ctrl+D.
            strPeriodId = "";
            dtpFromDate.Value = PublicVariables._fromDate;
            dtpToDate.Value = PublicVariables._toDate;
            txtNarration.Text = "";
            dgvAllocation.Rows.Clear();
            FindTotal();
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            dtpFromDate.Focus();
        }

        public void SaveFunction()
        {
            try
            {
                // Commits the cell still being edited, so its value is counted by FindTotal and
                // stored below.
                dgvAllocation.EndEdit();
                // Comparing .Date ignores the time part, so a one-day period (from equal to to) is
                // accepted.
                if (dtpFromDate.Value.Date > dtpToDate.Value.Date)
                {
                    DravitroMessage.Show("From date should be less than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpFromDate.Focus();
                    return;
                }
                if (dtpFromDate.Value.Date < PublicVariables._fromDate.Date || dtpToDate.Value.Date > PublicVariables._toDate.Date)
                {
                    DravitroMessage.Show("Dates should be within the financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpFromDate.Focus();
                    return;
                }
                decimal dcTotal = FindTotal();
                // Zero covers a grid with no valid rows as well as amounts that cancel each other
                // out.
                if (dcTotal == 0)
                {
                    DravitroMessage.Show("Enter the allocations", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvAllocation.Focus();
                    return;
                }
                // A non-empty result stops the save. The current id is passed along with the dates
                // and year; it is empty when adding a new period.
                if (SPBudgetPeriod.BudgetPeriodCheckExistance(dtpFromDate.Value.Date, dtpToDate.Value.Date, PublicVariables._yearId, strPeriodId) != "")
                {
                    DravitroMessage.Show("Budget already exists for this period", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dtpFromDate.Focus();
                    return;
                }
                if (DravitroMessage.Show(strPeriodId == "" ? "Do you want to save?" : "Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                    return;
                BudgetPeriodInfo infoBudgetPeriod = new BudgetPeriodInfo();
                infoBudgetPeriod.PeriodId = strPeriodId;
                infoBudgetPeriod.BudgetMasterId = PublicVariables._yearId;
                infoBudgetPeriod.FromDate = dtpFromDate.Value.Date;
                infoBudgetPeriod.ToDate = dtpToDate.Value.Date;
                infoBudgetPeriod.TotalAmount = dcTotal;
                infoBudgetPeriod.Narration = txtNarration.Text.Trim();
                infoBudgetPeriod.Extra1 = "";
                infoBudgetPeriod.Extra2 = "";
                // strId is the period id the allocations are written under. For a new period it is
                // the id returned by BudgetPeriodAdd; otherwise it is the id that was loaded.
                string strId = strPeriodId;
                if (strPeriodId == "")
                {
                    strId = SPBudgetPeriod.BudgetPeriodAdd(infoBudgetPeriod);
                }
                else
                {
                    SPBudgetPeriod.BudgetPeriodEdit(infoBudgetPeriod);
                    // The period's existing allocations are deleted, and every valid grid row is
                    // added again below. Rows removed or changed in the grid therefore leave no
                    // old record behind.
                    SPBudgetAllocation.BudgetAllocationDelete(strPeriodId);
                }
                foreach (DataGridViewRow row in dgvAllocation.Rows)
                {
                    decimal dcAmount;
                    if (row.Cells["dgvcLedger"].Value != null && row.Cells["dgvcAmount"].Value != null && decimal.TryParse(row.Cells["dgvcAmount"].Value.ToString(), out dcAmount))
                    {
                        BudgetAllocationInfo infoAllocation = new BudgetAllocationInfo();
                        infoAllocation.PeriodId = strId;
                        infoAllocation.GroupOrLedgerId = row.Cells["dgvcLedger"].Value.ToString();
                        infoAllocation.Amount = dcAmount;
                        infoAllocation.Extra1 = "";
                        infoAllocation.Extra2 = "";
                        SPBudgetAllocation.BudgetAllocationAdd(infoAllocation);
                    }
                }
                // Reads strPeriodId before ClearFunction empties it, so the message can tell a
                // save from an update.
                DravitroMessage.Show(strPeriodId == "" ? "Saved successfully" : "Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BU03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // With no period loaded there is nothing to delete.
                if (strPeriodId == "")
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // The allocations go first, so none is left pointing at a period that no
                    // longer exists.
                    SPBudgetAllocation.BudgetAllocationDelete(strPeriodId);
                    SPBudgetPeriod.BudgetPeriodDelete(strPeriodId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BU04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillControlsForEdit(string strId)
        {
            try
            {
                BudgetPeriodInfo infoBudgetPeriod = SPBudgetPeriod.BudgetPeriodView(strId);
                strPeriodId = infoBudgetPeriod.PeriodId;
                dtpFromDate.Value = infoBudgetPeriod.FromDate;
                dtpToDate.Value = infoBudgetPeriod.ToDate;
                txtNarration.Text = infoBudgetPeriod.Narration;
                dgvAllocation.Rows.Clear();
                DataTable dtblAllocation = SPBudgetAllocation.BudgetAllocationViewAll(strPeriodId);
                foreach (DataRow drAllocation in dtblAllocation.Rows)
                {
                    int inRow = dgvAllocation.Rows.Add();
                    // The cell keeps the ledger id; CellFormatting shows the matching name.
                    dgvAllocation.Rows[inRow].Cells["dgvcLedger"].Value = drAllocation["groupOrLedgerId"];
                    // The amount goes into the cell as "0.00" text (1500 becomes "1500.00"), and
                    // FindTotal and SaveFunction parse that text back.
                    dgvAllocation.Rows[inRow].Cells["dgvcAmount"].Value = decimal.Parse(drAllocation["amount"].ToString()).ToString("0.00");
                }
                FindTotal();
                // Update mode: the next save edits this period, and Delete (button and Ctrl+D)
                // becomes available.
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BU05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmBudget_Load(object sender, EventArgs e)
        {
            // The ledgers are bound first so the combo cells have their list. ClearFunction then
            // sets the default dates and empty grid.
            FillLedger();
            ClearFunction();
            FillRegister();
        }

        private void frmBudget_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+D works only while Delete is enabled, that is, after a period has been loaded
            // for edit.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgvAllocation_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the total label current as amounts or ledgers are changed.
            FindTotal();
        }

        /// <summary>
        /// Mono's combo cell shows its value (the ledger id), not the item's text: the ledger name
        /// is looked up here.
        /// </summary>
        private void dgvAllocation_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataTable dtblLedger = dgvcLedger.DataSource as DataTable;
            if (e.ColumnIndex == dgvcLedger.Index && e.Value != null && dtblLedger != null)
            {
                // For a cell holding 7 the filter is ledgerId = '7'. With no match, the raw id
                // stays on display. Only the shown text changes; the cell value stays the id that
                // SaveFunction stores.
                DataRow[] drLedger = dtblLedger.Select("ledgerId = '" + e.Value.ToString() + "'");
                if (drLedger.Length > 0)
                {
                    e.Value = drLedger[0]["ledgerName"].ToString();
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the grid from showing its default
        /// error dialog when a cell value does not fit the combo column.
        /// </summary>
        private void dgvAllocation_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which holds no period.
            if (e.RowIndex >= 0)
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["dgvcPeriodId"].Value.ToString());
        }
    }
}
