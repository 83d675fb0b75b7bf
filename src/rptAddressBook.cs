/*
 * Lists party contact details for one branch, filtered by the Type combo. The date and currency
 * filters are hidden in the designer, so FillGrid uses only the branch and the Type text.
 * InitialDateSettings selects the first type and sets up the header labels and branch combo
 * through objCommon. FillGrid then binds the first table of the returned DataSet and hides
 * ledgerId. The export range is taken from PublicVariables instead of the hidden pickers.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Address book: the addresses and phones of the parties (customers, suppliers or all).
    /// </summary>
    partial class rptAddressBook : ReportForm
    {
        /// <summary>
        /// Query helper reused on every refresh.
        /// </summary>
        AccountLedgerSP SPAccountLedger = new AccountLedgerSP();

        public rptAddressBook()
        {
            InitializeComponent();
            strErrorCode = "ABRT";
            isPrintHeadingUpper = true;
        }

        public override void InitialDateSettings()
        {
            try
            {
                // Index 0 is "All" in the designer's item list, so the first fill covers both
                // customers and suppliers.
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
                // Branch combo guard: a null value or a DataRowView type name means the combo has
                // no usable id yet.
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
                    // Without a real branch id the query is skipped and the grid keeps its current
                    // contents.
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        // The displayed type text ("All", "Customers" or "Suppliers") is passed as
                        // the filter, so renaming the combo items changes what is sent.
                        DataTable dtbl = SPAccountLedger.AddressBookFill(cmbType.Text, strBranchId).Tables[0];
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("ledgerId")) dgvReport.Columns["ledgerId"].Visible = false;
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
        /// The form's own date pickers are hidden, so the export range falls back to the global
        /// dates in PublicVariables.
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
