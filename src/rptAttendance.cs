/*
 * Shows each employee's attendance for one month in one branch. The range pickers and currency are
 * hidden, and a month picker feeds the query instead. InitialDateSettings limits that picker to
 * the global date range in PublicVariables and starts it on the current date. FillGrid sends the
 * first day of the picked month with the branch id, binds the result and hides employeeId.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Attendance of a month: each employee's days present, absent and on half day.
    /// </summary>
    partial class rptAttendance : ReportForm
    {
        /// <summary>
        /// Query helper reused on every refresh.
        /// </summary>
        AttendanceMasterSP SPAttendanceMaster = new AttendanceMasterSP();

        public rptAttendance()
        {
            InitializeComponent();
            strErrorCode = "ATRT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // MinDate and MaxDate are set before Value so the start value is checked against
                // the global range. A current date outside that range makes the picker throw, and
                // the catch below reports it.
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
                // A null value or the DataRowView type name means the branch combo is not ready.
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
                        // Only the year and month are kept, so any day of a month selects that
                        // whole month; the 17th gives the 1st of the same month.
                        DataTable dtbl = SPAttendanceMaster.AttendanceReportFill(new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1), strBranchId);
                        dgvReport.DataSource = dtbl;
                        // employeeId stays in the table but is hidden from view.
                        if (dgvReport.Columns.Contains("employeeId")) dgvReport.Columns["employeeId"].Visible = false;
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
        /// With the range pickers hidden, export uses the global dates from PublicVariables.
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
