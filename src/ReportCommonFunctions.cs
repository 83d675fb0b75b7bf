using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Settings the report screens share: the heading (the branch's name, address and phone) and
    /// the branch and currency filters. Errors are shown, as in the data classes.
    /// </summary>
    class ReportCommonFunctions
    {
        /// <summary>
        /// Selects the item whose value reads as the given text. Comparing as text lets an id held
        /// as text (PublicVariables) select a row whose id column is a number.
        /// </summary>
        private void SelectValue(ComboBox cmb, string strValue)
        {
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                DataRowView drv = cmb.Items[i] as DataRowView;
                if (drv != null && drv[cmb.ValueMember].ToString() == strValue)
                {
                    cmb.SelectedIndex = i;
                    return;
                }
            }
            cmb.SelectedIndex = -1;
        }

        /// <summary>
        /// Fills the heading labels from the current branch and the branch filter with the branches
        /// the current user may see this report in (strFormName is the report's privilege name,
        /// its title followed by "Z"). With isAllBranch an "All" entry comes first. The branch
        /// strBranchId, or the current branch when it is empty, is selected. The branch filter and
        /// its label are shown only when there is more than one branch to choose.
        /// </summary>
        public void InitialSEttings(Label lblName, Label lblAddress, Label lblPhone, ComboBox cmbBranch, Label lblBranch, string strFormName, bool isAllBranch, string strBranchId)
        {
            try
            {
                BranchSP spBranch = new BranchSP();
                BranchInfo infoBranch = spBranch.BranchView(PublicVariables._branchId);
                lblName.Text = infoBranch.BranchName;
                lblAddress.Text = infoBranch.Address;
                lblPhone.Text = "Phone : " + infoBranch.PhoneNo;

                // A report without a branch filter (rptProfitAndLossDetails) passes no combo: only the heading is set.
                if (cmbBranch == null)
                {
                    return;
                }
                DataTable dtbl = spBranch.BranchViewAllAccordingToPrivilege(strFormName);
                int inBranchCount = dtbl.Rows.Count;
                if (isAllBranch)
                {
                    DataTable dtblAll = new DataTable();
                    dtblAll.Columns.Add("branchId", typeof(string));
                    dtblAll.Columns.Add("branchName", typeof(string));
                    dtblAll.Rows.Add("All", "All");
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        dtblAll.Rows.Add(dr["branchId"].ToString(), dr["branchName"].ToString());
                    }
                    dtbl = dtblAll;
                }
                cmbBranch.DataSource = null;
                // The members are set before the rows so that the branch's value-changed handler
                // (which fills the report's other filters) already reads a branch id.
                cmbBranch.DisplayMember = "branchName";
                cmbBranch.ValueMember = "branchId";
                cmbBranch.DataSource = dtbl;
                SelectValue(cmbBranch, strBranchId != null && strBranchId != "" ? strBranchId : PublicVariables._branchId);
                cmbBranch.Visible = inBranchCount > 1;
                lblBranch.Visible = inBranchCount > 1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RCF1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fills the currency filter with every currency, shown by its symbol, and selects the
        /// branch's own currency.
        /// </summary>
        public void FillCurrencyPRoperToBranch(ComboBox cmbCurrency, string strBranchId)
        {
            try
            {
                CurrencySP spCurrency = new CurrencySP();
                DataTable dtbl = spCurrency.CurrencyViewAll();
                BranchSP spBranch = new BranchSP();
                BranchInfo infoBranch = spBranch.BranchView(strBranchId);
                cmbCurrency.DataSource = null;
                cmbCurrency.DataSource = dtbl;
                cmbCurrency.DisplayMember = "currencySymbol";
                cmbCurrency.ValueMember = "currencyId";
                SelectValue(cmbCurrency, infoBranch.CurrencyId);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RCF2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
    }
}
