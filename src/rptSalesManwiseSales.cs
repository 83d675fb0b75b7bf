/*
 * Lists sales per salesman for a branch, currency and date range. cbxVoucherwise is passed through
 * to choose between a total and invoice-by-invoice rows. FillFilters loads the salesman and
 * currency combos for the branch. FillGrid passes the pickers, the salesman, both check boxes and
 * the two ids to SalesMasterSP, binds the returned table and totals Amount into lblSum.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Sales of the period by salesman, in total or invoice by invoice.
    /// </summary>
    partial class rptSalesManwiseSales : ReportForm
    {
        /// <summary>
        /// Supplies the salesman combo for the selected branch.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        SalesMasterSP SPSalesMaster = new SalesMasterSP();

        public rptSalesManwiseSales()
        {
            InitializeComponent();
            strErrorCode = "SMSR";
            isPrintHeadingUpper = true;
        }

        public override void FillFilters()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillSalesManComboForRpt(cmbSalesMan, cmbBranch.SelectedValue.ToString());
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
                    // Both ids must be real values, not empty and not a DataRowView that appears
                    // while a combo is being bound.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // The argument order differs from the sales invoice report: the salesman
                        // and Voucher wise come before the branch, Optional and currency.
                        DataTable dtbl = SPSalesMaster.SalesManwiseSalesReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), ComboValue(cmbSalesMan), cbxVoucherwise.Checked, strBranchId, cbxOptional.Checked, strCurrencyId);
                        dgvReport.DataSource = dtbl;
                        // Each column is looked up before it is changed, because the returned
                        // table decides which columns exist.
                        if (dgvReport.Columns.Contains("salesMasterId")) dgvReport.Columns["salesMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The Amount total is formatted with two decimals, so 3400 appears as
                        // 3400.00.
                        lblSum.Text = ColumnSum(dtbl, "Amount").ToString("0.00");
                        if (dgvReport.Rows.Count > 0)
                        {
                            // Row 0 is selected only when rows exist, so an empty grid is never
                            // indexed.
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
                // The vouchers of this report do not open from it: its voucher form takes no report.
            }
            catch (Exception ex)
            {
                Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
