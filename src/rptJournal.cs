/*
 * Lists journal vouchers for a date range, branch and currency, with the Optional checkbox passed
 * straight to the query. FillGrid binds what JournelMasterSP returns, hides journalMasterId,
 * right-aligns Amount and shows its total in lblSum.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Journal report: the journal vouchers of the period with their amounts.
    /// </summary>
    partial class rptJournal : ReportForm
    {
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptJournal()
        {
            InitializeComponent();
            strErrorCode = "RJV";
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    // Runs only when both combos hold real ids, not null or the DataRowView
                    // placeholder. Otherwise the grid keeps its old rows.
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataTable dtblReport = new JournelMasterSP().JournalReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("journalMasterId")) dgvReport.Columns["journalMasterId"].Visible = false;
                            if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            // The total is formatted with two decimals, so a result of 1234.5
                            // shows as 1234.50.
                            lblSum.Text = ColumnSum(dtblReport, "Amount").ToString("0.00");
                            if (dgvReport.Rows.Count > 0)
                            {
                                // Highlights the first row only when there is one, since with zero
                                // rows Rows[0] would throw.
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
