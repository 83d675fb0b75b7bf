/*
 * Maintains pay heads, each a named Addition or Deduction with a narration, through a form that
 * pairs an edit area with a searchable grid. The field strPayheadId decides the mode: empty means
 * the next save adds a record, and a value means it updates that record. ClearFunction returns the
 * form to add mode, and FillControlsForEdit switches it to edit mode after a grid double-click.
 * Save and delete ask the user first, write through PayheadSP, then clear the fields and reload
 * the grid so the change shows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Pay Head: the salary components (Addition or Deduction) that the employee's salary
    /// settings and the salary voucher are made of.
    /// </summary>
    partial class frmPayHead : Form
    {
        /// <summary>
        /// The one data-access object that every method on this form goes through.
        /// </summary>
        PayheadSP SPPayhead = new PayheadSP();
        string strPayheadId = "";       // pay head in edit, "" for a new one

        public frmPayHead()
        {
            InitializeComponent();
        }

        public void FillRegister()
        {
            try
            {
                // The trimmed search text is the filter, so an empty box passes "" to the query;
                // txtSearch_TextChanged calls this again on every keystroke.
                dgvRegister.DataSource = SPPayhead.PayheadViewAllBycondition(txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                // A failed query is only reported, and the grid keeps whatever rows it showed
                // before.
                DravitroMessage.Show("PH01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            // Emptying the id is what puts the form back in add mode; the button caption and the
            // Delete button below are set to match.
            strPayheadId = "";
            txtPayHeadName.Text = "";
            // Index 0 is "Addition" only because the Load handler adds both items before its first
            // call here; on an empty list this setter throws ArgumentOutOfRangeException.
            cmbType.SelectedIndex = 0;
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            txtPayHeadName.Focus();
        }

        public void SaveFunction()
        {
            try
            {
                // A name made only of spaces trims to "" and is refused here as well.
                if (txtPayHeadName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter pay head", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtPayHeadName.Focus();
                    return;
                }
                PayheadInfo infoPayhead = new PayheadInfo();
                infoPayhead.PayheadId = strPayheadId;
                infoPayhead.PayheadName = txtPayHeadName.Text.Trim();
                // The stored type is the combo's display text, "Addition" or "Deduction" as added
                // on load.
                infoPayhead.Type = cmbType.Text;
                infoPayhead.Narration = txtNarration.Text.Trim();
                infoPayhead.BranchId = PublicVariables._branchId;
                infoPayhead.Extra1 = "";
                infoPayhead.Extra2 = "";
                // An empty id means add; otherwise the loaded record is updated.
                if (strPayheadId == "")
                {
                    // The duplicate-name check runs only on this add path; an update sends the
                    // name without it.
                    if (SPPayhead.PayHeadCheckExistanceOfName(infoPayhead.PayheadName))
                    {
                        DravitroMessage.Show("Pay head already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtPayHeadName.Focus();
                        return;
                    }
                    // Answering No returns with every field left as typed.
                    if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        return;
                    SPPayhead.PayheadAdd(infoPayhead);
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        return;
                    SPPayhead.PayheadEdit(infoPayhead);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // After either write, clearing first and then reloading leaves the form in add
                // mode with the grid showing the new state.
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PH02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // In add mode there is nothing to delete; the Delete button is disabled then, and
                // Ctrl+D is also gated on that button.
                if (strPayheadId == "")
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // A pay head that is still referenced is kept, and the form stays in edit mode
                    // on it.
                    if (SPPayhead.PayHeadCheckReference(strPayheadId))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPPayhead.PayheadDelete(strPayheadId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PH03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Called from a grid double-click with the value of the dgvcPayheadId cell.
        /// </summary>
        public void FillControlsForEdit(string strId)
        {
            try
            {
                PayheadInfo infoPayhead = SPPayhead.PayheadView(strId);
                // The id returned by PayheadView, not strId, becomes the edit key that the next
                // save uses.
                strPayheadId = infoPayhead.PayheadId;
                txtPayHeadName.Text = infoPayhead.PayheadName;
                // Setting Text selects the matching combo item.
                cmbType.Text = infoPayhead.Type;
                txtNarration.Text = infoPayhead.Narration;
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                txtPayHeadName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PH04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmPayHead_Load(object sender, EventArgs e)
        {
            cmbType.Items.Add("Addition");
            cmbType.Items.Add("Deduction");
            ClearFunction();
            FillRegister();
        }

        private void frmPayHead_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving, so any unsaved field changes are lost.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFunction();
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
            // Each change of the search text queries the data again.
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a column header loads nothing.
            if (e.RowIndex >= 0)
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["dgvcPayheadId"].Value.ToString());
        }
    }
}
