/*
 * Shows the bonuses or the deductions entered for one month of the current financial year, with
 * their total. The month picker and the Bonus/Deduction choice take the place of the hidden from
 * and to dates. InitialDateSettings sets them up and FillGrid turns them into the query.
 * ExportFrom and ExportTo give an export the financial-year bounds instead of the hidden pickers'
 * dates.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bonuses or deductions given to employees for a month.
    /// </summary>
    partial class rptBonusDeduction : ReportForm
    {
        BonusDeductionMasterSP SPBonusDeductionMaster = new BonusDeductionMasterSP();

        public rptBonusDeduction()
        {
            InitializeComponent();
            strErrorCode = "BDRT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // The picker is limited to the financial year before its value is set. A current
                // date outside that year therefore makes the Value assignment throw, and
                // ShowError(1) reports it.
                dtpMonth.MinDate = PublicVariables._fromDate;
                dtpMonth.MaxDate = PublicVariables._toDate;
                dtpMonth.Value = PublicVariables._currentDate;
                // Index 0 is "Bonus", the first designer item, so the report opens on bonuses.
                cmbType.SelectedIndex = 0;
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
                    // Currencies are loaded for the selected branch; the guard skips the call
                    // while the branch combo is still being bound.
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
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // The month is passed as its first day, so any day picked in March gives 1
                        // March. The period is the financial year, and the last argument is true
                        // for Bonus and false for Deduction.
                        DataTable dtbl = SPBonusDeductionMaster.BonusDeductionReportFill(PublicVariables._fromDate, PublicVariables._toDate, new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1), "", strCurrencyId, strBranchId, cmbType.Text == "Bonus");
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("bonusDeductionMasterId")) dgvReport.Columns["bonusDeductionMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Total of the Amount column over the bound table.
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
        /// The export period is the financial year because the from and to pickers are hidden on
        /// this form.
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
