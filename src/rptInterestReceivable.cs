/*
 * Lists interest receivable vouchers filtered by date range, branch, status, ledger and currency,
 * and opens one for editing on double-click. FillFilters loads the ledger and currency lists,
 * LoadFilters picks the first status, and FillGrid queries IntrestReceivableSP with the current
 * filter values. FillGrid binds the result, hides receivableId, right-aligns Amount and writes its
 * total to lblSum. The double-click handler hands the hidden id to a new frmInterestReceivable.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Interest Receivable/Received report: the interest receivable vouchers of the period. Double-clicking
    /// a row opens frmInterestReceivable, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptInterestReceivable : ReportForm
    {
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptInterestReceivable()
        {
            InitializeComponent();
            // Each report form in this document sets its own strErrorCode value in its
            // constructor.
            strErrorCode = "RIR";
        }

        public override void FillFilters()
        {
            // FillLedger leaves the ledger list as it was until the branch combo holds a real
            // value.
            FillLedger();
            FillCurrency();
        }

        protected override void LoadFilters()
        {
            // Picks the first status. FillGrid sends cmbStatus.Text, the shown text, not a value,
            // and an empty status list would make this line throw.
            cmbStatus.SelectedIndex = 0;
        }

        public void FillLedger()
        {
            try
            {
                // While a combo is still being bound, SelectedValue can be the DataRowView item
                // itself, whose ToString gives that type name, so that text is rejected as a
                // branch id.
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
                    // The null tests come first so ToString is never called on null. If any combo
                    // lacks a real id, the grid keeps its previous rows.
                    if (cmbLedger.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbLedger.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            // DateTime.Parse reads the pickers' text in the current culture. Text
                            // that does not parse throws and ends in ShowError(2).
                            DataTable dtblReport = new IntrestReceivableSP().InterestReceivableReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbBranch.SelectedValue.ToString(), cmbStatus.Text, cmbLedger.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), "Ledger", PublicVariables._currentDate);
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("receivableId")) dgvReport.Columns["receivableId"].Visible = false;
                            if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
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
        private void cmbLedger_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbLedger);
                if (cmbLedger.Text == "")
                {
                    // A cleared box falls back to the item whose value is "All", so FillGrid is
                    // not left without a ledger.
                    cmbLedger.SelectedValue = "All";
                }
            }
            catch (Exception ex)
            {
                ShowError(10, ex);
            }
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Vouchers open for editing only in the branch the user works in.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["receivableId"].Value != null && dgvReport.CurrentRow.Cells["receivableId"].Value.ToString() != "")
                    {
                        frmInterestReceivable frm = new frmInterestReceivable();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        frm.CallFromReport(this, dgvReport.CurrentRow.Cells["receivableId"].Value.ToString());
                        // The report stays disabled while the voucher form has the row. In this
                        // class only the catch below turns it back on.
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
