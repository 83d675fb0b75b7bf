/*
 * Maintains employee records and their monthly salary settings. The upper fields hold one
 * employee, the register grid lists that employee's saved months, and the master grid holds the
 * pay-head rows of the month being edited. Choosing a name in the search combo sets strIdForEdit
 * and edit mode, and FillRegister then loads the first saved month into the master grid. Cell
 * changes re-mark each row's check cell and, when the pay-head chains resolve, recompute the
 * salary label. Saving runs SaveFunction, CheckGrid, SaveOrEdit and SaveOrEditSalarySettings in
 * that order, then resets the form or closes it back to the form that opened it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace ValtaTra
{
    class frmEmployeeCreation : Form
    {
        #region Variables used
        /// <summary>
        /// Counts Enter presses typed one after another in the narration box. txtNarration_KeyPress
        /// moves focus to Save on the second one and resets the count, any other character sets it
        /// back to zero, and entering the box zeroes it as well.
        /// </summary>
        int inKeyPrsCou = 0;                    //Variable Used to Verify numbe rof Pressing Enter in Narration...
        /// <summary>
        /// The same two-Enter counter for the address box: the second Enter in a row moves on to
        /// the phone number, while any other character or re-entering the box starts the count
        /// again.
        /// </summary>
        int inKeyPrsCouAddress = 0;             //Variable Used to Verify numbe rof Pressing Enter in Address...
        /// <summary>
        /// Counts Enter presses on the last column of the master grid's last row in
        /// dgvMaster_KeyDown; the first press only increments it, and the second moves focus to the
        /// narration box and sets it back to zero.
        /// </summary>
        int q = 0;
        /// <summary>
        /// Holds the id returned by EmployeeAdd when a new employee is saved, so FormClosing can
        /// pass it to the form that opened this one; updates leave it unchanged and ClearFunction
        /// empties it.
        /// </summary>
        string strEmployeeId = "";              //Used for get employee id
        string strEmployeeCode = "";            //Used for get employee code
        /// <summary>
        /// Designation that was selected when the + button opened the designation form;
        /// DoWhenReturningFromDesignation selects it again when that form comes back with an empty
        /// id.
        /// </summary>
        string strDesignationId = "";           //Used for get designation id
        /// <summary>
        /// Id of the employee loaded through the search combo, empty while a new employee is
        /// entered. Updates, deletes, the register grid and the one-setting-per-month check all
        /// read it, so it must be set before FillRegister runs.
        /// </summary>
        string strIdForEdit = "";             //Used for get id among all employee for edit
        /// <summary>
        /// Id of the salary setting master whose details are in the master grid. When empty, saving
        /// adds a new master for the month in dtpMonth; a register row click sets it, and a new
        /// search choice, the New link and ClearFunction empty it.
        /// </summary>
        string strSalaryIdForEdit = "";         //Used for get id among all salary settings for edit
        string strSSMasterId = "";              //Used for get salary settings id
        /// <summary>
        /// True once an employee is loaded from the search combo. Saving then calls EmployeeEdit
        /// instead of EmployeeAdd, asks to update rather than save, lets the duplicate-code check
        /// pass, and accepts an empty grid without the pay-head question.
        /// </summary>
        bool isInEditMode = false;              //variable used for set true when edit mode is true
        /// <summary>
        /// Set by CheckGrid: true when the grid has usable rows, false when an empty grid is
        /// accepted. When false, SaveOrEditSalarySettings writes no details and only deletes the
        /// loaded month's master if one is loaded.
        /// </summary>
        bool isSaveWithSalary = true;           //variable used for set false when no payheads is avavilable in grid
        /// <summary>
        /// Turned off by RemoveRow while it blanks the new row, so dgvMaster_CellValueChanged skips
        /// the type lookup, the x marking and the total for those writes; it has to be switched
        /// back on afterwards or later edits are ignored.
        /// </summary>
        bool isWorkValueChanged = true;         //variable used for set false not to get valuechange event
        /// <summary>
        /// Turned off by FillSearch while it rebinds the search combo, so the selection changes
        /// raised by binding do not load an employee through cmbSearch_SelectedIndexChanged.
        /// </summary>
        bool isWork = true;
        /// <summary>
        /// True after CallThisFormFromAdvancePaymentVoucher or CallThisFormFromSalesOrder. While
        /// set, FillDesignation fixes the designation to the Salesman entry, a successful save
        /// closes the form, and a delete shows no message and leaves the fields; ClearFunction sets
        /// it back to false.
        /// </summary>
        bool isFromOtherForm = false;           //Variable used for determine whether this form opens from other form
        /// <summary>
        /// Shared helper whose CheckCollection is called when the designation and search combos
        /// lose focus.
        /// </summary>
        ComboValidation objComboValidation = new ComboValidation();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Scratch table of pay heads from the grid, with PayheadId, Amt/Per and Ofpayhead columns
        /// added once by CreatingDatatable; the completeness checks clear and refill it on each
        /// call to look up the pay head a percentage row refers to.
        /// </summary>
        DataTable dtblForCheck = new DataTable();
        /// <summary>
        /// Advance payment form that opened this one, set by CallThisFormFromAdvancePaymentVoucher;
        /// FormClosing enables it and passes strEmployeeId back, and ClearFunction drops the
        /// reference when isFromOtherForm is set.
        /// </summary>
        frmAdvancePayment frmAdvance;
        /// <summary>
        /// Sales order form that opened this one; FormClosing looks at it only when frmAdvance is
        /// null, enabling it and passing strEmployeeId back.
        /// </summary>
        frmSalesOrder objfrmSalesOrder;
        #endregion

        #region Controls

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtEmployeeCode;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Hidden, and checked by the designer; clearing it enables the termination date box and
        /// picker, and checking it empties and disables them.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxActive;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblTerminationDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbGender;
        private System.Windows.Forms.ComboBox cmbMaritalStatus;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtEmployeeName;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Editable designation list bound by FillDesignation; SaveOrEdit stores its SelectedValue
        /// as the employee's designation id.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDesignation;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each date has a text box and a narrow picker laid over the box's right end; the picker's
        /// CloseUp writes the chosen date into the box, and an empty box means no date.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDOB;
        private System.Windows.Forms.TextBox txtDOB;
        private System.Windows.Forms.TextBox txtQualification;
        private System.Windows.Forms.TextBox txtEmailId;
        private System.Windows.Forms.TextBox txtMobileNo;
        private System.Windows.Forms.TextBox txtPhoneNo;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.DateTimePicker dtpTerminationDate;
        private System.Windows.Forms.TextBox txtTerminationDate;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.DateTimePicker dtpJoiningDate;
        private System.Windows.Forms.TextBox txtJoiningDate;
        private System.Windows.Forms.GroupBox gpbRegister;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DateTimePicker dtpApplicableDate;
        private System.Windows.Forms.TextBox txtApplicableDate;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        /// <summary>
        /// Shows the total from FindTotal, rounded to the currency's decimal places and followed by
        /// its symbol; ClearFunction sets it to 0.
        /// </summary>
        private System.Windows.Forms.Label lblSalary;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbBloodGroup;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Pay-head rows of the month being edited. The save, total and check code skip the grid's
        /// new row through IsNewRow, and FillGrid relies on that new row staying last when it
        /// writes at Rows.Count - 2.
        /// </summary>
        private dgv.DataGridViewEnter dgvMaster;
        /// <summary>
        /// Lists the branch's employees by name with the employee id as value; choosing one loads
        /// that employee for editing.
        /// </summary>
        private MultiColumnComboBox cmbSearch;
        private System.Windows.Forms.Button btnNewLedger;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only list of the loaded employee's saved salary settings. FillRegister hides every
        /// column but the third, which is parsed as the month; the first holds the setting id read
        /// on a click.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvRegister;
        private System.Windows.Forms.LinkLabel lnkbtnNew;
        private System.Windows.Forms.LinkLabel lnkbtnDelete;
        /// <summary>
        /// Month of the salary setting being edited, shown as month and year only; it is kept on
        /// the first day of the month and becomes the setting's Date when saved.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpMonth;
        /// <summary>
        /// Read-only marker column: dgvMaster_CellValueChanged writes x when a row lacks a pay
        /// head, an Amt/Per choice or a nonzero amount, or, for a percentage row, the pay head it
        /// is taken of, and an empty string once all are present.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        /// <summary>
        /// Pay head of the row; each cell gets its own list from FillPayHead, leaving out pay heads
        /// already chosen in other rows.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn payheadId;
        private System.Windows.Forms.DataGridViewTextBoxColumn payheadType;
        /// <summary>
        /// Holds Amt for a fixed amount or % for a percentage of another pay head, from the
        /// two-entry list built by FillAmtOrPer.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn amtOrPer;
        /// <summary>
        /// Fixed amount or percentage; TextBoxCellEditControlKeyPress limits typing to digits, one
        /// decimal point and backspace, and the designer caps the text at ten characters.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        /// <summary>
        /// For % rows, the pay head whose amount the percentage is taken of; it is locked and
        /// emptied when the row is set to Amt.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn ofPayHead;

        #endregion

        public frmEmployeeCreation()
        {
            // Only builds the controls; lookups, dates and the register are filled later by the
            // Load handler through ClearFunction.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. KeyPreview lets frmEmployeeCreation_KeyDown see Ctrl+S, Ctrl+D,
        /// Alt+D and Escape before the focused control. The master grid's own KeyPress goes to the
        /// same amount filter as its text editor. The applicable date box and picker and the Active
        /// box are hidden, the register grid is read-only with full-row selection, and Save, Clear,
        /// Delete and Close follow each other in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployeeCreation));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnNewLedger = new System.Windows.Forms.Button();
            this.cmbSearch = new MultiColumnComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbBloodGroup = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.gpbRegister = new System.Windows.Forms.GroupBox();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.lnkbtnDelete = new System.Windows.Forms.LinkLabel();
            this.lnkbtnNew = new System.Windows.Forms.LinkLabel();
            this.dgvRegister = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.dgvMaster = new dgv.DataGridViewEnter();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payheadId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.payheadType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amtOrPer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ofPayHead = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lblSalary = new System.Windows.Forms.Label();
            this.lnklblRemove = new System.Windows.Forms.LinkLabel();
            this.dtpApplicableDate = new System.Windows.Forms.DateTimePicker();
            this.txtApplicableDate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dtpJoiningDate = new System.Windows.Forms.DateTimePicker();
            this.txtJoiningDate = new System.Windows.Forms.TextBox();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.dtpTerminationDate = new System.Windows.Forms.DateTimePicker();
            this.lblTerminationDate = new System.Windows.Forms.Label();
            this.txtTerminationDate = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.txtMobileNo = new System.Windows.Forms.TextBox();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtQualification = new System.Windows.Forms.TextBox();
            this.dtpDOB = new System.Windows.Forms.DateTimePicker();
            this.txtDOB = new System.Windows.Forms.TextBox();
            this.txtEmployeeCode = new System.Windows.Forms.TextBox();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbGender = new System.Windows.Forms.ComboBox();
            this.cmbMaritalStatus = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEmployeeName = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDesignation = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.gpbRegister.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 31);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.btnNewLedger);
            this.panel2.Controls.Add(this.cmbSearch);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.cmbBloodGroup);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.gpbRegister);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.txtEmailId);
            this.panel2.Controls.Add(this.txtMobileNo);
            this.panel2.Controls.Add(this.txtPhoneNo);
            this.panel2.Controls.Add(this.txtAddress);
            this.panel2.Controls.Add(this.txtQualification);
            this.panel2.Controls.Add(this.dtpDOB);
            this.panel2.Controls.Add(this.txtDOB);
            this.panel2.Controls.Add(this.txtEmployeeCode);
            this.panel2.Controls.Add(this.cbxActive);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.cmbGender);
            this.panel2.Controls.Add(this.cmbMaritalStatus);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtEmployeeName);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbDesignation);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(792, 535);
            this.panel2.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(325, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 113;
            this.label5.Text = "*";
            // 
            // btnNewLedger
            // 
            this.btnNewLedger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnNewLedger.FlatAppearance.BorderSize = 0;
            this.btnNewLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewLedger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLedger.ForeColor = System.Drawing.Color.Black;
            this.btnNewLedger.Location = new System.Drawing.Point(342, 58);
            this.btnNewLedger.Name = "btnNewLedger";
            this.btnNewLedger.Size = new System.Drawing.Size(26, 23);
            this.btnNewLedger.TabIndex = 112;
            this.btnNewLedger.TabStop = false;
            this.btnNewLedger.Text = "+";
            this.btnNewLedger.UseVisualStyleBackColor = false;
            this.btnNewLedger.Click += new System.EventHandler(this.btnNewLedger_Click);
            // 
            // cmbSearch
            // 
            this.cmbSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch.BackColorEven = System.Drawing.Color.White;
            this.cmbSearch.BackColorOdd = System.Drawing.Color.White;
            this.cmbSearch.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Location = new System.Drawing.Point(580, 455);
            this.cmbSearch.MaxDropDownItems = 10;
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(200, 21);
            this.cmbSearch.TabIndex = 112;
            this.cmbSearch.Leave += new System.EventHandler(this.cmbSearch_Leave);
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            this.cmbSearch.TextChanged += new System.EventHandler(this.cmbSearch_TextChanged);
            this.cmbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSearch_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(325, 67);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 13);
            this.label22.TabIndex = 111;
            this.label22.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 201);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(72, 13);
            this.label18.TabIndex = 110;
            this.label18.Text = "Blood Group :";
            // 
            // cmbBloodGroup
            // 
            this.cmbBloodGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBloodGroup.FormattingEnabled = true;
            this.cmbBloodGroup.Items.AddRange(new object[] {
            "A +ve",
            "A -ve",
            "B +ve",
            "B -ve",
            "AB +ve",
            "AB-ve",
            "O +ve",
            "O -ve"});
            this.cmbBloodGroup.Location = new System.Drawing.Point(122, 193);
            this.cmbBloodGroup.Name = "cmbBloodGroup";
            this.cmbBloodGroup.Size = new System.Drawing.Size(79, 21);
            this.cmbBloodGroup.TabIndex = 7;
            this.cmbBloodGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBloodGroup_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(518, 460);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(47, 13);
            this.label17.TabIndex = 108;
            this.label17.Text = "Search :";
            // 
            // gpbRegister
            // 
            this.gpbRegister.Controls.Add(this.dtpMonth);
            this.gpbRegister.Controls.Add(this.lnkbtnDelete);
            this.gpbRegister.Controls.Add(this.lnkbtnNew);
            this.gpbRegister.Controls.Add(this.dgvRegister);
            this.gpbRegister.Controls.Add(this.label4);
            this.gpbRegister.Controls.Add(this.dgvMaster);
            this.gpbRegister.Controls.Add(this.lblSalary);
            this.gpbRegister.Controls.Add(this.lnklblRemove);
            this.gpbRegister.Controls.Add(this.dtpApplicableDate);
            this.gpbRegister.Controls.Add(this.txtApplicableDate);
            this.gpbRegister.Controls.Add(this.label12);
            this.gpbRegister.Controls.Add(this.label8);
            this.gpbRegister.Location = new System.Drawing.Point(15, 220);
            this.gpbRegister.Name = "gpbRegister";
            this.gpbRegister.Padding = new System.Windows.Forms.Padding(10);
            this.gpbRegister.Size = new System.Drawing.Size(765, 220);
            this.gpbRegister.TabIndex = 106;
            this.gpbRegister.TabStop = false;
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMM-yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(477, 16);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(106, 20);
            this.dtpMonth.TabIndex = 14;
            this.dtpMonth.Enter += new System.EventHandler(this.dtpMonth_Enter);
            this.dtpMonth.Leave += new System.EventHandler(this.dtpMonth_Leave);
            this.dtpMonth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpMonth_KeyDown);
            // 
            // lnkbtnDelete
            // 
            this.lnkbtnDelete.AutoSize = true;
            this.lnkbtnDelete.Location = new System.Drawing.Point(67, 188);
            this.lnkbtnDelete.Name = "lnkbtnDelete";
            this.lnkbtnDelete.Size = new System.Drawing.Size(38, 13);
            this.lnkbtnDelete.TabIndex = 115;
            this.lnkbtnDelete.TabStop = true;
            this.lnkbtnDelete.Text = "Delete";
            this.lnkbtnDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkbtnDelete_LinkClicked);
            // 
            // lnkbtnNew
            // 
            this.lnkbtnNew.AutoSize = true;
            this.lnkbtnNew.Location = new System.Drawing.Point(13, 188);
            this.lnkbtnNew.Name = "lnkbtnNew";
            this.lnkbtnNew.Size = new System.Drawing.Size(29, 13);
            this.lnkbtnNew.TabIndex = 114;
            this.lnkbtnNew.TabStop = true;
            this.lnkbtnNew.Text = "New";
            this.lnkbtnNew.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkbtnNew_LinkClicked);
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.AllowUserToResizeColumns = false;
            this.dgvRegister.AllowUserToResizeRows = false;
            this.dgvRegister.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegister.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegister.Location = new System.Drawing.Point(593, 14);
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.dgvRegister.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.Size = new System.Drawing.Size(165, 197);
            this.dgvRegister.TabIndex = 113;
            this.dgvRegister.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellClick);
            this.dgvRegister.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRegister_ColumnHeaderMouseClick);
            this.dgvRegister.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRegister_DataBindingComplete);
            this.dgvRegister.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvRegister_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(334, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 112;
            this.label4.Text = "Salary :";
            // 
            // dgvMaster
            // 
            this.dgvMaster.AllowUserToDeleteRows = false;
            this.dgvMaster.AllowUserToResizeColumns = false;
            this.dgvMaster.AllowUserToResizeRows = false;
            this.dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMaster.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.payheadId,
            this.payheadType,
            this.amtOrPer,
            this.amount,
            this.ofPayHead});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMaster.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMaster.Location = new System.Drawing.Point(10, 45);
            this.dgvMaster.MultiSelect = false;
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.RowHeadersVisible = false;
            this.dgvMaster.Size = new System.Drawing.Size(573, 140);
            this.dgvMaster.TabIndex = 15;
            this.dgvMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvMaster_CellBeginEdit);
            this.dgvMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvMaster_KeyDown);
            this.dgvMaster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaster_CellValueChanged);
            this.dgvMaster.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvMaster_EditingControlShowing);
            this.dgvMaster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxCellEditControlKeyPress);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
            this.check.DefaultCellStyle = dataGridViewCellStyle3;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // payheadId
            // 
            this.payheadId.HeaderText = "Pay Head";
            this.payheadId.Name = "payheadId";
            this.payheadId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.payheadId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // payheadType
            // 
            this.payheadType.HeaderText = "Pay Head Type";
            this.payheadType.Name = "payheadType";
            this.payheadType.ReadOnly = true;
            this.payheadType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // amtOrPer
            // 
            this.amtOrPer.HeaderText = "Amt./Per.";
            this.amtOrPer.Name = "amtOrPer";
            this.amtOrPer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.amtOrPer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // amount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle4;
            this.amount.HeaderText = "Amount";
            this.amount.MaxInputLength = 10;
            this.amount.Name = "amount";
            // 
            // ofPayHead
            // 
            this.ofPayHead.HeaderText = "Of Pay Head";
            this.ofPayHead.Name = "ofPayHead";
            this.ofPayHead.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ofPayHead.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lblSalary
            // 
            this.lblSalary.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSalary.AutoSize = true;
            this.lblSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSalary.Location = new System.Drawing.Point(382, 195);
            this.lblSalary.Name = "lblSalary";
            this.lblSalary.Size = new System.Drawing.Size(35, 15);
            this.lblSalary.TabIndex = 111;
            this.lblSalary.Text = "0.00";
            this.lblSalary.UseMnemonic = false;
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new System.Drawing.Point(536, 188);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new System.Drawing.Size(47, 13);
            this.lnklblRemove.TabIndex = 109;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // dtpApplicableDate
            // 
            this.dtpApplicableDate.Location = new System.Drawing.Point(331, 16);
            this.dtpApplicableDate.Name = "dtpApplicableDate";
            this.dtpApplicableDate.Size = new System.Drawing.Size(22, 20);
            this.dtpApplicableDate.TabIndex = 108;
            this.dtpApplicableDate.Visible = false;
            this.dtpApplicableDate.CloseUp += new System.EventHandler(this.dtpApplicableDate_CloseUp);
            // 
            // txtApplicableDate
            // 
            this.txtApplicableDate.Location = new System.Drawing.Point(238, 16);
            this.txtApplicableDate.Name = "txtApplicableDate";
            this.txtApplicableDate.Size = new System.Drawing.Size(115, 20);
            this.txtApplicableDate.TabIndex = 144;
            this.txtApplicableDate.Visible = false;
            this.txtApplicableDate.Enter += new System.EventHandler(this.txtApplicableDate_Enter);
            this.txtApplicableDate.Leave += new System.EventHandler(this.txtApplicableDate_Leave);
            this.txtApplicableDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtApplicableDate_KeyDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(380, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(88, 13);
            this.label12.TabIndex = 73;
            this.label12.Text = "Applicable From :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(13, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 13);
            this.label8.TabIndex = 72;
            this.label8.Text = "Salary Settings";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dtpJoiningDate);
            this.panel7.Controls.Add(this.txtJoiningDate);
            this.panel7.Controls.Add(this.panel11);
            this.panel7.Controls.Add(this.panel10);
            this.panel7.Controls.Add(this.panel9);
            this.panel7.Controls.Add(this.panel8);
            this.panel7.Controls.Add(this.dtpTerminationDate);
            this.panel7.Controls.Add(this.lblTerminationDate);
            this.panel7.Controls.Add(this.txtTerminationDate);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Location = new System.Drawing.Point(424, 138);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(356, 80);
            this.panel7.TabIndex = 105;
            // 
            // dtpJoiningDate
            // 
            this.dtpJoiningDate.Location = new System.Drawing.Point(310, 16);
            this.dtpJoiningDate.Name = "dtpJoiningDate";
            this.dtpJoiningDate.Size = new System.Drawing.Size(22, 20);
            this.dtpJoiningDate.TabIndex = 106;
            this.dtpJoiningDate.CloseUp += new System.EventHandler(this.dtpJoiningDate_CloseUp);
            // 
            // txtJoiningDate
            // 
            this.txtJoiningDate.Location = new System.Drawing.Point(156, 16);
            this.txtJoiningDate.Name = "txtJoiningDate";
            this.txtJoiningDate.Size = new System.Drawing.Size(176, 20);
            this.txtJoiningDate.TabIndex = 12;
            this.txtJoiningDate.Leave += new System.EventHandler(this.txtJoiningDate_Leave);
            this.txtJoiningDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJoiningDate_KeyDown);
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(178)))));
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(1, 79);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(354, 1);
            this.panel11.TabIndex = 81;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(178)))));
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(1, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(354, 1);
            this.panel10.TabIndex = 80;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(178)))));
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(355, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1, 80);
            this.panel9.TabIndex = 79;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(196)))), ((int)(((byte)(178)))));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1, 80);
            this.panel8.TabIndex = 78;
            // 
            // dtpTerminationDate
            // 
            this.dtpTerminationDate.Location = new System.Drawing.Point(310, 42);
            this.dtpTerminationDate.Name = "dtpTerminationDate";
            this.dtpTerminationDate.Size = new System.Drawing.Size(22, 20);
            this.dtpTerminationDate.TabIndex = 102;
            this.dtpTerminationDate.CloseUp += new System.EventHandler(this.dtpTerminationDate_CloseUp);
            // 
            // lblTerminationDate
            // 
            this.lblTerminationDate.AllowDrop = true;
            this.lblTerminationDate.AutoSize = true;
            this.lblTerminationDate.Location = new System.Drawing.Point(7, 49);
            this.lblTerminationDate.Name = "lblTerminationDate";
            this.lblTerminationDate.Size = new System.Drawing.Size(96, 13);
            this.lblTerminationDate.TabIndex = 70;
            this.lblTerminationDate.Text = "Terminiation Date :";
            // 
            // txtTerminationDate
            // 
            this.txtTerminationDate.Location = new System.Drawing.Point(156, 42);
            this.txtTerminationDate.Name = "txtTerminationDate";
            this.txtTerminationDate.Size = new System.Drawing.Size(176, 20);
            this.txtTerminationDate.TabIndex = 13;
            this.txtTerminationDate.Leave += new System.EventHandler(this.txtTerminationDate_Leave);
            this.txtTerminationDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTerminationDate_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 76;
            this.label7.Text = "Joining date :";
            // 
            // txtEmailId
            // 
            this.txtEmailId.Location = new System.Drawing.Point(580, 112);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(200, 20);
            this.txtEmailId.TabIndex = 11;
            this.txtEmailId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmailId_KeyDown);
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.Location = new System.Drawing.Point(580, 86);
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(200, 20);
            this.txtMobileNo.TabIndex = 10;
            this.txtMobileNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMobileNo_KeyDown);
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new System.Drawing.Point(580, 60);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new System.Drawing.Size(200, 20);
            this.txtPhoneNo.TabIndex = 9;
            this.txtPhoneNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPhoneNo_KeyDown);
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(580, 6);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAddress.Size = new System.Drawing.Size(200, 48);
            this.txtAddress.TabIndex = 8;
            this.txtAddress.Enter += new System.EventHandler(this.txtAddress_Enter);
            this.txtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAddress_KeyPress);
            this.txtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAddress_KeyDown);
            // 
            // txtQualification
            // 
            this.txtQualification.Location = new System.Drawing.Point(122, 169);
            this.txtQualification.Name = "txtQualification";
            this.txtQualification.Size = new System.Drawing.Size(200, 20);
            this.txtQualification.TabIndex = 6;
            this.txtQualification.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQualification_KeyDown);
            // 
            // dtpDOB
            // 
            this.dtpDOB.Location = new System.Drawing.Point(300, 87);
            this.dtpDOB.Name = "dtpDOB";
            this.dtpDOB.Size = new System.Drawing.Size(22, 20);
            this.dtpDOB.TabIndex = 98;
            this.dtpDOB.CloseUp += new System.EventHandler(this.dtpDOB_CloseUp);
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(122, 87);
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(200, 20);
            this.txtDOB.TabIndex = 3;
            this.txtDOB.Leave += new System.EventHandler(this.txtDOB_Leave);
            this.txtDOB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDOB_KeyDown);
            // 
            // txtEmployeeCode
            // 
            this.txtEmployeeCode.Location = new System.Drawing.Point(122, 6);
            this.txtEmployeeCode.Name = "txtEmployeeCode";
            this.txtEmployeeCode.Size = new System.Drawing.Size(200, 20);
            this.txtEmployeeCode.TabIndex = 0;
            this.txtEmployeeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeCode_KeyDown);
            // 
            // cbxActive
            // 
            this.cbxActive.AutoSize = true;
            this.cbxActive.Checked = true;
            this.cbxActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxActive.Location = new System.Drawing.Point(15, 514);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(56, 17);
            this.cbxActive.TabIndex = 24;
            this.cbxActive.TabStop = false;
            this.cbxActive.Text = "Active";
            this.cbxActive.UseVisualStyleBackColor = true;
            this.cbxActive.Visible = false;
            this.cbxActive.CheckedChanged += new System.EventHandler(this.cbxActive_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 176);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(71, 13);
            this.label21.TabIndex = 71;
            this.label21.Text = "Qualification :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(431, 119);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "E-mail ID :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(431, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 68;
            this.label11.Text = "Mobile No :";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(431, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 67;
            this.label10.Text = "Phone No :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(431, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 66;
            this.label6.Text = "Address :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 53;
            this.label16.Text = "Gender :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 122);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "Marital Status :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 51;
            this.label14.Text = "Date of Birth :";
            // 
            // cmbGender
            // 
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGender.FormattingEnabled = true;
            this.cmbGender.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.cmbGender.Location = new System.Drawing.Point(122, 141);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(200, 21);
            this.cmbGender.TabIndex = 5;
            this.cmbGender.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbGender_KeyDown);
            // 
            // cmbMaritalStatus
            // 
            this.cmbMaritalStatus.AllowDrop = true;
            this.cmbMaritalStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaritalStatus.FormattingEnabled = true;
            this.cmbMaritalStatus.Items.AddRange(new object[] {
            "Single",
            "Married"});
            this.cmbMaritalStatus.Location = new System.Drawing.Point(122, 114);
            this.cmbMaritalStatus.Name = "cmbMaritalStatus";
            this.cmbMaritalStatus.Size = new System.Drawing.Size(200, 21);
            this.cmbMaritalStatus.TabIndex = 4;
            this.cmbMaritalStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMaritalStatus_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(325, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 13);
            this.label13.TabIndex = 46;
            this.label13.Text = "*";
            // 
            // txtEmployeeName
            // 
            this.txtEmployeeName.Location = new System.Drawing.Point(122, 34);
            this.txtEmployeeName.Name = "txtEmployeeName";
            this.txtEmployeeName.Size = new System.Drawing.Size(200, 20);
            this.txtEmployeeName.TabIndex = 1;
            this.txtEmployeeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEmployeeName_KeyDown);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(410, 510);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(91, 15);
            this.panel6.TabIndex = 37;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(410, 486);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(596, 510);
            this.panel5.Margin = new System.Windows.Forms.Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(91, 15);
            this.panel5.TabIndex = 35;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(596, 486);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 23);
            this.btnDelete.TabIndex = 19;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Location = new System.Drawing.Point(503, 510);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(91, 15);
            this.panel4.TabIndex = 33;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(503, 486);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 18;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(689, 510);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 31;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(689, 486);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 446);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(15, 462);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNarration.Size = new System.Drawing.Size(310, 47);
            this.txtNarration.TabIndex = 16;
            this.txtNarration.Enter += new System.EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Designation :";
            // 
            // cmbDesignation
            // 
            this.cmbDesignation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbDesignation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbDesignation.FormattingEnabled = true;
            this.cmbDesignation.Location = new System.Drawing.Point(122, 60);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new System.Drawing.Size(200, 21);
            this.cmbDesignation.TabIndex = 2;
            this.cmbDesignation.Leave += new System.EventHandler(this.cmbDesignation_Leave);
            this.cmbDesignation.TextChanged += new System.EventHandler(this.cmbDesignation_TextChanged);
            this.cmbDesignation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDesignation_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Employee Code :";
            this.label2.UseWaitCursor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Employee Name :";
            // 
            // frmEmployeeCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEmployeeCreation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Employee Creation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmployeeCreation_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEmployeeCreation_KeyDown);
            this.Load += new System.EventHandler(this.frmEmployeeCreation_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gpbRegister.ResumeLayout(false);
            this.gpbRegister.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region KeyDown events

        /// <summary>
        /// First stop of the keyboard path through the form: Enter moves to the name box. Most
        /// handlers in this region do the same for their field, and Backspace in an empty box or
        /// with the caret at the start moves one field back, so the form can be filled with Enter
        /// alone.
        /// </summary>
        private void txtEmployeeCode_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtEmployeeName.Focus();
                    // Caret at the start with nothing selected: a Backspace pressed right away in
                    // the next field meets the SelectionStart == 0 test and steps back again
                    // instead of deleting.
                    txtEmployeeName.SelectionStart = 0;
                    txtEmployeeName.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported in a message box, prefixed with a short code for locating
                // the handler, followed by the exception text.
                DravitroMessage.Show("EC01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter skips the designation combo when it is disabled, as FillDesignation leaves it when
        /// Salesman is fixed for a calling form, and goes to the birth date instead.
        /// </summary>
        private void txtEmployeeName_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (cmbDesignation.Enabled)
                    {
                        cmbDesignation.Focus();
                        cmbDesignation.SelectionStart = 0;
                        cmbDesignation.SelectionLength = 0;
                    }
                    else
                    {
                        txtDOB.Focus();
                        txtDOB.SelectionStart = 0;
                        txtDOB.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    // Backspace steps back only when there is nothing to delete left of the caret;
                    // otherwise the key deletes as usual.
                    if (txtEmployeeName.Text == "" || txtEmployeeName.SelectionStart == 0)
                    {
                        txtEmployeeCode.Focus();
                        txtEmployeeCode.SelectionStart = 0;
                        txtEmployeeCode.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter goes to the birth date and Backspace at the start back to the name; Space opens
        /// the list and Alt+C opens the designation form.
        /// </summary>
        private void cmbDesignation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtDOB.Focus();
                    txtDOB.SelectionStart = 0;
                    txtDOB.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbDesignation.Text == "" || cmbDesignation.SelectionStart == 0)
                    {
                        txtEmployeeName.Focus();
                        txtEmployeeName.SelectionStart = 0;
                        txtEmployeeName.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    // F4 drops down a combo box list, so Space works as an open-list key; a lone
                    // space left in the empty box is removed by cmbDesignation_TextChanged.
                    SendKeys.Send("{F4}");
                }
                else if ((e.Alt == true) && (e.KeyCode == Keys.C))
                {
                    // Sends F10 and then calls the + button's handler, which checks the
                    // Designation privilege, remembers the current choice and disables this form
                    // while the designation form is open.
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace falls back to the name box when the designation combo is disabled, mirroring
        /// the forward path from the name box.
        /// </summary>
        private void txtDOB_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbMaritalStatus.Focus();
                    cmbMaritalStatus.SelectionStart = 0;
                    cmbMaritalStatus.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtDOB.Text == "" || txtDOB.SelectionStart == 0)
                    {
                        if (cmbDesignation.Enabled)
                        {
                            cmbDesignation.Focus();
                            cmbDesignation.SelectionStart = 0;
                            cmbDesignation.SelectionLength = 0;
                        }
                        else
                        {
                            txtEmployeeName.Focus();
                            txtEmployeeName.SelectionStart = 0;
                            txtEmployeeName.SelectionLength = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Marital status, gender and blood group are drop-down-only lists; in each, Space opens
        /// the list and Enter or Backspace moves to the next or previous field.
        /// </summary>
        private void cmbMaritalStatus_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbGender.Focus();
                    cmbGender.SelectionStart = 0;
                    cmbGender.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbMaritalStatus.Text == "" || cmbMaritalStatus.SelectionStart == 0)
                    {
                        txtDOB.Focus();
                        txtDOB.SelectionStart = 0;
                        txtDOB.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves on to the qualification box; Backspace at the start returns to marital
        /// status.
        /// </summary>
        private void cmbGender_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtQualification.Focus();
                    txtQualification.SelectionStart = 0;
                    txtQualification.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbGender.Text == "" || cmbGender.SelectionStart == 0)
                    {
                        cmbMaritalStatus.Focus();
                        cmbMaritalStatus.SelectionStart = 0;
                        cmbMaritalStatus.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the blood group list; Backspace at the start returns to gender.
        /// </summary>
        private void txtQualification_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbBloodGroup.Focus();
                    cmbBloodGroup.SelectionStart = 0;
                    cmbBloodGroup.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtQualification.Text == "" || txtQualification.SelectionStart == 0)
                    {
                        cmbGender.Focus();
                        cmbGender.SelectionStart = 0;
                        cmbGender.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves into the address box, where Enter is counted by txtAddress_KeyPress instead
        /// of being handled on key down.
        /// </summary>
        private void cmbBloodGroup_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtAddress.Focus();
                    txtAddress.SelectionStart = 0;
                    txtAddress.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbBloodGroup.Text == "" || cmbBloodGroup.SelectionStart == 0)
                    {
                        txtQualification.Focus();
                        txtQualification.SelectionStart = 0;
                        txtQualification.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Only Backspace is handled here; in this multiline box Enter is left to
        /// txtAddress_KeyPress, which needs two in a row to move on.
        /// </summary>
        private void txtAddress_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtAddress.Text == "" || txtAddress.SelectionStart == 0)
                    {
                        cmbBloodGroup.Focus();
                        cmbBloodGroup.SelectionStart = 0;
                        cmbBloodGroup.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Resets the Enter counter and trims the text, including surrounding line breaks, then
        /// puts the caret at the end so typing continues the address; an empty box gets the caret
        /// at the start.
        /// </summary>
        private void txtAddress_Enter(object sender, EventArgs e)
        {
            try
            {
                inKeyPrsCouAddress = 0;
                txtAddress.Text = txtAddress.Text.Trim();
                if (txtAddress.Text == "")
                {
                    txtAddress.SelectionStart = 0;
                    txtAddress.Focus();
                }
                else
                {
                    txtAddress.SelectionStart = txtAddress.Text.Length;
                    txtAddress.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Example: a line of text, Enter, another line keeps the count at 0 or 1; Enter then Enter
        /// with nothing typed between reaches 2, resets the count and jumps to the phone box.
        /// </summary>
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCouAddress++;
                    if (inKeyPrsCouAddress == 2)
                    {
                        inKeyPrsCouAddress = 0;
                        txtPhoneNo.Focus();
                        txtPhoneNo.SelectionStart = 0;
                        txtPhoneNo.SelectionLength = 0;
                    }
                }
                else
                {
                    // Any other character breaks the sequence, so only two adjacent Enter presses
                    // move focus.
                    inKeyPrsCouAddress = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the mobile number; Backspace at the start returns to the address box.
        /// </summary>
        private void txtPhoneNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtMobileNo.Focus();
                    txtMobileNo.SelectionStart = 0;
                    txtMobileNo.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtPhoneNo.Text == "" || txtPhoneNo.SelectionStart == 0)
                    {
                        txtAddress.Focus();
                        txtAddress.SelectionStart = 0;
                        txtAddress.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the e-mail box; Backspace at the start returns to the phone number.
        /// </summary>
        private void txtMobileNo_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtEmailId.Focus();
                    txtEmailId.SelectionStart = 0;
                    txtEmailId.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtMobileNo.Text == "" || txtMobileNo.SelectionStart == 0)
                    {
                        txtPhoneNo.Focus();
                        txtPhoneNo.SelectionStart = 0;
                        txtPhoneNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the joining date; Backspace at the start returns to the mobile number.
        /// </summary>
        private void txtEmailId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    txtJoiningDate.Focus();
                    txtJoiningDate.SelectionStart = 0;
                    txtJoiningDate.SelectionLength = 0;
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtEmailId.Text == "" || txtEmailId.SelectionStart == 0)
                    {
                        txtMobileNo.Focus();
                        txtMobileNo.SelectionStart = 0;
                        txtMobileNo.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter goes to the termination date only while it is enabled, which follows the hidden
        /// Active box; otherwise it goes to the month picker of the salary section.
        /// </summary>
        private void txtJoiningDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (txtTerminationDate.Enabled)
                    {
                        txtTerminationDate.Focus();
                        txtTerminationDate.SelectionStart = 0;
                        txtTerminationDate.SelectionLength = 0;
                    }
                    else
                    {
                        dtpMonth.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtJoiningDate.Text == "" || txtJoiningDate.SelectionStart == 0)
                    {
                        txtEmailId.Focus();
                        txtEmailId.SelectionStart = 0;
                        txtEmailId.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enter moves to the month picker; Backspace at the start returns to the joining date.
        /// </summary>
        private void txtTerminationDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dtpMonth.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtTerminationDate.Text == "" || txtTerminationDate.SelectionStart == 0)
                    {
                        txtJoiningDate.Focus();
                        txtJoiningDate.SelectionStart = 0;
                        txtJoiningDate.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Key handling for the hidden applicable date box: Enter selects the pay head cell of the
        /// grid's first row, and Backspace at the start returns to the termination date when
        /// enabled, else the joining date.
        /// </summary>
        private void txtApplicableDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvMaster.Focus();
                    dgvMaster.Rows[0].Cells["payheadId"].Selected = true;
                    dgvMaster.CurrentCell = dgvMaster.Rows[0].Cells["payheadId"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtApplicableDate.Text == "" || txtApplicableDate.SelectionStart == 0)
                    {
                        if (txtTerminationDate.Enabled)
                        {
                            txtTerminationDate.Focus();
                            txtTerminationDate.SelectionStart = 0;
                            txtTerminationDate.SelectionLength = 0;
                        }
                        else
                        {
                            txtJoiningDate.Focus();
                            txtJoiningDate.SelectionStart = 0;
                            txtJoiningDate.SelectionLength = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Puts the caret at the start so Backspace steps straight back to the previous field.
        /// </summary>
        private void txtApplicableDate_Enter(object sender, EventArgs e)
        {
            try
            {
                txtApplicableDate.SelectionStart = 0;
                txtApplicableDate.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Leaves the grid by keyboard: on the last column of the last row the first Enter is only
        /// counted in q, and the second moves to the narration box and clears the grid selection.
        /// </summary>
        private void dgvMaster_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvMaster.CurrentCell == dgvMaster[dgvMaster.Columns.Count - 1, dgvMaster.Rows.Count - 1])
                    {
                        if (q == 1)
                        {
                            q = 0;
                            txtNarration.Focus();
                            dgvMaster.ClearSelection();
                            // Marking the key handled keeps the grid from also acting on this
                            // Enter after focus has moved.
                            e.Handled = true;
                        }
                        else
                        {
                            q++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace at the start returns to the Of Pay Head cell of the grid's last row, the
        /// reverse of the double Enter that leaves the grid.
        /// </summary>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvMaster.Focus();
                        dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["ofPayHead"].Selected = true;
                        dgvMaster.CurrentCell = dgvMaster.Rows[dgvMaster.RowCount - 1].Cells["ofPayHead"];
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Resets the Enter counter, trims the text and places the caret at its end, or at the
        /// start when empty; SaveFunction trims the narration again before saving.
        /// </summary>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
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
                DravitroMessage.Show("EC21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Two Enter presses in a row move focus to the Save button and reset the count; any other
        /// character resets it.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    inKeyPrsCou++;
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
                DravitroMessage.Show("EC22:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace on a button walks back along Close, Delete, Clear and Save; from Save it
        /// returns to the narration box with the caret at the start.
        /// </summary>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC23:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("EC24:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("EC25:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Delete is skipped when disabled, as it is until an employee is loaded, so Backspace goes
        /// straight to Clear.
        /// </summary>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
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
                DravitroMessage.Show("EC26:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Space opens the employee list, the same F4 trick as the other combos.
        /// </summary>
        private void cmbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC27:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Functions

        #region ClearFunction

        /// <summary>
        /// Puts the form back to a new-employee state: the date pickers go to the application's
        /// current date and the month picker to the first of that month, fields, grids and ids are
        /// emptied, flags and captions reset, and the lookup lists refilled. It runs on load, from
        /// the Clear or New button, and after a save or delete that keeps the form open.
        /// </summary>
        public void ClearFunction()
        {
            try
            {
                // Day 1 of the current month, the same day dtpMonth_Leave and FillRegister set, so
                // stored settings carry the first day of their month.
                DateTime dtDate = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                dtpMonth.Value = dtDate;
                dtpDOB.Value = PublicVariables._currentDate;
                txtDOB.Text = "";
                dtpJoiningDate.Value = PublicVariables._currentDate;
                txtJoiningDate.Text = "";
                dtpTerminationDate.Value = PublicVariables._currentDate;
                txtTerminationDate.Text = "";
                dtpApplicableDate.Value = PublicVariables._currentDate;
                txtApplicableDate.Text = "";

                // dtblForCheck loses only its rows here, so the columns added by CreatingDatatable
                // stay for later checks.
                dgvMaster.Rows.Clear();
                dtblForCheck.Rows.Clear();
                txtEmployeeCode.Clear();
                txtEmployeeName.Clear();
                txtQualification.Clear();
                txtAddress.Clear();
                txtPhoneNo.Clear();
                txtMobileNo.Clear();
                txtEmailId.Clear();
                txtNarration.Clear();
                cbxActive.Checked = true;
                // The ids are emptied before FillRegister below, so the register is read for no
                // employee and the next save adds rather than updates.
                strEmployeeId = "";
                strEmployeeCode = "";
                strDesignationId = "";
                strIdForEdit = "";
                strSalaryIdForEdit = "";
                strSSMasterId = "";
                isSaveWithSalary = true;
                isWorkValueChanged = true;
                isInEditMode = false;
                btnSave.Text = "Save";
                btnClear.Text = "Clear";
                btnDelete.Enabled = false;
                // FillDesignation runs while isFromOtherForm still has its earlier value, so a
                // form opened by a caller keeps Salesman fixed and the combo disabled after Clear
                // as well.
                FillDesignation();
                FillSearch();
                FillOfPayHead();
                FillAmtOrPer();
                FillRegister();
                lblSalary.Text = "0";
                cmbMaritalStatus.SelectedIndex = -1;
                cmbGender.SelectedIndex = -1;
                cmbBloodGroup.SelectedIndex = -1;
                // Clearing the search selection raises its change event, but with no SelectedValue
                // the handler loads nothing.
                cmbSearch.SelectedIndex = -1;
                txtEmployeeCode.Focus();
                // Dropping the caller references here means FormClosing later finds no calling
                // form to enable or notify.
                if (isFromOtherForm)
                {
                    if (objfrmSalesOrder != null)
                    {
                        objfrmSalesOrder = null;
                    }
                    if (frmAdvance != null)
                    {
                        frmAdvance = null;
                    }
                    isFromOtherForm = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC28:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Save

        /// <summary>
        /// Save Employee Information
        /// </summary>
        public void SaveFunction()
        {
            try
            {
                // Committing the open cell edit and clearing the current cell first lets
                // dgvMaster_CellValueChanged update the row's check mark before CheckGrid counts
                // rows; a value still being typed would otherwise be missed.
                dgvMaster.EndEdit();
                dgvMaster.CurrentCell = null;
                bool blIsSave = true;
                // The trimmed text is written back to the boxes because CheckGrid tests them for
                // emptiness and SaveOrEdit reads them again.
                txtEmployeeCode.Text = txtEmployeeCode.Text.Trim();
                txtEmployeeName.Text = txtEmployeeName.Text.Trim();
                strEmployeeCode = txtEmployeeCode.Text.Trim();
                txtNarration.Text = txtNarration.Text.Trim();
                // For a closed financial year the user may reopen it through
                // FinancialYearchangeStatus(false) and carry on; answering No stops the save here
                // with no further message.
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {
                        FinancialYearSP objFinancialYearSP = new FinancialYearSP();
                        objFinancialYearSP.FinancialYearchangeStatus(false);
                        blIsSave = true;
                    }
                    else
                    {
                        blIsSave = false;
                    }
                }
                // CheckGrid validates and, for an empty grid, sets isSaveWithSalary, which the
                // confirmation below and SaveOrEditSalarySettings read afterwards.
                if (blIsSave && CheckGrid())
                {
                    // The confirmation appears only when message boxes are on and salary is being
                    // saved or an employee updated. A new employee saved without salary has had
                    // CheckGrid's question instead.
                    if (SettingsInfo._messageBox)
                    {
                        if (isSaveWithSalary || isInEditMode)
                        {
                            if (!isInEditMode)
                            {
                                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                    blIsSave = false;
                            }
                            else
                            {
                                if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                    blIsSave = false;
                            }
                        }
                    }
                    if (blIsSave)
                    {
                        CheckUserPrivilege objcheck = new CheckUserPrivilege();
                        // The Employee privilege is checked only after validation and
                        // confirmation, so a user without it sees the refusal after answering the
                        // questions.
                        if (objcheck.CheckPrivilage("Employee", ""))
                        {
                            // FindTotal only refreshes the salary label; SaveOrEdit does not read
                            // the total.
                            FindTotal();
                            SaveOrEdit();
                        }
                        else
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    }
                }
            }
            catch (Exception ExceptionSave)
            {
                DravitroMessage.Show("EC29:" + ExceptionSave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region SaveOrEdit

        /// <summary>
        /// Save if operation is save else Edit ...
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                string strEmployee = "";
                //Assign Employee Informations
                EmployeeInfo objEmployeeInfo = new EmployeeInfo();
                EmployeeSP objEmployeeSP = new EmployeeSP();
                // The name was trimmed in its box by SaveFunction, so it is taken as it stands.
                objEmployeeInfo.EmployeeCode = txtEmployeeCode.Text.Trim();
                objEmployeeInfo.EmployeeName = txtEmployeeName.Text;
                // SelectedValue is the designation id bound by FillDesignation; CheckGrid only
                // checks that the combo text is not empty.
                objEmployeeInfo.DesignationId = cmbDesignation.SelectedValue.ToString();
                // An empty date box is stored as the fixed early date in the else branch, which
                // cmbSearch_SelectedIndexChanged shows as an empty box again. A filled box goes
                // through DateTime.Parse under the current culture, so text it cannot read throws
                // and the catch below reports EC30 before anything is stored.
                if (txtDOB.Text != "")
                    objEmployeeInfo.Dob = DateTime.Parse(txtDOB.Text);
                else
                    objEmployeeInfo.Dob = DateTime.Parse("1/1/1753");
                // Drop-down-only combos without a selection give a null SelectedItem, stored as an
                // empty string.
                if (cmbMaritalStatus.SelectedItem != null && cmbMaritalStatus.SelectedItem.ToString() != "")
                    objEmployeeInfo.MeritalStatus = cmbMaritalStatus.SelectedItem.ToString();
                else
                    objEmployeeInfo.MeritalStatus = "";
                if (cmbGender.SelectedItem != null && cmbGender.SelectedItem.ToString() != "")
                    objEmployeeInfo.Gender = cmbGender.SelectedItem.ToString();
                else
                    objEmployeeInfo.Gender = "";
                objEmployeeInfo.Qualification = txtQualification.Text;
                objEmployeeInfo.Address = txtAddress.Text;
                objEmployeeInfo.PhoneNo = txtPhoneNo.Text;
                objEmployeeInfo.MobileNo = txtMobileNo.Text;
                objEmployeeInfo.Email = txtEmailId.Text;

                if (txtJoiningDate.Text != "")
                    objEmployeeInfo.JoiningDate = DateTime.Parse(txtJoiningDate.Text);
                else
                    objEmployeeInfo.JoiningDate = DateTime.Parse("1/1/1753");

                if (txtTerminationDate.Text != "")
                    objEmployeeInfo.TerminationDate = DateTime.Parse(txtTerminationDate.Text);
                else
                    objEmployeeInfo.TerminationDate = DateTime.Parse("1/1/1753");

                // Active comes from the hidden check box, which ClearFunction sets to checked.
                if (cbxActive.Checked)
                    objEmployeeInfo.Active = true;
                else
                    objEmployeeInfo.Active = false;


                objEmployeeInfo.Narration = txtNarration.Text;
                if (cmbBloodGroup.SelectedItem != null && cmbBloodGroup.SelectedItem.ToString() != "")
                    objEmployeeInfo.BloodGroup = cmbBloodGroup.SelectedItem.ToString();
                else
                    objEmployeeInfo.BloodGroup = "";
                // Employees are stored under the current branch, the same branch FillSearch and
                // FillDesignation list.
                objEmployeeInfo.BranchId = PublicVariables._branchId;
                objEmployeeInfo.Extra1 = "";
                objEmployeeInfo.Extra2 = "";

                // A new employee's id comes back from EmployeeAdd and is kept in strEmployeeId for
                // the calling form, and the salary settings are written under that id; an update
                // reuses strIdForEdit for both.
                if (!isInEditMode)
                {
                    //Assign values for save Employee
                    strEmployee = objEmployeeSP.EmployeeAdd(objEmployeeInfo);
                    strEmployeeId = strEmployee;
                    // SaveOrEditSalarySettings catches and reports its own errors, so the success
                    // message below follows its return either way.
                    SaveOrEditSalarySettings(strEmployee);
                }
                else
                {
                    objEmployeeInfo.EmployeeId = strIdForEdit;
                    objEmployeeSP.EmployeeEdit(objEmployeeInfo);
                    SaveOrEditSalarySettings(strIdForEdit);
                }
                if (!isInEditMode)
                {
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                else
                {
                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
                // When opened from another form the window closes and FormClosing hands
                // strEmployeeId back; otherwise ClearFunction resets the form for the next
                // employee, which also empties strEmployeeId.
                if (isFromOtherForm)
                {
                    Close();
                }
                else
                {
                    ClearFunction();
                }
            }
            catch (Exception EmployeeSaveOrEdit)
            {
                DravitroMessage.Show("EC30:" + EmployeeSaveOrEdit.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region SaveOrEditSalarySettings

        /// <summary>
        /// Save if operation is save else Edit ...
        /// </summary>
        public void SaveOrEditSalarySettings(string strEployeeId)
        {
            // Writes the month's salary setting for the given employee. When isSaveWithSalary is
            // false it only deletes the selected month's setting, if one is selected (an employee
            // updated with an empty grid). With no strSalaryIdForEdit a new master is added.
            // Otherwise the master is edited and all its details are deleted and rewritten from
            // the grid, so the grid replaces them as a whole.
            try
            {
                if (isSaveWithSalary)
                {
                    string strSalarySettingMasterId = "";
                    SalarySettingsInfo objSalarySettingsInfo = new SalarySettingsInfo();
                    SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                    SalarySettingsDetailsInfo objSalarySettingsDetailsInfo = new SalarySettingsDetailsInfo();
                    SalarySettingsDetailsSP objSalarySettingsDetailsSP = new SalarySettingsDetailsSP();
                    objSalarySettingsInfo.EmployeeId = strEployeeId;
                    // dtpMonth holds the first day of the chosen month, so each setting's Date
                    // names its month.
                    objSalarySettingsInfo.Date = dtpMonth.Value;
                    objSalarySettingsInfo.Extra1 = "";
                    objSalarySettingsInfo.Extra2 = "";
                    if (strSalaryIdForEdit == "")
                    {
                        //Assign values for save Salary Settings
                        strSalarySettingMasterId = objSalarySettingsSP.SalarySettingsAdd(objSalarySettingsInfo);
                        objSalarySettingsDetailsInfo.SalarySettingsId = strSalarySettingMasterId;
                    }
                    else
                    {
                        objSalarySettingsInfo.SalarySettingsId = strSalaryIdForEdit;
                        objSalarySettingsSP.SalarySettingsEdit(objSalarySettingsInfo);
                        objSalarySettingsDetailsInfo.SalarySettingsId = strSalaryIdForEdit;
                    }
                    if (strSalaryIdForEdit != "")
                    {
                        objSalarySettingsDetailsSP.SalarySettingsDetailsDelete(objSalarySettingsDetailsInfo.SalarySettingsId);
                    }
                    objSalarySettingsDetailsInfo.Extra1 = "";
                    objSalarySettingsDetailsInfo.Extra2 = "";
                    // isAdd starts false and is reset after each written row, so a row is written
                    // only when it passes every test in the nested conditions that follow.
                    bool isAdd = false;
                    //Add Salary Settings Details
                    foreach (DataGridViewRow row in dgvMaster.Rows)   //Passing through each row 
                    {
                        // A row is taken when its check cell is set and not x, it is not the new
                        // row, and pay head, Amt/Per and amount are all filled; a % row also needs
                        // its Of Pay Head. Example: an Amt 5000 row passes, while a 10 % row with
                        // no Of Pay Head sets isAdd to false and is skipped.
                        if (row.Cells["check"].Value != null)
                            if (row.Cells["check"].Value.ToString() != "x")
                                if (!row.IsNewRow)
                                    if (row.Cells["payheadId"].Value != null && row.Cells["payheadId"].Value.ToString() != "")
                                        if (row.Cells["amtOrPer"].Value != null && row.Cells["amtOrPer"].Value.ToString() != "")
                                            if (row.Cells["amount"].Value != null && row.Cells["amount"].Value.ToString() != "")
                                            {
                                                isAdd = true;
                                                if (row.Cells["amtOrPer"].Value.ToString() == "%")
                                                {
                                                    if (row.Cells["ofPayHead"].Value != null && row.Cells["ofPayHead"].Value.ToString() != "")
                                                    {
                                                        isAdd = true;
                                                    }
                                                    else
                                                    {
                                                        isAdd = false;
                                                    }
                                                }
                                            }
                        if (isAdd)
                        {
                            // One details object is reused for every row, and each add overwrites
                            // its fields with the current row's values.
                            objSalarySettingsDetailsInfo.PayheadId = row.Cells["payheadId"].Value.ToString();
                            objSalarySettingsDetailsInfo.RsOrPer = row.Cells["amtOrPer"].Value.ToString();
                            if (row.Cells["amount"].Value != null && row.Cells["amount"].Value.ToString() != "")
                            {
                                // The amount is taken only when it parses above zero;
                                // decimal.Parse throws on text that is not a number, which ends
                                // the loop in this method's catch (EC31) with the earlier rows
                                // already written.
                                if (decimal.Parse(row.Cells["amount"].Value.ToString()) > 0)
                                    objSalarySettingsDetailsInfo.Amount = decimal.Parse(row.Cells["amount"].Value.ToString());
                            }
                            else
                            {
                                objSalarySettingsDetailsInfo.Amount = 0;
                            }
                            // Amt rows have Of Pay Head set to an empty string by
                            // dgvMaster_CellValueChanged, so they are written with an empty
                            // PayheadIdOf.
                            if (row.Cells["ofPayHead"].Value.ToString() != "")
                            {
                                objSalarySettingsDetailsInfo.PayheadIdOf = row.Cells["ofPayHead"].Value.ToString();
                            }
                            else
                            {
                                objSalarySettingsDetailsInfo.PayheadIdOf = "";
                            }
                            //Add salary settings details in database
                            objSalarySettingsDetailsSP.SalarySettingsDetailsAdd(objSalarySettingsDetailsInfo);
                            isAdd = false;
                        }

                    }
                }
                else if (strSalaryIdForEdit != "")
                {
                    SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                    objSalarySettingsSP.SalarySettingsDelete(strSalaryIdForEdit);
                }
            }
            catch (Exception ExceptionEmployeePositionPaySlipSettingsSaveOrEdit)
            {
                DravitroMessage.Show("EC31:" + ExceptionEmployeePositionPaySlipSettingsSaveOrEdit.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region DeleteFunction

        /// <summary>
        /// Deletes the loaded employee after an optional confirmation; the two branches differ only
        /// in that question. The reference check runs first, and only when nothing refers to the
        /// employee are the employee and then each of its salary setting masters deleted. From
        /// another form no message is shown and the fields are left as they are.
        /// </summary>
        public void DeleteFunction()
        {
            try
            {
                EmployeeSP objEmployeeSP = new EmployeeSP();
                SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        if (!CheckExistanceOfEmployeeIdInOtherTables())
                        {
                            objEmployeeSP.EmployeeDelete(strIdForEdit);
                            // The first column of each returned row is the setting id passed to
                            // SalarySettingsDelete.
                            DataTable dtblGet = objSalarySettingsSP.SalarySettingsIdGetByEmployeeId(strIdForEdit);
                            if (dtblGet.Rows.Count > 0)
                            {
                                for (int i = 0; i < dtblGet.Rows.Count; i++)
                                {
                                    objSalarySettingsSP.SalarySettingsDelete(dtblGet.Rows[i][0].ToString());
                                }
                            }
                            if (!isFromOtherForm)
                            {
                                DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                ClearFunction();
                            }
                        }
                        else
                        {
                            DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
                else
                {
                    if (!CheckExistanceOfEmployeeIdInOtherTables())
                    {
                        objEmployeeSP.EmployeeDelete(strIdForEdit);
                        DataTable dtblGet = objSalarySettingsSP.SalarySettingsIdGetByEmployeeId(strIdForEdit);
                        if (dtblGet.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtblGet.Rows.Count; i++)
                            {
                                objSalarySettingsSP.SalarySettingsDelete(dtblGet.Rows[i][0].ToString());
                            }
                        }
                        if (!isFromOtherForm)
                        {
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            ClearFunction();
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Can't delete,reference exist", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
            catch (Exception ExceptionDelete)
            {
                DravitroMessage.Show("EC32:" + ExceptionDelete.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillDesignation

        /// <summary>
        /// Rebinds the designation combo to the branch's designations. Clearing DataSource first
        /// lets the new table replace the old binding; value and display members are set only when
        /// the table has rows.
        /// </summary>
        public void FillDesignation()
        {
            try
            {
                cmbDesignation.DataSource = null;
                DesignationSP objDesignationSP = new DesignationSP();
                DataTable dtblDesignation = objDesignationSP.DesignationViewAll(PublicVariables._branchId);
                cmbDesignation.DataSource = dtblDesignation;
                if (dtblDesignation.Rows.Count > 0)
                {
                    cmbDesignation.ValueMember = "designationId";
                    cmbDesignation.DisplayMember = "designationName";
                    // On a normal open nothing is preselected. From another form the entry named
                    // Salesman is chosen, the last one if several share the name, and the combo is
                    // disabled so it cannot be changed.
                    if (!isFromOtherForm)
                        cmbDesignation.SelectedIndex = -1;
                    else
                    {
                        string strDisgnationId = "";
                        for (int i = 0; i < dtblDesignation.Rows.Count; i++)
                        {
                            if (dtblDesignation.Rows[i]["designationName"].ToString() == "Salesman")
                                strDisgnationId = dtblDesignation.Rows[i]["designationId"].ToString();

                        }
                        cmbDesignation.SelectedValue = strDisgnationId;
                        cmbDesignation.Enabled = false;
                    }
                }

            }
            catch (Exception ExceptionFillDesignation)
            {
                DravitroMessage.Show("EC33:" + ExceptionFillDesignation.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillSearch

        /// <summary>
        /// Rebinds the search combo to the branch's employees, shown by employeeName with
        /// employeeId as value, and leaves nothing selected.
        /// </summary>
        public void FillSearch()
        {
            try
            {
                // isWork is off for the whole rebind: binding a data source selects the first
                // item, and without the flag that selection would load an employee and switch to
                // edit mode.
                isWork = false;
                cmbSearch.DataSource = null;
                EmployeeSP objEmployeeSP = new EmployeeSP();
                cmbSearch.DataSource = objEmployeeSP.EmployeeViewWithCodeByBranchId(PublicVariables._branchId);
                cmbSearch.ValueMember = "employeeId";
                cmbSearch.DisplayMember = "employeeName";
                cmbSearch.SelectedIndex = -1;
                isWork = true;
            }
            catch (Exception ExceptionFillSearch)
            {
                DravitroMessage.Show("EC34:" + ExceptionFillSearch.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillOfPayHead

        /// <summary>
        /// Binds the Of Pay Head column to every pay head, read with an empty condition and shown
        /// by the Payhead Name column with payheadId as value, then calls dgv.ComboCells on the
        /// grid.
        /// </summary>
        public void FillOfPayHead()
        {
            try
            {
                ofPayHead.DataSource = null;
                PayheadSP objPayheadSP = new PayheadSP();
                DataTable dtbl = objPayheadSP.PayheadViewAllBycondition("");
                ofPayHead.DataSource = dtbl;
                if (dtbl.Rows.Count > 0)
                {
                    ofPayHead.ValueMember = "payheadId";
                    ofPayHead.DisplayMember = "Payhead Name";
                    dgv.ComboCells(dgvMaster);
                }
            }
            catch (Exception ExceptionFillOfPayHead)
            {
                DravitroMessage.Show("EC35:" + ExceptionFillOfPayHead.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillPayHead

        /// <summary>
        /// Gives one pay head cell its own list: all pay heads minus those already chosen in the
        /// same column of other rows. Example: with pay heads A, B and C and row 0 holding A, the
        /// cell of row 1 lists B and C, while row 0 itself keeps A in its list.
        /// </summary>
        public void FillPayHead(int columIndex, int rowIndex)
        {
            try
            {
                PayheadSP objPayheadSP = new PayheadSP();
                DataTable dtbl = objPayheadSP.PayheadViewAllBycondition("");
                if (dtbl.Rows.Count > 0 && dgvMaster.Rows.Count > 0)
                {
                    int i;
                    for (i = 0; i < dtbl.Rows.Count; i++)
                    {
                        foreach (DataGridViewRow row in dgvMaster.Rows)
                        {
                            if (row.Cells[columIndex].Value != null && row.Cells[columIndex].Value.ToString() != "")
                            {
                                // Rows are compared with dgvMaster.CurrentRow, not with rowIndex,
                                // so callers make the target row current first; FillGrid does so
                                // before calling.
                                if (dgvMaster.CurrentRow.Index != row.Index)
                                {
                                    // The first column of each pay head row is compared, as text,
                                    // with the cell value.
                                    if (dtbl.Rows[i].ItemArray[0].ToString() == row.Cells[columIndex].Value.ToString())
                                    {
                                        dtbl.Rows.RemoveAt(i);
                                        // RemoveAt shifts the later rows up, so i steps back to
                                        // test the row that moved into place; break stops scanning
                                        // the grid for the pay head just removed.
                                        i--;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvMaster[columIndex, rowIndex];
                    // When every pay head is taken by other rows, the cell keeps the list it had
                    // before.
                    if (dtbl.Rows.Count > 0)
                    {
                        cmb.DataSource = dtbl;
                        cmb.ValueMember = "payheadId";
                        cmb.DisplayMember = "Payhead Name";
                    }
                }
            }
            catch (Exception ExceptionFillOfAccount)
            {
                DravitroMessage.Show("EC36:" + ExceptionFillOfAccount.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillAmtOrPer

        /// <summary>
        /// Builds the two options Amt and % in a one-column table and binds it to the Amt/Per
        /// column with the text as both value and display; dgvMaster_CellBeginEdit preselects the
        /// first, Amt, when such a cell is edited.
        /// </summary>
        public void FillAmtOrPer()
        {
            try
            {
                DataTable dtblAmtOrPerOption = new DataTable();
                DataColumn dclmAmtOrPer = new DataColumn("AmtOrPer");
                dtblAmtOrPerOption.Columns.Add(dclmAmtOrPer);
                DataRow dr = dtblAmtOrPerOption.NewRow();
                dtblAmtOrPerOption.Rows.Add(dr);
                dr["AmtOrPer"] = "Amt";
                DataRow dr1 = dtblAmtOrPerOption.NewRow();
                dtblAmtOrPerOption.Rows.Add(dr1);
                dr1["AmtOrPer"] = "%";

                amtOrPer.DataSource = null;
                amtOrPer.DataSource = dtblAmtOrPerOption;
                amtOrPer.DisplayMember = "AmtOrPer";
                amtOrPer.ValueMember = "AmtOrPer";
                dgv.ComboCells(dgvMaster);
            }
            catch (Exception ExceptionAmtOrPer)
            {
                DravitroMessage.Show("EC37:" + ExceptionAmtOrPer.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillRegister

        /// <summary>
        /// Reloads the register for strIdForEdit and, when it has rows, loads the first into the
        /// master grid through dgvRegister_CellClick. With no rows the master grid is left as it
        /// is, which is why the search handler empties it first.
        /// </summary>
        public void FillRegister()
        {
            try
            {
                DateTime dtDate = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                // Resets the month to the first of the current month; a register row loaded below
                // replaces it with that setting's month.
                dtpMonth.Value = dtDate;
                DataTable dtblRegister = new DataTable();
                SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                dtblRegister = objSalarySettingsSP.SalarySettingsViewAllByEmployeeId(strIdForEdit);
                dgvRegister.DataSource = dtblRegister;
                // Only the third column stays visible. The first holds the setting id and the
                // third the month date that dgvRegister_CellClick reads, so these positions must
                // match what SalarySettingsViewAllByEmployeeId returns.
                dgvRegister.Columns[0].Visible = false;
                dgvRegister.Columns[1].Visible = false;
                dgvRegister.Columns[3].Visible = false;
                dgvRegister.Columns[4].Visible = false;
                dgvRegister.Columns[5].Visible = false;
                dgvRegister.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dgvRegister.Rows.Count > 0)
                {
                    // The first row's visible cell is made current and the click handler called
                    // directly, so the first saved month loads without user action.
                    dgvRegister.CurrentCell = dgvRegister.Rows[0].Cells[2];
                    DataGridViewCellEventArgs eve = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                    dgvRegister_CellClick(this, eve);
                }
            }
            catch (Exception ExceptionFillRegister)
            {
                DravitroMessage.Show("EC38:" + ExceptionFillRegister.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FillGrid

        /// <summary>
        /// Replaces the master grid's rows with the details of one salary setting master, then
        /// clears the selection. Each value written raises dgvMaster_CellValueChanged, which fills
        /// the pay head type, sets the check mark and refreshes the total.
        /// </summary>
        public void FillGrid(string strMaterId)
        {
            try
            {
                dgvMaster.Rows.Clear();
                SalarySettingsDetailsSP objSalarySettingsDetailSP = new SalarySettingsDetailsSP();
                DataTable dtblGet = objSalarySettingsDetailSP.SalarySettingsDetailsViewAllByMasterId(strMaterId);
                for (int i = 0; i < dtblGet.Rows.Count; i++)
                {
                    dgvMaster.Rows.Add();
                    // With the new row kept last, the row just added sits at Rows.Count - 2: an
                    // empty grid has one row, Add makes two, and the added row is index 0. Making
                    // it current lets FillPayHead leave out the right row.
                    dgvMaster.CurrentCell = dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["payheadId"];
                    // The list is built before the value is set so the stored pay head is among
                    // the cell's items.
                    FillPayHead(dgvMaster.CurrentCell.ColumnIndex, (dgvMaster.Rows.Count) - 2);
                    // Pay head goes first so its type is looked up, and Amt/Per before Of Pay
                    // Head, because setting Amt empties Of Pay Head before the stored value is
                    // written.
                    dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["payheadId"].Value = dtblGet.Rows[i]["payheadId"].ToString();
                    dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["amtOrPer"].Value = dtblGet.Rows[i]["rsOrPer"].ToString();
                    dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["amount"].Value = dtblGet.Rows[i]["amount"].ToString();
                    dgvMaster.Rows[dgvMaster.Rows.Count - 2].Cells["ofPayHead"].Value = dtblGet.Rows[i]["payheadIdOf"].ToString();
                }
                dgvMaster.ClearSelection();
            }
            catch (Exception ExceptionFillGrid)
            {
                DravitroMessage.Show("EC39:" + ExceptionFillGrid.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region IsValidPhone
        /// <summary>
        /// Phone Validation 
        /// </summary>
        /// <returns></returns>
        public bool PhoneValidation()
        {
            TextBox textbox = new TextBox();
            textbox = txtPhoneNo;
            bool isValidPhone = true;
            // An empty box is valid. Otherwise the text must be 6 to 14 characters of digits,
            // spaces, plus or minus, with no leading minus or space, no trailing minus or plus, a
            // plus only as the first character, and at most one plus, two minus signs and two
            // spaces.
            if (textbox.Text.Length > 0)
            {
                if (textbox.Text.Length < 6 || textbox.Text.Length > 14)
                {
                    isValidPhone = false;
                    DravitroMessage.Show("Invalid phone number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtPhoneNo.Focus();
                    txtPhoneNo.SelectAll();
                    return isValidPhone;
                }
                else
                {
                    bool isInvaliChar = false;
                    int i = 0;
                    int j = 0;
                    int k = 0;
                    foreach (char c in textbox.Text)    // passes through each char of the phn no
                    {
                        if (!Char.IsDigit(c))           //checks if its numeric
                        {
                            if (Convert.ToInt32(c) != 32 && Convert.ToInt32(c) != 43 && Convert.ToInt32(c) != 45) // check its space (32),+(43),-(45)
                            {
                                isInvaliChar = true;
                                break;
                            }
                            else
                            {
                                // These whole-text tests do not depend on c; they run when the
                                // first allowed non-digit is met, and text starting or ending with
                                // an allowed non-digit always reaches them.
                                if (txtPhoneNo.Text.StartsWith("-") || txtPhoneNo.Text.StartsWith(" "))
                                {
                                    isInvaliChar = true;
                                    break;
                                }
                                if (txtPhoneNo.Text.EndsWith("-") || txtPhoneNo.Text.EndsWith("+"))
                                {
                                    isInvaliChar = true;
                                    break;
                                }
                                // IndexOf finds the first plus, so a plus anywhere but the front
                                // fails here; a second plus after a leading one is caught by the
                                // count below.
                                if (txtPhoneNo.Text.IndexOf(c) > 0 && Convert.ToInt32(c) == 43)
                                {
                                    isInvaliChar = true;
                                    break;
                                }
                                if (Convert.ToInt32(c) == 43)
                                {
                                    i = i + 1;
                                }
                                if (Convert.ToInt32(c) == 45)
                                {
                                    j = j + 1;
                                }
                                if (Convert.ToInt32(c) == 32)
                                {
                                    k = k + 1;
                                }
                            }
                        }
                    }
                    // Example: +91 98765-4321 is 14 characters with one plus, one space and one
                    // minus, so it passes; 12-34-56-78 has three minus signs and fails.
                    if (i > 1 || j > 2 || k > 2)
                    {
                        isInvaliChar = true;
                    }
                    if (isInvaliChar)
                    {
                        isValidPhone = false;
                        DravitroMessage.Show("Invalid phone number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        txtPhoneNo.Focus();
                        txtPhoneNo.SelectAll();
                    }
                }
            }
            return isValidPhone;
        }
        #endregion

        #region MobileValidation
        /// <summary>
        /// Mobile Validation
        /// </summary>
        /// <returns></returns>
        public bool MobileValidation()
        {
            // An empty box is valid. Otherwise the whole text must be seven digits, optionally
            // after four digits and one separator; or nine to twelve digits, optionally after a
            // prefix of an optional plus with up to two digits, or 0 or 00 with up to two digits,
            // and one separator; or nothing. The separator class holds minus, vertical bar and
            // space. Examples: 0471 1234567 and +91-9876543210 pass, 12345 fails.
            bool isValidMobileNumber = true;
            if (txtMobileNo.Text != "")
            {
                int inCount = 0;
                string strPattern = "^((([0-9]{4}([-| ]{1}))?[0-9]{7})|((([+]?([0-9]{2})?)|([0][0]?([0-9]{2})?))?([-| ]{1})?[0-9]{9,12})|)$";
                Regex objReg = new Regex(strPattern);
                if (!objReg.IsMatch(txtMobileNo.Text))
                {
                    inCount = 1;
                    isValidMobileNumber = false;
                }

                if (inCount == 0)
                {
                    isValidMobileNumber = true;
                }

                if (!isValidMobileNumber)
                {
                    DravitroMessage.Show("Invalid mobile number", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtMobileNo.SelectAll();
                    txtMobileNo.Focus();
                }
            }
            return isValidMobileNumber;
        }
        #endregion

        #region EmailValidation
        /// <summary>
        /// Mail Validation
        /// </summary>
        /// <returns></returns>
        public bool EmailValidation()
        {
            bool isValidEmail = true;

            Regex objReg = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            if (txtEmailId.Text.Length > 0)
            {
                if (!objReg.IsMatch(txtEmailId.Text))
                {
                    DravitroMessage.Show("Invalid Email", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    isValidEmail = false;
                    txtEmailId.Focus();
                    txtEmailId.SelectAll();
                }
            }
            return isValidEmail;
        }
        #endregion

        #region RemoveRow
        /// <summary>
        /// Remove a row from Grid
        /// </summary>
        public void RemoveRow()
        {
            // Removes the current grid row. The new row cannot be removed, so its cells are
            // blanked instead, with isWorkValueChanged off so those writes neither mark it x nor
            // recompute the total.
            try
            {
                if (!dgvMaster.Rows[dgvMaster.CurrentRow.Index].IsNewRow)
                {
                    dgvMaster.Rows.RemoveAt(dgvMaster.CurrentRow.Index);
                }
                else
                {
                    isWorkValueChanged = false;
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["check"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["payheadId"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["payheadType"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["amtOrPer"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["amount"].Value = "";
                    dgvMaster.Rows[dgvMaster.CurrentRow.Index].Cells["ofPayHead"].Value = "";
                    isWorkValueChanged = true;
                }
            }
            catch (Exception ExceptionRemove)
            {
                DravitroMessage.Show("EC40:" + ExceptionRemove.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region FindTotal
        /// <summary>
        /// Find total of amount in grid
        /// </summary>
        public void FindTotal()
        {
            try
            {
                // decSalary builds up the signed total: Addition pay heads add and Deduction pay
                // heads subtract, and a row of any other type adds nothing.
                decimal decSalary = 0;
                decimal decBase = 0;
                decimal decPer = 0;
                if (dgvMaster.Rows.Count > 0)
                {
                    foreach (DataGridViewRow row in dgvMaster.Rows)
                    {
                        // Only rows whose check cell is set and not x, that are not the new row
                        // and that have an amount are counted.
                        if (row.Cells["check"].Value != null)
                            if (row.Cells["check"].Value.ToString() != "x")
                                if (!row.IsNewRow)
                                    if (row.Cells["amount"].Value != null)
                                        if (row.Cells["amount"].Value.ToString() != "")
                                        {
                                            try
                                            {
                                                // Fixed rows add or subtract their amount by type.
                                                // Example: an Addition of Amt 10000 adds 10000 and a
                                                // Deduction of Amt 500 subtracts 500.
                                                if (row.Cells["amtOrPer"].Value.ToString() == "Amt")
                                                {
                                                    if (row.Cells["payheadType"].Value.ToString() == "Addition")
                                                        decSalary += decimal.Parse(row.Cells["amount"].Value.ToString());
                                                    if (row.Cells["payheadType"].Value.ToString() == "Deduction")
                                                        decSalary -= decimal.Parse(row.Cells["amount"].Value.ToString());
                                                }
                                                else if (row.Cells["amtOrPer"].Value.ToString() == "%")
                                                {
                                                    // A percentage row walks its Of Pay Head chain: each
                                                    // % row met on the way is recorded in payhead, which
                                                    // holds 100 links, and the walk stops at the first
                                                    // Amt row, whose amount becomes decBase, or, on the
                                                    // first step, when no row has the wanted pay head.
                                                    string[] payhead = new string[100];
                                                    int j = 0;
                                                    string strOfPayHead = row.Cells["ofPayHead"].Value.ToString();
                                                    bool blAssign = true;
                                                    while (strOfPayHead != null && strOfPayHead != "")
                                                    {
                                                        foreach (DataGridViewRow row1 in dgvMaster.Rows)
                                                        {
                                                            if (row1.Cells["check"].Value != null)
                                                                if (row1.Cells["check"].Value.ToString() != "x")
                                                                    if (!row1.IsNewRow)
                                                                        if (row1.Cells["payheadId"].Value.ToString() == strOfPayHead)
                                                                        {
                                                                            if (row1.Cells["amtOrPer"].Value.ToString() == "Amt")
                                                                            {
                                                                                decBase = decimal.Parse(row1.Cells["amount"].Value.ToString());
                                                                                strOfPayHead = "";
                                                                                blAssign = false;
                                                                                break;
                                                                            }
                                                                            else if (row1.Cells["amtOrPer"].Value.ToString() == "%")
                                                                            {
                                                                                payhead[j] = row1.Cells["payheadId"].Value.ToString();
                                                                                strOfPayHead = row1.Cells["ofPayHead"].Value.ToString();
                                                                                j++;
                                                                                blAssign = false;
                                                                                break;
                                                                            }
                                                                        }
                                                        }
                                                        if (blAssign)
                                                            strOfPayHead = "";
                                                    }
                                                    // The recorded % rows are applied from the one
                                                    // nearest the base back to the one nearest this row,
                                                    // each taking its percentage of the previous result
                                                    // and adding it to or subtracting it from
                                                    // decNonBaseTTl by its type.
                                                    decimal decPerAmt = decBase;
                                                    decimal decNonBaseTTl = 0;
                                                    j -= 1;
                                                    for (; j >= 0; j--)
                                                    {
                                                        foreach (DataGridViewRow row2 in dgvMaster.Rows)
                                                        {
                                                            if (row2.Cells["check"].Value != null)
                                                                if (row2.Cells["check"].Value.ToString() != "x")
                                                                    if (!row2.IsNewRow)
                                                                        if (row2.Cells["payheadId"].Value.ToString() == payhead[j])
                                                                        {
                                                                            if (row2.Cells["amtOrPer"].Value.ToString() == "%")
                                                                            {
                                                                                decPerAmt = (decPerAmt * decimal.Parse(row2.Cells["amount"].Value.ToString())) / 100;
                                                                                if (row2.Cells["payheadType"].Value.ToString() == "Addition")
                                                                                    decNonBaseTTl += decPerAmt;
                                                                                else if (row2.Cells["payheadType"].Value.ToString() == "Deduction")
                                                                                    decNonBaseTTl -= decPerAmt;
                                                                                break;
                                                                            }
                                                                        }
                                                        }
                                                    }
                                                    // Example: Basic Amt 10000, HRA Addition 20 % of
                                                    // Basic, Bonus Addition 10 % of HRA. For HRA the
                                                    // chain ends at Basic with nothing recorded,
                                                    // decNonBaseTTl is 0, so HRA is 10000 × 20 / 100 =
                                                    // 2000. For Bonus, HRA is recorded, decPerAmt
                                                    // becomes 2000 and decNonBaseTTl 2000, so Bonus is
                                                    // 2000 × 10 / 100 = 200 and the total 12200. When
                                                    // decNonBaseTTl is zero or below, the percentage is
                                                    // taken of decBase.
                                                    if (decNonBaseTTl <= 0)
                                                        decPer = (decBase * decimal.Parse(row.Cells["amount"].Value.ToString())) / 100;
                                                    else
                                                        decPer = (decPerAmt * decimal.Parse(row.Cells["amount"].Value.ToString())) / 100;
                                                    if (row.Cells["payheadType"].Value.ToString() == "Addition")
                                                        decSalary += decPer;
                                                    if (row.Cells["payheadType"].Value.ToString() == "Deduction")
                                                        decSalary -= decPer;
                                                }
                                            }
                                            catch (Exception ExceptionFind)
                                            {
                                                // A row that throws, for example with a null type or
                                                // an amount that is not a number, is reported as
                                                // EC78 and left out; the remaining rows are still
                                                // totaled.
                                                DravitroMessage.Show("EC78:" + ExceptionFind.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                            }
                                        }
                    }
                    CurrencySP objCurrencySp = new CurrencySP();
                    CurrencyInfo objCurrencyInfo = new CurrencyInfo();
                    objCurrencyInfo = objCurrencySp.CurrencyView(PublicVariables._currencyId);
                    // Math.Round rounds halves to the even digit by default, so at two places
                    // 12.125 shows as 12.12 and 12.135 as 12.14; the currency symbol follows after
                    // a space.
                    lblSalary.Text = Math.Round(decSalary, objCurrencyInfo.NoOfDecimalPlace) + " " + objCurrencyInfo.CurrencySymbol;
                }
            }
            catch (Exception ExceptionFindTotal)
            {
                DravitroMessage.Show("EC41:" + ExceptionFindTotal.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region CheckGrid
        /// <summary>
        /// To check whether the grid values are correct or not
        /// </summary>
        /// <returns></returns>
        public bool CheckGrid()
        {
            // Checks the header fields in order and stops at the first failure, which shows its
            // message and gets the focus. The salary grid is checked after that. Besides returning
            // a result, this sets isSaveWithSalary (false for an empty grid) and can remove "x" rows.
            bool bIsValid = true;
            try
            {
                //Check Employee Code
                if (txtEmployeeCode.Text == "")
                {
                    bIsValid = false;
                    DravitroMessage.Show("Enter employee code", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtEmployeeCode.Focus();
                }
                else if (CheckExistanceOfSalesmanCode())
                {
                    // CheckExistanceOfSalesmanCode asks whether the typed code is taken, and
                    // answers false in edit mode.
                    bIsValid = false;
                    DravitroMessage.Show("Employee code exists", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtEmployeeCode.Focus();
                }
                    //Check Employee Name
                else if (txtEmployeeName.Text == "")
                {
                    bIsValid = false;
                    DravitroMessage.Show("Enter employee name", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtEmployeeName.Focus();
                }
                else if (cmbDesignation.Text == "")
                {
                    bIsValid = false;
                    DravitroMessage.Show("Select a designation", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbDesignation.Focus();
                }
                else if (PhoneValidation() && MobileValidation() && EmailValidation())
                {
                    // Counts usable rows: those whose check cell has been written and is not x,
                    // leaving out the new row.
                    int InItemCount = 0;
                    foreach (DataGridViewRow row in dgvMaster.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                        {
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!row.IsNewRow)
                                {
                                    InItemCount++;
                                }
                            }
                        }
                    }
                    if (InItemCount > 0)
                    {
                        // Rows to save: an earlier empty-grid check that was not saved no longer counts.
                        isSaveWithSalary = true;
                        if (strIdForEdit != "")
                        {
                            SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                            // For an existing employee the chosen month may already have a
                            // setting; a result that is not empty and differs from
                            // strSalaryIdForEdit stops the save, so this form does not add a
                            // second setting for a month that has one.
                            string strSalarySettingsIdForCheck = objSalarySettingsSP.SalarySettingsDoneForThisMonthOrNot(dtpMonth.Value, strIdForEdit);
                            if (strSalarySettingsIdForCheck != "" && strSalaryIdForEdit != strSalarySettingsIdForCheck)
                            {
                                bIsValid = false;
                                DravitroMessage.Show("Can not set salary, already exist for this month", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                dtpMonth.Focus();
                            }
                            else
                            {
                                bIsValid = true;
                            }
                        }
                        else
                        {
                            bIsValid = true;
                        }
                        if (bIsValid)
                        {
                            // Collects the 1-based numbers of x rows into one message, so rows at
                            // indexes 1 and 4 give "Rows 2, 5 contains invalid entries...", and
                            // keeps the first such index in j for focusing.
                            string strIndex = "Rows ";
                            int i = 0;
                            int j = 0;
                            foreach (DataGridViewRow row in dgvMaster.Rows)
                            {
                                if (row.Cells["check"].Value != null)
                                {
                                    if (row.Cells["check"].Value.ToString() == "x")
                                    {
                                        bIsValid = false;
                                        if (i == 0)
                                        {
                                            strIndex = strIndex + System.Convert.ToString(row.Index + 1);
                                            j = row.Index;
                                            i++;
                                        }
                                        else
                                        {
                                            strIndex = strIndex + ", " + System.Convert.ToString(row.Index + 1);
                                        }
                                    }
                                }
                            }
                            if (!bIsValid)
                            {
                                strIndex += " contains invalid entries. Do you want to continue?";
                                if (DravitroMessage.Show(strIndex, "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                {
                                    // Continuing needs the remaining rows to pass
                                    // CompleteSalarySettings1; then the x rows are removed from
                                    // the grid, or blanked when the mark is on the new row.
                                    if (CompleteSalarySettings1())
                                    {
                                        bIsValid = true;
                                        for (int k = 0; k < dgvMaster.Rows.Count; k++)
                                        {
                                            if (dgvMaster.Rows[k].Cells["check"].Value != null)
                                            {
                                                if (dgvMaster.Rows[k].Cells["check"].Value.ToString() == "x")
                                                {
                                                    if (!dgvMaster.Rows[k].IsNewRow)
                                                    {
                                                        dgvMaster.Rows.RemoveAt(k);
                                                    }
                                                    else
                                                    {
                                                        dgvMaster.Rows[k].Cells["payheadId"].Value = "";
                                                        dgvMaster.Rows[k].Cells["payheadType"].Value = "";
                                                        dgvMaster.Rows[k].Cells["amtOrPer"].Value = "";
                                                        dgvMaster.Rows[k].Cells["amount"].Value = "";
                                                        dgvMaster.Rows[k].Cells["ofPayHead"].Value = "";
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        bIsValid = false;
                                        DravitroMessage.Show("Incomplete salary settings", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                    }
                                }
                                else
                                {
                                    // Answering No returns focus to the first invalid row and
                                    // selects its empty pay head or Amt/Per cell, or its amount
                                    // cell when the amount parses as zero.
                                    dgvMaster.Focus();
                                    if ((dgvMaster.Rows[j].Cells["payheadId"].Value == null ? "" : dgvMaster.Rows[j].Cells["payheadId"].Value.ToString()) == "")
                                        dgvMaster.Rows[j].Cells["payheadId"].Selected = true;
                                    else if ((dgvMaster.Rows[j].Cells["amtOrPer"].Value == null ? "" : dgvMaster.Rows[j].Cells["amtOrPer"].Value.ToString()) == "")
                                        dgvMaster.Rows[j].Cells["amtOrPer"].Selected = true;
                                    else if (decimal.Parse(dgvMaster.Rows[j].Cells["amount"].Value.ToString()) == 0)
                                        dgvMaster.Rows[j].Cells["amount"].Selected = true;
                                    else if ((dgvMaster.Rows[j].Cells["amtOrPer"].Value == null ? "" : dgvMaster.Rows[j].Cells["amtOrPer"].Value.ToString()) == "")
                                        if (dgvMaster.Rows[j].Cells["amtOrPer"].Value.ToString() == "%")
                                            if (dgvMaster.Rows[j].Cells["ofPayHead"].Value == null || dgvMaster.Rows[j].Cells["ofPayHead"].Value.ToString().Trim() == "")
                                                dgvMaster.Rows[j].Cells["ofPayHead"].Selected = true;
                                }
                            }
                            else
                            {
                                // With no x rows the rows still have to form complete percentage
                                // chains, or the save stops with an incomplete settings message.
                                if (!CompleteSalarySettings1())
                                {
                                    bIsValid = false;
                                    DravitroMessage.Show("Incomplete salary settings", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty grid for a new employee asks whether to save without salary; No
                        // selects the first pay head cell for entry.
                        if (!isInEditMode)
                        {
                            if (DravitroMessage.Show("Pay head details for salary settings incomplete. Do you want to continue?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                bIsValid = true;
                                isSaveWithSalary = false;
                            }
                            else
                            {
                                bIsValid = false;
                                dgvMaster.Focus();
                                dgvMaster.Rows[0].Cells["payheadId"].Selected = true;
                            }
                        }
                        else
                        {
                            // Editing with an empty grid saves no salary: once the update is
                            // confirmed and allowed, SaveOrEditSalarySettings deletes the
                            // selected month's setting instead.
                            bIsValid = true;
                            isSaveWithSalary = false;
                        }
                    }
                }
                else
                {
                    // The failing phone, mobile or e-mail check has already shown its message and
                    // taken the focus; the && chain stops at the first failure.
                    bIsValid = false;
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC42:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return bIsValid;
        }
        #endregion

        #region CheckExistanceOfSalesmanCode

        /// <summary>
        /// Reports through EmployeeCheckExistanceOfCode whether the typed code is already taken. In
        /// edit mode a found code is reported as free, so the loaded employee's own code passes;
        /// codes are then not refused while editing.
        /// </summary>
        public bool CheckExistanceOfSalesmanCode()
        {
            bool bIsReturn = false;
            EmployeeSP objEmployeeSP = new EmployeeSP();
            bIsReturn = objEmployeeSP.EmployeeCheckExistanceOfCode(txtEmployeeCode.Text);
            if (bIsReturn && isInEditMode)
            {
                bIsReturn = false;
            }
            return bIsReturn;
        }
        #endregion

        #region CheckExistanceOfEmployeeIdInOtherTables

        /// <summary>
        /// True when EmployeeCheckReference finds the loaded employee in use elsewhere;
        /// DeleteFunction then refuses with a message.
        /// </summary>
        public bool CheckExistanceOfEmployeeIdInOtherTables()
        {
            EmployeeSP objEmployeeSP = new EmployeeSP();
            return objEmployeeSP.EmployeeCheckReference(strIdForEdit);
        }
        #endregion

        #region DoWhenReturningFromDesignation

        /// <summary>
        /// Return point from the designation form opened by the + button: re-enables this form,
        /// refills designations and the search list, selects the id passed in or, when that is
        /// empty, the designation remembered before leaving, and brings the window back to the
        /// front with focus on the combo.
        /// </summary>
        public void DoWhenReturningFromDesignation(string strId)
        {
            try
            {
                Enabled = true;
                FillDesignation();
                // FillSearch rebinds with isWork off and leaves the search empty, so the loaded
                // employee and edit mode stay as they were.
                FillSearch();
                if (strId != "")
                {
                    cmbDesignation.SelectedValue = strId;
                }
                else if (strDesignationId != "")
                {
                    cmbDesignation.SelectedValue = strDesignationId;
                }
                cmbDesignation.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
            }
            catch (Exception ExceptionDesignationFormActivated)
            {
                DravitroMessage.Show("EC43:" + ExceptionDesignationFormActivated.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region CallThisFormFromAdvancePaymentVoucher

        /// <summary>
        /// Opens this form for the advance payment form. Show runs first and the caller and
        /// isFromOtherForm are set after it returns; from then on a save closes the form and
        /// FormClosing hands the new employee id back.
        /// </summary>
        public void CallThisFormFromAdvancePaymentVoucher(frmAdvancePayment frm)
        {
            try
            {
                Show();
                frmAdvance = frm;
                isFromOtherForm = true;
            }
            catch (Exception ExceptionCallThisForm)
            {
                DravitroMessage.Show("EC44:" + ExceptionCallThisForm.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region CallThisFormFromSalesOrder

        /// <summary>
        /// Same as the advance payment entry point, for the sales order form.
        /// </summary>
        public void CallThisFormFromSalesOrder(frmSalesOrder frm)
        {
            try
            {
                Show();
                objfrmSalesOrder = frm;
                isFromOtherForm = true;
            }
            catch (Exception ExceptionCallThisForm)
            {
                DravitroMessage.Show("EC74:" + ExceptionCallThisForm.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #endregion

        #region Form Events

        /// <summary>
        /// ClearFunction fills the lists and resets the form, then CreatingDatatable adds
        /// dtblForCheck's columns; it must run only once, because adding a column whose name
        /// already exists to a DataTable throws.
        /// </summary>
        private void frmEmployeeCreation_Load(object sender, EventArgs e)
        {
            try
            {
                //Form Load
                ClearFunction();
                CreatingDatatable();
            }
            catch (Exception ExceptionFormLoad)
            {
                DravitroMessage.Show("EC45:" + ExceptionFormLoad.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// With KeyPreview on, these shortcuts work from any control: Ctrl+S saves, Ctrl+D deletes
        /// only while Delete is enabled, Alt+D sends F10 and removes the current grid row through
        /// the Remove link's handler with a blank link argument, and Escape closes.
        /// </summary>
        private void frmEmployeeCreation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled)
                        btnDelete_Click(sender, e);
                }
                else if ((e.Alt == true) && (e.KeyCode == Keys.D))
                {
                    SendKeys.Send("{F10}");
                    LinkLabel.Link lnk = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs eve = new LinkLabelLinkClickedEventArgs(lnk);
                    lnklblRemove_LinkClicked(sender, eve);
                }
                // Escape is tested apart from the chain above.
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ExceptionFormKeyDown)
            {
                DravitroMessage.Show("EC46:" + ExceptionFormKeyDown.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Enables and notifies the calling form with strEmployeeId, which is empty unless a new
        /// employee was added; the advance payment form is used when both references are set.
        /// </summary>
        private void frmEmployeeCreation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (frmAdvance != null)
                {
                    frmAdvance.Enabled = true;
                    frmAdvance.DoWhenReturningFromEmployeeCreationForm(strEmployeeId);
                }
                else if (objfrmSalesOrder != null)
                {
                    objfrmSalesOrder.Enabled = true;
                    objfrmSalesOrder.DowhenReturningFromEmployeeForm(strEmployeeId);
                }
            }
            catch (Exception ExceptionFormClosing)
            {
                DravitroMessage.Show("EC47:" + ExceptionFormClosing.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //call save function
                SaveFunction();
            }
            catch (Exception ExceptionSaveButtonClick)
            {
                DravitroMessage.Show("EC48:" + ExceptionSaveButtonClick.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                ClearFunction();
            }
            catch (Exception ExceptionClearFunction)
            {
                DravitroMessage.Show("EC49:" + ExceptionClearFunction.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteFunction();
            }
            catch (Exception ExceptionDeleteClick)
            {
                DravitroMessage.Show("EC50:" + ExceptionDeleteClick.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Asks before closing only when message boxes are on in settings; either way Close raises
        /// FormClosing, which notifies a calling form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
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
            catch (Exception ExceptionClose)
            {
                DravitroMessage.Show("EC51:" + ExceptionClose.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Removes the current master grid row, except when the current cell is in the check
        /// column. With more than one row RemoveRow does it; with one row left, the grid is cleared
        /// if that row's pay head cell has a value. Then the total is recomputed if the chains
        /// resolve, and the same row and column index are made current again.
        /// </summary>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvMaster.SelectedCells.Count > 0 && dgvMaster.CurrentRow != null)
                {
                    if (dgvMaster.CurrentCell != dgvMaster.CurrentRow.Cells["check"])
                    {
                        int intRow = dgvMaster.CurrentRow.Index;
                        int intColumn = dgvMaster.CurrentCell.ColumnIndex;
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
                            if (dgvMaster.CurrentRow.Cells["payheadId"].Value != null)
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
                        if (CompleteSalarySettings1())
                        {
                            FindTotal();
                        }
                        dgvMaster.Focus();
                        // After a removal the row below has moved up to intRow, so focus lands on
                        // it in the same column.
                        dgvMaster.CurrentCell = dgvMaster.Rows[intRow].Cells[intColumn];
                    }
                }
            }
            catch (Exception ExceptionRemoveClick)
            {
                DravitroMessage.Show("EC52:" + ExceptionRemoveClick.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the designation form for a user with the Designation privilege: remembers the
        /// current designation, makes the new form a child of the same MDI parent and disables this
        /// form until DoWhenReturningFromDesignation enables it; an exception enables it again at
        /// once.
        /// </summary>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {
                CheckUserPrivilege objcheckUserPrivilege = new CheckUserPrivilege();
                if (objcheckUserPrivilege.CheckPrivilage("Designation", ""))
                {
                    if (cmbDesignation.SelectedValue != null)
                    {
                        strDesignationId = cmbDesignation.SelectedValue.ToString();
                    }
                    else
                    {
                        strDesignationId = "";
                    }
                    frmDesignation frm = new frmDesignation();
                    frm.MdiParent = MdiParent;
                    frm.DoWhenComingFromEmployee(this);
                    Enabled = false;
                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ExceptionDesignationFormOpenClikc)
            {
                Enabled = true;
                DravitroMessage.Show("EC53:" + ExceptionDesignationFormOpenClikc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Grid events

        /// <summary>
        /// Keeps each row's derived values in step with its cells: a pay head change looks up its
        /// type, an Amt/Per change sets whether Of Pay Head can be edited, and then the row's check
        /// mark is recomputed and, when the chains resolve, the total.
        /// </summary>
        private void dgvMaster_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (isWorkValueChanged)
                    {
                        if (dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "payheadId")
                        {
                            if (dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                PayheadInfo objPayheadInfo = new PayheadInfo();
                                PayheadSP objPayheadSP = new PayheadSP();
                                objPayheadInfo = objPayheadSP.PayheadView(dgvMaster.Rows[e.RowIndex].Cells["payheadId"].Value.ToString());
                                // The type stays as it was when the lookup returns none; FindTotal
                                // reads it to choose between adding and subtracting.
                                if (objPayheadInfo.Type != null)
                                    dgvMaster.Rows[e.RowIndex].Cells["payheadType"].Value = objPayheadInfo.Type;
                            }
                        }
                        if (dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "amtOrPer")
                        {
                            if (dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null && dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                if (dgvMaster.Rows[e.RowIndex].Cells["amtOrPer"].Value.ToString() == "Amt")
                                {
                                    // An Amt row cannot refer to another pay head, so the cell is
                                    // locked and emptied; this write raises the event again for
                                    // that cell.
                                    dgvMaster.Rows[e.RowIndex].Cells["ofPayHead"].ReadOnly = true;
                                    dgvMaster.Rows[e.RowIndex].Cells["ofPayHead"].Value = "";
                                }
                                else
                                    dgvMaster.Rows[e.RowIndex].Cells["ofPayHead"].ReadOnly = false;
                            }
                        }
                        // Each test reads one cell and treats a null value, which throws in
                        // ToString, like an empty one. Example: pay head set, %, amount 20 and no
                        // Of Pay Head gives x; the same row with Of Pay Head filled gives an empty
                        // mark.
                        bool isCheck = true;
                        try
                        {
                            string check = dgvMaster.Rows[e.RowIndex].Cells["payheadId"].Value.ToString();
                            if (check == "")
                            {
                                dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                isCheck = false;
                            }
                        }
                        catch
                        {
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                            isCheck = false;
                        }
                        try
                        {
                            string check = dgvMaster.Rows[e.RowIndex].Cells["amtOrPer"].Value.ToString();
                            if (check == "")
                            {
                                dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                isCheck = false;
                            }
                        }
                        catch
                        {
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                            isCheck = false;
                        }
                        try
                        {
                            // An amount that is not a number, or is zero, marks the row.
                            decimal Check = decimal.Parse(dgvMaster.Rows[e.RowIndex].Cells["amount"].Value.ToString());
                            if (Check == 0)
                            {
                                dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                isCheck = false;
                            }
                        }
                        catch
                        {
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                            isCheck = false;
                        }
                        if (dgvMaster.Rows[e.RowIndex].Cells["amtOrPer"].Value != null && dgvMaster.Rows[e.RowIndex].Cells["amtOrPer"].Value.ToString() != "")
                        {
                            if (dgvMaster.Rows[e.RowIndex].Cells["amtOrPer"].Value.ToString() == "%")
                            {
                                try
                                {
                                    string check = dgvMaster.Rows[e.RowIndex].Cells["ofPayHead"].Value.ToString();
                                    if (check == "")
                                    {
                                        dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                        isCheck = false;
                                    }
                                }
                                catch
                                {
                                    dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "x";
                                    isCheck = false;
                                }
                            }
                        }
                        // Only a row passing every test has its mark emptied; writing the check
                        // cell raises this event again for that column.
                        if (isCheck)
                            dgvMaster.Rows[e.RowIndex].Cells["check"].Value = "";
                        // The total is refreshed only when CompleteSalarySettings1 accepts the
                        // rows; otherwise the label keeps its last value.
                        if (CompleteSalarySettings1())
                        {
                            FindTotal();
                        }
                    }
                }
            }
            catch (Exception ExceptionGrdCellValueChange)
            {
                DravitroMessage.Show("EC54:" + ExceptionGrdCellValueChange.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// When the user starts editing a combo cell of the focused grid, the cell gets a value at
        /// once: the first unused pay head, the first option Amt, or the first pay head of the Of
        /// Pay Head list. This replaces any value the cell already held.
        /// </summary>
        private void dgvMaster_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvMaster.Focused && dgvMaster.Columns[e.ColumnIndex].Name == "payheadId")
                {
                    // The pay head list is rebuilt first, so the value chosen is one not used in
                    // other rows.
                    FillPayHead(e.ColumnIndex, e.RowIndex);
                    DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvMaster[e.ColumnIndex, e.RowIndex];
                    DataTable dtbl = (DataTable)cmb.DataSource;
                    if (dtbl != null && dtbl.Rows.Count != 0)
                    {
                        dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["payheadId"].ToString();
                    }
                }
                if (dgvMaster.Focused && dgvMaster.Columns[e.ColumnIndex].Name == "amtOrPer")
                {
                    DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvMaster[e.ColumnIndex, e.RowIndex];
                    DataTable dtbl = (DataTable)cmb.DataSource;
                    if (dtbl != null && dtbl.Rows.Count != 0)
                    {
                        dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["AmtOrPer"].ToString();
                    }
                }
                if (dgvMaster.Focused && dgvMaster.Columns[e.ColumnIndex].Name == "ofPayHead")
                {
                    DataGridViewComboBoxCell cmb = (DataGridViewComboBoxCell)dgvMaster[e.ColumnIndex, e.RowIndex];
                    DataTable dtbl = (DataTable)cmb.DataSource;
                    if (dtbl != null && dtbl.Rows.Count != 0)
                    {
                        dgvMaster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = dtbl.Rows[0]["payheadId"].ToString();
                    }
                }
            }
            catch (Exception ExceptionGridCellBeginEdit)
            {
                DravitroMessage.Show("EC55:" + ExceptionGridCellBeginEdit.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Text editor of the cell being edited, used by TextBoxCellEditControlKeyPress to read and
        /// rewrite the amount text.
        /// </summary>
        DataGridViewTextBoxEditingControl TextBoxControl;

        /// <summary>
        /// Keeps the text editor shown for a cell in TextBoxControl and hooks the amount key filter
        /// to it; combo cells give a null control and hook nothing.
        /// </summary>
        private void dgvMaster_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ExceptionGridEditingControlShowing)
            {
                DravitroMessage.Show("EC56:" + ExceptionGridEditingControlShowing.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Loads the clicked register row into the master grid: its id becomes strSalaryIdForEdit
        /// so saving edits that master, the third column sets the month, and FillGrid fills the
        /// details. With no current row the month returns to the current month and the master grid
        /// is emptied.
        /// </summary>
        private void dgvRegister_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvRegister.CurrentRow != null)
                {
                    if (dgvRegister.Rows.Count > 0 && e.ColumnIndex > -1)
                    {
                        if (dgvRegister.CurrentRow.Cells[0].Value != null)
                        {
                            if (dgvRegister.CurrentRow.Cells[0].Value.ToString() != "")
                            {
                                strSalaryIdForEdit = dgvRegister.CurrentRow.Cells[0].Value.ToString();
                                // DateTime.Parse reads the month from the cell's text, so the
                                // visible column has to hold a date that parses.
                                dtpMonth.Value = DateTime.Parse(dgvRegister.CurrentRow.Cells[2].Value.ToString());
                                FillGrid(strSalaryIdForEdit);
                                dgvRegister.CurrentRow.Selected = true;
                            }
                        }
                    }
                }
                else
                {
                    DateTime dtDate = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                    dtpMonth.Value = dtDate;
                    dgvMaster.Rows.Clear();
                }
            }
            catch (Exception ExceptionRegisterGridCellClick)
            {
                DravitroMessage.Show("EC57:" + ExceptionRegisterGridCellClick.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// A header click reloads the current row, because the handler it calls reads CurrentRow
        /// rather than the header's row index.
        /// </summary>
        private void dgvRegister_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex);
                dgvRegister_CellClick(sender, ev);
            }
            catch (Exception ExceptionRegisterGridCellMouseClick)
            {
                DravitroMessage.Show("EC58:" + ExceptionRegisterGridCellMouseClick.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Leaves no row selected or current after binding, so nothing appears loaded until
        /// FillRegister or the user picks a row.
        /// </summary>
        private void dgvRegister_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ((DataGridView)sender).ClearSelection();
            ((DataGridView)sender).CurrentCell = null;
        }

        /// <summary>
        /// Works on key up, when the current row has already moved for Up, Down, Enter or Tab, and
        /// loads the new current row as if it had been clicked.
        /// </summary>
        private void dgvRegister_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    if (dgvRegister.CurrentRow != null)
                    {
                        DataGridViewCellEventArgs ev = new DataGridViewCellEventArgs(dgvRegister.CurrentCell.ColumnIndex, dgvRegister.CurrentCell.RowIndex);
                        dgvRegister_CellClick(sender, ev);

                    }
                }
            }
            catch (Exception ExceptionRegisterGridKeyUp)
            {
                DravitroMessage.Show("EC59:" + ExceptionRegisterGridKeyUp.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region DateTimePicker events

        /// <summary>
        /// Copies the picked date into the box as a two-digit day, abbreviated month name and
        /// four-digit year joined by minus signs, the same format cmbSearch_SelectedIndexChanged
        /// writes, and focuses the box.
        /// </summary>
        private void dtpDOB_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtDOB.Text = dtpDOB.Value.ToString("dd-MMM-yyyy");
                txtDOB.Focus();
            }
            catch (Exception ExceptionPickerCloseup)
            {
                DravitroMessage.Show("EC60:" + ExceptionPickerCloseup.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as the birth date picker, for the joining date.
        /// </summary>
        private void dtpJoiningDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtJoiningDate.Text = dtpJoiningDate.Value.ToString("dd-MMM-yyyy");
                txtJoiningDate.Focus();
            }
            catch (Exception ExceptionPickerCloseup)
            {
                DravitroMessage.Show("EC60:" + ExceptionPickerCloseup.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// Same as the birth date picker, for the termination date.
        /// </summary>
        private void dtpTerminationDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtTerminationDate.Text = dtpTerminationDate.Value.ToString("dd-MMM-yyyy");
                txtTerminationDate.Focus();
            }
            catch (Exception ExceptionPickerCloseup)
            {
                DravitroMessage.Show("EC61:" + ExceptionPickerCloseup.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as the birth date picker, for the hidden applicable date box.
        /// </summary>
        private void dtpApplicableDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtApplicableDate.Text = dtpApplicableDate.Value.ToString("dd-MMM-yyyy");
                txtApplicableDate.Focus();
            }
            catch (Exception ExceptionPickerCloseup)
            {
                DravitroMessage.Show("EC62:" + ExceptionPickerCloseup.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each date box is passed to DateValidationFunction with false when it loses focus; the
        /// text left in it is what SaveOrEdit parses, and an empty box is stored as the fixed early
        /// date.
        /// </summary>
        private void txtDOB_Leave(object sender, EventArgs e)
        {
            try
            {
                OtherDateValidationFunction objOtherDateValidationFunction = new OtherDateValidationFunction();
                objOtherDateValidationFunction.DateValidationFunction(txtDOB, false);
            }
            catch (Exception ExceptionTxtDOBLeave)
            {
                DravitroMessage.Show("EC63:" + ExceptionTxtDOBLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void txtJoiningDate_Leave(object sender, EventArgs e)
        {
            try
            {
                OtherDateValidationFunction objOtherDateValidationFunction = new OtherDateValidationFunction();
                objOtherDateValidationFunction.DateValidationFunction(txtJoiningDate, false);
            }
            catch (Exception ExceptionTxtJoiningDateLeave)
            {
                DravitroMessage.Show("EC64:" + ExceptionTxtJoiningDateLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtTerminationDate_Leave(object sender, EventArgs e)
        {
            try
            {
                OtherDateValidationFunction objOtherDateValidationFunction = new OtherDateValidationFunction();
                objOtherDateValidationFunction.DateValidationFunction(txtTerminationDate, false);
            }
            catch (Exception ExceptionTxtTerminationDateLeave)
            {
                DravitroMessage.Show("EC65:" + ExceptionTxtTerminationDateLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void txtApplicableDate_Leave(object sender, EventArgs e)
        {
            try
            {
                OtherDateValidationFunction objOtherDateValidationFunction = new OtherDateValidationFunction();
                objOtherDateValidationFunction.DateValidationFunction(txtApplicableDate, false);
            }
            catch (Exception ExceptionTxtApplicableDateLeave)
            {
                DravitroMessage.Show("EC66:" + ExceptionTxtApplicableDateLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region Checkbox events

        /// <summary>
        /// Checked means active: the termination date is emptied and its box and picker disabled,
        /// which the Enter and Backspace handlers test to skip it; cleared enables them.
        /// </summary>
        private void cbxActive_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbxActive.Checked)
                {
                    txtTerminationDate.Clear();
                    txtTerminationDate.Enabled = false;
                    dtpTerminationDate.Enabled = false;
                }
                else
                {
                    txtTerminationDate.Enabled = true;
                    dtpTerminationDate.Enabled = true;
                }
            }
            catch (Exception excepCheckChange)
            {
                DravitroMessage.Show("EC67:" + excepCheckChange.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        #region ComboBox events

        /// <summary>
        /// Runs the shared CheckCollection on the designation combo when focus leaves it.
        /// </summary>
        private void cmbDesignation_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbDesignation);
            }
            catch (Exception ExceptionDesignationLeave)
            {
                DravitroMessage.Show("EC68:" + ExceptionDesignationLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Text made only of spaces becomes empty, such as a single space left by the Space key;
        /// text with other characters is left as typed.
        /// </summary>
        private void cmbDesignation_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }
            }
            catch (Exception ExceptionDesignationTextChange)
            {
                DravitroMessage.Show("EC69:" + ExceptionDesignationTextChange.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Loads the chosen employee for editing. The previous setting id and grid rows are cleared
        /// first so nothing of the earlier employee is saved under the new one, and strIdForEdit is
        /// set before FillRegister because the register is read for that id. Edit mode, the Update
        /// and New captions and the Delete button follow.
        /// </summary>
        private void cmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (isWork)
                {
                    if (cmbSearch.SelectedValue != null && cmbSearch.SelectedValue.ToString() != "")
                    {
                        strSalaryIdForEdit = "";
                        dgvMaster.Rows.Clear();
                        EmployeeInfo objEmployeeInfo = new EmployeeInfo();
                        EmployeeSP objEmployeeSP = new EmployeeSP();
                        objEmployeeInfo = objEmployeeSP.EmployeeView(cmbSearch.SelectedValue.ToString());
                        strIdForEdit = objEmployeeInfo.EmployeeId;
                        txtEmployeeCode.Text = objEmployeeInfo.EmployeeCode;
                        txtEmployeeName.Text = objEmployeeInfo.EmployeeName;
                        cmbDesignation.SelectedValue = objEmployeeInfo.DesignationId;
                        // The fixed early date that SaveOrEdit writes for an empty box is shown as
                        // an empty box here.
                        if (objEmployeeInfo.Dob.ToShortDateString() != "1/1/1753")
                            txtDOB.Text = objEmployeeInfo.Dob.ToString("dd-MMM-yyyy");
                        else
                            txtDOB.Text = "";
                        // SelectedItem is set from the stored text, which matches an entry when it
                        // was saved from the same fixed list.
                        cmbMaritalStatus.SelectedItem = objEmployeeInfo.MeritalStatus;
                        cmbGender.SelectedItem = objEmployeeInfo.Gender;
                        txtQualification.Text = objEmployeeInfo.Qualification;
                        cmbBloodGroup.SelectedItem = objEmployeeInfo.BloodGroup;
                        txtAddress.Text = objEmployeeInfo.Address;
                        txtPhoneNo.Text = objEmployeeInfo.PhoneNo;
                        txtMobileNo.Text = objEmployeeInfo.MobileNo;
                        txtEmailId.Text = objEmployeeInfo.Email;
                        if (objEmployeeInfo.JoiningDate.ToShortDateString() != "1/1/1753")
                            txtJoiningDate.Text = objEmployeeInfo.JoiningDate.ToString("dd-MMM-yyyy");
                        else
                            txtJoiningDate.Text = "";
                        if (objEmployeeInfo.TerminationDate.ToShortDateString() != "1/1/1753")
                            txtTerminationDate.Text = objEmployeeInfo.TerminationDate.ToString("dd-MMM-yyyy");
                        else
                            txtTerminationDate.Text = "";
                        txtNarration.Text = objEmployeeInfo.Narration;
                        FillRegister();
                        isInEditMode = true;
                        btnSave.Text = "Update";
                        btnClear.Text = "New";
                        btnDelete.Enabled = true;
                    }
                }
            }
            catch (Exception ExceptionSearchSelectionChange)
            {
                DravitroMessage.Show("EC70:" + ExceptionSearchSelectionChange.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSearch_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbSearch);
            }
            catch (Exception ExceptionSearchLeave)
            {
                DravitroMessage.Show("EC71:" + ExceptionSearchLeave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbSearch_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            try
            {
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }
            }
            catch (Exception ExceptionSearchTextChange)
            {
                DravitroMessage.Show("EC72:" + ExceptionSearchTextChange.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Filters typing in the amount column: digits and backspace pass, other keys are dropped,
        /// and a decimal point is inserted by the code. Examples: a point in an empty cell gives
        /// 0., a point after 12 gives 12., and a second point is ignored.
        /// </summary>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvMaster.CurrentCell != null)
                {
                    if (dgvMaster.Columns[dgvMaster.CurrentCell.ColumnIndex].Name == "amount")
                    {
                        if (!Char.IsNumber(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                        // Backspace, character 8, is let through so digits can be deleted.
                        if (e.KeyChar == 8)
                        {
                            e.Handled = false;
                        }

                        // The typed point is already marked handled by the test above, so the code
                        // writes it itself; it is added at the end of the text, with the caret
                        // moved after it.
                        if (e.KeyChar == '.')
                        {

                            if (TextBoxControl.Text.Contains("."))
                            {
                                e.Handled = true;
                            }
                            else
                            {
                                if (TextBoxControl.Text == "")
                                {
                                    TextBoxControl.Clear();
                                    TextBoxControl.Text = "0.";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                                else
                                {
                                    TextBoxControl.Text = TextBoxControl.Text + ".";
                                    TextBoxControl.SelectionStart = TextBoxControl.Text.Length;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ExceptionKeyPress)
            {
                DravitroMessage.Show("EC73:" + ExceptionKeyPress.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Starts a new salary setting for the loaded employee: the month returns to the current
        /// month, the grid is emptied and strSalaryIdForEdit cleared, so the next save adds a
        /// master rather than editing one.
        /// </summary>
        private void lnkbtnNew_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DateTime dtDate = new DateTime(PublicVariables._currentDate.Year, PublicVariables._currentDate.Month, 1);
                dtpMonth.Value = dtDate;
                dgvMaster.Rows.Clear();
                strSalaryIdForEdit = "";
            }
            catch (Exception ExceptionSave)
            {
                DravitroMessage.Show("EC74:" + ExceptionSave.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
        }

        #endregion

        #region CompleteSalarySettings

        /// <summary>
        /// Checks the usable rows one link deep: no row may name itself as Of Pay Head, an Amt row
        /// is complete, and a % row needs an Of Pay Head that appears as a pay head in some row
        /// with one filled. The table here takes every row with a pay head, x rows included. The
        /// result is false for an empty grid or at the first failing row, otherwise true.
        /// </summary>
        public bool CompleteSalarySettings()
        {
            bool isComplete = false;
            try
            {
                bool isAllowToContinue = true;
                string strOfPayheadId = "";
                dtblForCheck.Rows.Clear();
                for (int count = 0; count < dgvMaster.Rows.Count; count++)
                {
                    if (dgvMaster.Rows[count].Cells["payheadId"].Value != null && dgvMaster.Rows[count].Cells["ofPayHead"].Value != null)
                        if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() != "" && dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString() != "")
                            if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() == dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString())
                            {
                                isAllowToContinue = false;
                                break;
                            }
                }
                if (isAllowToContinue)
                {

                    for (int count = 0; count < dgvMaster.Rows.Count; count++)
                    {
                        if (dgvMaster.Rows[count].Cells["payheadId"].Value != null)
                            if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() != "")
                            {
                                DataRow dr = dtblForCheck.NewRow();
                                dtblForCheck.Rows.Add(dr);
                                dr["PayheadId"] = dgvMaster.Rows[count].Cells["payheadId"].Value.ToString();
                                dr["Amt/Per"] = dgvMaster.Rows[count].Cells["amtOrPer"].Value.ToString();
                                dr["Ofpayhead"] = dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString();
                            }
                    }
                    foreach (DataGridViewRow row in dgvMaster.Rows)   //Passing through each row 
                    {
                        if (row.Cells["check"].Value != null)
                            if (row.Cells["check"].Value.ToString() != "x")
                                if (!row.IsNewRow)
                                    if (row.Cells["payheadId"].Value.ToString() != "")
                                    {
                                        isComplete = false;
                                        if (row.Cells["amtOrPer"].Value.ToString() == "Amt")
                                        {
                                            strOfPayheadId = "";
                                            isComplete = true;
                                        }
                                        else if (row.Cells["amtOrPer"].Value.ToString() == "%")
                                        {
                                            if (row.Cells["ofPayHead"].Value != null)
                                                if (row.Cells["ofPayHead"].Value.ToString() != "")
                                                {
                                                    strOfPayheadId = row.Cells["ofPayHead"].Value.ToString();
                                                    DataRow[] payhead = dtblForCheck.Select("PayheadId ='" + strOfPayheadId + "'");
                                                    if (payhead.Length != 0)
                                                    {
                                                        isComplete = true;
                                                    }
                                                    else
                                                    {
                                                        isComplete = false;
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    isComplete = false;
                                                    break;
                                                }
                                            else
                                            {
                                                isComplete = false;
                                                break;
                                            }
                                            strOfPayheadId = "";
                                        }
                                    }
                    }
                }
            }
            catch (Exception ExceptionCheck)
            {
                DravitroMessage.Show("EC75:" + ExceptionCheck.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isComplete;
        }

        #endregion

        #region CreatingDatatable

        /// <summary>
        /// To Create datatable
        /// </summary>
        public void CreatingDatatable()
        {
            //Add Columns
            DataColumn dclmPayheadId = new DataColumn("PayheadId");
            // These column names are the ones the completeness checks write and filter on; column
            // lookup by name ignores case, so reading ofPayHead later finds Ofpayhead.
            dtblForCheck.Columns.Add(dclmPayheadId);

            DataColumn dclmAmtOrPerId = new DataColumn("Amt/Per");
            dtblForCheck.Columns.Add(dclmAmtOrPerId);

            DataColumn dclmOfPayheadId = new DataColumn("Ofpayhead");
            dtblForCheck.Columns.Add(dclmOfPayheadId);
        }

        #endregion

        /// <summary>
        /// Deletes the salary setting shown in the master grid, when one is loaded, after an
        /// optional confirmation. FillRegister then reloads the register and may load its first
        /// row, but the New link handler called right after empties the grid and the setting id
        /// again, leaving a blank new setting.
        /// </summary>
        private void lnkbtnDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {

                if (strSalaryIdForEdit != "")
                {
                    if (SettingsInfo._messageBox)
                    {
                        if (DravitroMessage.Show("Do you want to delete salary settings?", "Account Suit-Demo", DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question, DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                        {
                            if (strSalaryIdForEdit != "")
                            {
                                SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                                objSalarySettingsSP.SalarySettingsDelete(strSalaryIdForEdit);
                            }
                            FillRegister();
                            lnkbtnNew_LinkClicked(sender, e);
                        }
                    }
                    else
                    {
                        if (strSalaryIdForEdit != "")
                        {
                            SalarySettingsSP objSalarySettingsSP = new SalarySettingsSP();
                            objSalarySettingsSP.SalarySettingsDelete(strSalaryIdForEdit);
                        }
                        FillRegister();
                        lnkbtnNew_LinkClicked(sender, e);
                    }
                }
            }
            catch (Exception ExceptionDeleteSalarySettings)
            {
                DravitroMessage.Show("EC76:" + ExceptionDeleteSalarySettings.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The picker shows only month and year, so the hidden day is set to 1 on leaving; a value
        /// on day 17 becomes day 1 of the same month, matching the dates ClearFunction and
        /// FillRegister set.
        /// </summary>
        private void dtpMonth_Leave(object sender, EventArgs e)
        {
            DateTime dtDate = new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
            dtpMonth.Value = dtDate;
        }

        /// <summary>
        /// Enter goes into the pay head cell of the grid's first row; Backspace returns to the
        /// termination date when enabled, else to the joining date.
        /// </summary>
        private void dtpMonth_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvMaster.Focus();
                    dgvMaster.Rows[0].Cells["payheadId"].Selected = true;
                    dgvMaster.CurrentCell = dgvMaster.Rows[0].Cells["payheadId"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (txtTerminationDate.Enabled)
                    {
                        txtTerminationDate.Focus();
                        txtTerminationDate.SelectionStart = 0;
                        txtTerminationDate.SelectionLength = 0;
                    }
                    else
                    {
                        txtJoiningDate.Focus();
                        txtJoiningDate.SelectionStart = 0;
                        txtJoiningDate.SelectionLength = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("EC17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #region CompleteSalarySettings1

        /// <summary>
        /// Decides whether the usable rows form complete pay-head chains, before a total is
        /// recomputed and before saving. A row naming itself as Of Pay Head fails at once.
        /// Otherwise the usable rows go into dtblForCheck and each % row's chain is followed
        /// through it until a row with an empty Of Pay Head ends it; a missing link or a pay head
        /// met twice fails, and the first failure stops the check. An empty grid gives false.
        /// </summary>
        public bool CompleteSalarySettings1()
        {
            bool isComplete = false;
            try
            {
                bool isAllowToContinue = true;
                // Pay heads visited on the current row's chain, emptied for each row, so a loop
                // shows up as a pay head met again.
                string[] payheadId = new string[100];
                string strOfPayheadId = "";
                int k = 0;
                dtblForCheck.Rows.Clear();
                for (int count = 0; count < dgvMaster.Rows.Count; count++)
                {
                    if (dgvMaster.Rows[count].Cells["payheadId"].Value != null && dgvMaster.Rows[count].Cells["ofPayHead"].Value != null)
                        if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() != "" && dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString() != "")
                            if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() == dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString())
                            {
                                isAllowToContinue = false;
                                break;
                            }
                }
                if (isAllowToContinue)
                {
                    for (int count = 0; count < dgvMaster.Rows.Count; count++)
                    {
                        if (dgvMaster.Rows[count].Cells["check"].Value != null)
                            if (dgvMaster.Rows[count].Cells["check"].Value.ToString() != "x")
                                if (!dgvMaster.Rows[count].IsNewRow)
                                    if (dgvMaster.Rows[count].Cells["payheadId"].Value != null)
                                        if (dgvMaster.Rows[count].Cells["payheadId"].Value.ToString() != "")
                                        {
                                            DataRow dr = dtblForCheck.NewRow();
                                            dtblForCheck.Rows.Add(dr);
                                            dr["PayheadId"] = dgvMaster.Rows[count].Cells["payheadId"].Value.ToString();
                                            dr["Amt/Per"] = dgvMaster.Rows[count].Cells["amtOrPer"].Value.ToString();
                                            dr["Ofpayhead"] = dgvMaster.Rows[count].Cells["ofPayHead"].Value.ToString();
                                        }
                    }
                    foreach (DataGridViewRow row in dgvMaster.Rows)   //Passing through each row 
                    {
                        if (row.Cells["check"].Value != null)
                            if (row.Cells["check"].Value.ToString() != "x")
                                if (!row.IsNewRow)
                                    if (row.Cells["payheadId"].Value.ToString() != "")
                                    {
                                        isComplete = false;
                                        if (row.Cells["amtOrPer"].Value.ToString() == "Amt")
                                        {
                                            strOfPayheadId = "";
                                            isComplete = true;
                                        }
                                        else if (row.Cells["amtOrPer"].Value.ToString() == "%")
                                        {
                                            if (row.Cells["ofPayHead"].Value != null)
                                                if (row.Cells["ofPayHead"].Value.ToString() != "")
                                                {
                                                    strOfPayheadId = row.Cells["ofPayHead"].Value.ToString();
                                                    // Example: Basic Amt, HRA % of Basic, Bonus % of
                                                    // HRA. For Bonus the walk visits HRA, then Basic,
                                                    // whose Of Pay Head is empty, so it ends complete.
                                                    // With A % of B and B % of A, the walk visits B,
                                                    // then A, then meets B again and fails.
                                                    while (strOfPayheadId != null && strOfPayheadId != "")
                                                    {
                                                        DataRow[] payhead = dtblForCheck.Select("PayheadId ='" + strOfPayheadId + "'");
                                                        if (payhead.Length != 0)
                                                        {
                                                            bool isAsigned = false;
                                                            for (int i = 0; i < payheadId.Length; i++)
                                                            {
                                                                if (payheadId[i] == strOfPayheadId)
                                                                {
                                                                    isAsigned = true;
                                                                    break;
                                                                }
                                                                else
                                                                {
                                                                    isAsigned = false;
                                                                }
                                                            }
                                                            if (!isAsigned)
                                                            {
                                                                payheadId[k] = strOfPayheadId;
                                                                k++;
                                                                DataTable dtbl = new DataTable();
                                                                DataSet objDataSet = new DataSet();
                                                                // The matched rows are merged into a new data set to
                                                                // read the Of Pay Head of the first, which becomes
                                                                // the next link to look up.
                                                                objDataSet.Merge(payhead);
                                                                dtbl = objDataSet.Tables[0];
                                                                strOfPayheadId = dtbl.Rows[0]["ofPayHead"].ToString();
                                                                isComplete = true;
                                                            }
                                                            else
                                                            {
                                                                isComplete = false;
                                                                payheadId = new string[100];
                                                                break;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            isComplete = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    isComplete = false;
                                                    break;
                                                }
                                            else
                                            {
                                                isComplete = false;
                                                break;
                                            }
                                            // The visited list is emptied before the next row, and
                                            // the loop stops at the first incomplete row.
                                            strOfPayheadId = "";
                                            payheadId = new string[100];
                                            if (!isComplete)
                                            {
                                                break;
                                            }
                                        }
                                    }
                    }
                }
            }
            catch (Exception ExceptionCheck)
            {
                DravitroMessage.Show("EC75:" + ExceptionCheck.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return isComplete;
        }

        #endregion

        private void dtpMonth_Enter(object sender, EventArgs e)
        {

        }
    }

}
