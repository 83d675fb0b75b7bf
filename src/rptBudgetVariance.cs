/*
 * Shows, for one budget period, the rows FinancialStatementsSp returns for the selected branch and
 * currency, with the sum of their Variance column as the total. LoadFilters binds the period list.
 * FillGrid runs the query only when branch, currency and period all hold real ids.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Budget Variance report: for the chosen budget period, each budgeted ledger with its budget, the
    /// actual amount posted in the period and the variance between them.
    /// </summary>
    partial class rptBudgetVariance : ReportForm
    {
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptBudgetVariance()
        {
            InitializeComponent();
            strErrorCode = "RBV";
        }

        protected override void LoadFilters()
        {
            DataTable dtblPeriod = new BudgetPeriodSP().BudgetPeriodViewAll();
            // DataSource is set before ValueMember, so for a moment SelectedValue is a
            // DataRowView; FillGrid's string test on the period skips that moment.
            cmbPeriod.DataSource = dtblPeriod;
            cmbPeriod.ValueMember = "periodId";
            cmbPeriod.DisplayMember = "period";
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            // An empty table is bound when no period is chosen, so the grid is
                            // cleared instead of keeping the last period's rows.
                            DataTable dtblReport = new DataTable();
                            if (cmbPeriod.SelectedValue != null && cmbPeriod.SelectedValue.ToString() != "System.Data.DataRowView")
                            {
                                dtblReport = SpFinance.BudgetVarianceReportFill(cmbPeriod.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            }
                            dgvReport.DataSource = dtblReport;
                            // ledgerId is hidden but stays in the bound table.
                            if (dgvReport.Columns.Contains("ledgerId")) dgvReport.Columns["ledgerId"].Visible = false;
                            lblSum.Text = ColumnSum(dtblReport, "Variance").ToString("0.00");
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
    }
}
