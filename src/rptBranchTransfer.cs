/*
 * Lists the branch transfers between the two dates for the selected branch. It shows either one
 * row per voucher or, when a product code is typed, detail lines for that code. Currency plays no
 * part: its combo is hidden and the grid waits only on the branch.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Branch to branch transfers of the period, product by product.
    /// </summary>
    partial class rptBranchTransfer : ReportForm
    {
        TransferMasterSP SPTransferMaster = new TransferMasterSP();

        public rptBranchTransfer()
        {
            InitializeComponent();
            strErrorCode = "BTRT";
            isPrintHeadingUpper = true;
        }

        public override void FillFilters()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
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
                    // Only the branch is checked, since no currency is sent to the query.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // A blank or all-space code asks for "Voucher" rows with an empty code,
                        // while " P01 " asks for the "Details" of "P01". The Optional box is
                        // passed as its checked state.
                        DataTable dtbl = SPTransferMaster.BranchTransferReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, "", "", strBranchId, txtProductCode.Text.Trim() == "" ? "Voucher" : "Details", txtProductCode.Text.Trim());
                        dgvReport.DataSource = dtbl;
                        // The id column is hidden but kept in the bound table.
                        if (dgvReport.Columns.Contains("transferMasterId")) dgvReport.Columns["transferMasterId"].Visible = false;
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
