/*
 * Maintains reminders, each a from date, a to date and a text, through a ReminderSP data object.
 * The editing fields sit on the left, and a register grid on the right is filtered by search text
 * and by either the "All" checkbox or a register date. Clicking or arrowing to a grid row loads
 * that record and switches the form into edit mode, with Update, New and Delete enabled. Save,
 * Delete and Clear all end in ClearFunction, which resets the fields and refills the grid. The
 * fields strReminderIdForEdit and isInEditMode are shared between handlers and decide whether
 * SaveOrEdit adds or edits and which record DeleteGroup removes. Enter moves focus forward,
 * Backspace moves it back, and Ctrl+S and Ctrl+D act from anywhere on the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    internal class frmReminder : Form
    {
        #region Designer

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it
        /// and only the base disposal runs.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label label7;
        /// <summary>
        /// The reminder text; SaveOrEdit trims it and stores it as RemindAbout.
        /// </summary>
        private TextBox txtNarration;
        private Label label2;
        private Panel panel6;
        private Button btnSave;
        private Panel panel5;
        private Button btnDelete;
        private Panel panel4;
        private Button btnClear;
        private Panel panel3;
        private Button btnClose;
        private GroupBox gpbRegister;
        /// <summary>
        /// Register grid bound by FillRegister to the DataTable from ReminderViewAllByCondition;
        /// CellClick reads the record id from cell 0 of the current row.
        /// </summary>
        private DataGridView dgvRegister;
        private Label label1;
        private DateTimePicker dtpToDate;
        /// <summary>
        /// From date of the reminder, stored as FormDate; its Text is parsed with DateTime.Parse
        /// wherever the value is needed.
        /// </summary>
        private DateTimePicker dtpFormDate;
        /// <summary>
        /// Date filter for the register, shown only while cbxAll is unchecked, but FillRegister
        /// parses and passes it on every call.
        /// </summary>
        private DateTimePicker dtpRegisterDate;
        /// <summary>
        /// Chooses which of the two flag values FillRegister passes to ReminderViewAllByCondition,
        /// and hides or shows dtpRegisterDate.
        /// </summary>
        private CheckBox cbxAll;
        private TextBox txtSearch;
        private DataGridViewTextBoxColumn reminderId;
        private DataGridViewTextBoxColumn reminder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every handler below; KeyPreview = true lets
        /// frmReminder_KeyDown see Ctrl+S and Ctrl+D before the focused control does, and
        /// CancelButton makes Esc act like Close.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(frmReminder));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.dtpToDate = new DateTimePicker();
            this.dtpFormDate = new DateTimePicker();
            this.label7 = new Label();
            this.txtNarration = new TextBox();
            this.label2 = new Label();
            this.panel6 = new Panel();
            this.btnSave = new Button();
            this.panel5 = new Panel();
            this.btnDelete = new Button();
            this.panel4 = new Panel();
            this.btnClear = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.gpbRegister = new GroupBox();
            this.txtSearch = new TextBox();
            this.dtpRegisterDate = new DateTimePicker();
            this.cbxAll = new CheckBox();
            this.dgvRegister = new DataGridView();
            this.reminderId = new DataGridViewTextBoxColumn();
            this.reminder = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.panel2.SuspendLayout();
            this.gpbRegister.SuspendLayout();
            ((ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(608, 31);
            this.panel1.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.dtpToDate);
            this.panel2.Controls.Add(this.dtpFormDate);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.gpbRegister);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(608, 340);
            this.panel2.TabIndex = 10;
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(105, 42);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(90, 20);
            this.dtpToDate.TabIndex = 1;
            this.dtpToDate.ValueChanged += new EventHandler(this.dtpToDate_ValueChanged);
            this.dtpToDate.KeyDown += new KeyEventHandler(this.dtpToDate_KeyDown);
            // 
            // dtpFormDate
            // 
            this.dtpFormDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFormDate.Format = DateTimePickerFormat.Custom;
            this.dtpFormDate.Location = new Point(105, 16);
            this.dtpFormDate.Name = "dtpFormDate";
            this.dtpFormDate.Size = new Size(90, 20);
            this.dtpFormDate.TabIndex = 0;
            this.dtpFormDate.KeyDown += new KeyEventHandler(this.dtpFormDate_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 78);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 13);
            this.label7.TabIndex = 92;
            this.label7.Text = "Remind about :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new Point(105, 78);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = ScrollBars.Vertical;
            this.txtNarration.Size = new Size(200, 102);
            this.txtNarration.TabIndex = 2;
            this.txtNarration.Enter += new EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyDown += new KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 13);
            this.label2.TabIndex = 86;
            this.label2.Text = "To :";
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(223, 314);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 60;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(223, 290);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(409, 314);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 58;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(409, 290);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(316, 314);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 56;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(316, 290);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(502, 314);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 54;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(502, 290);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new KeyEventHandler(this.btnClose_KeyDown);
            // 
            // gpbRegister
            // 
            this.gpbRegister.Controls.Add(this.txtSearch);
            this.gpbRegister.Controls.Add(this.dtpRegisterDate);
            this.gpbRegister.Controls.Add(this.cbxAll);
            this.gpbRegister.Controls.Add(this.dgvRegister);
            this.gpbRegister.Location = new Point(324, 12);
            this.gpbRegister.Name = "gpbRegister";
            this.gpbRegister.Padding = new Padding(10);
            this.gpbRegister.Size = new Size(269, 266);
            this.gpbRegister.TabIndex = 52;
            this.gpbRegister.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(13, 40);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(243, 20);
            this.txtSearch.TabIndex = 88;
            this.txtSearch.TabStop = false;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.txtSearch.KeyDown += new KeyEventHandler(this.txtSearch_KeyDown);
            // 
            // dtpRegisterDate
            // 
            this.dtpRegisterDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpRegisterDate.Format = DateTimePickerFormat.Custom;
            this.dtpRegisterDate.Location = new Point(56, 14);
            this.dtpRegisterDate.Name = "dtpRegisterDate";
            this.dtpRegisterDate.Size = new Size(87, 20);
            this.dtpRegisterDate.TabIndex = 44;
            this.dtpRegisterDate.TabStop = false;
            this.dtpRegisterDate.ValueChanged += new EventHandler(this.dtpRegisterDate_ValueChanged);
            this.dtpRegisterDate.KeyDown += new KeyEventHandler(this.dtpRegisterDate_KeyDown);
            // 
            // cbxAll
            // 
            this.cbxAll.AutoSize = true;
            this.cbxAll.Location = new Point(13, 17);
            this.cbxAll.Name = "cbxAll";
            this.cbxAll.Size = new Size(37, 17);
            this.cbxAll.TabIndex = 43;
            this.cbxAll.TabStop = false;
            this.cbxAll.Text = "All";
            this.cbxAll.UseVisualStyleBackColor = true;
            this.cbxAll.CheckedChanged += new EventHandler(this.cbxAll_CheckedChanged);
            this.cbxAll.KeyDown += new KeyEventHandler(this.cbxAll_KeyDown);
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeColumns = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegister.BackgroundColor = Color.FromArgb(198, 202, 188);
            this.dgvRegister.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegister.Columns.AddRange(new DataGridViewColumn[] {
            this.reminderId,
            this.reminder});
            this.dgvRegister.Location = new Point(13, 66);
            this.dgvRegister.MultiSelect = false;
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(116, 128, 89);
            this.dgvRegister.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegister.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.Size = new Size(243, 187);
            this.dgvRegister.TabIndex = 7;
            this.dgvRegister.KeyDown += new KeyEventHandler(this.dgvRegister_KeyDown);
            this.dgvRegister.CellClick += new DataGridViewCellEventHandler(this.dgvRegister_CellClick);
            this.dgvRegister.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgvRegister_ColumnHeaderMouseClick);
            this.dgvRegister.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvRegister_DataBindingComplete);
            this.dgvRegister.KeyUp += new KeyEventHandler(this.dgvRegister_KeyUp);
            // 
            // reminderId
            // 
            this.reminderId.DataPropertyName = "reminderId";
            this.reminderId.HeaderText = "reminderId";
            this.reminderId.Name = "reminderId";
            this.reminderId.ReadOnly = true;
            this.reminderId.Visible = false;
            // 
            // reminder
            // 
            this.reminder.DataPropertyName = "remindAbout";
            this.reminder.HeaderText = "Reminder";
            this.reminder.Name = "reminder";
            this.reminder.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "From :";
            // 
            // frmReminder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(608, 371);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReminder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reminder";
            this.KeyDown += new KeyEventHandler(this.frmReminder_KeyDown);
            this.Load += new EventHandler(this.frmReminder_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gpbRegister.ResumeLayout(false);
            this.gpbRegister.PerformLayout();
            ((ISupportInitialize)(this.dgvRegister)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Empty means no record is loaded; CellClick sets it, FillControlsForEdit, SaveOrEdit
        /// (edit path) and DeleteGroup read it, and ClearFunction empties it again.
        /// </summary>
        private string
            strReminderIdForEdit = ""; //Id of the reminder selected in the register

        /// <summary>
        /// isInEditMode becomes true only after FillControlsForEdit loads a record and false in
        /// ClearFunction; it chooses add or edit, the prompt wording, and whether Ctrl+D deletes.
        /// </summary>
        private bool isInEditMode, isCheckedChanged;
        /// <summary>
        /// Counts consecutive Enter presses in txtNarration; the second one moves focus to Save.
        /// </summary>
        private int inNarrationCount;
        /// <summary>
        /// Single data access object used by every load, add, edit and delete on this form.
        /// </summary>
        private readonly ReminderSP SpReminder = new ReminderSP(); //object creation for ReminderSP

        //Constructor
        public frmReminder()
        {
            // Only builds the controls; the first grid fill waits for frmReminder_Load.
            InitializeComponent();
        }

        #region PrivateMethods

        //function for clearing the controls
        public void ClearFunction()
        {
            try
            {
                // Clearing the id first means a following Save takes the add path rather than
                // editing the last loaded record.
                strReminderIdForEdit = "";
                // Sets Text in the same dd-MMM-yyyy pattern the pickers use, so both dates reset
                // to the application's current date.
                dtpFormDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                dtpToDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                txtNarration.Clear();
                // Refills with the current filters; txtSearch is not cleared here, so callers
                // clear it afterwards when they want the full list.
                FillRegister();
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                isInEditMode = false;
                btnDelete.Enabled = false;
                dtpFormDate.Focus();
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown; each method prefixes its own code (R15 here) so
                // a message identifies where it came from.
                DravitroMessage.Show("R15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        //function to Feed values to the dgvRegister datagridview
        public void FillRegister()
        {
            try
            {
                DataTable dataTable = new DataTable();
                // The second argument is the inverse of the checkbox: checked passes false and
                // unchecked passes true, and its meaning lies in ReminderViewAllByCondition.
                if (cbxAll.Checked)
                {
                    dataTable = SpReminder.ReminderViewAllByCondition(txtSearch.Text, false, DateTime.Parse(dtpRegisterDate.Text));
                }
                else
                {
                    dataTable = SpReminder.ReminderViewAllByCondition(txtSearch.Text, true, DateTime.Parse(dtpRegisterDate.Text));
                }

                // Binding raises DataBindingComplete, which clears the selection and, with empty
                // search text, the current cell.
                dgvRegister.DataSource = dataTable;
                // Columns are hidden by position, leaving only index 3 visible, so the table must
                // have at least eight columns; fewer raise an exception that is caught as R12
                // after the grid has already been bound.
                dgvRegister.Columns[0].Visible = false;
                dgvRegister.Columns[1].Visible = false;
                dgvRegister.Columns[2].Visible = false;
                dgvRegister.Columns[4].Visible = false;
                dgvRegister.Columns[5].Visible = false;
                dgvRegister.Columns[6].Visible = false;
                dgvRegister.Columns[7].Visible = false;
                dgvRegister.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                           DravitroMessage.Icons.Information);
            }
        }

        //Function to fill controls for edit
        public void FillControlsForEdit()
        {
            try
            {
                // The new instance is replaced right away by the record that ReminderView returns
                // for strReminderIdForEdit.
                var SpRemindAbout = new ReminderInfo();
                SpRemindAbout = SpReminder.ReminderView(strReminderIdForEdit);

                dtpFormDate.Text = SpRemindAbout.FormDate.ToString("dd-MMM-yyyy");
                dtpToDate.Text = SpRemindAbout.ToDate.ToString("dd-MMM-yyyy");
                txtNarration.Text = SpRemindAbout.RemindAbout;

                // These state changes follow the loads, so if ReminderView or a field assignment
                // throws, the form stays out of edit mode with Delete disabled.
                btnDelete.Enabled = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                isInEditMode = true;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        //Method for SaveOrEdit
        public void SaveOrEdit()
        {
            try
            {
                var SpRemindAbout = new ReminderInfo();

                // The trimmed text is written back into the box, so the empty check and the stored
                // text both use it; for example "  call  " is saved as "call" and "   " is
                // rejected as empty.
                txtNarration.Text = txtNarration.Text.Trim();

                // Validation order is text first, then dates; the date check rejects only a from
                // date after the to date, so 05-Jan to 05-Jan passes and 06-Jan to 05-Jan is
                // refused.
                if (txtNarration.Text == "")
                {
                    DravitroMessage.Show("Enter reminder", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                        DravitroMessage.Icons.Information);
                    txtNarration.Focus();
                }
                else if (DateTime.Parse(dtpFormDate.Text) > DateTime.Parse(dtpToDate.Text))
                {
                    DravitroMessage.Show("From date should not be greater than to date", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                        DravitroMessage.Icons.Information);
                    dtpToDate.Focus();
                }
                else
                {

                    //show confirmation message
                    bool blnContinue = true;

                    //check confirm message option
                    if (SettingsInfo._messageBox)
                    {
                        // A confirmation appears only when SettingsInfo._messageBox is set;
                        // otherwise blnContinue stays true and the record is written without
                        // asking.
                        if (!(isInEditMode))
                        {
                            //Save
                            if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                                                       DravitroMessage.Icons.Question,
                                                       DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                blnContinue = false;
                        }
                        else
                        {
                            //update
                            if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                                                   DravitroMessage.Icons.Question,
                                                   DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                blnContinue = false;
                        }
                    }

                    if (blnContinue)
                    {
                        // The record is rebuilt from the fields; the Extra values are always blank
                        // and BranchId comes from PublicVariables._branchId.
                        SpRemindAbout = new ReminderInfo();
                        SpRemindAbout.FormDate = DateTime.Parse(dtpFormDate.Text);
                        SpRemindAbout.ToDate = DateTime.Parse(dtpToDate.Text);
                        SpRemindAbout.RemindAbout = txtNarration.Text;
                        SpRemindAbout.Extra1 = "";
                        SpRemindAbout.Extra2 = "";
                        SpRemindAbout.BranchId = PublicVariables._branchId;

                        if (!(isInEditMode))
                        {
                            // The add path leaves ReminderId unset; only the edit path assigns
                            // strReminderIdForEdit.
                            SpReminder.ReminderAdd(SpRemindAbout);
                            DravitroMessage.Show("Saved successfully", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK,
                                DravitroMessage.Icons.Information);
                            // Clearing txtSearch after ClearFunction fires TextChanged only if it
                            // held text, and that handler refills the grid again without a filter.
                            ClearFunction();
                            txtSearch.Text = "";
                        }
                        else
                        {
                            // Edits the record last loaded by a grid click; ClearFunction then
                            // drops edit mode.
                            SpRemindAbout.ReminderId = strReminderIdForEdit;
                            SpReminder.ReminderEdit(SpRemindAbout);
                            DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                DravitroMessage.Icons.Information);
                            ClearFunction();
                            txtSearch.Text = "";
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        //Method for deleting the selected reminder
        public void DeleteGroup()
        {
            // There is no try block, so exceptions from ReminderDelete reach the callers,
            // btnDelete_Click (R10) and frmReminder_KeyDown (R17), which catch them.
            if (SettingsInfo._messageBox)
            {
                if (DravitroMessage.Show("Do you want to delete?",
                    "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                                           DravitroMessage.Icons.Question,
                                           DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                {
                    // Deletes strReminderIdForEdit; Delete is enabled only after a record load,
                    // and Ctrl+D acts only in edit mode.
                    SpReminder.ReminderDelete(strReminderIdForEdit);
                    DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                        DravitroMessage.Icons.Information);
                    ClearFunction();
                    txtSearch.Text = "";
                }
            }
            else
            {
                SpReminder.ReminderDelete(strReminderIdForEdit);
                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK,
                    DravitroMessage.Icons.Information);
                ClearFunction();
                txtSearch.Text = "";
            }
        }

        #endregion


        #region KeyDown

        private void dtpFormDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves forward from the first field to the to date.
                if (e.KeyCode == Keys.Return)
                    dtpToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves forward and Backspace moves back, the same pattern the other fields
                // use.
                if (e.KeyCode == Keys.Return)
                    txtNarration.Focus();
                else if (e.KeyCode == Keys.Back)
                {
                    dtpFormDate.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Any key other than Enter resets the counter, so Enter, a letter, Enter does
                    // not jump to Save.
                    inNarrationCount++;
                    if (inNarrationCount == 2)
                    {
                        inNarrationCount = 0;
                        btnSave.Focus();
                    }
                }
                else
                {
                    inNarrationCount = 0;
                    if (e.KeyCode == Keys.Back)
                    {
                        // Backspace leaves the box only when it is empty or the caret is at the
                        // start, so it still deletes text elsewhere.
                        if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                        {
                            dtpToDate.Focus();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // The caret is put at the start so that the next Backspace in txtNarration
                    // takes the rule above and goes back to the to date.
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    // The back target skips the Delete button while it is disabled, that is, when
                    // no record is loaded.
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        #endregion


        #region Click

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveOrEdit();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the filter to All first; if it was unchecked, this raises CheckedChanged
                // and refills the grid before ClearFunction fills it again.
                cbxAll.Checked = true;
                ClearFunction();
                txtSearch.Text = "";
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteGroup();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks before closing only when the confirmation setting is on.
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo,
                                               DravitroMessage.Icons.Question,
                                               DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        Close();
                }
                else
                    Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        #endregion

        //form load
        private void frmReminder_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer leaves cbxAll unchecked, so this raises CheckedChanged, which hides
                // the date filter and fills the grid; ClearFunction then resets the fields and
                // fills it again.
                cbxAll.Checked = true;
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }

        //form key down
        private void frmReminder_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Control S for save
                if (e.Control && e.KeyCode == Keys.S)
                {
                    // Ctrl+S runs the same validation and save as the button, whichever control
                    // has focus.
                    SaveOrEdit();
                }
                // CrTL+D for delete
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    // Ctrl+D is ignored unless a record is loaded, so it never deletes with an
                    // empty id.
                    if (isInEditMode)
                        DeleteGroup();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                     DravitroMessage.Icons.Information);
            }
        }
        #region Datagridview events
        //CellClick event of datagridview
        private void dgvRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A null current row means nothing is selected, so the form is reset instead of
                // loaded.
                if (dgvRegister.CurrentRow != null)
                {
                    // ColumnIndex -1 is the row header area; those clicks are ignored.
                    if ((dgvRegister.Rows.Count > 0) && (e.ColumnIndex > -1))
                    {
                        if ((dgvRegister.CurrentRow.Cells[0].Value) != null)
                        {
                            if (dgvRegister.CurrentRow.Cells[0].Value.ToString() != "")
                            {
                                // Cell 0 holds the id; empty or null values are skipped, leaving
                                // the form unchanged.
                                strReminderIdForEdit = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                                FillControlsForEdit();
                                dgvRegister.CurrentRow.Selected = true;
                            }
                        }
                    }
                }
                else
                {
                    ClearFunction();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                     DravitroMessage.Icons.Information);
            }
        }
        //KeyUp event of datagridview
        private void dgvRegister_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyUp fires after the grid has moved its current cell, so navigation keys load
                // the newly reached row as though it were clicked.
                if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
                {
                    if (dgvRegister.CurrentRow != null)
                    {
                        var cellEvents = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                        dgvRegister_CellClick(sender, cellEvents);
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                     DravitroMessage.Icons.Information);
            }
        }
        //Databinding Complete event of datagridview
        private void dgvRegister_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                ((DataGridView)sender).ClearSelection();
                // With an empty search the current cell is also cleared, so TextChanged finds no
                // current row and resets the form; with search text the current cell the binding
                // chose is kept so the first match can load.
                if (txtSearch.Text == "")
                {
                    ((DataGridView)sender).CurrentCell = null;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                     DravitroMessage.Icons.Information);
            }
        }
        //ColumnHeaderMouseClick event of datagridview
        private void dgvRegister_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // A header click passes RowIndex -1, but CellClick reads CurrentRow, so this
                // reloads whichever row is current.
                var cellEvents = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                dgvRegister_CellClick(sender, cellEvents);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                     DravitroMessage.Icons.Information);
            }
        }
        #endregion

        //event for searching index on textbox by typing
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each keystroke refills the grid; if a row is current (which needs non-empty
                // search text, per DataBindingComplete) it is loaded and focus goes into the grid,
                // otherwise the form resets.
                FillRegister();

                if (dgvRegister.CurrentRow != null)
                {
                    var cellEvents = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                    dgvRegister_CellClick(sender, cellEvents);
                }
                else
                {
                    // ClearFunction moves focus to the from date, so focus is returned to the
                    // search box to let typing continue.
                    ClearFunction();
                    txtSearch.Focus();
                }
                //for setting cursor in datagrid
                if (dgvRegister.CurrentRow != null)
                    dgvRegister.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                      DravitroMessage.Icons.Information);
            }
        }


        private void cbxAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(isCheckedChanged))
                {
                    // The date picker is visible only while All is unchecked.
                    if (cbxAll.Checked)
                        dtpRegisterDate.Visible = false;
                    else
                        dtpRegisterDate.Visible = true;

                    FillRegister();
                    //unblock checked changed
                    isCheckedChanged = true;
                }
                isCheckedChanged = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        private void dtpRegisterDate_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Every date change refills the register immediately.
                FillRegister();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                       DravitroMessage.Icons.Information);
            }
        }

        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                // Entering the box resets the Enter counter, trims the text and puts the caret at
                // the end; for example "note " becomes "note" with the caret at 4.
                inNarrationCount = 0;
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
                DravitroMessage.Show("R25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                           DravitroMessage.Icons.Information);
            }
        }

        private void dgvRegister_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The key event and txtSearch are handed to Search.MultiFocus for each key pressed
                // in the grid.
                var searchIndex = new Search();
                searchIndex.MultiFocus(e, txtSearch);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                           DravitroMessage.Icons.Information);
            }
        }

        private void cbxAll_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the filter checkbox moves to the search box.
                if (e.KeyCode == Keys.Return)
                    txtSearch.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                           DravitroMessage.Icons.Information);
            }
        }

        private void dtpRegisterDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter on the register date likewise moves to the search box.
                if (e.KeyCode == Keys.Return)
                    txtSearch.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                           DravitroMessage.Icons.Information);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Unlike txtNarration, any Backspace here moves focus back, whatever the caret
                // position, to the date filter if it is visible or else to the checkbox.
                if (e.KeyCode == Keys.Back)
                    if (dtpRegisterDate.Visible)
                        dtpRegisterDate.Focus();
                    else
                        cbxAll.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("R29:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK,
                                           DravitroMessage.Icons.Information);
            }
        }

        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {

        }
    }
}
