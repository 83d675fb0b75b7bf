/*
 * Lists the tax of the purchase and sales vouchers of a period for one branch and currency,
 * narrowed by voucher type and the optional box. InitialDateSettings sets both pickers to the
 * whole period and the type to "All". FillFilters loads the currencies of the selected branch, and
 * FillGrid needs both branch and currency before it asks TaxReportFill for the table, hides
 * masterId and totals Tax Amount. A double-click reads the hidden masterId and the voucher type of
 * the row, opens the matching voucher form, hands it this report and disables the report.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Tax report: the tax of each purchase and sales voucher of the period. Double-clicking a row opens the voucher in its own form, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptTaxReport : ReportForm
    {
        TaxMasterSP SPTaxMaster = new TaxMasterSP();

        public rptTaxReport()
        {
            InitializeComponent();
            strErrorCode = "TXRT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // Both bounds are set before the values, since a Value outside MinDate to MaxDate
                // throws.
                dtpFrom.MinDate = PublicVariables._fromDate;
                dtpFrom.MaxDate = PublicVariables._toDate;
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;
                dtpFrom.Value = PublicVariables._fromDate;
                dtpTo.Value = PublicVariables._toDate;
                // Index 0 is "All", the first of the designer's items; a change of index raises
                // SelectedIndexChanged, which the designer wires to filter_Changed.
                cmbVoucherType.SelectedIndex = 0;
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {
                ShowError(1, ex);
            }
        }

        public override void FillFilters()
        {
            try
            {
                // The currency list follows the branch, so it is reloaded each time FillFilters
                // runs with a bound branch.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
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
                    // Both combos must hold real values; until then the grid keeps its earlier
                    // rows.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // The voucher type is passed as its shown text, e.g. "Sales Return" or
                        // "All".
                        DataTable dtbl = SPTaxMaster.TaxReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbVoucherType.Text, strBranchId, strCurrencyId);
                        dgvReport.DataSource = dtbl;
                        // masterId stays in the table though hidden; the double-click reads it
                        // from there.
                        if (dgvReport.Columns.Contains("masterId")) dgvReport.Columns["masterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Tax Amount")) dgvReport.Columns["Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The total is shown with two decimals, e.g. 19.7 reads 19.70.
                        lblSum.Text = ColumnSum(dtbl, "Tax Amount").ToString("0.00");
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
                // A double-click on the header row gives RowIndex -1 and opens nothing.
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Vouchers open for editing only in the branch the user works in; the row's voucher type names the form.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId)
                    {
                        // A grid without a masterId or Voucher Type column, or a null in either
                        // cell, throws here and lands in the catch.
                        string strMasterId = dgvReport.CurrentRow.Cells["masterId"].Value.ToString();
                        string strType = dgvReport.CurrentRow.Cells["Voucher Type"].Value.ToString();
                        // The type text must match one of these five exactly; a row of any other
                        // type opens no form.
                        if (strType == "Purchase Invoice")
                        {
                            frmPurchaseInvoice frm = new frmPurchaseInvoice();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            // Disabling the report keeps its filters and rows fixed while the
                            // voucher form is open.
                            Enabled = false;
                        }
                        else if (strType == "Purchase Return")
                        {
                            frmPurchaseReturn frm = new frmPurchaseReturn();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Sales Invoice")
                        {
                            frmSalesInvoice frm = new frmSalesInvoice();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Package Sale")
                        {
                            frmPackageSale frm = new frmPackageSale();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Sales Return")
                        {
                            frmSalesReturn frm = new frmSalesReturn();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Whatever failed, the report is left enabled before the error is shown.
                Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
