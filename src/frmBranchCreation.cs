/*
 * A Windows form that adds, edits and deletes branch records through BranchSP. ClearFunction puts
 * the form in add mode and reloads the grid. Double-clicking a grid row loads that branch through
 * FillControlsForEdit and switches the form to update mode. strBranchIdForEdit holds the mode, and
 * SaveOrEdit and DeleteBranch both read it. Each successful save or delete ends with
 * ClearFunction, so the grid is refreshed and the form is back in add mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Creates, edits and deletes the branches of the company. Branch 1 is the main branch made
    /// with the company; it is edited through the company form and cannot be deleted here.
    /// </summary>
    internal partial class frmBranchCreation : Form
    {
        #region Variables
        /// <summary>
        /// Id of the branch loaded for editing; an empty string means add mode. FillControlsForEdit
        /// sets it, and ClearFunction resets it.
        /// </summary>
        private string strBranchIdForEdit = "";
        private readonly BranchSP branchSp = new BranchSP();
        #endregion

        public frmBranchCreation()
        {
            InitializeComponent();
        }

        #region Private methods
        /// <summary>
        /// Resets the form to add mode: it clears the id and inputs, relabels Save, disables Delete
        /// and reloads the grid. Errors are shown with the BC1 prefix instead of being passed to
        /// callers such as Load.
        /// </summary>
        private void ClearFunction()
        {
            try
            {
                strBranchIdForEdit = "";
                txtBranchName.Clear();
                txtAddress.Clear();
                txtPhoneNo.Clear();
                txtMobile.Clear();
                txtEmail.Clear();
                btnSave.Text = "Save";
                btnDelete.Enabled = false;
                FillGrid();
                txtBranchName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void FillGrid()
        {
            // The empty argument is passed to the view call for the full branch list. With
            // AutoGenerateColumns off, only the grid's own columns appear, including the branchId
            // cell read on double-click.
            DataTable dtbl = branchSp.BranchViewAll("");
            dgvBranch.AutoGenerateColumns = false;
            dgvBranch.DataSource = dtbl;
        }

        private void FillControlsForEdit(string branchId)
        {
            // The branch is read again from storage rather than from the grid row, so the form
            // shows the stored values.
            BranchInfo branchInfo = branchSp.BranchView(branchId);
            strBranchIdForEdit = branchInfo.BranchId;
            txtBranchName.Text = branchInfo.BranchName;
            txtAddress.Text = branchInfo.Address;
            txtPhoneNo.Text = branchInfo.PhoneNo;
            txtMobile.Text = branchInfo.Mobile;
            txtEmail.Text = branchInfo.Email;
            btnSave.Text = "Update";
            // Delete stays disabled for the main branch. DeleteBranch does not test this flag
            // itself, which is why the Ctrl+D shortcut checks btnDelete.Enabled.
            btnDelete.Enabled = !branchInfo.MainBranch;
            txtBranchName.Focus();
        }

        private void SaveOrEdit()
        {
            if (txtBranchName.Text.Trim() == "")
            {
                DravitroMessage.Show("Enter branch name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtBranchName.Focus();
                return;
            }
            // When editing, the stored record is loaded first, so fields not on the form keep
            // their values after the update.
            BranchInfo branchInfo = strBranchIdForEdit == "" ? new BranchInfo() : branchSp.BranchView(strBranchIdForEdit);
            // The duplicate check runs only when the trimmed name differs from the loaded one, so
            // re-saving a branch under its own name passes. For example, renaming North to South
            // is refused if South already exists.
            if (branchInfo.BranchName != txtBranchName.Text.Trim() && branchSp.CheckExistanceOfBranchName(txtBranchName.Text.Trim(), false))
            {
                DravitroMessage.Show("Branch name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                txtBranchName.Focus();
                return;
            }
            branchInfo.BranchName = txtBranchName.Text.Trim();
            branchInfo.Address = txtAddress.Text.Trim();
            branchInfo.PhoneNo = txtPhoneNo.Text.Trim();
            branchInfo.Mobile = txtMobile.Text.Trim();
            branchInfo.Email = txtEmail.Text.Trim();
            if (strBranchIdForEdit == "")
            {
                // A new branch gets the currency and date from PublicVariables, blanks for the
                // other fields, and MainBranch false. Because of that flag, Delete is enabled when
                // the branch is later loaded.
                branchInfo.BranchId = "";
                branchInfo.CurrencyId = PublicVariables._currencyId;
                branchInfo.Fax = "";
                branchInfo.Web = "";
                branchInfo.TinNo = "";
                branchInfo.CstNo = "";
                branchInfo.PanNo = "";
                branchInfo.StartDate = PublicVariables._currentDate;
                branchInfo.Extra2 = "";
                branchInfo.MainBranch = false;
                // Only a non-empty result from BranchAdd shows the success message. The form is
                // cleared either way.
                if (branchSp.BranchAdd(branchInfo) != "")
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            else
            {
                branchSp.BranchEdit(branchInfo);
                DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            ClearFunction();
        }

        private void DeleteBranch()
        {
            // In add mode there is nothing to delete, so the method returns quietly.
            if (strBranchIdForEdit == "")
            {
                return;
            }
            // The confirmation prompt appears only when the message box setting is on. Otherwise
            // deletion goes ahead without asking.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.No)
                {
                    return;
                }
            }
            // The branch the session is working in cannot be removed, even when it is not the main
            // branch. This check runs after confirmation, so the user may answer Yes and still be
            // refused.
            if (strBranchIdForEdit == PublicVariables._branchId)
            {
                DravitroMessage.Show("Cannot delete the branch in use", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return;
            }
            branchSp.BranchDelete(strBranchIdForEdit);
            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            ClearFunction();
        }
        #endregion

        #region Events
        private void frmBranchCreation_Load(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOrEdit();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteBranch();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvBranch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report RowIndex -1; they are skipped so that Rows is not indexed
                // with a negative value.
                if (e.RowIndex >= 0)
                {
                    FillControlsForEdit(dgvBranch.Rows[e.RowIndex].Cells["branchId"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BC4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmBranchCreation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave_Click(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
            {
                btnDelete_Click(sender, e);
            }
        }
        #endregion
    }
}
