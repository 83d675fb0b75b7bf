/*
 * Shows account-group figures for the chosen dates, branch and currency, and opens a group's
 * ledgers on double-click. FillGrid binds the table from AccountGroupReportFill, hides the id
 * columns and sums the closing of primary groups into lblSum. The double-click passes the dates,
 * branch, group id and currency to rptProfitAndLossDetails and disables this form while that one
 * is open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Account Group report: opening, debit, credit and closing of every account group over the period.
    /// Double-clicking a group opens rptProfitAndLossDetails with its ledgers.
    /// </summary>
    partial class rptAccountGroup : ReportForm
    {
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptAccountGroup()
        {
            InitializeComponent();
            strErrorCode = "RAG";
        }

        public override void FillGrid()
        {
            try
            {
                // Nothing loads while the form is closing, or while a combo still returns a row
                // view instead of an id during binding.
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataTable dtblReport = SpFinance.AccountGroupReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            // groupId and groupUnder stay in the bound table, hidden, for the
                            // double-click and the total; rows with groupUnder 0 are primary, so a
                            // group closing at 1000 that holds a sub-group closing at 400 adds
                            // 1000, not 1400.
                            if (dgvReport.Columns.Contains("groupId")) dgvReport.Columns["groupId"].Visible = false;
                            if (dgvReport.Columns.Contains("groupUnder")) dgvReport.Columns["groupUnder"].Visible = false;
                            // A sub-group's figures stand in its parent's too: the total takes the primary groups only.
                            lblSum.Text = ColumnSum(new DataView(dtblReport, "groupUnder = '0'", "", DataViewRowState.CurrentRows).ToTable(), "Closing").ToString("0.00");
                            if (dgvReport.Rows.Count > 0)
                            {
                                dgvReport.Rows[0].Selected = true;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                ShowError(2, ex);
            }
        }

        #region Events
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on the header row, or with no current row, does nothing.
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Rows without an id (totals, stock lines) open nothing.
                    if (dgvReport.Columns.Contains("groupId") && dgvReport.CurrentRow.Cells["groupId"].Value != null && dgvReport.CurrentRow.Cells["groupId"].Value.ToString() != "")
                    {
                        rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.CallFromAccountGroup(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), dgvReport.CurrentRow.Cells["groupId"].Value.ToString(), "", this, cmbCurrency.SelectedValue.ToString());
                        // This form stays disabled until the details form re-enables it; a failure
                        // while opening re-enables it at once.
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
