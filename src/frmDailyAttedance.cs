/*
 * Records one day's attendance for the employees of a designation in a grid, where each row takes
 * a status of A, P or H and a narration. Choosing a date or a designation runs
 * txtDate_TextChanged. That handler checks AttendanceMasterSP for a master record on the date,
 * sets save or update mode, and calls FillGrid. While isWorkIndexChange is on, each cell change
 * marks the row's check cell with x when its status is empty and then recounts the totals. Saving
 * goes through SaveFunction, CheckGrid and SaveOrEdit, and ClearFunction then resets the form.
 */
namespace ValtaTra
{
    #region NameSpaces
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    #endregion

    /// <summary>
    /// Form whose handlers share the mode flags and the grid's check column. Enter moves focus
    /// forward from designation to date, employee code, grid and narration. Backspace moves from
    /// each field or button back to the one before it.
    /// </summary>
    internal class frmDailyAttedance : System.Windows.Forms.Form
    {
        #region Constructor
        /// <summary>
        /// Only builds the controls; data is first loaded by the Load handler through
        /// ClearFunction.
        /// </summary>
        public frmDailyAttedance()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Editing textbox of the grid cell being edited, captured in
        /// dgvMaster_EditingControlShowing so the status key filter can be attached to it.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;

        #region Button events
        /// <summary>
        /// Any exception escaping SaveFunction is shown with the DA22 prefix; every catch in this
        /// form uses its own DA code, so a message tells which method failed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// The Refresh button resets date, grid, totals and the designation list through
        /// ClearFunction, dropping unsaved grid edits.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// DeleteFunction does nothing unless the form is in update mode with a loaded master id.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {

            try
            {
                DeleteFunction();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {

            try
            {
                // When SettingsInfo._messageBox is set, closing asks for confirmation first;
                // otherwise the form closes at once, the same rule the Escape key follows.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        Close();
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region KeyDown events
        private void cmbDesignation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Enter moves on to the date box with the caret at the start and nothing selected.
                if (e.KeyCode == Keys.Enter)
                {

                    txtDate.Focus();
                    txtDate.SelectionStart = 0;
                    txtDate.SelectionLength = 0;


                }
                else
                {
                    // Space sends F4, which opens the combo's drop-down list.
                    if (e.KeyCode == Keys.Space)
                    {
                        SendKeys.Send("{F4}");
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }
        private void txtDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    txtEmployeeCode.Focus();
                    txtEmployeeCode.SelectionStart = 0;
                    txtEmployeeCode.SelectionLength = 0;

                }
                else
                {
                    if (e.KeyCode == Keys.Back)
                    {
                        // Backspace goes back to the designation combo only when the box is empty
                        // or the caret is already at position 0, so deleting inside the text still
                        // works.
                        if (txtDate.Text == "" || txtDate.SelectionStart == 0)
                        {
                            cmbDesignation.Focus();
                            cmbDesignation.SelectionStart = 0;
                            cmbDesignation.SelectionLength = 0;


                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtEmployeeCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {

                    // Enter jumps into the grid at the first row whose employeeName cell is
                    // visible, which skips rows that SearchFunction has hidden, and makes that
                    // cell current.
                    for (int row = 0; row < dgvMaster.Rows.Count; row++)
                    {
                        if (dgvMaster.Rows[row].Cells["employeeName"].Visible == true)
                        {
                            dgvMaster.Focus();
                            dgvMaster.Rows[row].Cells["employeeName"].Selected = true;
                            dgvMaster.CurrentCell = dgvMaster.Rows[row].Cells["employeeName"];
                            break;
                        }
                    }

                }
                else
                {
                    if (e.KeyCode == Keys.Back)
                    {
                        // As in the date box, Backspace only leaves when the code box is empty or
                        // the caret sits at position 0.
                        if (txtEmployeeCode.Text == "" || txtEmployeeCode.SelectionStart == 0)
                        {
                            txtDate.Focus();
                            txtDate.SelectionStart = 0;
                            txtDate.SelectionLength = 0;


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // Backspace at the start of the narration returns to the narration cell of the
                    // grid's last row, the empty row kept for new entries; selecting it and making
                    // it current puts keyboard focus there.
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvMaster.Focus();

                        dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["narration"].Selected = true;

                        dgvMaster.CurrentCell = dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["narration"];


                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                // Backspace from Save goes back to the narration box with the caret at its start.
                if (e.KeyCode == Keys.Back)
                {

                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;


                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                // Backspace from Refresh goes back to Save.
                if (e.KeyCode == Keys.Back)
                {

                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                // Backspace from Delete goes back to Refresh.
                if (e.KeyCode == Keys.Back)
                {

                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Back)
                {

                    // Delete is skipped while disabled, which is the case in save mode, and focus
                    // falls back to Refresh.
                    if (btnDelete.Enabled)
                    {
                        btnDelete.Focus();
                    }
                    else
                    {
                        btnClear.Focus();
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        /// <summary>
        /// Counts Enter presses on the grid's last cell; dgvMaster_KeyDown leaves the grid on the
        /// second one and resets it.
        /// </summary>
        int q = 0;
        /// <summary>
        /// Counts consecutive Enter presses in the narration box; two in a row move focus to Save,
        /// and txtNarration_Enter resets it.
        /// </summary>
        int inKeyPrsCou = 0;
        /// <summary>
        /// Attendance master id for the loaded date, or empty. FillGrid sets it, and the update and
        /// delete paths use it to find the existing record.
        /// </summary>
        string strIdForEdit = "";
        /// <summary>
        /// True when the chosen date already has a master record. Only txtDate_TextChanged sets it,
        /// and it chooses update over insert and the wording of the save prompts.
        /// </summary>
        bool isInEditMode = false;
        /// <summary>
        /// Gate for dgvMaster_CellValueChanged: while false, cell changes neither mark rows nor
        /// recount totals. ClearFunction clears it, FillDesignation sets it before selecting All,
        /// and RemoveRow turns it off while blanking cells.
        /// </summary>
        bool isWorkIndexChange = false;
        ComboValidation objComboValidation = new ComboValidation();

        #region User Defined Functions

        /// <summary>
        /// The FillDesignation function used to fill the ComboBox cmbDesignation.
        /// </summary>
        public void FillDesignation()
        {
            try
            {
                DesignationSP designationsp = new DesignationSP();
                // Loads the designations of the current branch; the filter then drops rows with id
                // 0, so the All row added below is the only entry with that id.
                DataTable dtbldesignation = designationsp.DesignationViewAll(PublicVariables._branchId);

                DataRow[] row = dtbldesignation.Select("designationId <>'0'");
                // Merging the filtered rows into an empty DataSet gives a new table with the same
                // columns, which replaces the unfiltered one.
                DataSet dsAll = new DataSet();
                dsAll.Merge(row);
                dtbldesignation = dsAll.Tables[0];

                cmbDesignation.DataSource = dtbldesignation;
                
                // The All row is added after binding, so it comes last in the list; the bound view
                // still shows it because it reflects rows added to the table.
                DataRow dr = dtbldesignation.NewRow();
                dr["designationId"] = "0";
                dr["designationName"] = "All";
                dtbldesignation.Rows.Add(dr);
                
                // Column 0 holds the id and column 1 the name, the designationId and
                // designationName fields written just above.
                cmbDesignation.ValueMember = dtbldesignation.Columns[0].ToString();
                cmbDesignation.DisplayMember = dtbldesignation.Columns[1].ToString();
                // The gate goes on before All is selected. That selection change reloads the grid
                // through txtDate_TextChanged, and the values FillGrid writes must then mark each
                // row valid or invalid.
                isWorkIndexChange = true;
                cmbDesignation.SelectedValue = "0";

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The FillGrid function used to fill the Grid dgvMaster.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Nothing loads until the combo has a selected value that is not empty.
                if (cmbDesignation.SelectedValue != null && cmbDesignation.SelectedValue.ToString() != "")
                {
                    AttendanceMasterSP AttendanceMasterSP = new AttendanceMasterSP();
                    // Clearing the code filter fires txtEmployeeCode_TextChanged, so every row
                    // with a code is shown again before the grid is rebuilt.
                    txtEmployeeCode.Clear();
                    // Both queries parse the date text. Text that does not parse throws here, and
                    // the DA10 message is shown with the grid rows still unchanged.
                    DataTable dtblAttendanceId = AttendanceMasterSP.AttendanceMasterIdGetByMonth(DateTime.Parse(txtDate.Text));
                    // Returns one row per employee of the selected designation, with the
                    // employeeId, employeeName, employeeCode, status and narration columns read in
                    // the loop below.
                    DataTable dtbladDesignations = AttendanceMasterSP.AttendenceViewAllByDesignationAndBranchId(cmbDesignation.SelectedValue.ToString(), DateTime.Parse(txtDate.Text));
                    dgvMaster.Rows.Clear();
                    // Column 0 of the first master row is its id. It is stored even when no
                    // employees come back, so delete still has the date's master record.
                    strIdForEdit = dtblAttendanceId.Rows.Count > 0 ? dtblAttendanceId.Rows[0][0].ToString() : "";
                    // With no employee rows the grid stays empty and the narration box keeps its
                    // current text.
                    if (dtbladDesignations.Rows.Count > 0)
                    {
                        if (dtblAttendanceId.Rows.Count > 0)
                        {
                            txtDate.Text = txtDate.Text;
                            // Column 2 of the master row holds the day's narration.
                            txtNarration.Text = dtblAttendanceId.Rows[0][2].ToString();
                            strIdForEdit = dtblAttendanceId.Rows[0][0].ToString();


                        }
                        else
                        {
                            // No master record for the date means a fresh entry: the narration and
                            // the stored id are cleared.
                            txtNarration.Clear();
                            strIdForEdit = "";

                        }
                        for (int j = 0; j < dtbladDesignations.Rows.Count; j++)
                        {
                            // The grid keeps an empty new-entry row at the end, so Rows.Add
                            // inserts in front of it and the added row sits at Count - 2. For
                            // example, after the clear Count is 1; Add makes it 2, and the new row
                            // is index 0.
                            dgvMaster.Rows.Add();

                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["employeeId"].Value = dtbladDesignations.Rows[j]["employeeId"].ToString();
                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["employeeName"].Value = dtbladDesignations.Rows[j]["employeeName"].ToString();
                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["employeeCode"].Value = dtbladDesignations.Rows[j]["employeeCode"].ToString();
                            // Writing status fires dgvMaster_CellValueChanged. The employeeId and
                            // employeeName writes before it already marked the row x, because
                            // status was still null. Here the mark stays x if the stored status is
                            // empty and is cleared otherwise.
                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["status"].Value = dtbladDesignations.Rows[j]["status"].ToString();
                            dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["narration"].Value = dtbladDesignations.Rows[j]["narration"].ToString();



                        }
                        // Drops the selection the row additions leave on the grid.
                        dgvMaster.ClearSelection();

                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// The ClearFunction function is used to clear all fields.
        /// </summary>
        public void ClearFunction()
        {
            try
            {


                // The picker is limited to the financial year range and starts on the current
                // date.
                dtpDate.MinDate = PublicVariables._fromDate;
                dtpDate.MaxDate = PublicVariables._toDate;
                dtpDate.Value = PublicVariables._currentDate;
                // Setting the date text fires txtDate_TextChanged, which sets the mode and loads
                // the grid for whatever designation is selected at that moment.
                txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dgvMaster.Rows.Clear();
                txtEmployeeCode.Clear();
                // Totals start at zero until cell changes or a save recount them.
                lblAbsent.Text = "0";
                lblPresent.Text = "0";
                lblHalfday.Text = "0";
                txtNarration.Clear();
                // The gate goes off before FillDesignation rebinds the combo, so any reload fired
                // during rebinding writes cells without marking them; FillDesignation turns it
                // back on just before selecting All.
                isWorkIndexChange = false;
                FillDesignation();
                // Focus starts on the designation combo, the first field in the Enter chain.
                cmbDesignation.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The SaveFunction function is used to control the flow of saving.
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                
                // Committing the edit and clearing the current cell push any value still in the
                // editing box into its cell, so CellValueChanged updates the row's mark before
                // CheckGrid reads it.
                dgvMaster.EndEdit();

                dgvMaster.CurrentCell = null;
                bool flag = true;

                txtNarration.Text = txtNarration.Text.Trim();
                // A closed financial year blocks saving unless the user agrees to reopen it. Yes
                // calls FinancialYearchangeStatus(false) and the save goes on; No stops here.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP FinancialYearSP = new FinancialYearSP();
                        FinancialYearSP.FinancialYearchangeStatus(false);
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }

                }
                if (flag)
                {
                    // CheckGrid can remove marked rows when the user chooses to continue, so it
                    // runs before the totals are recounted and the rows are written.
                    if (CheckGrid())
                    {

                        if (SettingsInfo._messageBox)
                        {
                            // The prompt says save or update according to isInEditMode, and No
                            // stops the save.
                            if (!isInEditMode)
                            {
                                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    flag = false;
                                }
                            }
                            else
                            {
                                if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    flag = false;
                                }
                            }
                        }
                        if (flag)
                        {
                            CheckUserPrivilege CheckUserPrivilege = new CheckUserPrivilege();
                            // Writing needs the Attendances privilege; without it only a message
                            // is shown.
                            if (CheckUserPrivilege.CheckPrivilage("Attendances", ""))
                            {
                                // Totals are recounted from the visible rows so the labels match
                                // the grid after CheckGrid removed rows.
                                FindTotal();
                                SaveOrEdit();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The SaveOrEdit function stores data in database.
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {



                string strInsert = "";
                DataTable dtbl = new DataTable();

                AttendanceMasterInfo AttendanceMasterInfo = new AttendanceMasterInfo();
                AttendanceMasterSP AttendanceMasterSP = new AttendanceMasterSP();

                AttendanceDetailsInfo AttendanceDetailsInfo = new AttendanceDetailsInfo();
                AttendanceDetailsSP AttendanceDetailsSP = new AttendanceDetailsSP();

                // Master fields come from the form and the session values; Extra1 and Extra2 are
                // sent empty.
                AttendanceMasterInfo.Date = DateTime.Parse(txtDate.Text);
                AttendanceMasterInfo.Narration = txtNarration.Text;
                AttendanceMasterInfo.BranchId = PublicVariables._branchId;
                AttendanceMasterInfo.UserId = PublicVariables._currentUserId;
                AttendanceMasterInfo.Extra1 = "";
                AttendanceMasterInfo.Extra2 = "";


                if (!(isInEditMode))
                {
                    // Insert returns the new master id as a string, and the detail rows written
                    // below are linked to it.
                    strInsert = AttendanceMasterSP.AttendanceMasterAdd(AttendanceMasterInfo);
                    AttendanceDetailsInfo.AttendanceMasterId = strInsert;

                }
                else
                {
                    // Update path: the master stored for the date, held in strIdForEdit, is
                    // rewritten and its id is reused for the details.
                    AttendanceMasterInfo.AttendanceMasterId = strIdForEdit;

                    AttendanceMasterSP.AttendanceMasterEdit(AttendanceMasterInfo);

                    AttendanceDetailsInfo.AttendanceMasterId = strIdForEdit;
                }

                if (isInEditMode)
                {
                    // In update mode the existing details for this master and the selected
                    // designation value are deleted first, so rewriting the grid replaces them
                    // instead of adding duplicates.
                    if (cmbDesignation.SelectedValue != null && cmbDesignation.SelectedValue.ToString() != "")
                    {
                        AttendanceDetailsSP.AttendanceDetailsDelete(AttendanceDetailsInfo.AttendanceMasterId, cmbDesignation.SelectedValue.ToString());

                    }
                }


                AttendanceDetailsInfo.Extra1 = "";
                AttendanceDetailsInfo.Extra2 = "";

                // A single AttendanceDetailsInfo is reused for every row. Each pass sets
                // EmployeeId and Extra1 before AttendanceDetailsAdd, and sets Status when the cell
                // has one.
                foreach (DataGridViewRow row in dgvMaster.Rows)
                {

                    if (!(row.IsNewRow))
                    {
                        // Rows are written only when they have an employee id and a check cell
                        // that is set and not x. Rows never marked (check still null) are skipped
                        // along with invalid ones.
                        if (row.Cells["employeeId"].Value != null && row.Cells["employeeId"].Value.ToString() != "")
                        {
                            if (row.Cells["check"].Value != null)
                            {
                                if (row.Cells["check"].Value.ToString() != "x")
                                {
                                    AttendanceDetailsInfo.EmployeeId = row.Cells["employeeId"].Value.ToString();
                                    if (row.Cells["status"].Value != null && row.Cells["status"].Value.ToString() != "")
                                    {
                                        AttendanceDetailsInfo.Status = row.Cells["status"].Value.ToString();
                                    }

                                    // The row's narration goes in Extra1, and an empty narration
                                    // is sent as an empty string.
                                    if (row.Cells["narration"].Value != null && row.Cells["narration"].Value.ToString() != "")
                                        AttendanceDetailsInfo.Extra1 = row.Cells["narration"].Value.ToString();
                                    else
                                        AttendanceDetailsInfo.Extra1 = "";

                                    AttendanceDetailsSP.AttendanceDetailsAdd(AttendanceDetailsInfo);
                                }
                            }
                        }
                    }
                }
                if (isInEditMode == false)
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                // The form is reset after either message, so the next date starts from a fresh
                // load.
                ClearFunction();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The DeleteFunction function is used to control the delete function.
        /// </summary>
        public void DeleteFunction()
        {
            try
            {
                // Needs update mode and a known master id; otherwise the call returns without
                // asking anything.
                if (isInEditMode)
                {
                    if (strIdForEdit != "")
                    {
                        if (SettingsInfo._messageBox)
                        {
                            if (DravitroMessage.Show("Do you want to Delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {

                                DeleteAttendance();
                            }
                        }
                        else
                        {
                            DeleteAttendance();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The DeleteAttendance function is used to Delete the all details regarding Attendance.
        /// </summary>
        public void DeleteAttendance()
        {
            try
            {

                AttendanceMasterSP AttendanceMasterSP = new AttendanceMasterSP();
                // Deletes the master record and its details by the stored id, then resets the form
                // so no deleted rows stay on screen.
                AttendanceMasterSP.AttendanceMasterDetailsDelete(strIdForEdit);
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                ClearFunction();


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The SearchFunction function is used to search the element in the datagridview and returns the row.
        /// </summary>
        public void SearchFunction()
        {
            try
            {
                string strFieldToSearch = "";

                // Column index 3 is employeeCode, given the column order check, employeeId,
                // employeeName, employeeCode set in InitializeComponent.
                for (int i = 0; i < dgvMaster.Rows.Count; i++)
                {
                    if (dgvMaster.Rows[i].Cells[3].Value != null)
                    {
                        strFieldToSearch = dgvMaster[3, i].Value.ToString().ToLower();
                        // Case-insensitive prefix match. Typing em shows a row coded EMP01 and
                        // hides one coded AB02, and empty text shows every row that has a code.
                        // Rows whose code cell is null are left as they are.
                        if (strFieldToSearch.StartsWith(txtEmployeeCode.Text.ToLower()))
                        {

                            dgvMaster.Rows[i].Visible = true;
                        }
                        else
                        {
                            dgvMaster.Rows[i].Visible = false;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The FindTotal function is used to count total presents,total absents and total halfdays of the employee.
        /// </summary>
        public void FindTotal()
        {
            try
            {


                int intPresent = 0;
                int intAbsent = 0;
                int intHalfday = 0;
                foreach (DataGridViewRow row in dgvMaster.Rows)
                {
                    // Hidden rows are left out, so the totals follow the employee-code filter.
                    if (row.Visible)
                    {
                        if (row.Cells["status"].Value != null && row.Cells["status"].Value.ToString() != "")
                        {
                            // Status is upper-cased before comparing. Rows with P, p, A and a
                            // blank status give Present 2, Absent 1 and Halfday 0, and other
                            // letters are not counted.
                            if (row.Cells["status"].Value.ToString().ToUpper() == "P")
                            {
                                intPresent = intPresent + 1;
                            }
                            else if (row.Cells["status"].Value.ToString().ToUpper() == "A")
                            {
                                intAbsent = intAbsent + 1;
                            }
                            else if (row.Cells["status"].Value.ToString().ToUpper() == "H")
                            {
                                intHalfday = intHalfday + 1;
                            }

                        }
                    }
                }
                // The three counts replace the label texts each time, so the labels always show
                // the latest pass.
                lblPresent.Text = intPresent.ToString();
                lblAbsent.Text = intAbsent.ToString();
                lblHalfday.Text = intHalfday.ToString();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The RemoveRow function is used to remove a particular row from the dgvMaster when the RemoveLinkClicked the lnklblRemove.
        /// </summary>
        public void RemoveRow()
        {
            try
            {
                // The empty new-entry row cannot be removed from the grid, so it is blanked
                // instead.
                if (!dgvMaster.Rows[dgvMaster.CurrentRow.Index].IsNewRow)
                {
                    dgvMaster.Rows.RemoveAt(dgvMaster.CurrentRow.Index);
                }
                else
                {
                    // The gate goes off while the cells are blanked so the blanking does not mark
                    // the row x. It is then set back to true whatever its earlier value.
                    isWorkIndexChange = false;
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["employeeId"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["employeeName"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["employeeCode"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["status"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["narration"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["check"].Value = "";
                    isWorkIndexChange = true;
                }



            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The CheckGrid function is used to check the validity of the inputs given in the datagridview cells.
        /// </summary>
        /// <returns></returns>
        public bool CheckGrid()
        {
            // Defaults to true. After an exception the DA19 message is shown and whatever value
            // flag held at that point is returned.
            bool flag = true;
            try
            {
                // An empty date text stops the save and sends focus back to the date box.
                if (txtDate.Text == "")
                {
                    flag = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else
                {
                    int RowCount = 0;

                    // A row counts as valid only when CellValueChanged has marked it (check not
                    // null) and the mark is not x. The new-entry row never counts.
                    foreach (DataGridViewRow row in dgvMaster.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                        {
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!(row.IsNewRow))
                                {
                                    RowCount++;
                                }
                            }
                        }
                    }
                    if (RowCount > 0)
                    {
                        string RowNumber = "Rows ";
                        int nCountErrors = 0;
                        int intRow = 0;

                        // Collects the one-based numbers of visible rows marked x, with intRow
                        // keeping the first. Rows at index 1 and 4 give "Rows 2, 5 contains
                        // invalid entries. Do you want to continue?".
                        foreach (DataGridViewRow row in dgvMaster.Rows)
                        {
                            if (row.Cells["check"].Value != null)
                            {
                                if (row.Visible)
                                {
                                    if (row.Cells["check"].Value.ToString() == "x")
                                    {
                                        flag = false;
                                        if (nCountErrors == 0)
                                        {
                                            RowNumber += Convert.ToString(row.Index + 1);
                                            intRow = row.Index;
                                            nCountErrors++;
                                        }
                                        else
                                        {
                                            RowNumber = RowNumber + ", " + Convert.ToString(row.Index + 1);
                                        }
                                    }
                                }
                            }
                        }

                        if (!flag)
                        {
                            RowNumber += " contains invalid entries. Do you want to continue?";
                            // Yes accepts the save and walks the grid, removing rows marked x or
                            // blanking the new-entry row, which cannot be removed. Unlike the
                            // listing above, this pass does not check Visible.
                            if (DravitroMessage.Show(RowNumber, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                flag = true;
                                for (int rowDelete = 0; rowDelete < dgvMaster.Rows.Count; rowDelete++)
                                {
                                    if (dgvMaster.Rows[rowDelete].Cells["check"].Value != null)
                                    {
                                        if (dgvMaster.Rows[rowDelete].Cells["check"].Value.ToString() == "x")
                                        {
                                            if (!dgvMaster.Rows[rowDelete].IsNewRow)
                                            {
                                                dgvMaster.Rows.RemoveAt(rowDelete);
                                            }
                                            else
                                            {
                                                dgvMaster.Rows[rowDelete].Cells["employeeId"].Value = "";
                                                dgvMaster.Rows[rowDelete].Cells["employeeName"].Value = "";
                                                dgvMaster.Rows[rowDelete].Cells["employeeCode"].Value = "";
                                                dgvMaster.Rows[rowDelete].Cells["status"].Value = "";                                                
                                                dgvMaster.Rows[rowDelete].Cells["narration"].Value = "";
                                                
                                                
                                            }
                                        }
                                    }
                                }

                            }
                            else
                            {                                
                                // No keeps flag false, returns to the grid and selects the status
                                // cell of the first listed row when it is empty.
                                dgvMaster.Focus();
                                if ((dgvMaster.Rows[intRow].Cells["status"].Value ?? "").ToString() == "")
                                    dgvMaster.Rows[intRow].Cells["status"].Selected = true;
                            }

                        }
                    }
                    else
                    {
                        // With no valid row at all the save is refused, and the name cell of the
                        // first visible row is selected.
                        DravitroMessage.Show("Can't save attendance without atleast one employee with complete details", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        flag = false;                        
                        dgvMaster.Focus();

                        if (dgvMaster.Rows.Count > 0)
                        {
                            for (int row = 0; row < dgvMaster.Rows.Count; row++)
                            {
                                if (dgvMaster.Rows[row].Visible == true)
                                {
                                    dgvMaster.Rows[row].Cells["employeeName"].Selected = true;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return flag;
        }
        #endregion

        #region Form events

        private void frmDailyAttedance_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Loading runs the same reset as Refresh, which fills the designation list and
                // loads the current date.
                ClearFunction();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmDailyAttedance_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts reach the form before the focused control.
                // Ctrl+S saves, Ctrl+D deletes only when Delete is enabled, and Alt+D removes the
                // current grid row.
                if (e.Control == true && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control == true && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled == true)
                        btnDelete_Click(sender, e);
                }
                else if (e.Alt == true && e.KeyCode == Keys.D)
                {
                    // Sends F10, then calls the Remove link handler directly with an empty link,
                    // which that handler never reads.
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new System.Windows.Forms.LinkLabel.Link();
                    System.Windows.Forms.LinkLabelLinkClickedEventArgs lnkevent = new System.Windows.Forms.LinkLabelLinkClickedEventArgs(link); ;
                    lnklblRemove_LinkClicked(sender, lnkevent);
                }
                // Escape is tested apart from the shortcuts above and closes with the same
                // confirmation rule as the Close button.
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        private void lnklblRemove_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                // Needs a selected cell and a current row; nothing happens while the current cell
                // is in the check column.
                if (dgvMaster.SelectedCells.Count > 0 && dgvMaster.CurrentRow !=null)
                {
                    if (dgvMaster.CurrentCell != dgvMaster.CurrentRow.Cells["check"])
                    {
                        // The index is kept before removal so focus can return to the same
                        // position afterwards.
                        int intRowCur = dgvMaster.CurrentRow.Index;

                        // RowCount includes the new-entry row, so more than one row means at least
                        // one employee row exists, and RemoveRow handles the current one after an
                        // optional prompt.
                        if (dgvMaster.RowCount > 1)
                        {
                            if (SettingsInfo._messageBox)
                            {
                                if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    RemoveRow();
                                }
                            }
                            else
                            {
                                RemoveRow();
                            }
                        }
                        else
                        {
                            // With only the new-entry row left, the grid is cleared when that
                            // row's name cell holds a value.
                            if (dgvMaster.CurrentRow.Cells["employeeName"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (DravitroMessage.Show("Do you want to remove current row?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvMaster.Rows.Clear();
                                    }
                                }
                                else
                                {
                                    dgvMaster.Rows.Clear();
                                }
                            }
                        }

                        // Totals are recounted, and focus returns to the name cell at the removed
                        // row's index, which now holds the row that followed it.
                        FindTotal();
                        dgvMaster.Focus();
                        dgvMaster.CurrentCell = dgvMaster.Rows[intRowCur].Cells["employeeName"];
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Each time the combo loses focus, it is passed to
                // objComboValidation.CheckCollection.
                objComboValidation.CheckCollection(cmbDesignation);

            }
            catch (Exception ex)
            {

                DravitroMessage.Show("DA27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A designation change reuses the date handler, which checks the mode for the date
                // again and reloads the grid for the new designation.
                txtDate_TextChanged(sender, e);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_TextChanged(object sender, System.EventArgs e)
        {
            ComboBox cmbBox = ((System.Windows.Forms.ComboBox)sender);
            try
            {
                // Text made only of spaces is replaced by the empty string.
                if (cmbBox.Text.Trim() == "")
                {
                    cmbBox.Text = cmbBox.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Each time the date box loses focus, it is handed to
                // DateValidation.DateValidationFunction.
                DateValidation DateValidation = new DateValidation();
                DateValidation.DateValidationFunction(txtDate);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA30:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtEmployeeCode_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Each change to the code box filters the grid rows again.
                SearchFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA31:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, System.EventArgs e)
        {
            try
            {
                // Entering resets the Enter counter and trims the narration. The caret goes to the
                // start when the box is empty and after the last character otherwise.
                inKeyPrsCou = 0;
                txtNarration.Text = txtNarration.Text.Trim();
                if (txtNarration.Text == "")
                {
                    txtNarration.SelectionStart = 0;
                    txtNarration.Focus();
                }
                else
                {
                    txtNarration.SelectionStart = txtNarration.Text.Length;
                    txtNarration.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA32:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Two Enter presses in a row move focus to Save, and any other key resets the
                // count, so Enter, a, Enter counts only 1.
                if (e.KeyChar == (char)13)
                {

                    inKeyPrsCou += 1;
                    if (inKeyPrsCou == 2)
                    {
                        inKeyPrsCou = 0;
                        btnSave.Focus();
                    }
                }
                else
                {
                    inKeyPrsCou = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA33:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtDate_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The date is parsed once only to test it. Partial or invalid text leaves the mode
                // and the grid unchanged, so typing does not reload anything until the text
                // parses.
                bool flag = true;
                try
                {
                    DateTime dt = DateTime.Parse(txtDate.Text);
                }
                catch
                {
                    flag = false;
                }
                if (flag)
                {
                    AttendanceMasterSP AttendanceMasterSP = new AttendanceMasterSP();
                    // A master record on the date switches to update mode: the button reads Update
                    // and Delete is enabled. A count of zero gives save mode with Delete disabled.
                    int nCountDates = AttendanceMasterSP.AttendanceMasterCountOfDate(DateTime.Parse(txtDate.Text));
                    if (nCountDates > 0)
                    {
                        isInEditMode = true;
                        btnSave.Text = "Update";
                        btnDelete.Enabled = true;
                    }
                    else
                    {
                        isInEditMode = false;
                        btnSave.Text = "Save";
                        btnDelete.Enabled = false;
                    }
                    // Shows the full weekday name of the date, such as Monday.
                    lblDay.Text = DateTime.Parse(txtDate.Text).ToString("dddd");

                    // The grid is reloaded after the mode is set, and FillGrid refreshes
                    // strIdForEdit for the same date.
                    FillGrid();

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA34:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code


        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.TextBox txtEmployeeCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gpbRegister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbDesignation;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtDate;
        private Label label2;
        private Label lblDay;
        private Label label5;
        private Label label4;
        private LinkLabel lnklblRemove;
        private Label label7;
        private Label label9;
        private Label label8;
        private Label label6;
        private Label lblHalfday;
        private Label lblAbsent;
        private Label lblPresent;
        private dgv.DataGridViewEnter dgvMaster;
        private Label label11;
        /// <summary>
        /// Read-only validity column. x, shown in red, marks a row with no status, an empty string
        /// a valid row, and null a row not yet checked.
        /// </summary>
        private DataGridViewTextBoxColumn check;
        private DataGridViewTextBoxColumn employeeId;
        private DataGridViewTextBoxColumn employeeName;
        private DataGridViewTextBoxColumn employeeCode;
        /// <summary>
        /// Takes one character; TextBoxCellEditControlKeyPress further limits it to A, P or H in
        /// either case.
        /// </summary>
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn narration;
        private DataGridViewTextBoxColumn designationId;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout and wires the handlers above. It fixes the column order SearchFunction
        /// relies on, turns on KeyPreview for the form shortcuts, and routes the grid's KeyPress to
        /// the status key filter.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDailyAttedance));
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            dgvMaster = new dgv.DataGridViewEnter();
            check = new DataGridViewTextBoxColumn();
            employeeId = new DataGridViewTextBoxColumn();
            employeeName = new DataGridViewTextBoxColumn();
            employeeCode = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            narration = new DataGridViewTextBoxColumn();
            designationId = new DataGridViewTextBoxColumn();
            label11 = new Label();
            label7 = new Label();
            lnklblRemove = new System.Windows.Forms.LinkLabel();
            label5 = new Label();
            label4 = new Label();
            lblDay = new Label();
            label2 = new Label();
            dtpDate = new System.Windows.Forms.DateTimePicker();
            txtDate = new System.Windows.Forms.TextBox();
            cmbDesignation = new System.Windows.Forms.ComboBox();
            txtNarration = new System.Windows.Forms.TextBox();
            txtEmployeeCode = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            panel6 = new System.Windows.Forms.Panel();
            btnSave = new System.Windows.Forms.Button();
            panel5 = new System.Windows.Forms.Panel();
            btnDelete = new System.Windows.Forms.Button();
            panel4 = new System.Windows.Forms.Panel();
            btnClear = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            btnClose = new System.Windows.Forms.Button();
            gpbRegister = new System.Windows.Forms.GroupBox();
            lblHalfday = new Label();
            lblAbsent = new Label();
            lblPresent = new Label();
            label9 = new Label();
            label8 = new Label();
            label6 = new Label();
            label1 = new System.Windows.Forms.Label();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvMaster)).BeginInit();
            gpbRegister.SuspendLayout();
            base.SuspendLayout();

            panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(694, 31);
            panel1.TabIndex = 5;

            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel2.Controls.Add(dgvMaster);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(lnklblRemove);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(lblDay);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(dtpDate);
            panel2.Controls.Add(txtDate);
            panel2.Controls.Add(cmbDesignation);
            panel2.Controls.Add(txtNarration);
            panel2.Controls.Add(txtEmployeeCode);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(btnSave);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(btnDelete);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(btnClear);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(gpbRegister);
            panel2.Controls.Add(label1);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(15);
            panel2.Size = new System.Drawing.Size(694, 462);
            panel2.TabIndex = 9;

            dgvMaster.AllowUserToDeleteRows = false;
            dgvMaster.AllowUserToResizeColumns = false;
            dgvMaster.AllowUserToResizeRows = false;
            dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvMaster.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { check, employeeId, employeeName, employeeCode, status, narration, designationId });
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvMaster.DefaultCellStyle = dataGridViewCellStyle8;
            dgvMaster.Location = new System.Drawing.Point(12, 69);
            dgvMaster.MultiSelect = false;
            dgvMaster.Name = "dgvMaster";
            dgvMaster.RowHeadersVisible = false;
            dgvMaster.Size = new System.Drawing.Size(671, 216);
            dgvMaster.TabIndex = 3;
            dgvMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaster_KeyDown);
            dgvMaster.CellEndEdit += new DataGridViewCellEventHandler(this.dgvMaster_CellEndEdit);
            dgvMaster.CellValueChanged += new DataGridViewCellEventHandler(this.dgvMaster_CellValueChanged);
            dgvMaster.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvMaster_EditingControlShowing);
            dgvMaster.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Red;
            check.DefaultCellStyle = dataGridViewCellStyle13;
            check.Frozen = true;
            check.HeaderText = "";
            check.Name = "check";
            check.ReadOnly = true;
            check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            check.Width = 20;

            employeeId.HeaderText = "Employee Id";
            employeeId.Name = "employeeId";
            employeeId.ReadOnly = true;
            employeeId.Visible = false;

            employeeName.HeaderText = "Employee Name";
            employeeName.Name = "employeeName";
            employeeName.ReadOnly = true;
            employeeName.Resizable = System.Windows.Forms.DataGridViewTriState.True;

            employeeCode.HeaderText = "Employee Code";
            employeeCode.Name = "employeeCode";
            employeeCode.ReadOnly = true;

            status.HeaderText = "Status";
            status.MaxInputLength = 1;
            status.Name = "status";

            narration.HeaderText = "Narration";
            narration.Name = "narration";

            designationId.HeaderText = "Designation";
            designationId.Name = "designationId";
            designationId.ReadOnly = true;
            designationId.Visible = false;

            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(671, 23);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(12, 13);
            label11.TabIndex = 124;
            label11.Text = "*";

            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(317, 313);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(56, 13);
            label7.TabIndex = 117;
            label7.Text = "Narration :";

            lnklblRemove.AutoSize = true;
            lnklblRemove.Location = new System.Drawing.Point(636, 288);
            lnklblRemove.Name = "lnklblRemove";
            lnklblRemove.Size = new System.Drawing.Size(47, 13);
            lnklblRemove.TabIndex = 116;
            lnklblRemove.TabStop = true;
            lnklblRemove.Text = "Remove";
            lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);

            label5.AutoSize = true;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(49, 288);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(227, 13);
            label5.TabIndex = 115;
            label5.Text = "Type A for Absent, P for Present, H for Halfday";

            label4.AutoSize = true;
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(14, 288);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(28, 13);
            label4.TabIndex = 114;
            label4.Text = "NB :";

            lblDay.AutoSize = true;
            lblDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDay.Location = new System.Drawing.Point(535, 43);
            lblDay.Name = "lblDay";
            lblDay.Size = new System.Drawing.Size(31, 15);
            lblDay.TabIndex = 113;
            lblDay.Text = "Day";

            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(492, 19);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(36, 13);
            label2.TabIndex = 112;
            label2.Text = "Date :";

            dtpDate.Location = new System.Drawing.Point(645, 15);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(22, 20);
            dtpDate.TabIndex = 111;
            dtpDate.CloseUp += new System.EventHandler(this.dtpDate_CloseUp);

            txtDate.Location = new System.Drawing.Point(538, 15);
            txtDate.Name = "txtDate";
            txtDate.Size = new System.Drawing.Size(129, 20);
            txtDate.TabIndex = 1;
            txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);

            cmbDesignation.FormattingEnabled = true;
            cmbDesignation.Location = new System.Drawing.Point(105, 15);
            cmbDesignation.Name = "cmbDesignation";
            cmbDesignation.Size = new System.Drawing.Size(143, 21);
            cmbDesignation.TabIndex = 0;
            cmbDesignation.Leave += new System.EventHandler(this.cmbDesignation_Leave);
            cmbDesignation.SelectedIndexChanged += new System.EventHandler(this.cmbDesignation_SelectedIndexChanged);
            cmbDesignation.TextChanged += new System.EventHandler(this.cmbDesignation_TextChanged);
            cmbDesignation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesignation_KeyDown);

            txtNarration.Location = new System.Drawing.Point(379, 313);
            txtNarration.Multiline = true;
            txtNarration.Name = "txtNarration";
            txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtNarration.Size = new System.Drawing.Size(303, 76);
            txtNarration.TabIndex = 4;
            txtNarration.Enter += new System.EventHandler(this.txtNarration_Enter);
            txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);

            txtEmployeeCode.Location = new System.Drawing.Point(105, 42);
            txtEmployeeCode.MaxLength = 10;
            txtEmployeeCode.Name = "txtEmployeeCode";
            txtEmployeeCode.Size = new System.Drawing.Size(143, 20);
            txtEmployeeCode.TabIndex = 2;
            txtEmployeeCode.TextChanged += new System.EventHandler(this.txtEmployeeCode_TextChanged);
            txtEmployeeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeCode_KeyDown);

            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 49);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(87, 13);
            label3.TabIndex = 87;
            label3.Text = "Employee Code :";

            panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel6.Location = new System.Drawing.Point(313, 435);
            panel6.Margin = new System.Windows.Forms.Padding(1);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(91, 15);
            panel6.TabIndex = 60;

            btnSave.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(313, 411);
            btnSave.Margin = new System.Windows.Forms.Padding(1);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(91, 23);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(this.btnSave_Click);
            btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);

            panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel5.Location = new System.Drawing.Point(406, 435);
            panel5.Margin = new System.Windows.Forms.Padding(1);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(91, 15);
            panel5.TabIndex = 58;

            btnDelete.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnDelete.ForeColor = System.Drawing.Color.White;
            btnDelete.Location = new System.Drawing.Point(499, 411);
            btnDelete.Margin = new System.Windows.Forms.Padding(1);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(91, 23);
            btnDelete.TabIndex = 7;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            btnDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyDown);

            panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel4.Location = new System.Drawing.Point(499, 435);
            panel4.Margin = new System.Windows.Forms.Padding(1);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(91, 15);
            panel4.TabIndex = 56;

            btnClear.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClear.ForeColor = System.Drawing.Color.White;
            btnClear.Location = new System.Drawing.Point(406, 411);
            btnClear.Margin = new System.Windows.Forms.Padding(1);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(91, 23);
            btnClear.TabIndex = 6;
            btnClear.Text = "Refresh";
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Click += new System.EventHandler(this.btnClear_Click);
            btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);

            panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel3.Location = new System.Drawing.Point(592, 435);
            panel3.Margin = new System.Windows.Forms.Padding(1);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(91, 15);
            panel3.TabIndex = 54;

            btnClose.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Location = new System.Drawing.Point(592, 411);
            btnClose.Margin = new System.Windows.Forms.Padding(1);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(91, 23);
            btnClose.TabIndex = 8;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
            btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);

            gpbRegister.Controls.Add(lblHalfday);
            gpbRegister.Controls.Add(lblAbsent);
            gpbRegister.Controls.Add(lblPresent);
            gpbRegister.Controls.Add(label9);
            gpbRegister.Controls.Add(label8);
            gpbRegister.Controls.Add(label6);
            gpbRegister.Location = new System.Drawing.Point(52, 313);
            gpbRegister.Name = "gpbRegister";
            gpbRegister.Padding = new System.Windows.Forms.Padding(10);
            gpbRegister.Size = new System.Drawing.Size(179, 94);
            gpbRegister.TabIndex = 52;
            gpbRegister.TabStop = false;
            gpbRegister.Text = "Day status";

            lblHalfday.AllowDrop = true;
            lblHalfday.AutoEllipsis = true;
            lblHalfday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblHalfday.Location = new System.Drawing.Point(89, 64);
            lblHalfday.Name = "lblHalfday";
            lblHalfday.Size = new System.Drawing.Size(82, 15);
            lblHalfday.TabIndex = 116;
            lblHalfday.Text = "label11";

            lblAbsent.AutoEllipsis = true;
            lblAbsent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAbsent.Location = new System.Drawing.Point(89, 41);
            lblAbsent.Name = "lblAbsent";
            lblAbsent.Size = new System.Drawing.Size(82, 15);
            lblAbsent.TabIndex = 115;
            lblAbsent.Text = "label11";

            lblPresent.AutoEllipsis = true;
            lblPresent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblPresent.Location = new System.Drawing.Point(89, 21);
            lblPresent.Name = "lblPresent";
            lblPresent.Size = new System.Drawing.Size(82, 15);
            lblPresent.TabIndex = 114;
            lblPresent.Text = "label11";

            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(13, 66);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(58, 13);
            label9.TabIndex = 4;
            label9.Text = "Halfday :";

            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label8.Location = new System.Drawing.Point(13, 43);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(54, 13);
            label8.TabIndex = 3;
            label8.Text = "Absent :";

            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(13, 23);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(58, 13);
            label6.TabIndex = 2;
            label6.Text = "Present :";

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(69, 13);
            label1.TabIndex = 1;
            label1.Text = "Designation :";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(694, 493);
            base.Controls.Add(panel2);
            base.Controls.Add(panel1);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = "frmDailyAttedance";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            base.Text = "Daily Attendance";
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDailyAttedance_KeyDown);
            base.Load += new System.EventHandler(this.frmDailyAttedance_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvMaster)).EndInit();
            gpbRegister.ResumeLayout(false);
            gpbRegister.PerformLayout();
            base.ResumeLayout(false);
        }
        #endregion

        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvMaster.CurrentCell != null)
                {
                    // Acts only on the status column. Letters other than A, P and H in either case
                    // are suppressed, and so are digits and other non-letters.
                    if (dgvMaster.Columns[dgvMaster.CurrentCell.ColumnIndex].Name == "status")
                    {
                        if (Char.IsLetter(e.KeyChar))
                        {
                            if(e.KeyChar =='A' || e.KeyChar == 'P' || e.KeyChar == 'H' || e.KeyChar == 'a' || e.KeyChar == 'p' || e.KeyChar == 'h')
                                e.Handled = false;
                            else
                                e.Handled = true;
                        }
                        else
                        {
                            e.Handled = true;
                        }

                        // Backspace is let through after the checks above so a status can still be
                        // deleted.
                        if (e.KeyChar == (char)Keys.Back)
                        {
                            e.Handled = false;

                        }


                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA40:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvMaster_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter on the cell in the last column of the last row is counted in q. The
                    // second such press leaves the grid for the narration box and marks the key
                    // handled.
                    if (dgvMaster.CurrentCell == dgvMaster[dgvMaster.Columns.Count - 1, dgvMaster.Rows.Count - 1])
                    {
                        if (q == 1)
                        {
                            q = 0;
                            txtNarration.Focus();
                            dgvMaster.ClearSelection();
                            e.Handled = true;
                        }
                        else
                        {
                            q += 1;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA37:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // While the gate is on, any change to a real cell re-checks its row: an empty or
                // null status marks check with a centred x, otherwise the mark is cleared.
                if (isWorkIndexChange)
                {
                    if (e.RowIndex != -1 && e.ColumnIndex != -1)
                    {
                        bool flag = true;
                        try
                        {
                            // Value is null for a status never set, so ToString throws and the
                            // catch marks the row just as for an empty status.
                            string status = dgvMaster.Rows[e.RowIndex].Cells["status"].Value.ToString();
                            if (status == "")
                            {
                                dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvMaster["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                flag = false;
                            }
                        }
                        catch
                        {
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvMaster["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            flag = false;
                        }
                        if (flag)
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "";

                        // Totals follow every marked change, so the labels stay current while
                        // statuses are typed.
                        FindTotal();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA38:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void dgvMaster_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // After the status cell is edited its value is upper-cased, so p is stored as P,
                // and the new value fires CellValueChanged again.
                if (dgvMaster.Columns[dgvMaster.CurrentCell.ColumnIndex].Name == "status")
                {
                    if (dgvMaster.CurrentRow.Cells["status"].Value != null && dgvMaster.CurrentRow.Cells["status"].Value.ToString() != "")
                    {
                        string status = dgvMaster.CurrentRow.Cells["status"].Value.ToString().ToUpper();
                        dgvMaster.CurrentRow.Cells["status"].Value = status;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA35:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void dgvMaster_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {

                // The editing box is attached to the key filter each time editing starts; the
                // filter itself checks which column is current.
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA36:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDate_CloseUp(object sender, System.EventArgs e)
        {
            try
            {
                // Copies the picked date into the text box in dd-MMM-yyyy format, which fires
                // txtDate_TextChanged and reloads the grid.
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("DA39:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


    }
}
