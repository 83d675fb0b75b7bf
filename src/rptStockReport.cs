using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Stock reports in eight modes, one for each Stock Reports menu item (Negative Stock, Minimum Level, Maximum Level, Reorder Level, Damaged, Unused, Fast Moving, Slow Moving); the menu item's text names the mode.
    /// </summary>
    partial class rptStockReport : ReportForm
    {
        ProductSP SPProduct = new ProductSP();
        string strReportType = "Negative Stock";

        public rptStockReport()
        {
            InitializeComponent();
            strErrorCode = "STRT";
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
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        DataTable dtbl = SPProduct.StockReportFill(strReportType, DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), strBranchId);
                        dgvReport.DataSource = dtbl;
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

        /// <summary>
        /// The menu item's text picks the mode; the heading shows it.
        /// </summary>
        public void CallFromMDI(string strType)
        {
            try
            {
                strReportType = strType;
                lblHeading.Text = strType;
                FillGrid();
            }
            catch (Exception ex)
            {
                ShowError(3, ex);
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
