/*
 * Lists post-dated payable cheques for a date range, ledger, branch and currency. FillFilters
 * loads the ledger list for the branch and then the currencies. FillGrid runs only once all three
 * combos hold real ids, then queries PDCPayableSP, hides pdcPayableMasterId and totals Amount into
 * lblSum.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// PDC Payable report: the post-dated cheques issued in the period with their cheque dates and status.
    /// </summary>
    partial class rptPdcPayable : ReportForm
    {
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptPdcPayable()
        {
            InitializeComponent();
            strErrorCode = "RPP";
        }

        public override void FillFilters()
        {
            FillLedger();
            FillCurrency();
        }

        public void FillLedger()
        {
            try
            {
                // Skips the fill while the branch SelectedValue is null or still the DataRowView
                // placeholder.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbLedger, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ShowError(14, ex);
            }
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    // The ledger combo is required too, so until FillLedger has bound it the grid
                    // is not refreshed.
                    if (cmbLedger.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbLedger.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            // The argument order here is ledger, currency, then branch, which
                            // differs from the journal and interest receivable queries.
                            DataTable dtblReport = new PDCPayableSP().PDCPayableReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbLedger.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("pdcPayableMasterId")) dgvReport.Columns["pdcPayableMasterId"].Visible = false;
                            if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            lblSum.Text = ColumnSum(dtblReport, "Amount").ToString("0.00");
                            // Rows[0] is touched only when rows exist.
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
        private void cmbLedger_Leave(object sender, EventArgs e)
        {
            try
            {
                // CheckCollection runs first, so the empty-text test sees whatever text it leaves.
                objComboValidation.CheckCollection(cmbLedger);
                if (cmbLedger.Text == "")
                {
                    // A cleared ledger box falls back to the "All" item, so FillGrid still finds a
                    // real ledger value.
                    cmbLedger.SelectedValue = "All";
                }
            }
            catch (Exception ex)
            {
                ShowError(10, ex);
            }
        }

        #endregion
    }
}
