/*
 * Keeps the salesman list: a grid filtered by the search box, and an entry area that is either
 * adding a new record or editing one picked from the grid. isInEditMode and strSalesmanIdToEdit
 * are set together by FillControlsForEdit and reset together by ClearFunction, and SaveOrEdit and
 * DeleteFunction both act on them. When CallFromVoucher opens the form, it stores a callback. A
 * successful add then stores the new id and closes the form, and FormClosing passes that id to the
 * callback.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Salesman master. A salesman is an employee with the salesman designation, kept through
    /// EmployeeSP. The advance payment voucher opens it to add a salesman and gets the saved id
    /// back through DowhenReturningFromSalesmanForm.
    /// </summary>
    partial class frmSalesMan : Form
    {
        EmployeeSP SPEmployee = new EmployeeSP();
        // The advance payment voucher's DowhenReturningFromSalesmanForm.
        Action<string> _doWhenReturning = null;
        /// <summary>
        /// Id of the record loaded for editing. It is empty while adding, and DeleteFunction and
        /// the edit branch of SaveOrEdit use it.
        /// </summary>
        string strSalesmanIdToEdit = "";
        /// <summary>
        /// Set only by a successful add. It is never reset, so FormClosing hands back the last id
        /// added, or empty if none was.
        /// </summary>
        string strIdToReturn = "";
        bool isInEditMode = false;

        public frmSalesMan()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DoWhenComingFromAdvancePayment stands in frmSalesMan.Payroll.cs, beside the advance
        /// payment voucher.
        /// </summary>
        private void CallFromVoucher(Action<string> doWhenReturning)
        {
            // The callback is stored before the form is shown, so any close after this point,
            // including Escape, reports back to the caller.
            try
            {
                _doWhenReturning = doWhenReturning;
                WindowState = FormWindowState.Normal;
                Show();
                Activate();
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region Functions
        public void FillRegister()
        {
            try
            {
                // This runs on every keystroke through txtSearch_TextChanged, so each character
                // re-queries the register. The trimmed text means "  ab " searches for "ab".
                dgvRegister.DataSource = SPEmployee.SalesmanViewAllByCondition(txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            // Leaving edit mode here is what makes the next save an add: SaveOrEdit branches only
            // on isInEditMode, not on the button text.
            isInEditMode = false;
            strSalesmanIdToEdit = "";
            txtCode.Text = "";
            txtName.Text = "";
            txtAddress.Text = "";
            txtNarration.Text = "";
            txtPhoneNo.Text = "";
            txtMobileNo.Text = "";
            txtEmail.Text = "";
            cbxActive.Checked = true;
            btnSave.Text = "Save";
            btnClear.Text = "Clear";
            btnDelete.Enabled = false;
            txtCode.Focus();
        }

        public void FillControlsForEdit(string strEmployeeId)
        {
            try
            {
                // The id is stored only after EmployeeView returns. If the lookup throws, the
                // catch leaves the previous mode and id untouched.
                EmployeeInfo infoEmployee = SPEmployee.EmployeeView(strEmployeeId);
                strSalesmanIdToEdit = strEmployeeId;
                txtCode.Text = infoEmployee.EmployeeCode;
                txtName.Text = infoEmployee.EmployeeName;
                txtAddress.Text = infoEmployee.Address;
                txtNarration.Text = infoEmployee.Narration;
                txtPhoneNo.Text = infoEmployee.PhoneNo;
                txtMobileNo.Text = infoEmployee.MobileNo;
                txtEmail.Text = infoEmployee.Email;
                cbxActive.Checked = infoEmployee.Active;
                isInEditMode = true;
                btnSave.Text = "Update";
                btnClear.Text = "New";
                btnDelete.Enabled = true;
                txtCode.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SaveOrEdit()
        {
            try
            {
                // Code and name are the only required fields. Text made only of spaces counts as
                // empty because of Trim.
                if (txtCode.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter code", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCode.Focus();
                    return;
                }
                if (txtName.Text.Trim() == "")
                {
                    DravitroMessage.Show("Enter name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtName.Focus();
                    return;
                }
                EmployeeInfo infoEmployee = new EmployeeInfo();
                if (isInEditMode)
                {
                    // When editing, the stored record is loaded so that fields this screen never
                    // shows keep their saved values. These include date of birth, gender,
                    // qualification and the other fields filled only when adding.
                    infoEmployee = SPEmployee.EmployeeView(strSalesmanIdToEdit);
                }
                // When adding, the flag is always true, so the code is checked for duplicates.
                // When editing, the check runs only if the code differs from the stored one. For
                // example, keeping "S01" on the record that already has "S01" skips the check, so
                // the record is not rejected as a duplicate of itself.
                bool isCodeChanged = !isInEditMode || infoEmployee.EmployeeCode != txtCode.Text.Trim();
                if (isCodeChanged && SPEmployee.EmployeeCheckExistanceOfCode(txtCode.Text.Trim()))
                {
                    DravitroMessage.Show("Code already exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtCode.Focus();
                    return;
                }
                infoEmployee.EmployeeCode = txtCode.Text.Trim();
                infoEmployee.EmployeeName = txtName.Text.Trim();
                // The designation is looked up on every save, so both adds and edits leave the
                // record tagged with the salesman designation.
                infoEmployee.DesignationId = SPEmployee.SalesManGetDesignationId();
                infoEmployee.Address = txtAddress.Text.Trim();
                infoEmployee.PhoneNo = txtPhoneNo.Text.Trim();
                infoEmployee.MobileNo = txtMobileNo.Text.Trim();
                infoEmployee.Email = txtEmail.Text.Trim();
                infoEmployee.Active = cbxActive.Checked;
                infoEmployee.Narration = txtNarration.Text.Trim();
                infoEmployee.BranchId = PublicVariables._branchId;
                infoEmployee.Extra1 = "";
                infoEmployee.Extra2 = "";
                if (!isInEditMode)
                {
                    // A new employee record needs the fields that only the full employee form
                    // fills. Dates default to the current working date and text fields to empty.
                    infoEmployee.Dob = PublicVariables._currentDate;
                    infoEmployee.JoiningDate = PublicVariables._currentDate;
                    infoEmployee.TerminationDate = PublicVariables._currentDate;
                    infoEmployee.MeritalStatus = "";
                    infoEmployee.Gender = "";
                    infoEmployee.Qualification = "";
                    infoEmployee.BloodGroup = "";
                    string strId = SPEmployee.EmployeeAdd(infoEmployee);
                    // An empty id gives no message and no return to the caller. The code then
                    // falls through to clear and refill, so the form stays open.
                    if (strId != "")
                    {
                        DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        strIdToReturn = strId;
                        // When the form was opened from a voucher, it closes instead of clearing.
                        // Closing raises FormClosing, which hands the new id back.
                        if (_doWhenReturning != null)
                        {
                            Close();
                            return;
                        }
                    }
                }
                else
                {
                    infoEmployee.EmployeeId = strSalesmanIdToEdit;
                    SPEmployee.SalesmanEdit(infoEmployee);
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // Clearing after either branch ends edit mode. A second Ctrl+S then adds a new
                // record rather than overwriting the one just updated.
                ClearFunction();
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void DeleteFunction()
        {
            try
            {
                if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question) == DravitroMessage.Result.Yes)
                {
                    // The reference check runs before the delete. A salesman used elsewhere is
                    // refused, and the entry area keeps the record loaded.
                    if (SPEmployee.EmployeeCheckReference(strSalesmanIdToEdit))
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        return;
                    }
                    SPEmployee.EmployeeDelete(strSalesmanIdToEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    ClearFunction();
                    FillRegister();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("SM05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Events
        private void frmSalesMan_Load(object sender, EventArgs e)
        {
            ClearFunction();
            FillRegister();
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
            // A row index of -1 means the click was on the header row, which has no employeeId
            // cell.
            if (e.RowIndex >= 0)
            {
                FillControlsForEdit(dgvRegister.Rows[e.RowIndex].Cells["employeeId"].Value.ToString());
            }
        }

        private void frmSalesMan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.S)
            {
                SaveOrEdit();
            }
        }

        private void frmSalesMan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close: Escape, the Close button, or after an add from a voucher.
            // The callback receives an empty string unless an add succeeded.
            if (_doWhenReturning != null)
            {
                _doWhenReturning(strIdToReturn);
            }
        }
        #endregion
    }
}
