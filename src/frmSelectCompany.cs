/*
 * Loads company rows into a read-only grid on Load. Select, a double-click on a data row, or Enter
 * in the grid all funnel through btnSelect_Click into SelectCompany. That method rewrites the
 * shared PublicVariables session for the chosen company, resets the main MDI window's menus, and
 * replaces any open login form with a new one before closing. Load and select errors are caught
 * and shown with the SC1 and SC2 prefixes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Lists the companies on record. The chosen company becomes the session's company and the
    /// login form opens for it; its menus are enabled by the login.
    /// </summary>
    internal partial class frmSelectCompany : Form
    {
        public frmSelectCompany()
        {
            InitializeComponent();
        }

        #region Private methods
        /// <summary>
        /// Only the two designer columns show, bound by the names companyId and companyName;
        /// companyId stays hidden but is the cell SelectCompany reads.
        /// </summary>
        private void FillGrid()
        {
            PrimaryDBSP primaryDBSP = new PrimaryDBSP();
            DataTable dtbl = primaryDBSP.CompanyPathViewAll();
            dgvCompany.AutoGenerateColumns = false;
            dgvCompany.DataSource = dtbl;
        }

        private void SelectCompany()
        {
            if (dgvCompany.CurrentRow == null)
            {
                DravitroMessage.Show("Select a company", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return;
            }
            PublicVariables._companyId = dgvCompany.CurrentRow.Cells["companyId"].Value.ToString();
            // Switching company resets the branch to "1" and clears the user and year, so
            // frmSelectBranch afterwards only changes the title until a user id is set again.
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "";
            PublicVariables._yearId = "";
            MDIValtaTra.MDIObj.DisableMenuItems();
            MDIValtaTra.MDIObj.EnableSelectBranch();
            // A login left open by Logout gives way to the chosen company's login.
            frmUserLogin frmOpenLogin = Application.OpenForms["frmUserLogin"] as frmUserLogin;
            if (frmOpenLogin != null) frmOpenLogin.Close();
            // The new login is an MDI child of the main window; this form closes only after the
            // login is shown, so any earlier exception keeps the selector open with the SC2
            // message.
            frmUserLogin frmLogin = new frmUserLogin();
            frmLogin.MdiParent = MDIValtaTra.MDIObj;
            frmLogin.Show();
            this.Close();
        }
        #endregion

        #region Events
        private void frmSelectCompany_Load(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SC1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("SC2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvCompany_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so header double-clicks do nothing.
            if (e.RowIndex >= 0)
            {
                btnSelect_Click(sender, e);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmSelectCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter && dgvCompany.Focused)
            {
                e.Handled = true;
                btnSelect_Click(sender, e);
            }
        }
        #endregion
    }
}
