/*
 * Maintains account groups through one form. On load, the Under combo gets every group plus a
 * Primary row at index 0, the entry fields are reset, and the register grid is filled.
 * Double-clicking a register row loads that group through FillControlsForEdit, which sets
 * strGroupIdToEdit and isInEditMode. SaveOrEdit and DeleteFunction read those two fields to choose
 * between add and edit, and to know which group to delete. After a save or delete, the combo, the
 * fields and the grid are refreshed in that order, and each public method reports its own
 * exceptions with its own code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Account group master. A group stands under another group (or is primary); a sub-group
    /// takes the nature of the group above it, a primary group has its own. The fixed groups of
    /// a new company can be seen but not changed or deleted.
    /// </summary>
    partial class frmAccountGroup : Form
    {
        AccountGroupSP SPAccountGroup = new AccountGroupSP();
        /// <summary>
        /// Id of the group loaded for edit, empty while a new group is entered; it is the id passed
        /// to the duplicate-name check, the reference check and the delete.
        /// </summary>
        string strGroupIdToEdit = "";
        /// <summary>
        /// True only from FillControlsForEdit until the next ClearFunction; it picks edit over add
        /// in SaveOrEdit and turns on the self-parent check.
        /// </summary>
        bool isInEditMode = false;

        public frmAccountGroup()
        {
            InitializeComponent();
        }

        public void FillUnderCombo()
        {
            try
            {
                DataTable dtbl = SPAccountGroup.AccountGroupViewAll();
                // The Primary row gets id "0" and goes in at index 0, so SelectedIndex 0 means no
                // parent; ClearFunction and cmbUnder_SelectedIndexChanged both rely on that
                // position.
                DataRow dr = dtbl.NewRow();
                dr["groupId"] = "0";
                dr["accountGroupName"] = "Primary";
                dtbl.Rows.InsertAt(dr, 0);
                cmbUnder.DataSource = dtbl;
                cmbUnder.ValueMember = "groupId";
                cmbUnder.DisplayMember = "accountGroupName";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AG01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                DataTable dtbl = SPAccountGroup.AccountGroupViewAll();
                if (txtSearch.Text.Trim() != "")
                {
                    // Quotes are doubled so a typed ' stays inside the filter literal, and the
                    // trailing % makes this a prefix match: "Ca" keeps "Cash" but not "Petty
                    // Cash".
                    dtbl.DefaultView.RowFilter = "accountGroupName LIKE '" + txtSearch.Text.Trim().Replace("'", "''") + "%'";
                }
                // With an empty search no filter is set, so every group is shown.
                dgvRegister.DataSource = dtbl.DefaultView;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AG02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            isInEditMode = false;
            strGroupIdToEdit = "";
            txtGroupName.Text = "";
            // Index 0 is the Primary row, so FillUnderCombo must already have filled the combo;
            // cmbNature index 0 is the first nature added in the Load handler.
            cmbUnder.SelectedIndex = 0;
            cmbNature.SelectedIndex = 0;
            cbxAffectGrossProfit.Checked = false;
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnSave.Enabled = true;
            // Delete stays off until a group that is not a fixed one is loaded for edit.
            btnDelete.Enabled = false;
            txtGroupName.Focus();
        }

        public void FillControlsForEdit(string strGroupId)
        {
            try
            {
                AccountGroupInfo infoAccountGroup = SPAccountGroup.AccountGroupViewForEdit(strGroupId);
                strGroupIdToEdit = strGroupId;
                txtGroupName.Text = infoAccountGroup.AccountGroupName;
                // Setting the parent can raise cmbUnder_SelectedIndexChanged, which copies the
                // parent's nature, so the stored nature is written only after it.
                cmbUnder.SelectedValue = infoAccountGroup.GroupUnder;
                cmbNature.Text = infoAccountGroup.Nature;
                cbxAffectGrossProfit.Checked = infoAccountGroup.AffectGrossProfit;
                txtNarration.Text = infoAccountGroup.Narration;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                // The fixed groups stay as they are.
                btnSave.Enabled = !infoAccountGroup.IsDefault;
                btnDelete.Enabled = !infoAccountGroup.IsDefault;
                txtGroupName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AG03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                if (txtGroupName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter group name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtGroupName.Focus();
                    return;
                }
                // Only a group loaded for edit has an id that the chosen parent could match; a new
                // group has none yet.
                if (isInEditMode && cmbUnder.SelectedValue != null && cmbUnder.SelectedValue.ToString() == strGroupIdToEdit)
                {
                    DravitroMessage.Show("A group cannot stand under itself", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbUnder.Focus();
                    return;
                }
                if (SPAccountGroup.AccountGroupCheckExistanceOfName(txtGroupName.Text.Trim(), strGroupIdToEdit))
                {
                    DravitroMessage.Show("Group name already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtGroupName.Focus();
                    return;
                }
                AccountGroupInfo infoAccountGroup = new AccountGroupInfo();
                infoAccountGroup.GroupId = strGroupIdToEdit;
                infoAccountGroup.AccountGroupName = txtGroupName.Text.Trim();
                // A missing selection falls back to "0", the same id as the Primary row.
                infoAccountGroup.GroupUnder = cmbUnder.SelectedValue == null ? "0" : cmbUnder.SelectedValue.ToString();
                // For a sub-group this text holds the parent's nature, copied in by the Under
                // combo's selection handler.
                infoAccountGroup.Nature = cmbNature.Text;
                infoAccountGroup.AffectGrossProfit = cbxAffectGrossProfit.Checked;
                infoAccountGroup.Narration = txtNarration.Text.Trim();
                infoAccountGroup.Extra1 = "";
                infoAccountGroup.Extra2 = "";
                if (!isInEditMode)
                {
                    // A non-empty returned string counts as success; the refresh below runs
                    // whether or not the message is shown.
                    if (SPAccountGroup.AccountGroupAdd(infoAccountGroup) != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
                else
                {
                    SPAccountGroup.AccountGroupEdit(infoAccountGroup);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // The combo is refilled first so a new or renamed group shows up as a parent
                // choice, and so ClearFunction can select its index 0.
                FillUnderCombo();
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AG04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // If any ledger still refers to this group, nothing is deleted and the group
                    // stays loaded in the form.
                    if (new AccountLedgerSP().AccountLEdgerCheckReference(strGroupIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPAccountGroup.AccountGroupDelete(strGroupIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    FillUnderCombo();
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("AG05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmAccountGroup_Load(object sender, EventArgs e)
        {
            // The natures must be added before ClearFunction selects cmbNature index 0, and
            // FillUnderCombo must run before it for the same reason.
            cmbNature.Items.AddRange(new object[] { "Assets", "Liabilities", "Income", "Expenses" });
            FillUnderCombo();
            ClearFunction();
            FillRegister();
        }

        /// <summary>
        /// Only a primary group chooses its nature.
        /// </summary>
        private void cmbUnder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the Primary row and -1 is no selection; picking a row at index 2 disables
            // nature and copies that row's "nature" column, while the gross-profit box keeps its
            // checked state.
            bool isPrimary = cmbUnder.SelectedIndex <= 0;
            cmbNature.Enabled = isPrimary;
            cbxAffectGrossProfit.Enabled = isPrimary;
            // The type check skips the case where SelectedItem is not a bound data row.
            if (!isPrimary && cmbUnder.SelectedItem is DataRowView)
            {
                cmbNature.Text = ((DataRowView)cmbUnder.SelectedItem)["nature"].ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveOrEdit();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearFunction();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteFunction();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, which holds no group.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["groupId"].Value.ToString());
            }
        }

        private void frmAccountGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S && btnSave.Enabled)
            {
                SaveOrEdit();
            }
        }
    }
}
