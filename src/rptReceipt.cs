/*
 * Lists receipt vouchers for a date range, branch, currency and cash/bank ledger, and opens a
 * double-clicked voucher in a new receipt form. FillFilters runs FillLedger, then FillCurrency.
 * FillGrid needs the ledger, branch and currency combos to hold ids before it queries
 * FinancialStatementsSp. When the ledger combo is left with empty text, it is reset to the item
 * whose value is "All".
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Receipt report: the receipt vouchers of the period, filtered by cash/bank ledger. Double-clicking a
    /// row opens the voucher in frmReceipt, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptReceipt : ReportForm
    {
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        public rptReceipt()
        {
            InitializeComponent();
            // Unlike the purchase reports, isPrintHeadingUpper is not set here, so the inherited
            // value applies.
            strErrorCode = "RRT";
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
                // The ledger combo is rebound only when the branch combo gives a real id rather
                // than its row view object.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrBankComboForRpt(cmbLedger, cmbBranch.SelectedValue.ToString());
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
                    // Null is tested first and the row view text second, because calling ToString
                    // on a null SelectedValue would throw.
                    if (cmbLedger.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbLedger.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            // The ledger value goes to the query as the combo gives it, including
                            // "All" when that item is selected.
                            DataTable dtblReport = SpFinance.ReceiptReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbLedger.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            // receiptMasterId is hidden but kept for the double-click handler.
                            if (dgvReport.Columns.Contains("receiptMasterId")) dgvReport.Columns["receiptMasterId"].Visible = false;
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
                // Empty text selects the item whose value is "All" rather than leaving no
                // selection, which would stop FillGrid at its null check.
                if (cmbLedger.Text == "")
                {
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
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["receiptMasterId"].Value != null && dgvReport.CurrentRow.Cells["receiptMasterId"].Value.ToString() != "")
                    {
                        // A new receipt form is created on every double-click, unlike the purchase
                        // invoice and return reports, which reuse an open instance.
                        frmReceipt frm = new frmReceipt();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.Show();
                        // The form receives this report and the voucher id, then the report is
                        // disabled; only the catch re-enables it here if the hand-off fails.
                        frm.CallThisFormFromReport(this, dgvReport.CurrentRow.Cells["receiptMasterId"].Value.ToString());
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
