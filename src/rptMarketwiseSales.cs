/*
 * Lists sales for a date range, branch, currency and area, with a voucher-wise option, and opens a
 * voucher's invoice on double-click. FillFilters fills the area list, with an "All" row first, and
 * the branch's currencies. FillGrid queries SalesMasterSP with those filters and binds the result.
 * The double-click handler reuses an open frmSalesInvoice or creates one, hands it the hidden
 * salesMasterId and disables this report.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Market-wise sales: sales of the period by area and market, in total or voucher by voucher. Double-clicking a voucher row opens the invoice in frmSalesInvoice.
    /// </summary>
    partial class rptMarketwiseSales : ReportForm
    {
        SalesMasterSP SPSalesMaster = new SalesMasterSP();

        public rptMarketwiseSales()
        {
            InitializeComponent();
            strErrorCode = "MSRT";
            isPrintHeadingUpper = true;
        }

        public override void FillFilters()
        {
            try
            {
                // The area list does not depend on the branch, yet it is refilled only when a
                // branch is bound, together with that branch's currency list.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    FillArea();
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ShowError(14, ex);
            }
        }

        /// <summary>
        /// Areas with an "All" row first, selected by default.
        /// </summary>
        public void FillArea()
        {
            // FillArea has no handler of its own, so an exception here reaches the catch in
            // FillFilters and ShowError(14).
            AreaSP spArea = new AreaSP();
            DataTable dtbl = spArea.AreaViewAll();
            DataRow dr = dtbl.NewRow();
            // The table must have areaId and areaName columns, and areaId must accept the string
            // "All". The row goes in at index 0 so SelectedIndex 0 below picks it.
            dr["areaId"] = "All";
            dr["areaName"] = "All";
            dtbl.Rows.InsertAt(dr, 0);
            cmbArea.DataSource = dtbl;
            cmbArea.DisplayMember = "areaName";
            cmbArea.ValueMember = "areaId";
            cmbArea.SelectedIndex = 0;
        }

        public override void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // Area goes through ComboValue, the market argument is always "All", and
                        // cbxVoucherwise.Checked is passed as the voucher-wise flag.
                        DataTable dtbl = SPSalesMaster.MarketwiseSalesReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), ComboValue(cmbArea), "All", cbxVoucherwise.Checked, strBranchId, cbxOptional.Checked, strCurrencyId);
                        dgvReport.DataSource = dtbl;
                        // salesMasterId may be absent from the returned table, so both column
                        // tweaks are guarded, and the double-click handler checks for it too.
                        if (dgvReport.Columns.Contains("salesMasterId")) dgvReport.Columns["salesMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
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
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Vouchers open for editing only in the branch the user works in.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.Columns.Contains("salesMasterId") && dgvReport.CurrentRow.Cells["salesMasterId"].Value != null && dgvReport.CurrentRow.Cells["salesMasterId"].Value.ToString() != "")
                    {
                        // OpenForms is searched by form Name so an existing invoice form is reused
                        // instead of a second one opening. The cast yields null if the form found
                        // is of another type.
                        frmSalesInvoice frm = Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                        if (frm == null)
                        {
                            frm = new frmSalesInvoice();
                            frm.WindowState = FormWindowState.Normal;
                            frm.MdiParent = MdiParent;
                            frm.Show();
                        }
                        else
                        {
                            // The form is reattached to this report's MDI parent and restored if
                            // minimized, so Activate brings it into view.
                            frm.MdiParent = MdiParent;
                            if (frm.WindowState == FormWindowState.Minimized)
                            {
                                frm.WindowState = FormWindowState.Normal;
                            }
                            frm.Activate();
                        }
                        frm.CallFromMarketwiseSalseReport(this, dgvReport.CurrentRow.Cells["salesMasterId"].Value.ToString());
                        // The report is disabled only after the invoice form has taken the row.
                        // The catch re-enables it if any step above throws.
                        Enabled = false;
                    }
                }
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
