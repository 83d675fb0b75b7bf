/*
 * Builds a balance statement for one branch and currency over the chosen dates, and drills into a
 * group on request. FillGrid takes the first table of the DataSet from FinancialStatementsSp,
 * binds it, hides groupId and shows Assets minus Liabilities as the difference in lblSum. The
 * double-click handler reads that hidden groupId, so it only acts on rows that carry one. It
 * passes the filters to a new rptProfitAndLossDetails and disables this form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Balance Sheet on the period's end: the asset and liability groups with the profit of the period.
    /// Double-clicking a group opens rptProfitAndLossDetails for it.
    /// </summary>
    partial class rptBalanceSheet : ReportForm
    {
        /// <summary>
        /// Query helper reused on every refresh.
        /// </summary>
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptBalanceSheet()
        {
            InitializeComponent();
            strErrorCode = "RBS";
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    // Skips the query until both combos give real ids rather than null or the
                    // DataRowView type name.
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataSet dsReport = SpFinance.BalanceSheet(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            // If the DataSet has no tables, this empty table is bound, so the grid
                            // shows nothing.
                            DataTable dtblReport = new DataTable();
                            // The first result set holds the rows of the statement.
                            if (dsReport.Tables.Count > 0) dtblReport = dsReport.Tables[0];
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("groupId")) dgvReport.Columns["groupId"].Visible = false;
                            // The difference is total assets minus total liabilities; assets 5000
                            // and liabilities 4800 show 200.00, and a negative result means
                            // liabilities are larger.
                            lblSum.Text = (ColumnSum(dtblReport, "Assets") - ColumnSum(dtblReport, "Liabilities")).ToString("0.00");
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
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Rows without an id (totals, stock lines) open nothing.
                    if (dgvReport.Columns.Contains("groupId") && dgvReport.CurrentRow.Cells["groupId"].Value != null && dgvReport.CurrentRow.Cells["groupId"].Value.ToString() != "")
                    {
                        rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        // The group id goes in the fourth argument and the fifth is empty, the
                        // reverse of the ledger reports, which send a ledger id fifth.
                        frm.CallFromBalanceSheet(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), dgvReport.CurrentRow.Cells["groupId"].Value.ToString(), "", this, cmbCurrency.SelectedValue.ToString());
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Re-enables the form when opening the details form throws, so the report is not
                // left locked.
                this.Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
