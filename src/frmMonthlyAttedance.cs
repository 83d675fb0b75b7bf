/*
 * Shows a monthly attendance summary, one grid row per employee, for a chosen designation and
 * month. Each row also gets a computed loss-of-pay figure. Loading the form or pressing Refresh
 * runs ClearFunction, which sets the month picker's range and value and reloads the designation
 * list; both the picker and the combo call FillGrid when their selection changes. FillGrid
 * rebuilds the grid from the attendance query, and typing in the employee-code box hides rows
 * through SearchFunction without querying again. Return and Backspace move focus forward and back
 * through the combo, the month, the code box and the buttons.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ValtaTra
{
    internal class frmMonthlyAttedance : Form
    {
        // Fields
        private DataGridViewTextBoxEditingControl TextBoxControl;
        private Panel panel1;
        private Panel panel2;
        private TextBox txtEmployeeCode;
        private Label label3;
        private Panel panel3;
        private Button btnClose;
        private Label label1;
        private ComboBox cmbDesignation;
        private DateTimePicker dtpMonth;
        private Label label13;
        private Panel panel5;
        private Button btnClear;
        private dgv.DataGridViewEnter dgvMaster;
        private DataGridViewTextBoxColumn check;
        private DataGridViewTextBoxColumn employeeId;
        private DataGridViewTextBoxColumn employeeName;
        private DataGridViewTextBoxColumn employeeCode;
        private DataGridViewTextBoxColumn workingDays;
        private DataGridViewTextBoxColumn leaveDays;
        private DataGridViewTextBoxColumn present;
        private DataGridViewTextBoxColumn halfDay;
        private DataGridViewTextBoxColumn absent;
        private DataGridViewTextBoxColumn LOP;
        private int q;
        private int inKeyPrsCou;
        private string strIdForEdit;
        private bool isInEditMode;
        private ComboValidation objComboValidation = new ComboValidation();
        private IContainer components = null;

        // Methods
        public frmMonthlyAttedance()
        {
            this.q = 0;
            this.inKeyPrsCou = 0;
            this.isInEditMode = false;
            this.strIdForEdit = "";
            // InitializeComponent creates the controls and wires every event handler, so no
            // handler can run before this call.
            this.InitializeComponent();
        }

        /// <summary>
        /// Refresh repeats the load-time reset: date range, month, designation list and grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearFunction();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA12:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Backspace steps focus back along the chain: Close to Refresh, Refresh to the
                // employee-code box. The caret goes to the start of the box, so one more Backspace
                // there moves on to the month picker.
                if (e.KeyCode == Keys.Back)
                {
                    this.txtEmployeeCode.Focus();
                    this.txtEmployeeCode.SelectionStart = 0;
                    this.txtEmployeeCode.SelectionLength = 0;
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA04:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The yes/no prompt appears only when the global message-box setting is on;
                // otherwise the form closes at once. The Escape handler follows the same rule.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        this.Close();
                    }
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA13:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    this.btnClear.Focus();
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA05:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return moves on to the month picker, mirroring Backspace in the picker, which
                // moves back to this combo.
                if (e.KeyCode == Keys.Return)
                {
                    this.dtpMonth.Focus();
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // Space sends F4, which opens the combo's drop-down list.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA01:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_Leave(object sender, EventArgs e)
        {
            try
            {
                // Runs the shared combo check each time focus leaves the designation box.
                this.objComboValidation.CheckCollection(this.cmbDesignation);
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA14:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change of designation reloads the grid for the month the picker currently
                // shows.
                this.FillGrid();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA15:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbDesignation_TextChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            try
            {
                // Text that is only whitespace is replaced by its trimmed (empty) form; any other
                // text is left untouched.
                if (combo.Text.Trim() == "")
                {
                    combo.Text = combo.Text.Trim();
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA16:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA18:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillDesignation()
        {
            try
            {
                // Loads the branch's designations and drops any row whose id is '0', so the "All"
                // entry added below cannot appear twice.
                DesignationSP psp = new DesignationSP();
                DataTable table = psp.DesignationViewAll(PublicVariables._branchId);
                DataRow[] rowArray = table.Select("designationId <>'0'");
                DataSet set = new DataSet();
                // Merging the selected rows into a new DataSet produces a table with the source
                // schema that holds only the filtered rows.
                set.Merge(rowArray);
                table = set.Tables[0];
                this.cmbDesignation.DataSource = table;
                // The "All" row is added after the table is bound, so it shows at the end of the
                // list. Selecting id "0" makes it the default choice.
                DataRow row = table.NewRow();
                row["designationId"] = "0";
                row["designationName"] = "All";
                table.Rows.Add(row);
                // The value and display members assume the table's first column is the id and its
                // second is the name.
                this.cmbDesignation.ValueMember = table.Columns[0].ToString();
                this.cmbDesignation.DisplayMember = table.Columns[1].ToString();
                this.cmbDesignation.SelectedValue = "0";
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA06:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                // Nothing is queried until the combo has a non-empty selected value. On the first
                // load the combo has no data yet, so a month change at that point leaves the grid
                // alone.
                if ((this.cmbDesignation.SelectedValue != null) && (this.cmbDesignation.SelectedValue.ToString() != ""))
                {
                    AttendanceMasterSP zsp = new AttendanceMasterSP();
                    // Clearing the code filter first means every rebuilt row starts out visible;
                    // the TextChanged event this raises runs SearchFunction over the old rows
                    // before they are cleared.
                    this.txtEmployeeCode.Clear();
                    decimal num = (decimal)0;
                    // The query gets the selected designation id (which is "0" when "All" is
                    // chosen) and the picker's date.
                    DataTable table = zsp.MonthlyAttendanceByDesignationAndBranchId(this.cmbDesignation.SelectedValue.ToString(), this.dtpMonth.Value);
                    this.dgvMaster.Rows.Clear();
                    if (table.Rows.Count > 0)
                    {
                        int num3 = table.Rows.Count - 1;
                        for (int i = 0; i <= num3; i++)
                        {
                            this.dgvMaster.Rows.Add();
                            // The index Count - 2 relies on the grid keeping its trailing new-row
                            // placeholder: after Add, the row just added sits directly above that
                            // placeholder.
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["employeeId"].Value = table.Rows[i]["employeeId"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["employeeName"].Value = table.Rows[i]["employeeName"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["employeeCode"].Value = table.Rows[i]["employeeCode"].ToString();
                            // The source columns are named WorkingDay, LeaveDays and so on, while
                            // the grid columns use different casing and names; each mapping is
                            // written out by hand.
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["workingDays"].Value = table.Rows[i]["WorkingDay"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["leaveDays"].Value = table.Rows[i]["LeaveDays"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["present"].Value = table.Rows[i]["Present"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["halfDay"].Value = table.Rows[i]["HalfDay"].ToString();
                            this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["absent"].Value = table.Rows[i]["Absent"].ToString();
                            // LOP = Absent + HalfDay × 0.5 − LeaveDays. Example: 3 absent, 2 half
                            // days and 2 leave days give 3 + 1 − 2 = 2. With 5 leave days the
                            // result is −1, which is shown as 0 below. A value that does not parse
                            // stops the loop, and the grid keeps only the rows added so far.
                            num = (decimal.Parse(table.Rows[i]["Absent"].ToString()) + (decimal.Parse(table.Rows[i]["HalfDay"].ToString()) * (decimal)0.5)) - decimal.Parse(table.Rows[i]["LeaveDays"].ToString());
                            if (num > (decimal)0)
                            {
                                this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["LOP"].Value = num;
                            }
                            else
                            {
                                this.dgvMaster.Rows[this.dgvMaster.Rows.Count - 2].Cells["LOP"].Value = 0;
                            }
                        }
                        // Clearing the selection stops the first row from looking highlighted
                        // after a reload.
                        this.dgvMaster.ClearSelection();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA07:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmDailyAttedance_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees Escape before the focused control does,
                // whichever control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            this.Close();
                        }
                    }
                    else
                    {
                        this.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA11:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void frmDailyAttedance_Load(object sender, EventArgs e)
        {
            try
            {
                // Loading the form runs the same reset as Refresh.
                this.ClearFunction();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA10:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void ClearFunction()
        {
            try
            {
                // The lower bound is the first day of the period's starting month, so any month in
                // the range can be picked as a month-start date.
                DateTime time = new DateTime(PublicVariables._fromDate.Year, PublicVariables._fromDate.Month, 1);
                // MinDate is set before MaxDate and before Value. If the current month falls
                // outside this range, the nearest month inside it is chosen instead.
                this.dtpMonth.MinDate = time;
                this.dtpMonth.MaxDate = PublicVariables._toDate;
                DateTime time2 = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                if (time2 < time)
                {
                    time2 = time;
                }
                else if (time2 > this.dtpMonth.MaxDate)
                {
                    time2 = new DateTime(PublicVariables._toDate.Year, PublicVariables._toDate.Month, 1);
                }
                // Setting Value raises ValueChanged, and so FillGrid, only when the month really
                // changes. On Refresh this can reload the grid for the previous designation before
                // FillDesignation rebinds the combo.
                this.dtpMonth.Value = time2;
                this.dgvMaster.Rows.Clear();
                // The id column is hidden again here as well as in the designer, so it stays
                // hidden after each reset.
                this.dgvMaster.Columns["employeeId"].Visible = false;
                this.txtEmployeeCode.Clear();
                // Rebinding the designations and selecting "All" can raise SelectedIndexChanged,
                // which fills the grid for all designations.
                this.FillDesignation();
                // Focus starts on the designation combo, the first stop in the keyboard chain.
                this.cmbDesignation.Focus();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA08:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpMonth_Enter(object sender, EventArgs e)
        {
            // While the picker has focus it shows the full long date; on Leave it goes back to the
            // short month-year display.
            this.dtpMonth.Format = DateTimePickerFormat.Long;
        }

        private void dtpMonth_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return moves to the employee-code box with the caret at the start. Backspace
                    // returns to the designation combo.
                    this.txtEmployeeCode.Focus();
                    this.txtEmployeeCode.SelectionStart = 0;
                    this.txtEmployeeCode.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    this.cmbDesignation.Focus();
                    this.cmbDesignation.SelectionStart = 0;
                    this.cmbDesignation.SelectionLength = 0;
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA02:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpMonth_Leave(object sender, EventArgs e)
        {
            this.dtpMonth.Format = DateTimePickerFormat.Custom;
            this.dtpMonth.CustomFormat = "MMM-yyyy";
        }

        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change of month reloads the grid for the currently selected designation.
                this.FillGrid();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA19:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void SearchFunction()
        {
            try
            {
                // Filters the rows already loaded, case-insensitively, by employee-code prefix.
                // Typing "e1" keeps "E10" and "e12" and hides "F1". Empty text matches every code,
                // so all rows show again.
                string str = "";
                int num3 = this.dgvMaster.Rows.Count - 1;
                for (int i = 0; i <= num3; i++)
                {
                    // Rows with no code are skipped, which leaves the grid's empty new-row
                    // placeholder untouched.
                    if (this.dgvMaster.Rows[i].Cells["employeeCode"].Value != null)
                    {
                        str = this.dgvMaster.Rows[i].Cells["employeeCode"].Value.ToString().ToLower();
                        if (str.StartsWith(this.txtEmployeeCode.Text.ToLower()))
                        {
                            this.dgvMaster.Rows[i].Visible = true;
                        }
                        else
                        {
                            this.dgvMaster.Rows[i].Visible = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA09:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtEmployeeCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return jumps straight to the Refresh button.
                    this.btnClear.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace leaves the box only when it is empty or the caret is at the start,
                    // so ordinary deletion inside the text still works.
                    if ((this.txtEmployeeCode.Text == "") || (this.txtEmployeeCode.SelectionStart == 0))
                    {
                        this.dtpMonth.Focus();
                    }
                }
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA03:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtEmployeeCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Filtering runs on every keystroke and only changes row visibility; the database
                // is not queried again.
                this.SearchFunction();
            }
            catch (Exception exception)
            {
                DravitroMessage.Show("MA17:" + exception.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created, before the base form
            // is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed-size window with a header strip and a content panel holding the
        /// filters, the grid and the buttons. The grid is read-only, selects one full row at a
        /// time, and has a frozen narrow first column and a hidden id column. The picker starts in
        /// month-year format, and the employee-code box accepts up to 10 characters, which bounds
        /// the prefix filter.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle checkCellStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMonthlyAttedance));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.dgvMaster = new dgv.DataGridViewEnter();
            this.check = new DataGridViewTextBoxColumn();
            this.employeeId = new DataGridViewTextBoxColumn();
            this.employeeName = new DataGridViewTextBoxColumn();
            this.employeeCode = new DataGridViewTextBoxColumn();
            this.workingDays = new DataGridViewTextBoxColumn();
            this.leaveDays = new DataGridViewTextBoxColumn();
            this.present = new DataGridViewTextBoxColumn();
            this.halfDay = new DataGridViewTextBoxColumn();
            this.absent = new DataGridViewTextBoxColumn();
            this.LOP = new DataGridViewTextBoxColumn();
            this.dtpMonth = new DateTimePicker();
            this.label13 = new Label();
            this.cmbDesignation = new ComboBox();
            this.txtEmployeeCode = new TextBox();
            this.label3 = new Label();
            this.panel5 = new Panel();
            this.btnClear = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dgvMaster).BeginInit();
            this.SuspendLayout();
            // panel1
            this.panel1.BackgroundImage = Properties.Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(794, 31);
            this.panel1.TabIndex = 5;
            // panel2
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.dgvMaster);
            this.panel2.Controls.Add(this.dtpMonth);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cmbDesignation);
            this.panel2.Controls.Add(this.txtEmployeeCode);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(794, 432);
            this.panel2.TabIndex = 9;
            // dgvMaster
            this.dgvMaster.AllowUserToDeleteRows = false;
            this.dgvMaster.AllowUserToResizeColumns = false;
            this.dgvMaster.AllowUserToResizeRows = false;
            this.dgvMaster.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaster.BackgroundColor = Color.FromArgb(198, 202, 188);
            this.dgvMaster.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaster.Columns.AddRange(new DataGridViewColumn[] {
                this.check,
                this.employeeId,
                this.employeeName,
                this.employeeCode,
                this.workingDays,
                this.leaveDays,
                this.present,
                this.halfDay,
                this.absent,
                this.LOP});
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridCellStyle.ForeColor = Color.FromArgb(1, 111, 188);
            gridCellStyle.SelectionBackColor = Color.FromArgb(116, 128, 89);
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvMaster.DefaultCellStyle = gridCellStyle;
            this.dgvMaster.Location = new Point(12, 77);
            this.dgvMaster.MultiSelect = false;
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.ReadOnly = true;
            this.dgvMaster.RowHeadersVisible = false;
            this.dgvMaster.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaster.Size = new Size(770, 290);
            this.dgvMaster.TabIndex = 127;
            // check
            this.check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            checkCellStyle.BackColor = SystemColors.Control;
            checkCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            checkCellStyle.ForeColor = Color.Red;
            checkCellStyle.SelectionBackColor = Color.Transparent;
            checkCellStyle.SelectionForeColor = Color.Red;
            this.check.DefaultCellStyle = checkCellStyle;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = DataGridViewTriState.False;
            this.check.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // employeeId
            this.employeeId.HeaderText = "Employee Id";
            this.employeeId.Name = "employeeId";
            this.employeeId.ReadOnly = true;
            this.employeeId.Visible = false;
            // employeeName
            this.employeeName.HeaderText = "Employee Name";
            this.employeeName.Name = "employeeName";
            this.employeeName.ReadOnly = true;
            this.employeeName.Resizable = DataGridViewTriState.True;
            // employeeCode
            this.employeeCode.HeaderText = "Employee Code";
            this.employeeCode.Name = "employeeCode";
            this.employeeCode.ReadOnly = true;
            // workingDays
            this.workingDays.HeaderText = "Working Days";
            this.workingDays.Name = "workingDays";
            this.workingDays.ReadOnly = true;
            // leaveDays
            this.leaveDays.HeaderText = "Leave Days";
            this.leaveDays.Name = "leaveDays";
            this.leaveDays.ReadOnly = true;
            // present
            this.present.HeaderText = "Present";
            this.present.Name = "present";
            this.present.ReadOnly = true;
            // halfDay
            this.halfDay.HeaderText = "Half Day";
            this.halfDay.Name = "halfDay";
            this.halfDay.ReadOnly = true;
            // absent
            this.absent.HeaderText = "Absent";
            this.absent.Name = "absent";
            this.absent.ReadOnly = true;
            // LOP
            this.LOP.HeaderText = "LOP";
            this.LOP.Name = "LOP";
            this.LOP.ReadOnly = true;
            this.LOP.SortMode = DataGridViewColumnSortMode.NotSortable;
            // dtpMonth
            this.dtpMonth.CustomFormat = "MMM-yyyy";
            this.dtpMonth.Format = DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new Point(691, 19);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.RightToLeft = RightToLeft.No;
            this.dtpMonth.Size = new Size(77, 20);
            this.dtpMonth.TabIndex = 125;
            this.dtpMonth.Enter += new EventHandler(this.dtpMonth_Enter);
            this.dtpMonth.ValueChanged += new EventHandler(this.dtpMonth_ValueChanged);
            this.dtpMonth.Leave += new EventHandler(this.dtpMonth_Leave);
            this.dtpMonth.KeyDown += new KeyEventHandler(this.dtpMonth_KeyDown);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(642, 26);
            this.label13.Name = "label13";
            this.label13.Size = new Size(43, 13);
            this.label13.TabIndex = 126;
            this.label13.Text = "Month :";
            // cmbDesignation
            this.cmbDesignation.FormattingEnabled = true;
            this.cmbDesignation.Location = new Point(105, 15);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new Size(143, 21);
            this.cmbDesignation.TabIndex = 0;
            this.cmbDesignation.Leave += new EventHandler(this.cmbDesignation_Leave);
            this.cmbDesignation.SelectedIndexChanged += new EventHandler(this.cmbDesignation_SelectedIndexChanged);
            this.cmbDesignation.TextChanged += new EventHandler(this.cmbDesignation_TextChanged);
            this.cmbDesignation.KeyDown += new KeyEventHandler(this.cmbDesignation_KeyDown);
            // txtEmployeeCode
            this.txtEmployeeCode.Location = new Point(105, 42);
            this.txtEmployeeCode.MaxLength = 10;
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new Size(143, 20);
            this.txtEmployeeCode.TabIndex = 2;
            this.txtEmployeeCode.TextChanged += new EventHandler(this.txtEmployeeCode_TextChanged);
            this.txtEmployeeCode.KeyDown += new KeyEventHandler(this.txtEmployeeCode_KeyDown);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(9, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 87;
            this.label3.Text = "Employee Code :";
            // panel5
            this.panel5.BackgroundImage = Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(599, 404);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 58;
            // btnClear
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(599, 380);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Refresh";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new KeyEventHandler(this.btnClear_KeyDown);
            // panel3
            this.panel3.BackgroundImage = Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(691, 404);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 54;
            // btnClose
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(691, 380);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Designation :";
            // frmMonthlyAttedance
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(794, 463);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMonthlyAttedance";
            this.RightToLeft = RightToLeft.No;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Monthly Attendance";
            this.KeyDown += new KeyEventHandler(this.frmDailyAttedance_KeyDown);
            this.Load += new EventHandler(this.frmDailyAttedance_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.dgvMaster).EndInit();
            this.ResumeLayout(false);
        }
    }
}
