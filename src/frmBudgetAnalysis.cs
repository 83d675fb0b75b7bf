/*
 * Shows, for a chosen budget period, each ledger's allocation beside its actual postings and the
 * variance, with column totals below. Load fills the period combo and then the grid. After that,
 * each change of selection refills the grid from the allocation rows of the selected period.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Budget Analysis: for a budget period, each ledger's allocation beside what was posted to it
    /// in the period, and the variance (budget less actual).
    /// </summary>
    partial class frmBudgetAnalysis : Form
    {
        /// <summary>
        /// Binding the combo's DataSource can raise SelectedIndexChanged before ValueMember is set.
        /// While this flag is false the handler skips FillGrid, and Load calls FillGrid once after
        /// the binding.
        /// </summary>
        bool isLoaded = false;

        public frmBudgetAnalysis()
        {
            InitializeComponent();
        }

        public void FillPeriod()
        {
            try
            {
                DataTable dtblPeriod = new BudgetPeriodSP().BudgetPeriodViewAll();
                cmbPeriod.DataSource = dtblPeriod;
                cmbPeriod.ValueMember = "periodId";
                cmbPeriod.DisplayMember = "period";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BA01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                decimal dcBudget = 0, dcActual = 0;
                DataTable dtbl = new DataTable();
                // With no period selected, the empty table clears the grid and all three totals
                // show 0.00.
                if (cmbPeriod.SelectedValue != null)
                {
                    dtbl = new BudgetAllocationSP().BudgetAllocationViewAll(cmbPeriod.SelectedValue.ToString());
                }
                dgvAnalysis.DataSource = dtbl;
                foreach (DataRow dr in dtbl.Rows)
                {
                    // The totals read the amount and actual columns of each row. The variance
                    // total is budget less actual: budget 500 and actual 320 give 180.00, and
                    // overspending gives a negative value.
                    dcBudget += decimal.Parse(dr["amount"].ToString());
                    dcActual += decimal.Parse(dr["actual"].ToString());
                }
                lblBudgetTotal.Text = dcBudget.ToString("0.00");
                lblActualTotal.Text = dcActual.ToString("0.00");
                lblVarianceTotal.Text = (dcBudget - dcActual).ToString("0.00");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BA02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmBudgetAnalysis_Load(object sender, EventArgs e)
        {
            FillPeriod();
            isLoaded = true;
            FillGrid();
        }

        private void frmBudgetAnalysis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void cmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoaded)
                FillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
