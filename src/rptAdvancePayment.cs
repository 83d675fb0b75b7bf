/*
 * Lists employee advance payments for one branch over the chosen dates, and opens a payment for
 * editing. FillGrid binds the result of AdvancePaymentSP, hides advanceMasterId, right-aligns
 * Amount and totals Amount into lblSum. A double-click reuses an open frmAdvancePayment if one
 * exists, or creates and shows a new one. It then calls CallThisFormFromReport with this form and
 * the row's advanceMasterId, and disables the report. The hidden id column is therefore required
 * for double-clicks to do anything.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Advance payments to employees in the period. Double-clicking a row opens the payment in frmAdvancePayment, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptAdvancePayment : ReportForm
    {
        /// <summary>
        /// Query helper reused on every refresh.
        /// </summary>
        AdvancePaymentSP SPAdvancePayment = new AdvancePaymentSP();

        public rptAdvancePayment()
        {
            InitializeComponent();
            strErrorCode = "APRT";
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
                    // Querying waits until the branch combo yields a real id rather than null or
                    // the DataRowView type name.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // Currency is hidden in the designer, so only the dates and the branch
                        // filter the query. A picker text DateTime.Parse cannot read throws into
                        // the catch.
                        DataTable dtbl = SPAdvancePayment.AdvancePaymentReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), strBranchId);
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("advanceMasterId")) dgvReport.Columns["advanceMasterId"].Visible = false;
                        // Right alignment lines up the decimal amounts.
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The Amount column is summed and shown with two decimals, e.g. 1500 and
                        // 250.25 give 1750.25.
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
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["advanceMasterId"].Value != null && dgvReport.CurrentRow.Cells["advanceMasterId"].Value.ToString() != "")
                    {
                        // Application.OpenForms is looked up by form name, so at most one payment
                        // form is reused instead of opening duplicates.
                        frmAdvancePayment frm = Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
                        if (frm == null)
                        {
                            frm = new frmAdvancePayment();
                            frm.WindowState = FormWindowState.Normal;
                            frm.MdiParent = MdiParent;
                            frm.Show();
                        }
                        else
                        {
                            frm.MdiParent = MdiParent;
                            // A minimized window is restored before activation so it becomes
                            // visible.
                            if (frm.WindowState == FormWindowState.Minimized)
                            {
                                frm.WindowState = FormWindowState.Normal;
                            }
                            frm.Activate();
                        }
                        // The voucher is loaded only after the form is shown or activated.
                        frm.CallThisFormFromReport(this, dgvReport.CurrentRow.Cells["advanceMasterId"].Value.ToString());
                        Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Keeps the report usable if opening or loading the payment form fails.
                Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
