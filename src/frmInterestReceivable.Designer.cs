using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    internal class frmInterestReceivable : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Variable to track for key presses
        /// </summary>
        private int inKeyPrsCou = 0;
        /// <summary>
        /// Array of the details id of the removed rows
        /// </summary>
        private int inArrOfRemoveIndex = 0;
        /// <summary>
        /// Variable to reset the paid to combobox in case that the user change while in new ledger mode
        /// </summary>
        private string stroldPaidToId = "";
        /// <summary>
        /// Variable to store masterid
        /// </summary>
        private string strMasterIdForEdit = "";
        /// <summary>
        /// Array to store deatils ids of the removed rows
        /// </summary>
        private string[] strArrOfRemove = new string[100];
        /// <summary>
        /// Variable to check form is in edit mode or not
        /// </summary>
        private bool isInEditMode = false;
        /// <summary>
        /// variable to check whether the close button clicked or not
        /// </summary>
        private bool isClose = false;
        /// <summary>
        /// Object of General class
        /// </summary>
        private General objGeneral = new General();
        /// <summary>
        /// Object of combobox validation class
        /// </summary>
        private ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Object of AccountLedger stored producedure class
        /// </summary>
        private AccountLedgerSP SpAccountLedger = new AccountLedgerSP();
        /// <summary>
        /// Object for transaction generalfill class
        /// </summary>
        private TransactionsGeneralFill sobjTransactionsGeneralFill = new TransactionsGeneralFill();
        /// <summary>
        /// Object of interest receivable register
        /// </summary>
        private VoucherRegister frmregister;
        /// <summary>
        /// Object of Voucher search
        /// </summary>
        private frmVoucherSearch frmsearch;
        /// <summary>
        /// Object of multicolumn combobox
        /// </summary>
        private MultiColumnComboBox mcmbObj;
        /// <summary>
        /// Object of interest for profit and loss details report to call this form
        /// </summary>
        private rptProfitAndLossDetails objrpt;
        /// <summary>
        /// Object of interest for day book  report to call this form
        /// </summary>
        private rptDayBook objrptDayBook;
        /// <summary>
        /// Object of interest for cash flow  report to call this form
        /// </summary>
        private rptCashFlow objrptCashFlow;
        /// <summary>
        /// Object of interest for interest report to call this form
        /// </summary>
        private ReportForm objRptReport;
        /// <summary>
        /// variable to keep track of date picker previous date
        /// </summary>
        private DateTime dtPrevoisDate = new DateTime();
        /// <summary>
        /// variable to execute CellValueChanged
        /// </summary>
        private bool dntExecuteValueChanged = false;
        /// <summary>
        /// Variable to store ledger id, to set combo box value, if press control+C and create new ledger and then cancel new ledger
        /// </summary>
        private string strPrevoiusLedgerId = "";
        /// <summary>
        /// Variable for textboxcellediting control
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl TextBoxControl;
        /// <summary>
        /// The side this screen works on: true here, false on the interest payable screen
        /// (frmIntrestPayable), which also sets its own voucher type and error code prefix
        /// </summary>
        protected bool isReceivable = true;
        protected string strVoucherType = "Interest Receivable";
        protected string strErrorCode = "IR";

        public frmInterestReceivable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterestReceivable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnNewLEdger = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPaidBalance = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblMainBalance = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPaidTO = new ValtaTra.MultiColumnComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.dgvVoucher = new dgv.DataGridViewEnter();
            this.check = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VoucherType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.voucherNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InterestAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaidAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.details1Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.cmbIntrestLedger = new ValtaTra.MultiColumnComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbxPrint = new System.Windows.Forms.CheckBox();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lnklblRemove = new System.Windows.Forms.LinkLabel();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucher)).BeginInit();
            this.SuspendLayout();
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(792, 31);
            this.panel8.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.btnNewLEdger);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.lblPaidBalance);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lblMainBalance);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.cmbPaidTO);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.dgvVoucher);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cbxOptional);
            this.panel2.Controls.Add(this.cmbIntrestLedger);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.cbxPrint);
            this.panel2.Controls.Add(this.lblNarration);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.lnklblRemove);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.txtDate);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtVoucherNo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(792, 459);
            this.panel2.TabIndex = 6;
            // 
            // btnNewLEdger
            // 
            this.btnNewLEdger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnNewLEdger.FlatAppearance.BorderSize = 0;
            this.btnNewLEdger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewLEdger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNewLEdger.ForeColor = System.Drawing.Color.Black;
            this.btnNewLEdger.Location = new System.Drawing.Point(754, 38);
            this.btnNewLEdger.Name = "btnNewLEdger";
            this.btnNewLEdger.Size = new System.Drawing.Size(26, 21);
            this.btnNewLEdger.TabIndex = 93;
            this.btnNewLEdger.TabStop = false;
            this.btnNewLEdger.Text = "+";
            this.btnNewLEdger.UseVisualStyleBackColor = false;
            this.btnNewLEdger.Click += new System.EventHandler(this.btnNewLedger_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(739, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 92;
            this.label12.Text = "*";
            // 
            // lblPaidBalance
            // 
            this.lblPaidBalance.AutoEllipsis = true;
            this.lblPaidBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaidBalance.Location = new System.Drawing.Point(596, 65);
            this.lblPaidBalance.Name = "lblPaidBalance";
            this.lblPaidBalance.Size = new System.Drawing.Size(140, 15);
            this.lblPaidBalance.TabIndex = 91;
            this.lblPaidBalance.Text = "0.00";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(488, 67);
            this.label11.Margin = new System.Windows.Forms.Padding(3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(106, 13);
            this.label11.TabIndex = 90;
            this.label11.Text = "Current Balance :";
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // lblMainBalance
            // 
            this.lblMainBalance.AutoEllipsis = true;
            this.lblMainBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMainBalance.Location = new System.Drawing.Point(113, 63);
            this.lblMainBalance.Name = "lblMainBalance";
            this.lblMainBalance.Size = new System.Drawing.Size(156, 15);
            this.lblMainBalance.TabIndex = 89;
            this.lblMainBalance.Text = "0.00";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(9, 65);
            this.label9.Margin = new System.Windows.Forms.Padding(3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 88;
            this.label9.Text = "Current Balance :";
            // 
            // cmbPaidTO
            // 
            this.cmbPaidTO.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbPaidTO.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbPaidTO.BackColorEven = System.Drawing.Color.White;
            this.cmbPaidTO.BackColorOdd = System.Drawing.Color.White;
            this.cmbPaidTO.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbPaidTO.FormattingEnabled = true;
            this.cmbPaidTO.Location = new System.Drawing.Point(596, 39);
            this.cmbPaidTO.Name = "cmbPaidTO";
            this.cmbPaidTO.Size = new System.Drawing.Size(140, 21);
            this.cmbPaidTO.TabIndex = 2;
            this.cmbPaidTO.Leave += new System.EventHandler(this.cmbPaidTO_Leave);
            this.cmbPaidTO.TextChanged += new System.EventHandler(this.cmbIntrestLedger_TextChanged);
            this.cmbPaidTO.SelectedValueChanged += new System.EventHandler(this.cmbPaidTO_SelectedValueChanged);
            this.cmbPaidTO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPaidTO_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(488, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 86;
            this.label5.Text = "Receive To:";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoEllipsis = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(639, 381);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal.Size = new System.Drawing.Size(144, 15);
            this.lblTotal.TabIndex = 85;
            this.lblTotal.Text = "0";
            this.lblTotal.Click += new System.EventHandler(this.lblTotal_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(557, 383);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 84;
            this.label7.Text = "Total Amount :";
            // 
            // dgvVoucher
            // 
            this.dgvVoucher.AllowUserToDeleteRows = false;
            this.dgvVoucher.AllowUserToResizeColumns = false;
            this.dgvVoucher.AllowUserToResizeRows = false;
            this.dgvVoucher.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvVoucher.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.dgvVoucher.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvVoucher.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.check,
            this.VoucherType,
            this.voucherNo,
            this.InterestAmount,
            this.PaidAmount,
            this.ParameterId,
            this.details1Id});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvVoucher.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVoucher.Location = new System.Drawing.Point(12, 92);
            this.dgvVoucher.MultiSelect = false;
            this.dgvVoucher.Name = "dgvVoucher";
            this.dgvVoucher.RowHeadersVisible = false;
            this.dgvVoucher.Size = new System.Drawing.Size(768, 217);
            this.dgvVoucher.TabIndex = 3;
            this.dgvVoucher.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvVoucher_CellBeginEdit);
            this.dgvVoucher.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvVoucher_KeyDown);
            this.dgvVoucher.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoucher_CellEndEdit);
            this.dgvVoucher.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoucher_CellValueChanged);
            this.dgvVoucher.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvVoucher_Scroll);
            this.dgvVoucher.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvVoucher_EditingControlShowing_1);
            // 
            // check
            // 
            this.check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
            this.check.DefaultCellStyle = dataGridViewCellStyle3;
            this.check.FillWeight = 45.68528F;
            this.check.Frozen = true;
            this.check.HeaderText = "";
            this.check.Name = "check";
            this.check.ReadOnly = true;
            this.check.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.check.Width = 20;
            // 
            // VoucherType
            // 
            this.VoucherType.HeaderText = "Voucher Type";
            this.VoucherType.Name = "VoucherType";
            this.VoucherType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.VoucherType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // voucherNo
            // 
            this.voucherNo.HeaderText = "Voucher No";
            this.voucherNo.Name = "voucherNo";
            this.voucherNo.ReadOnly = true;
            // 
            // InterestAmount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InterestAmount.DefaultCellStyle = dataGridViewCellStyle4;
            this.InterestAmount.HeaderText = "Interest Amount";
            this.InterestAmount.Name = "InterestAmount";
            this.InterestAmount.ReadOnly = true;
            // 
            // PaidAmount
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PaidAmount.DefaultCellStyle = dataGridViewCellStyle5;
            this.PaidAmount.HeaderText = "Received Amount";
            this.PaidAmount.MaxInputLength = 10;
            this.PaidAmount.Name = "PaidAmount";
            // 
            // ParameterId
            // 
            this.ParameterId.HeaderText = "Parameter Id";
            this.ParameterId.Name = "ParameterId";
            this.ParameterId.Visible = false;
            // 
            // details1Id
            // 
            this.details1Id.HeaderText = "details1Id";
            this.details1Id.Name = "details1Id";
            this.details1Id.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(275, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 83;
            this.label2.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(739, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 13);
            this.label8.TabIndex = 82;
            this.label8.Text = "*";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new System.Drawing.Point(115, 419);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new System.Drawing.Size(65, 17);
            this.cbxOptional.TabIndex = 43;
            this.cbxOptional.TabStop = false;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            // 
            // cmbIntrestLedger
            // 
            this.cmbIntrestLedger.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbIntrestLedger.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbIntrestLedger.BackColorEven = System.Drawing.Color.White;
            this.cmbIntrestLedger.BackColorOdd = System.Drawing.Color.White;
            this.cmbIntrestLedger.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbIntrestLedger.FormattingEnabled = true;
            this.cmbIntrestLedger.Location = new System.Drawing.Point(113, 39);
            this.cmbIntrestLedger.Name = "cmbIntrestLedger";
            this.cmbIntrestLedger.Size = new System.Drawing.Size(156, 21);
            this.cmbIntrestLedger.TabIndex = 1;
            this.cmbIntrestLedger.Leave += new System.EventHandler(this.cmbIntrestLedger_Leave);
            this.cmbIntrestLedger.Enter += new System.EventHandler(this.cmbIntrestLedger_Enter);
            this.cmbIntrestLedger.TextChanged += new System.EventHandler(this.cmbIntrestLedger_TextChanged);
            this.cmbIntrestLedger.SelectedValueChanged += new System.EventHandler(this.cmbIntrestLedger_SelectedValueChanged);
            this.cmbIntrestLedger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbIntrestLedger_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Voucher No :";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(410, 413);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel5.Location = new System.Drawing.Point(596, 437);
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
            this.btnDelete.Location = new System.Drawing.Point(596, 413);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyDown);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel6.Location = new System.Drawing.Point(503, 437);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(91, 15);
            this.panel6.TabIndex = 33;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(503, 413);
            this.btnClear.Margin = new System.Windows.Forms.Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnClear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClear_KeyDown);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Location = new System.Drawing.Point(689, 437);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(91, 15);
            this.panel3.TabIndex = 31;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(689, 413);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnClose_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Location = new System.Drawing.Point(410, 437);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(91, 15);
            this.panel1.TabIndex = 29;
            // 
            // cbxPrint
            // 
            this.cbxPrint.AutoSize = true;
            this.cbxPrint.Enabled = false;
            this.cbxPrint.Location = new System.Drawing.Point(12, 419);
            this.cbxPrint.Name = "cbxPrint";
            this.cbxPrint.Size = new System.Drawing.Size(97, 17);
            this.cbxPrint.TabIndex = 21;
            this.cbxPrint.TabStop = false;
            this.cbxPrint.Text = "Print after save";
            this.cbxPrint.UseVisualStyleBackColor = true;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(9, 315);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(56, 13);
            this.lblNarration.TabIndex = 20;
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(71, 315);
            this.txtNarration.Multiline = true;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNarration.Size = new System.Drawing.Size(245, 81);
            this.txtNarration.TabIndex = 4;
            this.txtNarration.Enter += new System.EventHandler(this.txtNarration_Enter);
            this.txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNarration_KeyDown);
            // 
            // lnklblRemove
            // 
            this.lnklblRemove.AutoSize = true;
            this.lnklblRemove.Location = new System.Drawing.Point(733, 312);
            this.lnklblRemove.Name = "lnklblRemove";
            this.lnklblRemove.Size = new System.Drawing.Size(47, 13);
            this.lnklblRemove.TabIndex = 18;
            this.lnklblRemove.TabStop = true;
            this.lnklblRemove.Text = "Remove";
            this.lnklblRemove.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemove_LinkClicked);
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(714, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(22, 20);
            this.dtpDate.TabIndex = 9;
            this.dtpDate.CloseUp += new System.EventHandler(this.dtpDate_CloseUp);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(596, 12);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(140, 20);
            this.txtDate.TabIndex = 0;
            this.txtDate.Leave += new System.EventHandler(this.txtDate_Leave);
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Account Ledger :";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtVoucherNo.Location = new System.Drawing.Point(113, 12);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.ReadOnly = true;
            this.txtVoucherNo.Size = new System.Drawing.Size(156, 20);
            this.txtVoucherNo.TabIndex = 1;
            this.txtVoucherNo.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(488, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Date :";
            // 
            // frmInterestReceivable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(792, 490);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmInterestReceivable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interest Receivable";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInterestReceivable_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmInterestReceivable_KeyDown);
            this.Load += new System.EventHandler(this.frmInterestReceivable_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoucher)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbxPrint;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private MultiColumnComboBox cmbIntrestLedger;
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private dgv.DataGridViewEnter dgvVoucher;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Label label5;
        private MultiColumnComboBox cmbPaidTO;
        private System.Windows.Forms.Label lblMainBalance;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblPaidBalance;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnNewLEdger;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn VoucherType;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn InterestAmount;
        protected System.Windows.Forms.DataGridViewTextBoxColumn PaidAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParameterId;
        private System.Windows.Forms.DataGridViewTextBoxColumn details1Id;


        #region Functions
        /// <summary>
        /// This method will clear all the controls
        /// </summary>
        public void ClearFunction()
        {
            isClose = true;
            //To Set the Min and Max Date
            dtpDate.MinDate = PublicVariables._fromDate;
            dtpDate.MaxDate = PublicVariables._toDate;
            dtpDate.Value = PublicVariables._currentDate;
            txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
            //if calling this form from register,this form will be closed and  perform new operation with the related controls
            if (isInEditMode)
            {
                if (frmregister != null)
                {
                    frmregister.Close();
                    frmregister = null;
                }

                if (frmsearch != null)
                {
                    frmsearch.Close();
                    frmsearch = null;
                }

                if (objrpt != null)
                {
                    objrpt.Close();
                    objrpt = null;
                }

                if (objrptDayBook != null)
                {
                    objrptDayBook.Close();
                    objrptDayBook = null;
                }

                if (objRptReport != null)
                {
                    objRptReport.Close();
                    objRptReport = null;
                }

                if (objrptCashFlow != null)
                {
                    objrptCashFlow.Close();
                    objrptCashFlow = null;
                }
            }
            isInEditMode = false;
            strMasterIdForEdit = "";
            FillPaidToCombo();
            FillInterestEnabledLedgersCombo();
            objGeneral.GenerateVoucherNumber(txtVoucherNo, strVoucherType);
            dgvVoucher.Rows.Clear();
            stroldPaidToId = "";
            btnClear.Text = "Clear";
            btnSave.Text = "Save";
            btnDelete.Enabled = false;
            lblMainBalance.Text = "0.00";
            lblMainBalance.ForeColor = System.Drawing.Color.Black;
            lblMainBalance.BackColor = System.Drawing.Color.Transparent;
            lblPaidBalance.Text = "0.00";
            lblPaidBalance.ForeColor = System.Drawing.Color.Black;
            lblPaidBalance.BackColor = System.Drawing.Color.Transparent;
            txtNarration.Clear();
            mcmbObj = new MultiColumnComboBox();
            mcmbObj.Visible = false;
            dgvVoucher.Controls.Add(mcmbObj);
            lblMainBalance.Text = "0.00";
            lblPaidBalance.Text = "0.00";
            CalculateTotalAmount();
            cbxOptional.Checked = false;
            txtDate.Focus();
            
            //this is to check the value changes happend in the cell or not
            isClose = false;
            BringToFront();

        }

        public void FillInterestEnabledLedgersCombo()
        {
            try
            {
                cmbIntrestLedger.DataSource = null;
                System.Data.DataTable dtbl = SpAccountLedger.AccountLedgerGetInterestEnabledWithBalance(PublicVariables._branchId);
                cmbIntrestLedger.DataSource = dtbl;
                cmbIntrestLedger.DisplayMember = "ledgerName";
                cmbIntrestLedger.ValueMember = "ledgerId";
                cmbIntrestLedger.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "1:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Fill paid to ledger combo  box with all  direct ledgers and indirect ledgers exept interest enabled indirect ledgers.
        /// </summary>
        public void FillPaidToCombo()
        {
            try
            {
                cmbPaidTO.DataSource = null;
                System.Data.DataTable dtbl = SpAccountLedger.AccountLedgerGetInterestPaidToOrReceivedTo(!isReceivable);
                cmbPaidTO.DataSource = dtbl;
                cmbPaidTO.DisplayMember = "ledgerName";
                cmbPaidTO.ValueMember = "ledgerId";
                cmbPaidTO.SelectedIndex = -1;

              
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "2:" + ex.Message, "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Checks whether the contents are valid or not
        /// </summary>
        /// <returns></returns>
        public bool EverythingOk()
        {
            bool boEveythingOk = true;

            try
            {
                //if voucher date is null no need of further validation
                if (txtDate.Text=="")
                {
                    boEveythingOk = false;
                    DravitroMessage.Show("Select a date in between financial year", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    txtDate.Focus();
                }
                else if (cmbIntrestLedger.SelectedValue == null)
                {
                    boEveythingOk = false;
                    DravitroMessage.Show("Select account ledger", "Account Suit-Demo",
                                   DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbIntrestLedger.Focus();
                }
                else if (cmbPaidTO.SelectedValue == null)
                {
                    boEveythingOk = false;
                    DravitroMessage.Show(isReceivable ? "Select receiving account" : "Select paying account", "Account Suit-Demo",
                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    cmbPaidTO.Focus();
                }
                else
                {
                    int inTotalRowCount = 0;
                    //To find the total rows in the grid
                    foreach (DataGridViewRow row in dgvVoucher.Rows)
                    {
                        if (row.Cells["check"].Value != null)
                        {
                            if (row.Cells["check"].Value.ToString() != "x")
                            {
                                if (!row.IsNewRow)
                                {
                                    inTotalRowCount++;
                                }
                            }
                        }
                    }

                    if (inTotalRowCount > 0)
                    {
                        string strMessage = "Rows ";
                        int inCount = 0;
                        int inFirstRow = 0;
                        foreach (DataGridViewRow dr in dgvVoucher.Rows)
                        {
                            if (dr.Cells["check"].Value != null)
                            {
                                if (dr.Cells["check"].Value.ToString() == "x")
                                {
                                    boEveythingOk = false;
                                    if (inCount == 0)
                                    {
                                        strMessage = strMessage + Convert.ToString(dr.Index + 1);
                                        inFirstRow = dr.Index;
                                        inCount++;
                                    }
                                    else
                                    {
                                        strMessage = strMessage + ", " + Convert.ToString(dr.Index + 1);
                                    }
                                }
                            }
                        }

                        if (boEveythingOk == false)
                        {
                            strMessage = strMessage + " contains invalid entries. Do you want to continue?";
                            if (DravitroMessage.Show(strMessage, "Account Suit-Demo",
                                DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                            {
                                boEveythingOk = true;
                                //To remove all the not confiured rows.
                                for (int in1 = 0; in1 < dgvVoucher.Rows.Count; in1++)
                                {
                                    if (dgvVoucher.Rows[in1].Cells["check"].Value != null)
                                    {
                                        if (dgvVoucher.Rows[in1].Cells["check"].Value.ToString() == "x")
                                        {
                                            if (!dgvVoucher.Rows[in1].IsNewRow)
                                            {
                                                if (dgvVoucher.Rows[in1].Cells["details1Id"].Value != null && dgvVoucher.Rows[in1].Cells["details1Id"].Value.ToString() != "")
                                                {
                                                    strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[in1].Cells["details1Id"].Value.ToString();
                                                    inArrOfRemoveIndex++;
                                                }
                                                dgvVoucher.Rows.RemoveAt(in1);
                                            }
                                            else //the new row will be cleared instead of deleted
                                            {
                                                dgvVoucher.Rows[in1].Cells["VoucherType"].Value = "";
                                                dgvVoucher.Rows[in1].Cells["InterestAmount"].Value = "";
                                                dgvVoucher.Rows[in1].Cells["PaidAmount"].Value = "";
                                                dgvVoucher.Rows[in1].Cells["ParameterId"].Value = "";
                                                dgvVoucher.Rows[in1].Cells["details1Id"].Value = "";
                                                dgvVoucher.Rows[in1].Cells["check"].Value = "";
                                            }
                                            in1--;
                                        }
                                    }
                                }
                            }
                            else
                            {

                                dgvVoucher.Focus();
                                if ((dgvVoucher.Rows[inFirstRow].Cells["VoucherType"].Value == null ? "" : dgvVoucher.Rows[inFirstRow].Cells["VoucherType"].Value.ToString()) == "")
                                    dgvVoucher.Rows[inFirstRow].Cells["VoucherType"].Selected = true;
                                else if (decimal.Parse(dgvVoucher.Rows[inFirstRow].Cells["PaidAmount"].Value != null && dgvVoucher.Rows[inFirstRow].Cells["PaidAmount"].Value.ToString() != "" ? dgvVoucher.Rows[inFirstRow].Cells["PaidAmount"].Value.ToString() : "0") == 0)
                                    dgvVoucher.Rows[inFirstRow].Cells["PaidAmount"].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        DravitroMessage.Show("Can't save " + strVoucherType.ToLower() + " voucher without atleast one ledger with complete details", "Account Suit-Demo",
                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                        boEveythingOk = false;
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[0].Cells["VoucherType"].Selected = true;
                    }

                    //to prevent saving if the paid amount exceedes the total payable amount
                    if (boEveythingOk)
                    {
                        foreach (DataGridViewRow dr in dgvVoucher.Rows)
                        {
                            //if parameteride is null, skip that row
                            if (dr.Cells["parameterId"].Value != null)
                            {
                                string strParameterId = dr.Cells["parameterId"].Value.ToString();
                                decimal decPaidAmount = 0;
                                try
                                {
                                    decPaidAmount = decimal.Parse(dr.Cells["PaidAmount"].Value.ToString());
                                }
                                catch
                                {
                                }
                                IntrestParameterSettingsSP SpIntParamterSettings = new IntrestParameterSettingsSP();
                                System.Data.DataTable DtblParameterTotalAmount = new System.Data.DataTable();
                                DtblParameterTotalAmount = SpIntParamterSettings.InterestGetTotalVoucherAmountByParameterId(strParameterId, isReceivable);

                                decimal decInTerestTotal = 0;
                                decimal decParitalReceivePayableDetails = 0;
                                //calculating the interest to receive for each voucher
                                foreach (DataRow dr1 in DtblParameterTotalAmount.Rows)
                                {
                                    string strCurrencySymbol = dr1["currencySymbol"].ToString();//for displaying the currency
                                    int inNoOfDecimalPlace = int.Parse(dr1["noOfDecimalPlace"].ToString());//To round the result
                                    DateTime dtVoucherDate = DateTime.Parse(dr1["date"].ToString());
                                    int inCreditPeriod = int.Parse(dr1["creditPeriod"].ToString());
                                    DateTime dtVoucherDueDate = dtVoucherDate.AddDays(inCreditPeriod);
                                    decimal decVoucherAmount = decimal.Parse(dr1["Credit"].ToString());
                                    System.Data.DataTable DtblParitalReceivePayableDetails = new System.Data.DataTable();
                                    DtblParitalReceivePayableDetails = SpIntParamterSettings.InterestGetInterestToPayOrReceiveByParameterId(strParameterId, isReceivable);
                                    decimal decTotalPrt = 0;//this variable is for total partial paid/received amount for each voucher

                                    //first find partial paid/received amount of each voucher
                                    foreach (DataRow dr2 in DtblParitalReceivePayableDetails.Rows)
                                    {
                                        decInTerestTotal = decimal.Parse(dr2["Debit"].ToString());
                                        decTotalPrt = decTotalPrt + decInTerestTotal;

                                        if (dr2["againstVoucherType"].ToString() == dr1["VoucherType"].ToString())
                                        {
                                            DateTime dtReceivePayableDate = DateTime.Parse(dr2["date"].ToString());
                                            TimeSpan dfInvidual = dtReceivePayableDate.Subtract(dtVoucherDueDate);
                                            int indays = dfInvidual.Days;
                                            decimal decDrTotal = SpIntParamterSettings.InterestParameterDetailsGetInterestRate(strParameterId, dtReceivePayableDate);
                                            decimal ParticalAmount;
                                            ParticalAmount = (decInTerestTotal * indays * (decDrTotal / 100)) / 365;
                                            decParitalReceivePayableDetails = decParitalReceivePayableDetails + ParticalAmount;
                              

                                        }
                                    }
                                    decimal PartialRemainAmount = decVoucherAmount - decTotalPrt;
                                    TimeSpan dfTotal = DateTime.Parse(txtDate.Text).Subtract(dtVoucherDueDate);
                                    int intotaldays = dfTotal.Days;
                                    decimal decCrTotal = SpIntParamterSettings.InterestParameterDetailsGetInterestRate(strParameterId, DateTime.Parse(txtDate.Text));
                                    decimal TotalAmount;
                                    TotalAmount = (PartialRemainAmount * intotaldays * (decCrTotal / 100)) / 365;
                                    decParitalReceivePayableDetails = decParitalReceivePayableDetails + TotalAmount;

                                    //find advance paid/received amount
                                    decimal decTotalPaidAdvance = SpIntParamterSettings.InterestPaidGetPaidDetailsOfAParameter(strParameterId, isReceivable);
                                    decParitalReceivePayableDetails = decParitalReceivePayableDetails - decTotalPaidAdvance;

                                    decParitalReceivePayableDetails = Math.Round(decParitalReceivePayableDetails, inNoOfDecimalPlace);
                                    decInTerestTotal = Math.Round(decInTerestTotal, inNoOfDecimalPlace);

                                    //incase if the totalpayable amount is 0 in edit mode, need to increment with the amount. we can get this by retriveing the amount from details table. 
                                    if (isInEditMode)
                                    {
                                        IntrestReceivableDetailsInfo infoTemp = new IntrestReceivableDetailsInfo();
                                        IntrestReceivableDetailsSP spTemp = new IntrestReceivableDetailsSP();
                                        infoTemp = DetailsViewByMasterIdAndParameterId(strMasterIdForEdit, strParameterId);
                                        if (infoTemp != null)
                                        {
                                            decParitalReceivePayableDetails = decParitalReceivePayableDetails + infoTemp.Amount;
                                        }
                                        if (decParitalReceivePayableDetails <= 0)
                                            decParitalReceivePayableDetails = infoTemp.Amount;
                                    }

                                    //if paidamount exceeds the total payable amount do not save
                                    if (decPaidAmount > decParitalReceivePayableDetails)
                                    {
                                        boEveythingOk = false;
                                        DravitroMessage.Show(isReceivable ? "Received amount exceeds the total interest to receive" : "Paid amount exceeds the total interest to pay", "Account Suit-Demo",
                                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                                        dgvVoucher.Focus();
                                        dr.Cells["PaidAmount"].Selected = true;
                                        break;
                                    }
                                }
                                if (!boEveythingOk)
                                {
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                boEveythingOk = false;
                DravitroMessage.Show(strErrorCode + "3:" + ex.Message, "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            return boEveythingOk;
        }

        /// <summary>
        /// To check the array of the remove rows in edit mode before save or edit the value
        /// </summary>
        public void RemoveRow()
        {

            //To check  whether the current row is the new row or not, to avoid error Operation cancelled by using of the user preferences
            if (!dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].IsNewRow)
            {
                //To check the cell value of the details id is not null 
                //and also check the cell value is not equal to "" 
                //before save or edit the value of the cell in the database
                if (dgvVoucher.CurrentRow.Cells["details1Id"].Value != null)
                {
                    if (dgvVoucher.CurrentRow.Cells["details1Id"].Value.ToString() != "")
                    {
                        //To assign the selected cell value
                        strArrOfRemove[inArrOfRemoveIndex] = dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value.ToString();
                        //To increament inArrOfRemoveIndex
                        inArrOfRemoveIndex++;
                    }

                }
                //to remove the selected row
                dgvVoucher.Rows.RemoveAt(dgvVoucher.CurrentRow.Index);

            }
            else//the new row will be cleared instead of being deleted
            {
                dntExecuteValueChanged = true;
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["VoucherType"].Value = "";
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["InterestAmount"].Value = "";
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["PaidAmount"].Value = "";
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["ParameterId"].Value = "";
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["details1Id"].Value = "";
                dgvVoucher.Rows[dgvVoucher.CurrentRow.Index].Cells["check"].Value = "";
                dntExecuteValueChanged = false;
            }

        }

        /// <summary>
        /// To delete  the record from the interest receivable master and details and ledger posting
        /// </summary>
        public void DeleteInterestReceivable()
        {
            bool boFinanceYear = true;
            if (PublicVariables._closed)
            {
                if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo",
                               DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                {
                    FinancialYearSP SpFinanceyear = new FinancialYearSP();
                    SpFinanceyear.FinancialYearchangeStatus(false);
                    boFinanceYear = true;// it means opening has done
                }
                else
                {
                    boFinanceYear = false; //do not delete if opening canceled
                }
            }
            if (boFinanceYear)
            {
                IntrestReceivableSP SpIntrestReceivable = new IntrestReceivableSP();
                if (SettingsInfo._messageBox)
                {
                    if (DravitroMessage.Show("Do you want to delete?", "Account Suit-Demo",
                                DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                    {
                        //checking privilage of the current user
                        CheckUserPrivilege obj = new CheckUserPrivilege();
                        if (obj.CheckPrivilage(strVoucherType, "Delete"))
                        {
                            VoucherDelete(strMasterIdForEdit);
                            DravitroMessage.Show("Deleted successfully", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            if (isInEditMode)
                                Close();
                            else
                                ClearFunction();

                        }
                        else
                        {
                            DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        }
                    }
                }
                else
                {
                    //checking privilage of the current user
                    CheckUserPrivilege obj = new CheckUserPrivilege();
                    if (obj.CheckPrivilage(strVoucherType, "Delete"))
                    {
                        VoucherDelete(strMasterIdForEdit);
                        DravitroMessage.Show("Deleted successfully", "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        if (isInEditMode)
                            Close();
                        else
                            ClearFunction();

                    }
                    else
                    {
                        DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo",
                            DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    }
                }
            }
        }

        /// <summary>
        /// This method will fill the given multicolumncombobox,with the payable parameters that have some balance as to pay.
        /// </summary>
        public void FillInterestPendingForGrid(MultiColumnComboBox cmb, int inrowindex)
        {
            try
            {
                if (cmbIntrestLedger.SelectedValue != null)
                {
                    string strparamid = dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, inrowindex].Value == null ? "" : dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, inrowindex].Value.ToString();
                    dntExecuteValueChanged = true;
                    dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, inrowindex].Value = null;
                    System.Data.DataTable dtbl = new System.Data.DataTable();
                    System.Data.DataColumn dclm = new System.Data.DataColumn("ParameterId");
                    dtbl.Columns.Add(dclm);
                    dclm = new System.Data.DataColumn("Voucher Type");
                    dtbl.Columns.Add(dclm);
                    dclm = new System.Data.DataColumn("Voucher No");
                    dtbl.Columns.Add(dclm);
                    dclm = new System.Data.DataColumn("Amount");
                    dtbl.Columns.Add(dclm);
                    IntrestParameterSettingsSP SpIntParamterSettings = new IntrestParameterSettingsSP();
                    System.Data.DataTable DtblParameterTotalAmount = new System.Data.DataTable();
                    DtblParameterTotalAmount = SpIntParamterSettings.InterestGetTotalVcouherAmount(cmbIntrestLedger.SelectedValue.ToString(), isReceivable);
                    foreach (DataRow dr1 in DtblParameterTotalAmount.Rows)
                    {
                        string strCurrencySymbol = dr1["currencySymbol"].ToString();
                        string strCurrencyId = dr1["currencyId"].ToString();
                        int inNoOfDecimalPlace = int.Parse(dr1["noOfDecimalPlace"].ToString());
                        string stringrdIdForRate = dr1["parameterId"].ToString();
                        DateTime dtVoucherDate = DateTime.Parse(dr1["date"].ToString());
                        int inCreditPeriod = int.Parse(dr1["creditPeriod"].ToString());
                        DateTime dtVoucherDueDate = dtVoucherDate.AddDays(inCreditPeriod);
                        decimal decVoucherAmount = decimal.Parse(dr1["Credit"].ToString());
                        System.Data.DataTable DtblParitalReceivePayableDetails = new System.Data.DataTable();
                        DtblParitalReceivePayableDetails = SpIntParamterSettings.InterestGetPaidAmountOfVoucher(cmbIntrestLedger.SelectedValue.ToString(), dr1["voucherType"].ToString(), dr1["voucherNo"].ToString(), isReceivable);
                        decimal decInTerestTotal = 0;
                        decimal decParitalReceivePayableDetails = 0;
                        decimal decTotalPrt = 0;
                        foreach (DataRow dr in DtblParitalReceivePayableDetails.Rows)
                        {
                            decInTerestTotal = decimal.Parse(dr["Debit"].ToString());
                            decTotalPrt = decTotalPrt + decInTerestTotal;

                            if (dr["voucherType"].ToString() == dr1["VoucherType"].ToString())
                            {
                                DateTime dtReceivePayableDate = DateTime.Parse(dr["date"].ToString());
                                TimeSpan dfInvidual = dtReceivePayableDate.Subtract(dtVoucherDueDate);
                                int indays = dfInvidual.Days;
                                decimal decDrTotal = SpIntParamterSettings.InterestParameterDetailsGetInterestRate(stringrdIdForRate, dtReceivePayableDate);
                                decimal ParticalAmount;
                                ParticalAmount = (decInTerestTotal * indays * (decDrTotal / 100)) / 365;
                                decParitalReceivePayableDetails = decParitalReceivePayableDetails + ParticalAmount;

                            }
                        }
                        decimal PartialRemainAmount = decVoucherAmount - decTotalPrt;
                        TimeSpan dfTotal = DateTime.Parse(txtDate.Text).Subtract(dtVoucherDueDate);
                        int intotaldays = dfTotal.Days;
                        decimal decCrTotal = SpIntParamterSettings.InterestParameterDetailsGetInterestRate(stringrdIdForRate, DateTime.Parse(txtDate.Text));
                        decimal TotalAmount;
                        TotalAmount = (PartialRemainAmount * intotaldays * (decCrTotal / 100)) / 365;
                        decParitalReceivePayableDetails = decParitalReceivePayableDetails + TotalAmount;
                        //find advance paid/received amount
                        decimal decTotalPaidAdvance = SpIntParamterSettings.InterestPaidGetPaidDetailsOfAParameter(stringrdIdForRate, isReceivable);
                        decParitalReceivePayableDetails = decParitalReceivePayableDetails - decTotalPaidAdvance;

                        //In edit mode, display the amount that is paid in the current edit mode also
                        if (isInEditMode)
                        {
                            IntrestReceivableDetailsInfo infoTemp = new IntrestReceivableDetailsInfo();
                            IntrestReceivableDetailsSP spTemp = new IntrestReceivableDetailsSP();
                            infoTemp = DetailsViewByMasterIdAndParameterId(strMasterIdForEdit, stringrdIdForRate);
                            if (infoTemp != null)
                            {
                                decParitalReceivePayableDetails = decParitalReceivePayableDetails + infoTemp.Amount;
                                if (decParitalReceivePayableDetails <= 0 && dtbl.Rows.Count == 0)
                                    decParitalReceivePayableDetails = infoTemp.Amount;
                            }
                        }

                        decParitalReceivePayableDetails = Math.Round(decParitalReceivePayableDetails, inNoOfDecimalPlace);
                        if (decParitalReceivePayableDetails > 0)
                        {
                            bool boRVExists = false;
                            foreach (DataGridViewRow dgvr in dgvVoucher.Rows)
                            {
                                if (dgvr.Index != inrowindex)
                                {
                                    if (dgvr.Cells["VoucherType"].Value != null && dgvr.Cells["VoucherType"].Value.ToString() != "")
                                    {
                                        if (dgvr.Cells["parameterId"].Value != null && dgvr.Cells["parameterId"].Value.ToString() != "")
                                        {
                                            if (dgvr.Cells["parameterId"].Value.ToString() == stringrdIdForRate)
                                            {
                                                boRVExists = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!boRVExists)
                            {
                                DataRow dtr = dtbl.NewRow();
                                dtr["ParameterId"] = stringrdIdForRate;
                                dtr["Voucher Type"] = dr1["VoucherType"].ToString();
                                dtr["Voucher No"] = dr1["payableNo"].ToString();
                                dtr["Amount"] = decParitalReceivePayableDetails + " " + strCurrencySymbol;
                                dtbl.Rows.Add(dtr);
                            }
                        }


                        DataGridViewComboBoxCell dVouchertype = (DataGridViewComboBoxCell)dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, inrowindex];
                        dVouchertype.DataSource = null;
                        cmb.DataSource = null;
                        if (dtbl.Rows.Count > 0)
                        {
                            dVouchertype.DataSource = dtbl;
                            dVouchertype.ValueMember = "ParameterId";
                            dVouchertype.DisplayMember = "Voucher Type";
                            cmb.DataSource = dtbl;
                            cmb.ValueMember = "ParameterId";
                            cmb.DisplayMember = "Voucher Type";
                            cmb.SelectedIndex = -1;
                            if (strparamid != "")
                            {
                                if (dtbl.Select("ParameterId ='" + strparamid + "'").Length > 0)
                                {
                                    dntExecuteValueChanged = true;
                                    dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, inrowindex].Value = strparamid;
                                }
                            }
                        }

                    }
                }
                else
                {
                    if (MDIValtaTra.MDIObj.ActiveMdiChild == this && !isClose)
                    {
                        DravitroMessage.Show("Select account ledger", "Account Suit-Demo",
                                       DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                        dgvVoucher.CurrentCell = null;
                        cmbIntrestLedger.Focus();
                    }
                }
                dntExecuteValueChanged = false;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "4:" + ex.Message, "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To fill the newly created ledger in the combo box
        /// </summary>
        /// <param name="strLederId"></param>
        public void DoWhenReturningFromAccountLedgerForm(string strLederId)
        {
            try
            {
                Enabled = true;
                FillInterestEnabledLedgersCombo();
                FillPaidToCombo();
                if (strLederId != "")
                {
                    cmbPaidTO.SelectedValue = strLederId;
                }
                else if (stroldPaidToId != "")
                {
                    cmbPaidTO.SelectedValue = stroldPaidToId;
                }
                else
                {
                    cmbPaidTO.SelectedIndex = -1;
                }
                if (cmbPaidTO.SelectedValue == null && stroldPaidToId!="")
                {
                    cmbPaidTO.SelectedValue = stroldPaidToId;
                }
                cmbPaidTO.Focus();
                WindowState = FormWindowState.Normal;
                Activate();
                BringToFront();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "5:" + ex.Message, "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public virtual void DoLedgerPosting(string strLedgerId, string strPaidTo, decimal dcAmount, string voucherNo)
        {
            LedgerPostingSP SpLedgerPosting = new LedgerPostingSP();
            LedgerPostingInfo iLedgerPosting = new LedgerPostingInfo();
            //debit interest ledger = amount
            iLedgerPosting.VoucherType = strVoucherType;
            iLedgerPosting.Debit = dcAmount;
            iLedgerPosting.Credit = 0;
            iLedgerPosting.Extra1 = "";
            iLedgerPosting.Extra2 = "";
            iLedgerPosting.Optional = cbxOptional.Checked;
            iLedgerPosting.VoucherNo = voucherNo;
            iLedgerPosting.LedgerId = strLedgerId;
            iLedgerPosting.Date = DateTime.Parse(txtDate.Text);
            SpLedgerPosting.LedgerPostingAdd(iLedgerPosting);

            //credit receive to
            iLedgerPosting = new LedgerPostingInfo();
            iLedgerPosting.VoucherType = strVoucherType;
            iLedgerPosting.Debit = 0;
            iLedgerPosting.Credit = dcAmount;
            iLedgerPosting.Extra1 = "";
            iLedgerPosting.Extra2 = "";
            iLedgerPosting.Optional = cbxOptional.Checked;
            iLedgerPosting.VoucherNo = voucherNo;
            iLedgerPosting.LedgerId = strPaidTo;
            iLedgerPosting.Date = DateTime.Parse(txtDate.Text);
            SpLedgerPosting.LedgerPostingAdd(iLedgerPosting);
        }

        /// <summary>
        /// Save or Edit the record 
        /// </summary>
        public void SaveOrEdit()
        {
            try
            {
                System.Data.DataTable dtblRVMaster = new System.Data.DataTable();//datatable to hold the row returned by the scalar. because the scalar function returns the multiple values

                IntrestReceivableSP SpIntrestReceivableSP = new IntrestReceivableSP();
                IntrestReceivableInfo InfoIntrestReceivableSP = new IntrestReceivableInfo();
                InfoIntrestReceivableSP.ReceivableNo = txtVoucherNo.Text;
                InfoIntrestReceivableSP.Date = DateTime.Parse(txtDate.Text);
                InfoIntrestReceivableSP.LedgerId = cmbIntrestLedger.SelectedValue.ToString();
                InfoIntrestReceivableSP.PaidTo = cmbPaidTO.SelectedValue.ToString();
                InfoIntrestReceivableSP.Narration = txtNarration.Text;
                InfoIntrestReceivableSP.Optional = cbxOptional.Checked;
                InfoIntrestReceivableSP.UserId = PublicVariables._currentUserId;
                InfoIntrestReceivableSP.BranchId = PublicVariables._branchId;
                InfoIntrestReceivableSP.Extra1 = "";
                InfoIntrestReceivableSP.Extra2 = "";
                //if in save mode, add master and the newly added masterid is added to dtblintreceivableMaster for using later
                if (!isInEditMode)
                {
                    dtblRVMaster = VoucherAdd(InfoIntrestReceivableSP);
                }
                //if in edit mode, edit the master
                else
                {
                    InfoIntrestReceivableSP.ReceivableId = strMasterIdForEdit;
                    VoucherEdit(InfoIntrestReceivableSP);
                }

                IntrestReceivableDetailsInfo InfoIntrestReceivableDetailsSP = new IntrestReceivableDetailsInfo();
                IntrestReceivableDetailsSP SpIntrestReceivableDetailsSP = new IntrestReceivableDetailsSP();

                int indexint = 0;
                //incase of edit mode, using the stored array of removed elements,
                //the id's with the values are removed from database
                if (isInEditMode)
                {
                    InfoIntrestReceivableDetailsSP.ReceivableId = strMasterIdForEdit;
                    for (indexint = 0; strArrOfRemove[indexint] != null; indexint++)
                    {

                        DetailsDelete(strArrOfRemove[indexint]);
                    }
                }
                //if in addmode the newly added row's master id is retrived form the data table returned by add
                else
                {
                    InfoIntrestReceivableDetailsSP.ReceivableId = dtblRVMaster.Rows[0].ItemArray[0].ToString();
                }
                //incase of edit mode, the ledger postings of the voucher are deleted
                //and posted again with the new amount
                if (isInEditMode)
                {
                    LedgerPostingSP sPPosting = new LedgerPostingSP();
                    sPPosting.LedgerPostingDeleteByVoucherTypeAndVoucherNo(InfoIntrestReceivableDetailsSP.ReceivableId, strVoucherType);
                }

                //initializing the variables
                InfoIntrestReceivableDetailsSP.Extra1 = "";
                InfoIntrestReceivableDetailsSP.Extra2 = "";
                decimal dcTotalPaidAmount = 0;
                foreach (DataGridViewRow dgvr in dgvVoucher.Rows)
                {
                    if (dgvr.Cells["check"].Value != null)
                        //prevents from saving the invalid rows
                        if (dgvr.Cells["check"].Value.ToString() != "x")
                        {
                            //if the row is not newrow
                            if (!dgvr.IsNewRow)
                            {
                                //to assign the value of the details parameterid,amount,currecyconversionid
                                InfoIntrestReceivableDetailsSP.ParameterId =
                                    dgvr.Cells["ParameterId"].Value.ToString();
                                CurrencyConversionSP SpCurrencyConversion = new CurrencyConversionSP();
                                //The following process is used to find the rate
                                IntrestParameterSettingsSP SpParameterSettings = new IntrestParameterSettingsSP();
                                string strCurrencyId = SpParameterSettings.PartyBalanceGetCurrencyIdByParameterId(InfoIntrestReceivableDetailsSP.ParameterId);
                                //To retrive the currencyconversionid from the sp
                                InfoIntrestReceivableDetailsSP.CurrecyConversionId =
                                    SpCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(strCurrencyId, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                                //To assign the currency conversion info of the selected id
                                CurrencyConversionInfo InfoCurrencyConversion = SpCurrencyConversion.CurrencyConversionView(InfoIntrestReceivableDetailsSP.CurrecyConversionId);

                                InfoIntrestReceivableDetailsSP.Amount = decimal.Parse(dgvr.Cells["PaidAmount"].Value.ToString()) * InfoCurrencyConversion.Rate;
                                dcTotalPaidAmount += InfoIntrestReceivableDetailsSP.Amount;

                                if (dgvr.Cells["details1Id"].Value != null && dgvr.Cells["details1Id"].Value.ToString() != "")
                                {
                                    //Edit detils
                                    InfoIntrestReceivableDetailsSP.ReceivableDetailsId = dgvr.Cells["details1Id"].Value.ToString();
                                    DetailsEdit(InfoIntrestReceivableDetailsSP);

                                }
                                else
                                {
                                    //Add details
                                    DetailsAdd(InfoIntrestReceivableDetailsSP);

                                }


                            }
                        }
                }

                DoLedgerPosting(cmbIntrestLedger.SelectedValue.ToString(), cmbPaidTO.SelectedValue.ToString(), dcTotalPaidAmount, InfoIntrestReceivableDetailsSP.ReceivableId);

                if (!isInEditMode)
                {
                    if (dtblRVMaster.Rows[0].ItemArray[1].ToString() != txtVoucherNo.Text)
                    {
                        DravitroMessage.Show("Voucher number has been changed" +
                            " from " + txtVoucherNo.Text + " to " + dtblRVMaster.Rows[0].ItemArray[1].ToString(), "Account Suit-Demo",
                           DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

                    }
                    DravitroMessage.Show("Saved successfully", "Account Suit-Demo",
                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);




                }
                else
                {


                    DravitroMessage.Show("Updated successfully", "Account Suit-Demo",
                          DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }

                //if save and print checked, print the record
                if (isInEditMode)
                {
                    if (cbxPrint.Checked)
                        Close();
                }
                else
                {
                    ClearFunction();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "6:" + ex.Message, "Account Suit-Demo",
                                DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To calculate the total amount
        /// </summary>
        public void CalculateTotalAmount()
        {
            decimal decTotalAmount = 0;
            foreach (DataGridViewRow dgvr in dgvVoucher.Rows)
            {
                //prevents from calculating the invalid rows
                if (dgvr.Cells["check"].Value != null && dgvr.Cells["check"].Value.ToString() != "x")
                {
                    if (dgvr.Cells["ParameterId"].Value != null && dgvr.Cells["ParameterId"].Value.ToString() != "")
                    {
                        string stringrdIdForRate = dgvr.Cells["ParameterId"].Value.ToString();
                        CurrencyConversionSP SpCurrencyConversion = new CurrencyConversionSP();
                        //to retrive the rate of current rate id
                        //The following process is used to find the rate
                        IntrestParameterSettingsSP SpParameterSettings = new IntrestParameterSettingsSP();
                        string strCurrencyId = SpParameterSettings.PartyBalanceGetCurrencyIdByParameterId(stringrdIdForRate);
                        string strCurrencyConversionId = SpCurrencyConversion.CurrencyConversionRateIdViewByCurrencyId(strCurrencyId, DateTime.Parse(txtDate.Text), PublicVariables._branchId);
                        CurrencyConversionInfo InfoCurrencyConversion = SpCurrencyConversion.CurrencyConversionView(strCurrencyConversionId);
                        try
                        {
                            decTotalAmount = decTotalAmount + (decimal.Parse(dgvr.Cells["PaidAmount"].Value.ToString()) * InfoCurrencyConversion.Rate);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            //to display the total amount based on the base currency
            CurrencyInfo infocurrency = new CurrencyInfo();
            CurrencySP spCurrency = new CurrencySP();
            infocurrency = spCurrency.CurrencyView(PublicVariables._currencyId);
            decTotalAmount =
                         Math.Round(decTotalAmount, infocurrency.NoOfDecimalPlace);
            lblTotal.Text = decTotalAmount.ToString() + " " + infocurrency.CurrencySymbol;
        }

        /// <summary>
        /// To view the interest details
        /// </summary>
        public void FillInterestDetails()
        {
            //Add master
            IntrestReceivableSP SpInterestReceivable = new IntrestReceivableSP();
            IntrestReceivableDetailsSP SpInterestReceivableDetails = new IntrestReceivableDetailsSP();
            IntrestReceivableInfo infoInterestReceivable = new IntrestReceivableInfo();
            //To retrive the interest details
            infoInterestReceivable = VoucherView(strMasterIdForEdit);
            //Assign group properties
            txtVoucherNo.Text = infoInterestReceivable.ReceivableNo;
            dtpDate.Value = infoInterestReceivable.Date;
            txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
            txtNarration.Text = infoInterestReceivable.Narration;
            cmbIntrestLedger.SelectedValue = infoInterestReceivable.LedgerId;
            cmbPaidTO.SelectedValue = infoInterestReceivable.PaidTo;
            cbxOptional.Checked = infoInterestReceivable.Optional;

            //To retrive the details 
            System.Data.DataTable dtblDetails = new System.Data.DataTable();
            dtblDetails = DetailsViewAll(strMasterIdForEdit);

            int inRowCount = 0;
            for (int in1 = 0; in1 < dtblDetails.Rows.Count; in1++)
            {
                //to add new row in the grid
                dgvVoucher.Rows.Add();
                dgvVoucher.CurrentRow.Height = mcmbObj.Height;
                dgvVoucher.Columns["VoucherType"].Width = mcmbObj.Width;
                dgvVoucher.CurrentCell = dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["VoucherType"];
                //to display the hired ledger in the combobox
                FillInterestPendingForGrid(mcmbObj, in1);

                //To assign the group name column value  to the datagrid
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["VoucherType"].Value =
                    dtblDetails.Rows[in1]["parameterId"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["PaidAmount"].Value =
                    dtblDetails.Rows[in1]["amount"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["parameterId"].Value =
                    dtblDetails.Rows[in1]["parameterId"].ToString();
                dgvVoucher.Rows[dgvVoucher.Rows.Count - 2].Cells["details1Id"].Value =
                    dtblDetails.Rows[in1]["receivableDetailsId"].ToString();

                inRowCount++;
            }
            if (dgvVoucher.CurrentCell != null) dgvVoucher.CurrentCell = null;
        }

        /// <summary>
        /// The voucher tables of this screen: interest receivable here; frmIntrestPayable turns
        /// them to the interest payable tables
        /// </summary>
        protected virtual System.Data.DataTable VoucherViewAll()
        {
            return new IntrestReceivableSP().IntrestReceivableViewAll();
        }

        protected virtual System.Data.DataTable VoucherAdd(IntrestReceivableInfo info)
        {
            return new IntrestReceivableSP().IntrestReceivableAdd(info);
        }

        protected virtual void VoucherEdit(IntrestReceivableInfo info)
        {
            new IntrestReceivableSP().IntrestReceivableEdit(info);
        }

        protected virtual IntrestReceivableInfo VoucherView(string strId)
        {
            return new IntrestReceivableSP().IntrestReceivableView(strId);
        }

        protected virtual void VoucherDelete(string strId)
        {
            new IntrestReceivableSP().InterestReceivableDeleteDetails(strId);
        }

        protected virtual void DetailsAdd(IntrestReceivableDetailsInfo info)
        {
            new IntrestReceivableDetailsSP().IntrestReceivableDetailsAdd(info);
        }

        protected virtual void DetailsEdit(IntrestReceivableDetailsInfo info)
        {
            new IntrestReceivableDetailsSP().IntrestReceivableDetailsEdit(info);
        }

        protected virtual void DetailsDelete(string strDetailsId)
        {
            new IntrestReceivableDetailsSP().IntrestReceivableDetailsDelete(strDetailsId);
        }

        /// <summary>
        /// The details of a voucher, each with its id in column receivableDetailsId
        /// </summary>
        protected virtual System.Data.DataTable DetailsViewAll(string strId)
        {
            return new IntrestReceivableDetailsSP().IntrestReceivableDetailsViewAll(strId);
        }

        protected virtual IntrestReceivableDetailsInfo DetailsViewByMasterIdAndParameterId(string strId, string strParameterId)
        {
            return new IntrestReceivableDetailsSP().IntrestReceivableDetailsViewByMasterIdAndParameterId(strId, strParameterId);
        }
        #endregion



        /// <summary>
        /// To access from  register  and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallThisFormFromREgister(VoucherRegister frm, string strid)
        {
            try
            {
                Show();
                frmregister = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "8:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To access from profit and loss details report   form  and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallFromDetailedReport(rptProfitAndLossDetails frm, string strid)
        {
            try
            {
                Show();
                objrpt = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "8:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To access from cashflow form  and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallFromCashFlow(rptCashFlow frm, string strid)
        {
            try
            {
                Show();
                objrptCashFlow = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "8:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To access from DayBook form  and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallFromDayBook(rptDayBook frm, string strid)
        {
            try
            {
                Show();
                objrptDayBook = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "8:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To access from Interest Receivable report and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallFromReport(ReportForm frm, string strid)
        {
            try
            {
                Show();
                objRptReport = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "8:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To access from voucher search form and edit the details
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="strid"></param>
        public void CallThisFormVoucherSearch(frmVoucherSearch frm, string strid)
        {
            try
            {
                Show();
                frmsearch = frm;
                //To assign the value
                strMasterIdForEdit = strid;
                isInEditMode = true;
                btnClear.Text = "New";
                btnSave.Text = "Update";
                btnDelete.Enabled = true;
                FillInterestDetails();
                Activate();
                BringToFront();
                txtDate.Focus();
                txtDate.SelectAll();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "42:" + ex.Message, "Account Suit-Demo",
                               DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #region TextBox KeyDown Events
        #region 1.txtDate_KeyDown - KeyDown event of txtDate - To move to the next control
        /// <summary>
        /// To shift  to the next control in the controls tab sequence
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbIntrestLedger.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP10:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region 2.cmbInterestLedger_KeyDown- KeyDown event of cmbInterestLedger - To move to the next and previous control respectively
        /// <summary>
        /// To shift to next and previous control in the controls tab sequence
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIntrestLedger_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    cmbPaidTO.Focus();
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbIntrestLedger.Text.Trim() == "" || cmbIntrestLedger.SelectionStart == 0)
                    {
                        txtDate.Focus();
                        txtDate.SelectionStart = 0;
                        txtDate.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {

                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP11:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        /// <summary>
        /// To shift to the next  and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVoucher_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (dgvVoucher.CurrentRow != null)
                    {
                        if (dgvVoucher.CurrentRow.IsNewRow && dgvVoucher.Rows.Count > 1 &&
                            dgvVoucher.CurrentRow.Index == dgvVoucher.Rows.Count - 1)
                        {
                            if ((dgvVoucher.CurrentRow.Cells["PaidAmount"].Value == null
                                ? ""
                                : dgvVoucher.CurrentRow.Cells["PaidAmount"].Value.ToString()) == "" &&
                                (dgvVoucher.CurrentCell ==
                                 dgvVoucher.CurrentRow.Cells["VoucherType"]) ||
                                (dgvVoucher.CurrentCell ==
                                 dgvVoucher.CurrentRow.Cells["PaidAmount"]))
                            {
                                txtNarration.Focus();
                                dgvVoucher.ClearSelection();
                                e.Handled = true;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP12:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPaidTO_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    dgvVoucher.Focus();
                    dgvVoucher.Rows[0].Cells["VoucherType"].Selected = true;
                    dgvVoucher.CurrentCell = dgvVoucher.Rows[0].Cells["VoucherType"];
                }
                else if (e.KeyCode == Keys.Back)
                {
                    if (cmbPaidTO.Text.Trim() == "" || cmbPaidTO.SelectionStart == 0)
                    {
                        cmbIntrestLedger.Focus();
                        cmbIntrestLedger.SelectionStart = 0;
                        cmbIntrestLedger.SelectionLength = 0;
                    }
                }
                else if (e.KeyCode == Keys.Space)
                {

                    SendKeys.Send("{F4}");
                }
                else if (e.Alt && e.KeyCode == Keys.C)
                {
                    SendKeys.Send("{F10}");
                    btnNewLedger_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP38:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNarration_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // To move to the grid if the key back is pressed
                if (e.KeyCode == Keys.Back)
                {
                    if (txtNarration.Text == "" || txtNarration.SelectionStart == 0)
                    {
                        dgvVoucher.Focus();
                        dgvVoucher.Rows[dgvVoucher.RowCount - 1].Cells["PaidAmount"].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP13:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //To move to the previous control if key back is pressed
                if (e.KeyCode == Keys.Back)
                {
                    txtNarration.Focus();
                    txtNarration.SelectionStart = 0;
                    txtNarration.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP14:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // To move to the previous control if key back is pressed
                if (e.KeyCode == Keys.Back)
                {
                    btnSave.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP15:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // To move to the previous control if key back is pressed
                if (e.KeyCode == Keys.Back)
                {
                    btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP16:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Shift to the next and previous control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // To move to the previous control if key back is pressed
                if (e.KeyCode == Keys.Back)
                {
                    if (btnDelete.Enabled)
                        btnDelete.Focus();
                    else
                        btnClear.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("IP17:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To move to the save button when enter is pressed twice
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Return)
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
                DravitroMessage.Show("IP18:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion




        #region Button Click Events
        #region 1.btnSave_Click - Click event of btnSave - To save or update the Interest Receivable details
        /// <summary>
        /// To save the interest receibvable details if in save mode
        /// to update the interest receivable details if in edit mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                //focus should be fall on textdate textbox to append the text
                EventArgs eArgs = new EventArgs();//EventArgs Initialize
                txtDate_Leave(this, eArgs);
                cmbIntrestLedger_Leave(this, eArgs);
                dgvVoucher.EndEdit();
                dgvVoucher.CurrentCell = null;
                CalculateTotalAmount();
                //To chechk any error
                bool boEveythingOk = true;

                //Remove the white spaces
                txtNarration.Text = txtNarration.Text.Trim();

                //checking any record exist in the Interest receivable table
                IntrestReceivableSP SpIntrestPayable = new IntrestReceivableSP();
                System.Data.DataTable dtIntrestPayable = new System.Data.DataTable();
                dtIntrestPayable = VoucherViewAll();
                if (!isInEditMode && dtIntrestPayable.Rows.Count >= 30)
                {
                    boEveythingOk = false;
                    DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo",
                    DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                    return;
                }


                // To check Financial year closed or not 
                FinancialYearSP SpFinanceyear;
                if (PublicVariables._closed)
                {
                    if (DravitroMessage.Show("Selected financial year has been closed. Do you want to open it?", "Account Suit-Demo",
                                        DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Information) == DravitroMessage.Result.Yes)
                    {

                        SpFinanceyear = new FinancialYearSP();
                        SpFinanceyear.FinancialYearchangeStatus(false);
                        boEveythingOk = true; // it means opening has done
                    }
                    else
                    {
                        boEveythingOk = false; //do not save if opening canceled
                    }
                }


                //checking date is between the selected financial year
                DateValidation SpDateValidation = new DateValidation();
                SpDateValidation.DateValidationFunction(txtDate);
                if (boEveythingOk)
                {
                    if (EverythingOk())
                    {
                        if (SettingsInfo._messageBox == true)
                        {
                            //question message
                            if (!isInEditMode)
                            {
                                if (DravitroMessage.Show("Do you want to save?", "Account Suit-Demo",
                                DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    boEveythingOk = false;
                                }
                            }
                            else
                            {
                                if (DravitroMessage.Show("Do you want to update?", "Account Suit-Demo",
                                DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.No)
                                {
                                    boEveythingOk = false;
                                }

                            }
                        }
                        //after the conformation checking the privilage of the user
                        if (boEveythingOk)
                        {
                            CheckUserPrivilege obj = new CheckUserPrivilege();
                            if (obj.CheckPrivilage(strVoucherType,
                                strMasterIdForEdit == "" ? "Add" : "Edit"))
                            {
                                //To save or update(if in edit mode) the voucher
                                SaveOrEdit();
                            }
                            else
                            {
                                DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo",
                                  DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "19:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region 2.btnClear_Click - Click event of btnClear - To clear the form
        /// <summary>
        /// To clear the interest receivable form from edit mode /save mode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                //To Clear the form
                ClearFunction();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "20:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        #endregion
        #region 3.btnDelete_Click- Click event of btnDelete - To delete  interest receivable details
        /// <summary>
        /// To delete the selected interest receivable 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                //delete the interest receivable
                DeleteInterestReceivable();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "21:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region 4.btnClose_Click - Click event of btnClose - To close the form.
        /// <summary>
        /// To close the interest receivable form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (SettingsInfo._messageBox)
                {
                    //Alert
                    if (DravitroMessage.Show("Do you want to close?", "Account Suit-Demo",
                                    DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                    DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                DravitroMessage.Show(strErrorCode + "22:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion

        #region Link Link Label Click
        #region 1.lnklblRemove_LinkClicked - LinkClicked event lnklblRemove - To remove the selected interest receivable in the grid.
        /// <summary>
        /// To remove the selected interest receivable in the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnklblRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (dgvVoucher.SelectedCells.Count > 0 && dgvVoucher.CurrentRow != null)//if all records is cleared currentrow will be null, prevents throwing error next time
                {
                    if (!(dgvVoucher.CurrentCell == dgvVoucher.CurrentRow.Cells["check"]))//if selected cell is in first column, focus should not move to next row
                    {

                        int inRowIndex = dgvVoucher.CurrentRow.Index;
                        int inColumnIndex = dgvVoucher.CurrentCell.ColumnIndex;
                        if (dgvVoucher.RowCount > 1)
                        {
                            //to delete row if there is more than a row

                            if (SettingsInfo._messageBox)
                            {

                                if (
                                    DravitroMessage.Show("Do you want to remove current row?",
                                                  "Account Suit-Demo",
                                                  DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                                  DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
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
                            //in last row if only s.n is there,i.e no group is selected,nothing should happen
                            //otherwise a message
                            if (dgvVoucher.CurrentRow.Cells["VoucherType"].Value != null)
                            {
                                if (SettingsInfo._messageBox)
                                {
                                    if (
                                        DravitroMessage.Show("Do you want to remove current row?",
                                                      "Account Suit-Demo",
                                                      DravitroMessage.Buttons.YesNo, DravitroMessage.Icons.Question,
                                                      DravitroMessage.DefaultButton.Button1) == DravitroMessage.Result.Yes)
                                    {
                                        dgvVoucher.Rows.Clear();

                                    }
                                }
                                else
                                {
                                    dgvVoucher.Rows.Clear();
                                }

                            }

                        }
                        CalculateTotalAmount();
                        dgvVoucher.Focus();
                        dgvVoucher.CurrentCell = dgvVoucher.Rows[inRowIndex].Cells[inColumnIndex];

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "23:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }


        }
        #endregion
        #endregion

        #region Button click
        #region 1.btnNewLedger_Click - click event of new Ledger button
        /// <summary>
        /// To open the new ledger form from this form by clicking a button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNewLedger_Click(object sender, EventArgs e)
        {
            try
            {

                //To check privilage
                CheckUserPrivilege obj = new CheckUserPrivilege();
                if (obj.CheckPrivilage("Account Ledger", ""))
                {
                    if (cmbPaidTO.SelectedValue != null)
                    {
                        stroldPaidToId = cmbPaidTO.SelectedValue.ToString();
                    }
                    else
                    {
                        stroldPaidToId = "";

                    }
                    frmAccountLedger frm = new frmAccountLedger();
                    frm.MdiParent = this.MdiParent;
                    frm.CallThisFormFromInterestReceivale(this);
                    this.Enabled = false;

                }
                else
                {
                    DravitroMessage.Show("You don’t have privilege", "Account Suit-Demo",
                       DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show(strErrorCode + "24:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// to  fill details and to give focus to the narration field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNarration_Enter(object sender, EventArgs e)
        {
            try
            {
                //to reset the keypress validation variable
                inKeyPrsCou = 0;
                dgvVoucher.ClearSelection();
                dgvVoucher.CurrentCell = null;

                txtNarration.Text = txtNarration.Text.Trim();
                //To check the value and focus the value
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
                DravitroMessage.Show(strErrorCode + "25:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// to check validation of the date field on leaving it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtDate_Leave(object sender, EventArgs e)
        {
            try
            {
                //To focus the date field  on leaving the date field
                DateValidation SpDateValidation = new DateValidation();
                SpDateValidation.DateValidationFunction(txtDate);
                //To set current date if txtdate textbox is empty
                if (txtDate.Text == "")
                {
                    txtDate.Text = PublicVariables._currentDate.ToString("dd-MMM-yyyy");
                }
                //loop through the datagridview with rows count
                foreach (DataGridViewRow dgvr in dgvVoucher.Rows)
                {
                    if (dgvr.Cells["voucherType"].Value != null && dgvr.Cells["voucherType"].Value.ToString() != "")
                    {
                        isClose = true;
                        FillInterestPendingForGrid(mcmbObj, dgvr.Index);
                        DataGridViewCellEventArgs args = new DataGridViewCellEventArgs(dgvVoucher.Columns["VoucherType"].Index, dgvr.Index);
                        dgvVoucher_CellValueChanged(sender, args);
                        isClose = false;
                    }
                }
                mcmbObj.Visible = false;

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "26:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// to to give autofill in date field when clicking the date picker button and to give focus to the narration field
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtpDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtDate.Text = dtpDate.Value.ToString("dd-MMM-yyyy");
                txtDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "27:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To load the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInterestReceivable_Load(object sender, EventArgs e)
        {
            try
            {
                dgv.ComboCells(dgvVoucher);
                ClearFunction();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "28:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To create event handler and to checking proper input is filled in the datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVoucher_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
                if (TextBoxControl != null)
                {
                    TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "29:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// To Check Proper Input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBoxCellEditControlKeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (dgvVoucher.CurrentCell != null)
                {
                    if (dgvVoucher.Columns[dgvVoucher.CurrentCell.ColumnIndex].Name == "PaidAmount")
                    {
                        if (!(Char.IsNumber(e.KeyChar)))
                        {
                            e.Handled = true;
                        }
                    }
                    if (e.KeyChar == (char)Keys.Back)
                    {
                        e.Handled = false;
                    }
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
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "30:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To check validation of the combo box,while the combo box lost the focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIntrestLedger_Leave(object sender, EventArgs e)
        {
            try
            {
                //to check combboxview validation
                objComboValidation.CheckCollection(cmbIntrestLedger);

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "31:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To clear the grid while changing the combobox in edit mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIntrestLedger_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                objGeneral.AssignCurrentBalance(cmbIntrestLedger, lblMainBalance, PublicVariables._branchId);
                bool boFlag = false;
                if (cmbIntrestLedger.SelectedValue != null)
                {
                    if (cmbIntrestLedger.SelectedValue.ToString() == strPrevoiusLedgerId)
                    {
                        boFlag = true;
                    }
                }
                if (boFlag == false)
                {
                    foreach (DataGridViewRow dgvr in dgvVoucher.Rows)
                    {
                        if (dgvr.Cells["details1Id"].Value != null && dgvr.Cells["details1Id"].Value.ToString() != "")
                        {
                            strArrOfRemove[inArrOfRemoveIndex] = dgvr.Cells["details1Id"].Value.ToString();
                            inArrOfRemoveIndex++;
                        }
                    }
                    dgvVoucher.Rows.Clear();
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "32:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Set Multi Column comboin Datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVoucher_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dgvVoucher.Columns[e.ColumnIndex].Name == "VoucherType")
                {
                    dgvVoucher.Rows[e.RowIndex].Height = mcmbObj.Height;
                    dgvVoucher.Columns[e.ColumnIndex].Width = mcmbObj.Width;
                    mcmbObj.Location = dgvVoucher.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                    mcmbObj.Visible = true;
                    FillInterestPendingForGrid(mcmbObj, e.RowIndex);
                    if (dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value != null && dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value.ToString() != "")
                    {
                        mcmbObj.SelectedValue = dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value.ToString();
                    }
                    else
                    {
                        System.Data.DataTable dtbl = (System.Data.DataTable)mcmbObj.DataSource;
                        if (dtbl != null && dtbl.Rows.Count > 0)
                        {
                            mcmbObj.SelectedValue = dtbl.Rows[0]["ParameterId"].ToString();
                            dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value = mcmbObj.SelectedValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "33:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To End Edition
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVoucher_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvVoucher.Columns[e.ColumnIndex].Name == "VoucherType")
                {
                    dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value = mcmbObj.SelectedValue;
                    System.Data.DataTable dtbl = (System.Data.DataTable)mcmbObj.DataSource;

                    dgvVoucher.Rows[e.RowIndex].Height = dgvVoucher.RowTemplate.Height;
                    mcmbObj.Visible = false;

                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "34:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To Autofill grid 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvVoucher_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1 && e.ColumnIndex != -1)
                {
                    if (!dntExecuteValueChanged)
                    {
                        if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name == "VoucherType")
                        {
                            if (dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null &&
                                dgvVoucher.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() != "")
                            {
                                //assign datatable
                                DataGridViewComboBoxCell ddl = (DataGridViewComboBoxCell)
                                    dgvVoucher[dgvVoucher.Columns["VoucherType"].Index, e.RowIndex];
                                if (ddl.DataSource != null)
                                {
                                    System.Data.DataTable dtbl = (System.Data.DataTable)ddl.DataSource;
                                    if (dtbl.Rows.Count > 0)
                                    {
                                        //to assign the parameter id
                                        string strid = ddl.Value.ToString();
                                        dgvVoucher.Rows[e.RowIndex].Cells["parameterId"].Value = strid;

                                        //to find the row of the selected parameter
                                        System.Data.DataRow[] drAddress = dtbl.Select("parameterId='" + strid + "'");
                                        //assigning cell values
                                        dgvVoucher.Rows[e.RowIndex].Cells["InterestAmount"].Value = drAddress[0]["Amount"].ToString();
                                        dgvVoucher.Rows[e.RowIndex].Cells["voucherNo"].Value = drAddress[0]["Voucher No"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                dgvVoucher.Rows[e.RowIndex].Cells["parameterId"].Value = "";
                                dgvVoucher.Rows[e.RowIndex].Cells["InterestAmount"].Value = "";
                                dgvVoucher.Rows[e.RowIndex].Cells["voucherNo"].Value = "";

                            }
                        }
                        bool boCheckYes = true;
                        try
                        {
                            string strVoucherType = dgvVoucher.Rows[e.RowIndex].Cells["VoucherType"].Value.ToString();
                            if (strVoucherType == "")
                            {
                                dntExecuteValueChanged = true;
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                boCheckYes = false;
                            }
                        }
                        catch
                        {
                            dntExecuteValueChanged = true;
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            boCheckYes = false;
                        }

                        try
                        {

                            decimal decTotalAmount = decimal.Parse(dgvVoucher.Rows[e.RowIndex].Cells["PaidAmount"].Value.ToString());
                            if (decTotalAmount == 0)
                            {
                                dntExecuteValueChanged = true;
                                dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                                dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                boCheckYes = false;
                            }
                        }
                        catch
                        {
                            dntExecuteValueChanged = true;
                            dgvVoucher.Rows[e.RowIndex].Cells["PaidAmount"].Value = "";
                            dntExecuteValueChanged = true;
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "x";
                            dgvVoucher["check", e.RowIndex].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            boCheckYes = false;
                        }
                        if (boCheckYes)
                        {
                            dntExecuteValueChanged = true;
                            dgvVoucher.Rows[e.RowIndex].Cells["check"].Value = "";
                        }
                        CalculateTotalAmount();

                    }
                    dntExecuteValueChanged = false;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "35:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To close the parent form properly
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInterestReceivable_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                isClose = true;
                if (isInEditMode)
                {
                    if (frmregister != null)
                    {
                        frmregister.Enabled = true;
                        frmregister.FillGrid();
                        frmregister.Activate();
                        frmregister.BringToFront();
                    }
                    else if (frmsearch != null)
                    {
                        frmsearch.Enabled = true;
                        frmsearch.FillGrid();
                        frmsearch.Activate();
                        frmsearch.BringToFront();
                    }
                    else if (objrpt != null)
                    {
                        objrpt.Enabled = true;
                        objrpt.FillGrid();
                        objrpt.Activate();
                        objrpt.BringToFront();
                    }
                    else if (objrptDayBook != null)
                    {
                        objrptDayBook.Enabled = true;
                        objrptDayBook.FillGrid();
                        objrptDayBook.Activate();
                        objrptDayBook.BringToFront();
                    }
                    else if (objRptReport != null)
                    {
                        objRptReport.Enabled = true;
                        objRptReport.FillGrid();
                        objRptReport.Activate();
                        objRptReport.BringToFront();
                    }
                    else if (objrptCashFlow != null)
                    {
                        objrptCashFlow.Enabled = true;
                        objrptCashFlow.FillGrid();
                        objrptCashFlow.Activate();
                        objrptCashFlow.BringToFront();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "36:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To focus the buttons by ctrl s and ctrl d
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInterestReceivable_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && e.KeyCode == Keys.S)
                {
                    btnSave_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.D)
                {
                    if (btnDelete.Enabled) btnDelete_Click(sender, e);
                }
                else if (e.Alt && e.KeyCode == Keys.D)
                {
                    SendKeys.Send("{F10}");
                    LinkLabel.Link link = new LinkLabel.Link();
                    LinkLabelLinkClickedEventArgs Args = new LinkLabelLinkClickedEventArgs(link);
                    lnklblRemove_LinkClicked(sender, Args);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "37:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To display the balance amount in the lable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPaidTO_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPaidTO.SelectedIndex != -1)
                {
                    objGeneral.AssignCurrentBalance(cmbPaidTO, lblPaidBalance, PublicVariables._branchId);
                }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "39:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// To construct the cmb text to have the selected item display
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbIntrestLedger_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            try
            {
                if (cmb.Text.Trim() == "")
                {
                    cmb.Text = cmb.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "40:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbIntrestLedger_Enter(object sender, EventArgs e)
        {
            try
            {
                if (cmbIntrestLedger.SelectedValue != null && cmbIntrestLedger.Text != "" && cmbIntrestLedger.SelectedValue.ToString() !="")
                {
                    strPrevoiusLedgerId = cmbIntrestLedger.SelectedValue.ToString();
                }
                else
                {
                    strPrevoiusLedgerId = "";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(strErrorCode + "41:" + ex.Message, "Account Suit-Demo",
                                      DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        private void dgvVoucher_EditingControlShowing_1(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBoxControl = e.Control as DataGridViewTextBoxEditingControl;
            if (TextBoxControl != null)
            {
                TextBoxControl.KeyPress += new KeyPressEventHandler(TextBoxCellEditControlKeyPress);
            }
        }

        private void cmbPaidTO_Leave(object sender, EventArgs e)
        {
            cmbPaidTO_SelectedValueChanged(sender, e);
        }

        private void dgvVoucher_Scroll(object sender, ScrollEventArgs e)
        {
            if (mcmbObj != null) mcmbObj.Visible = false;


        
        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void lblTotal_Click(object sender, EventArgs e)
        {

        }

    }
}
