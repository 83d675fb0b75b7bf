/*
 * Shows each account group's inflow and outflow for the chosen branch, currency and date range,
 * with the net flow in the total label. FillGrid takes the first table returned by
 * FinancialStatementsSp.FundFlow, hides groupId and selects the first row. The double-click
 * handler reads that hidden groupId to open the group's details.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Fund Flow: the funds each account group brought in and took out over the period.
    /// Double-clicking a group opens rptProfitAndLossDetails for it.
    /// </summary>
    partial class rptFundFlow : ReportForm
    {
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptFundFlow()
        {
            InitializeComponent();
            strErrorCode = "RFF";
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    // Both combos must be non-null before ToString is called on them, and neither
                    // may still be reporting its DataRowView during binding.
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataSet dsReport = SpFinance.FundFlow(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            // Starts empty so the grid binds to a blank table when the procedure
                            // returns no result sets.
                            DataTable dtblReport = new DataTable();
                            // The first result set holds the rows of the statement.
                            if (dsReport.Tables.Count > 0) dtblReport = dsReport.Tables[0];
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("groupId")) dgvReport.Columns["groupId"].Visible = false;
                            // Net flow is the Inflow total less the Outflow total. For example,
                            // 5000 in and 3200 out gives "1800.00", while 1000 in and 1500 out
                            // gives "-500.00".
                            lblSum.Text = (ColumnSum(dtblReport, "Inflow") - ColumnSum(dtblReport, "Outflow")).ToString("0.00");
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
                // RowIndex is -1 for a header double-click, so that click is ignored.
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Rows without an id (totals, stock lines) open nothing.
                    if (dgvReport.Columns.Contains("groupId") && dgvReport.CurrentRow.Cells["groupId"].Value != null && dgvReport.CurrentRow.Cells["groupId"].Value.ToString() != "")
                    {
                        // A new details form is created on each double-click. The report passes
                        // itself and its filters to the form, then disables itself.
                        rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.CallFromFundFlow(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), dgvReport.CurrentRow.Cells["groupId"].Value.ToString(), "", this, cmbCurrency.SelectedValue.ToString());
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
