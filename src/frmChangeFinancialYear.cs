/*
 * Loading fills a read-only grid from FinancialYearViewAll and puts the current cell on the
 * session's year. Change, a double-click on a data row and Enter in the grid all go through
 * btnChange_Click into ChangeYear. ChangeYear re-reads the selected year by its id and copies its
 * id, bounds and closed flag into PublicVariables. It then pulls the working date into the new
 * bounds, stores it on the branch and refreshes the main window before closing. Errors are caught
 * per handler and shown with CFY1 or CFY2 codes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Lists the financial years and makes the chosen one the session's year. The working date is
    /// moved into the chosen year and the main window's title, date and menus are refreshed.
    /// </summary>
    internal partial class frmChangeFinancialYear : Form
    {
        /// <summary>
        /// One instance serves both the grid fill and the lookup of the chosen year.
        /// </summary>
        private readonly FinancialYearSP spFinancialYear = new FinancialYearSP();

        public frmChangeFinancialYear()
        {
            InitializeComponent();
        }

        #region Private methods
        private void FillGrid()
        {
            DataTable dtbl = spFinancialYear.FinancialYearViewAll();
            // Only the designer's three columns are shown, bound by DataPropertyName; other table
            // columns stay hidden.
            dgvFinancialYear.AutoGenerateColumns = false;
            dgvFinancialYear.DataSource = dtbl;
            dgvFinancialYear.Columns["fromDate"].DefaultCellStyle.Format = "dd-MMM-yyyy";
            dgvFinancialYear.Columns["toDate"].DefaultCellStyle.Format = "dd-MMM-yyyy";
            // The loop does not stop at a match, so if several rows carry the session's year id,
            // the last one becomes current. The visible fromDate cell is used because the yearId
            // column is hidden and cannot hold the current cell.
            foreach (DataGridViewRow row in dgvFinancialYear.Rows)
            {
                if (row.Cells["yearId"].Value.ToString() == PublicVariables._yearId)
                {
                    dgvFinancialYear.CurrentCell = row.Cells["fromDate"];
                }
            }
        }

        private void ChangeYear()
        {
            // CurrentRow is null when the table came back empty.
            if (dgvFinancialYear.CurrentRow == null)
            {
                DravitroMessage.Show("Select a financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return;
            }
            string yearId = dgvFinancialYear.CurrentRow.Cells["yearId"].Value.ToString();
            // The year is fetched again by id rather than read from the grid, so the closed flag
            // and bounds come from the stored record.
            FinancialYearInfo infoYear = spFinancialYear.FinancialYearView(yearId);
            PublicVariables._yearId = infoYear.YearId;
            PublicVariables._fromDate = infoYear.FromDate;
            PublicVariables._toDate = infoYear.ToDate;
            PublicVariables._closed = infoYear.Closed;
            // The working date is pulled into the new year: a date after its end becomes the end
            // date, a date before its start becomes the start date, and one inside is kept.
            DateTime date = PublicVariables._currentDate;
            if (date > PublicVariables._toDate) date = PublicVariables._toDate;
            if (date < PublicVariables._fromDate) date = PublicVariables._fromDate;
            PublicVariables._currentDate = date;
            // The date is stored as text in the same way as in the current-date form.
            new BranchSP().BranchEditCurrentDate(date.ToString());
            MDIValtaTra.MDIObj.ChangeMDIText(PublicVariables._branchId);
            MDIValtaTra.MDIObj.ChangeCurrentDate();
            DravitroMessage.Show("Financial year changed", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            this.Close();
        }
        #endregion

        #region Events
        private void frmChangeFinancialYear_Load(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CFY1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                ChangeYear();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("CFY2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvFinancialYear_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicks on headers do nothing.
            if (e.RowIndex >= 0)
            {
                btnChange_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmChangeFinancialYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && dgvFinancialYear.Focused)
            {
                // Handled is set so the grid does not also act on the Enter key.
                e.Handled = true;
                btnChange_Click(sender, e);
            }
        }
        #endregion
    }
}
