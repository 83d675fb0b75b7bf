/*
 * Edits the bonus and deduction register of one salary month for the current branch. FillEmployee
 * binds the employee and type choices, and FillMonth loads the month's register into the grid and
 * records its id in strMasterId. SaveFunction and DeleteFunction write the register back through
 * the master and detail SP objects. strMasterId decides insert versus update, the Save/Update
 * caption and whether Delete is enabled, and each successful write ends in FillMonth so that state
 * is read back. Load must bind employees before the first FillMonth, and isLoaded keeps the month
 * picker from reloading during that setup.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bonus / Deduction: for a salary month, the bonus or deduction amount of each employee. One
    /// register a month and branch; the salary voucher of the month adds the bonuses and takes off
    /// the deductions. A month whose salary is paid cannot be changed.
    /// </summary>
    partial class frmBonus : Form
    {
        BonusDeductionMasterSP SPBonusDeductionMaster = new BonusDeductionMasterSP();
        BonusDeductionDetailsSP SPBonusDeductionDetails = new BonusDeductionDetailsSP();
        string strMasterId = "";        // register of the month shown, "" when the month has none
        /// <summary>
        /// False until Load finishes, so a ValueChanged raised when ClearFunction first sets the
        /// month does not run FillMonth a second time.
        /// </summary>
        bool isLoaded = false;

        public frmBonus()
        {
            InitializeComponent();
        }

        public void FillEmployee()
        {
            try
            {
                // Only employees of the logged-in branch are offered; the cell value is employeeId
                // while the grid shows employeeName, which dgvBonus_CellFormatting relies on.
                DataTable dtbl = new EmployeeSP().EmployeeViewWithCodeByBranchId(PublicVariables._branchId);
                dgvcEmployee.DataSource = dtbl;
                dgvcEmployee.ValueMember = "employeeId";
                dgvcEmployee.DisplayMember = "employeeName";
                // Cleared first so a repeat call does not list Bonus and Deduction twice;
                // SaveFunction treats any text other than Bonus as a deduction.
                dgvcType.Items.Clear();
                dgvcType.Items.Add("Bonus");
                dgvcType.Items.Add("Deduction");
                dgv.ComboCells(dgvBonus);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BD01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows the register of the chosen month, if there is one.
        /// </summary>
        public void FillMonth()
        {
            try
            {
                // Reset before the query, so a month with no register ends with an empty grid,
                // empty narration and blank strMasterId.
                strMasterId = "";
                txtNarration.Text = "";
                dgvBonus.Rows.Clear();
                DataTable dtblMaster = SPBonusDeductionMaster.BonusDeductionMasterIdGetByMonth(dtpMonth.Value);
                if (dtblMaster.Rows.Count > 0)
                {
                    // Only the first master row is used; its id keys the detail rows loaded below.
                    strMasterId = dtblMaster.Rows[0]["bonusDeductionMasterId"].ToString();
                    txtNarration.Text = dtblMaster.Rows[0]["narration"].ToString();
                    foreach (DataRow dr in SPBonusDeductionDetails.BonusDeductionDetailsViewByMasterId(strMasterId).Rows)
                    {
                        int inRow = dgvBonus.Rows.Add();
                        dgvBonus.Rows[inRow].Cells["dgvcEmployee"].Value = dr["employeeId"].ToString();
                        dgvBonus.Rows[inRow].Cells["dgvcType"].Value = dr["type"].ToString();
                        // Amounts are reformatted to two decimals, for example a stored 1500 shows
                        // as 1500.00.
                        dgvBonus.Rows[inRow].Cells["dgvcAmount"].Value = decimal.Parse(dr["amount"].ToString()).ToString("0.00");
                    }
                }
                // A loaded register offers Update and Delete; a month without one offers only
                // Save.
                btnSave.Text = strMasterId == "" ? "Save" : "Update";
                btnDelete.Enabled = strMasterId != "";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BD02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            dtpDate.Value = PublicVariables._currentDate;
            // The month is pinned to day 1 of the current month, so day 17 becomes day 1, the same
            // form of month SaveFunction stores.
            dtpMonth.Value = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
            FillMonth();
            dtpMonth.Focus();
        }

        /// <summary>
        /// True when the salary of the month is already paid: its bonuses and deductions stay.
        /// </summary>
        public bool SalaryPaid()
        {
            // Any non-empty result counts as paid; the message is shown here, so callers only need
            // to return on true.
            if (new SalaryMasterSP().SalaryMonthExistance(dtpMonth.Value) != "")
            {
                DravitroMessage.Show("Salary already paid for this month", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return true;
            }
            return false;
        }

        public void SaveFunction()
        {
            try
            {
                // Commits the cell still being edited, otherwise its last value would miss both
                // the checks and the insert.
                dgvBonus.EndEdit();
                int inCount = 0;
                foreach (DataGridViewRow row in dgvBonus.Rows)
                {
                    // The grid's blank add-row is skipped here and in the insert loop.
                    if (row.IsNewRow)
                        continue;
                    decimal dcAmount;
                    // A row needs all three cells and an amount that parses above zero: 12.5
                    // passes, while 0, -3 or text stops the whole save and names the row counting
                    // from 1.
                    if (row.Cells["dgvcEmployee"].Value == null || row.Cells["dgvcType"].Value == null || row.Cells["dgvcAmount"].Value == null
                        || !decimal.TryParse(row.Cells["dgvcAmount"].Value.ToString(), out dcAmount) || dcAmount <= 0)
                    {
                        DravitroMessage.Show("Enter employee, type and amount in row " + (row.Index + 1), "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvBonus.Focus();
                        return;
                    }
                    inCount++;
                }
                // A grid holding only the blank add-row counts zero and saves nothing.
                if (inCount == 0)
                {
                    DravitroMessage.Show("Enter the bonus or deduction", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    dgvBonus.Focus();
                    return;
                }
                // Checked after validation but before the confirmation, so a paid month never
                // reaches the write calls.
                if (SalaryPaid())
                    return;
                if (DravitroMessage.Show(strMasterId == "" ? "Do you want to save?" : "Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                    return;
                BonusDeductionMasterInfo infoMaster = new BonusDeductionMasterInfo();
                infoMaster.BonusDeductionMasterId = strMasterId;
                infoMaster.Date = dtpDate.Value.Date;
                infoMaster.Month = new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
                infoMaster.Narration = txtNarration.Text.Trim();
                infoMaster.BranchId = PublicVariables._branchId;
                infoMaster.Extra1 = "";
                infoMaster.Extra2 = "";
                // Holds the existing id on update, or the id returned by BonusDeductionMasterAdd
                // on insert; every detail row is written under it.
                string strId = strMasterId;
                if (strMasterId == "")
                {
                    strId = SPBonusDeductionMaster.BonusDeductionMasterAdd(infoMaster);
                }
                else
                {
                    SPBonusDeductionMaster.BonusDeductionMasterEdit(infoMaster);
                    // The old details are removed and every grid row is inserted again, so the
                    // stored details become exactly the grid rows.
                    SPBonusDeductionDetails.BonusDeductionDetailsDeleteByMasterId(strMasterId);
                }
                foreach (DataGridViewRow row in dgvBonus.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    // The type is stored as a flag, true for Bonus and false for Deduction; the
                    // amount parse here was already proven by the first loop.
                    SPBonusDeductionDetails.BonusDeductionDetailsAdd(strId, row.Cells["dgvcEmployee"].Value.ToString(),
                        row.Cells["dgvcType"].Value.ToString() == "Bonus", decimal.Parse(row.Cells["dgvcAmount"].Value.ToString()));
                }
                // strMasterId still holds its value from before the save, so a new register
                // reports Saved and an edit Updated; FillMonth then reloads the month and picks up
                // the new id.
                DravitroMessage.Show(strMasterId == "" ? "Saved successfully" : "Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                FillMonth();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BD03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // Nothing is deleted when no register is loaded or the month's salary is paid.
                if (strMasterId == "" || SalaryPaid())
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // Details go before their master so none is left under a removed id.
                    SPBonusDeductionDetails.BonusDeductionDetailsDeleteByMasterId(strMasterId);
                    SPBonusDeductionMaster.BonusDeductionMasterDelete(strMasterId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    FillMonth();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BD04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmBonus_Load(object sender, EventArgs e)
        {
            // Employees are bound before ClearFunction fills the grid, so loaded employee ids have
            // a list to match.
            FillEmployee();
            ClearFunction();
            isLoaded = true;
        }

        private void frmBonus_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets these shortcuts work from any control; Ctrl+D only acts while Delete
            // is enabled, that is, while a register is loaded.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            // Changing the month reloads the grid, so unsaved entries for the previous month are
            // discarded.
            if (isLoaded)
                FillMonth();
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

        /// <summary>
        /// Mono's combo cell shows its value (the employee id), not the item's text: the name is
        /// looked up here.
        /// </summary>
        private void dgvBonus_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Uses the table FillEmployee bound; before binding, or for other columns, the cell
            // keeps its default formatting.
            DataTable dtblEmployee = dgvcEmployee.DataSource as DataTable;
            if (e.ColumnIndex == dgvcEmployee.Index && e.Value != null && dtblEmployee != null)
            {
                // The id is quoted as text in the filter, so a value 7 matches the row whose
                // employeeId is 7; with no match the raw id stays visible.
                DataRow[] drEmployee = dtblEmployee.Select("employeeId = '" + e.Value.ToString() + "'");
                if (drEmployee.Length > 0)
                {
                    e.Value = drEmployee[0]["employeeName"].ToString();
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Handling the event with an empty body keeps the grid from showing its default error
        /// dialog, for example when a cell value is not among the combo items.
        /// </summary>
        private void dgvBonus_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
    }
}
