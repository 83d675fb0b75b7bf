/*
 * Shows what each employee was paid in one month for a branch and currency, using a month picker
 * in place of the date range. InitialDateSettings limits that picker to the period in
 * PublicVariables and starts it at the current date. FillFilters loads the currencies of the
 * chosen branch. FillGrid turns the picked month into its first day and fetches the table through
 * SalaryMasterSP. The export range still covers the whole period, not the month.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Salary of a month: what each employee was paid by the salary vouchers of that month.
    /// </summary>
    partial class rptSalary : ReportForm
    {
        SalaryMasterSP SPSalaryMaster = new SalaryMasterSP();

        public rptSalary()
        {
            InitializeComponent();
            strErrorCode = "SLRT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // The bounds are set before Value, so the starting date is checked against the
                // period. A current date outside the period throws, and ShowError reports it.
                dtpMonth.MinDate = PublicVariables._fromDate;
                dtpMonth.MaxDate = PublicVariables._toDate;
                dtpMonth.Value = PublicVariables._currentDate;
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
                    // FillGrid needs a real branch id and currency id, so it does nothing until
                    // FillFilters has filled cmbCurrency.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // Only the month and year of the picker count: a picked 17th of March is
                        // sent as the 1st of March of the same year.
                        DataTable dtbl = SPSalaryMaster.SalaryReportFill(new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1), strBranchId, strCurrencyId);
                        dgvReport.DataSource = dtbl;
                        // Both id columns are hidden only if the query returned them, and they
                        // stay readable in the row data.
                        if (dgvReport.Columns.Contains("salaryMasterId")) dgvReport.Columns["salaryMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("employeeId")) dgvReport.Columns["employeeId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // The Amount total is shown with two decimals, so 800 plus 450.5 appears
                        // as 1250.50.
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

        /// <summary>
        /// These overrides replace the base export range, and both return the whole period from
        /// PublicVariables, not the picked month.
        /// </summary>
        protected override DateTime ExportFrom
        {
            get { return PublicVariables._fromDate; }
        }
        protected override DateTime ExportTo
        {
            get { return PublicVariables._toDate; }
        }
    }
}
