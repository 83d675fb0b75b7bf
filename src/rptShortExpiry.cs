/*
 * Lists the batches of the selected branch that expire by one date, narrowed by product name. Only
 * dtpTo is used: the designer hides the from date, so InitialDateSettings sets just that picker
 * and ExportFrom hands it on for export. FillGrid passes the trimmed name, the date and the branch
 * to ShortExpiryProductGet.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Short expiry report: the batches in stock that expire on or before the date.
    /// </summary>
    partial class rptShortExpiry : ReportForm
    {
        ProductSP SPProduct = new ProductSP();

        public rptShortExpiry()
        {
            InitializeComponent();
            strErrorCode = "SERT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // The bounds are set before Value because a Value outside MinDate to MaxDate
                // throws; if the current date lies outside the period, the catch below reports it
                // and the picker keeps its earlier value.
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;
                dtpTo.Value = PublicVariables._currentDate;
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
                    // The branch alone gates the fill; the currency combo is hidden and is not
                    // read.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // A blank box, or one holding only spaces, sends an empty name.
                        DataTable dtbl = SPProduct.ShortExpiryProductGet(txtProductName.Text.Trim(), DateTime.Parse(dtpTo.Text), strBranchId);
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

        protected override DateTime ExportFrom
        {
            // With no from date on this form, the export takes the expiry date instead.
            get { return DateTime.Parse(dtpTo.Text); }
        }
    }
}
