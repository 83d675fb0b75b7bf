/*
 * Lists material receipts for a date range, branch, currency and cash/party account, and opens one
 * on double-click. FillFilters loads the cash/party and currency lists for the selected branch.
 * FillGrid queries MaterialReceiptMasterSP, hides receiptMasterId and totals Amount into lblSum.
 * The double-click handler reuses or creates a frmMaterialReceipt, passes it the hidden id and
 * disables this report.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Material receipt report. Double-clicking a row opens the receipt in frmMaterialReceipt, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptMaterialReceipt : ReportForm
    {
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();

        public rptMaterialReceipt()
        {
            InitializeComponent();
            strErrorCode = "MRRT";
            isPrintHeadingUpper = true;
        }

        public override void FillFilters()
        {
            try
            {
                // Both lists are keyed to the selected branch and are skipped until the branch
                // combo holds a real id.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbCashOrParty, cmbBranch.SelectedValue.ToString());
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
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
                    // Only branch and currency are required. The cash/party combo is not checked
                    // here, and its value goes through ComboValue.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // The two literal arguments are the same on every call. Only the dates,
                        // the option box, cash/party, currency and branch vary.
                        DataTable dtbl = SPMaterialReceiptMaster.MaterialReceiptReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, ComboValue(cmbCashOrParty), "All", "", strCurrencyId, strBranchId);
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("receiptMasterId")) dgvReport.Columns["receiptMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Two-decimal text, so a total of 350.5 shows as 350.50.
                        lblSum.Text = ColumnSum(dtbl, "Amount").ToString("0.00");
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
                // Ignores header double-clicks, where RowIndex is -1.
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Vouchers open for editing only in the branch the user works in.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["receiptMasterId"].Value != null && dgvReport.CurrentRow.Cells["receiptMasterId"].Value.ToString() != "")
                    {
                        // Reuses an open frmMaterialReceipt, found by its Name, rather than
                        // creating a second one. A new one is shown first, so CallFromReport runs
                        // on a visible form.
                        frmMaterialReceipt frm = Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
                        if (frm == null)
                        {
                            frm = new frmMaterialReceipt();
                            frm.WindowState = FormWindowState.Normal;
                            frm.MdiParent = MdiParent;
                            frm.Show();
                        }
                        else
                        {
                            frm.MdiParent = MdiParent;
                            if (frm.WindowState == FormWindowState.Minimized)
                            {
                                frm.WindowState = FormWindowState.Normal;
                            }
                            frm.Activate();
                        }
                        // Passes the hidden receiptMasterId as text. After this the report stays
                        // disabled, and in this class only the catch below re-enables it.
                        frm.CallFromReport(this, dgvReport.CurrentRow.Cells["receiptMasterId"].Value.ToString());
                        Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the report usable after a failed open.
                Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
