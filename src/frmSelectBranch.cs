/*
 * Loads branch rows into a read-only grid on Load. Select, a double-click on a data row, or Enter
 * in the grid all funnel through btnSelect_Click into SelectCompany, so they share one error path;
 * Load errors are caught separately. SelectCompany stores the current row's hidden id in
 * PublicVariables._branchId, and the shared _currentUserId decides what the main MDI window is
 * told before the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Lists the branches of the company. The chosen branch becomes the session's branch; with a
    /// user logged in its menus are enabled at once, otherwise the title shows it until login.
    /// </summary>
    internal partial class frmSelectBranch : Form
    {
        public frmSelectBranch()
        {
            InitializeComponent();
        }

        #region Private methods
        /// <summary>
        /// With AutoGenerateColumns off, only the two designer columns show, bound to the table by
        /// the names branchId and branchName.
        /// </summary>
        private void FillGrid()
        {
            BranchSP branchSp = new BranchSP();
            DataTable dtbl = branchSp.BranchViewAll("");
            dgvBranch.AutoGenerateColumns = false;
            dgvBranch.DataSource = dtbl;
        }

        private void SelectCompany()
        {
            // CurrentRow is null when the grid has no rows, for example after FillGrid failed on
            // Load.
            if (dgvBranch.CurrentRow == null)
            {
                DravitroMessage.Show("Select a branch", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return;
            }
            // The id is read from the hidden branchId column by name, so that column must stay in
            // the grid even though it is not visible.
            PublicVariables._branchId = dgvBranch.CurrentRow.Cells["branchId"].Value.ToString();
            if (PublicVariables._currentUserId != null && PublicVariables._currentUserId != "")
            {
                MDIValtaTra.MDIObj.EnableMenuItems(PublicVariables._branchId);
            }
            else
            {
                MDIValtaTra.MDIObj.ChangeMDIText(PublicVariables._branchId);
            }
            // Closing comes last, so an exception above leaves the form open and shows the SB2
            // message.
            this.Close();
        }
        #endregion

        #region Events
        private void frmSelectBranch_Load(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                SelectCompany();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvBranch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                btnSelect_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSelectBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && dgvBranch.Focused)
            {
                // Enter is acted on only while the grid has focus, so Enter on a button is left to
                // that button.
                e.Handled = true;
                btnSelect_Click(sender, e);
            }
        }
        #endregion
    }
}
