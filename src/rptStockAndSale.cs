/*
 * Fills a stock-and-sale grid for one branch, currency and product group, optionally narrowed to
 * one product code, over the period in the two date pickers. FillFilters fills the group list,
 * with an All entry first, and the currencies of the selected branch. FillGrid then reads those
 * selections and the dates and binds the table that SalesMasterSP.StockAndSaleReportFill returns.
 * Both methods wait until the combo boxes hold real values, and each sends its errors to ShowError
 * with its own code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Stock and sales: for each product of a group, the stock at the start, the goods in, the sales and the stock at the end of the period.
    /// </summary>
    partial class rptStockAndSale : ReportForm
    {
        SalesMasterSP SPSalesMaster = new SalesMasterSP();

        public rptStockAndSale()
        {
            InitializeComponent();
            strErrorCode = "SSRT";
            isPrintHeadingUpper = true;
        }

        public override void FillFilters()
        {
            try
            {
                // While a combo box is bound but has no ValueMember yet, its SelectedValue is the
                // DataRowView itself, and ToString gives that type name. The check skips this
                // passing state, so the branch id is read only once it is real.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    FillGroup();
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ShowError(14, ex);
            }
        }

        /// <summary>
        /// Product groups with an "All" row first, selected by default.
        /// </summary>
        public void FillGroup()
        {
            ProductGroupSP spProductGroup = new ProductGroupSP();
            DataTable dtbl = spProductGroup.ProductGroupViewAll();
            DataRow dr = dtbl.NewRow();
            // The All row's id is the text "All", not a real id. ComboValue(cmbGroup) hands that
            // text on to the report fill, which has to read it as "every group".
            dr["groupId"] = "All";
            dr["groupName"] = "All";
            dtbl.Rows.InsertAt(dr, 0);
            cmbGroup.DataSource = dtbl;
            cmbGroup.DisplayMember = "groupName";
            cmbGroup.ValueMember = "groupId";
            cmbGroup.SelectedIndex = 0;
        }

        public override void FillGrid()
        {
            try
            {
                // isformClose stops a refill while the form is closing, when its controls may no
                // longer hold usable values.
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        // The grid is unbound before the new table is bound, so the columns come
                        // from the new table and not the old one.
                        dgvReport.DataSource = null;
                        // The dates are parsed from the pickers' text, so they follow the picker's
                        // display format and current culture.
                        DataTable dtbl = SPSalesMaster.StockAndSaleReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), ComboValue(cmbGroup), txtProductCode.Text.Trim(), strBranchId, strCurrencyId);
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
