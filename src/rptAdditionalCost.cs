/*
 * Lists the additional-cost ledgers for one branch and currency over the chosen dates, and opens a
 * ledger's vouchers on request. FillGrid queries FinancialStatementsSp, binds the result, hides
 * ledgerId and totals the Amount column into lblSum. The double-click handler depends on that
 * hidden ledgerId column being bound. It gives the same date, branch and currency filters to a new
 * rptProfitAndLossDetails through its additional-cost entry point, then disables this form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Additional Cost report: the additional-cost ledgers charged on purchase and sales vouchers of the
    /// period with their amounts. Double-clicking a ledger opens rptProfitAndLossDetails with its vouchers.
    /// </summary>
    partial class rptAdditionalCost : ReportForm
    {
        /// <summary>
        /// Query helper shared by every refresh of this form.
        /// </summary>
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptAdditionalCost()
        {
            InitializeComponent();
            strErrorCode = "RAC";
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    // A null SelectedValue, or the DataRowView type name returned by a combo whose
                    // binding is not yet complete, means no usable branch or currency id exists
                    // yet, so nothing is queried.
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Clearing the source before rebinding makes the grid regenerate its
                            // columns from the new table.
                            dgvReport.DataSource = null;
                            DataTable dtblReport = SpFinance.AdditionalCostReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("ledgerId")) dgvReport.Columns["ledgerId"].Visible = false;
                            // The total is the sum of the Amount column, shown with two decimals;
                            // for example 250 and 99.5 give 349.50.
                            lblSum.Text = ColumnSum(dtblReport, "Amount").ToString("0.00");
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
                    if (dgvReport.Columns.Contains("ledgerId") && dgvReport.CurrentRow.Cells["ledgerId"].Value != null && dgvReport.CurrentRow.Cells["ledgerId"].Value.ToString() != "")
                    {
                        rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        // The pickers' text is passed as it stands, and the ledger id goes in the
                        // fifth argument with an empty fourth.
                        frm.CallFromAdditionalCost(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), "", dgvReport.CurrentRow.Cells["ledgerId"].Value.ToString(), this, cmbCurrency.SelectedValue.ToString());
                        // The report stays disabled after the details form is launched.
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception before the disable line would leave the form enabled anyway; this
                // makes sure it is usable after the error.
                this.Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
