/*
 * Keeps the list of designations in one form: the grid shows them filtered by the search box,
 * double-clicking a row loads it for editing, and Save, Delete and Clear act on whatever the
 * fields hold. strDesignationId sets the mode. When it is empty, Save adds a designation;
 * otherwise Save updates and Delete is allowed. When the form is opened through
 * DoWhenComingFromEmployee, a successful save closes it, and the closing handler passes the saved
 * id to the employee form. Every method that calls DesignationSP catches exceptions and shows them
 * with its own message code.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Designation: name, leave days a month and the advance limit (percentage of the salary) of
    /// an employee's post. frmEmployeeCreation opens it with DoWhenComingFromEmployee and gets
    /// the saved designation back when it closes.
    /// </summary>
    partial class frmDesignation : Form
    {
        /// <summary>
        /// One instance serves every query, add, edit, delete and check in the form; as a field
        /// initializer it exists before the constructor body and Load run.
        /// </summary>
        DesignationSP SPDesignation = new DesignationSP();
        /// <summary>
        /// Non-null only from DoWhenComingFromEmployee until the closing handler clears it;
        /// SaveFunction reads it to choose between closing the form and resetting it.
        /// </summary>
        frmEmployeeCreation frmEmployee = null;     // set when opened from the employee form
        /// <summary>
        /// Set only by FillControlsForEdit and cleared by ClearFunction; SaveFunction reads it to
        /// choose add or update, and DeleteFunction does nothing while it is empty.
        /// </summary>
        string strDesignationId = "";               // designation in edit, "" for a new one
        /// <summary>
        /// Stays "" until a save succeeds, so closing without saving hands "" back to the employee
        /// form; after an update it holds the edited id itself.
        /// </summary>
        string strIdToEmployee = "";                // designation handed back to the employee form

        public frmDesignation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened from the employee form: on closing, that form is enabled again and takes the
        /// designation saved here.
        /// </summary>
        public void DoWhenComingFromEmployee(frmEmployeeCreation frm)
        {
            try
            {
                // Stored before Show so the form is tied to its caller before the user can save
                // anything.
                frmEmployee = frm;
                Show();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillRegister()
        {
            try
            {
                // The trimmed search text goes to the query, and txtSearch_TextChanged calls this
                // on every change, so each keystroke reloads the grid.
                dgvRegister.DataSource = SPDesignation.DesignationViewAllByCondition(txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            // An empty id returns the form to add mode: the next save calls DesignationAdd and
            // DeleteFunction returns at once.
            strDesignationId = "";
            txtDesignationName.Text = "";
            // The numeric boxes restart at "0"; SaveFunction would also read a blank box as 0.
            txtLeaveDays.Text = "0";
            txtAdvancePercentage.Text = "0";
            txtNarration.Text = "";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            txtDesignationName.Focus();
        }

        public void SaveFunction()
        {
            try
            {
                int inLeaveDays;
                decimal dcAdvancePercentage;
                if (txtDesignationName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter designation", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDesignationName.Focus();
                    return;
                }
                // A blank box counts as 0; any text that is not a whole number, such as "2.5", is
                // refused here.
                if (!int.TryParse(txtLeaveDays.Text.Trim() == "" ? "0" : txtLeaveDays.Text.Trim(), out inLeaveDays))
                {
                    DravitroMessage.Show("Enter leave days", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtLeaveDays.Focus();
                    return;
                }
                // A blank box counts as 0 again; the text must parse as a decimal and be at most
                // 100, so "100" passes while "100.5" and "150" are refused.
                if (!decimal.TryParse(txtAdvancePercentage.Text.Trim() == "" ? "0" : txtAdvancePercentage.Text.Trim(), out dcAdvancePercentage) || dcAdvancePercentage > 100)
                {
                    DravitroMessage.Show("Enter advance percentage", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtAdvancePercentage.Focus();
                    return;
                }
                DesignationInfo infoDesignation = new DesignationInfo();
                infoDesignation.DesignationId = strDesignationId;
                infoDesignation.DesignationName = txtDesignationName.Text.Trim();
                infoDesignation.LeaveDays = inLeaveDays;
                infoDesignation.AdvancePercentage = dcAdvancePercentage;
                infoDesignation.Narration = txtNarration.Text.Trim();
                infoDesignation.BranchId = PublicVariables._branchId;
                infoDesignation.Extra1 = "";
                infoDesignation.Extra2 = "";
                // Only a new designation is checked for a name already in use; an update saves the
                // name as typed.
                if (strDesignationId == "")
                {
                    if (SPDesignation.DesignationCheckExistanceOfName(infoDesignation.DesignationName))
                    {
                        DravitroMessage.Show("Designation already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtDesignationName.Focus();
                        return;
                    }
                    if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        return;
                    // The value DesignationAdd returns is kept as the id to hand back to the
                    // employee form.
                    strIdToEmployee = SPDesignation.DesignationAdd(infoDesignation);
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                        return;
                    SPDesignation.DesignationEdit(infoDesignation);
                    strIdToEmployee = strDesignationId;
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // When opened from the employee form, Close runs frmDesignation_FormClosing, which
                // passes strIdToEmployee back, so the fields are not reset and the grid is not
                // reloaded.
                if (frmEmployee != null)
                {
                    Close();
                    return;
                }
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                // Nothing is loaded for edit, so there is nothing to delete; Ctrl+D is also
                // blocked while the Delete button is disabled.
                if (strDesignationId == "")
                    return;
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // Checked only after the user confirms; a designation that is still referenced
                    // stays loaded in the form.
                    if (SPDesignation.DesignationCheckReference(strDesignationId))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPDesignation.DesignationDelete(strDesignationId);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillControlsForEdit(string strId)
        {
            try
            {
                DesignationInfo infoDesignation = SPDesignation.DesignationView(strId);
                // The id comes from the loaded record, not from strId, and together with the
                // button changes below it switches the form to update mode.
                strDesignationId = infoDesignation.DesignationId;
                txtDesignationName.Text = infoDesignation.DesignationName;
                txtLeaveDays.Text = infoDesignation.LeaveDays.ToString();
                txtAdvancePercentage.Text = infoDesignation.AdvancePercentage.ToString();
                txtNarration.Text = infoDesignation.Narration;
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                txtDesignationName.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DS05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmDesignation_Load(object sender, EventArgs e)
        {
            ClearFunction();
            FillRegister();
        }

        private void frmDesignation_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form, which still triggers the hand-back to the employee form;
            // Ctrl+S saves, and Ctrl+D deletes only while a designation is loaded.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.Control && e.KeyCode == Keys.S)
                SaveFunction();
            else if (e.Control && e.KeyCode == Keys.D && btnDelete.Enabled)
                DeleteFunction();
        }

        private void frmDesignation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (frmEmployee != null)
            {
                // Runs on every close while the form was opened from the employee form, whether or
                // not anything was saved; clearing the reference afterwards makes a later close
                // skip the call.
                frmEmployee.DoWhenReturningFromDesignation(strIdToEmployee);
                frmEmployee = null;
            }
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
            FillRegister();
        }

        private void dgvRegister_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking the header is ignored; the
            // id is read from the dgvcDesignationId cell.
            if (e.RowIndex >= 0)
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["dgvcDesignationId"].Value.ToString());
        }
    }
}
