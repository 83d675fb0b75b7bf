namespace ValtaTra
{
    partial class frmCompanySettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompanySettings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnklblFullPrivieleg = new System.Windows.Forms.LinkLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmbExpiryStatus = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cmbNegative = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.lblNegativeStock = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbStockValue = new System.Windows.Forms.ComboBox();
            this.gpb2 = new System.Windows.Forms.GroupBox();
            this.gpbLimit = new System.Windows.Forms.GroupBox();
            this.cmbExpiry = new System.Windows.Forms.ComboBox();
            this.txtExpiry = new System.Windows.Forms.TextBox();
            this.cbLowStockReminder = new System.Windows.Forms.CheckBox();
            this.cbExpiry = new System.Windows.Forms.CheckBox();
            this.cbBacth = new System.Windows.Forms.CheckBox();
            this.cbGodown = new System.Windows.Forms.CheckBox();
            this.cbBarcode = new System.Windows.Forms.CheckBox();
            this.cbFree = new System.Windows.Forms.CheckBox();
            this.cbDiscount = new System.Windows.Forms.CheckBox();
            this.gpb1 = new System.Windows.Forms.GroupBox();
            this.cbSuffix = new System.Windows.Forms.CheckBox();
            this.cbInterest = new System.Windows.Forms.CheckBox();
            this.cbMessageBox = new System.Windows.Forms.CheckBox();
            this.cbMultiCurrency = new System.Windows.Forms.CheckBox();
            this.cbBillByBill = new System.Windows.Forms.CheckBox();
            this.cbTax = new System.Windows.Forms.CheckBox();
            this.cbPayRoll = new System.Windows.Forms.CheckBox();
            this.cbBudget = new System.Windows.Forms.CheckBox();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gpb2.SuspendLayout();
            this.gpbLimit.SuspendLayout();
            this.gpb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(790, 31);
            this.panel1.TabIndex = 7;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lnklblFullPrivieleg);
            this.panel2.Controls.Add(this.panel13);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel14);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.panel15);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.gpb2);
            this.panel2.Controls.Add(this.gpb1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(15);
            this.panel2.Size = new System.Drawing.Size(790, 431);
            this.panel2.TabIndex = 8;
            // 
            // lnklblFullPrivieleg
            // 
            this.lnklblFullPrivieleg.AutoSize = true;
            this.lnklblFullPrivieleg.Location = new System.Drawing.Point(722, 8);
            this.lnklblFullPrivieleg.Name = "lnklblFullPrivieleg";
            this.lnklblFullPrivieleg.Size = new System.Drawing.Size(57, 13);
            this.lnklblFullPrivieleg.TabIndex = 109;
            this.lnklblFullPrivieleg.TabStop = true;
            this.lnklblFullPrivieleg.Text = "Full Option";
            this.lnklblFullPrivieleg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblFullPrivieleg_LinkClicked);
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Location = new System.Drawing.Point(541, 409);
            this.panel13.Margin = new System.Windows.Forms.Padding(1);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(78, 15);
            this.panel13.TabIndex = 133;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(541, 385);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(78, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel14.Location = new System.Drawing.Point(621, 409);
            this.panel14.Margin = new System.Windows.Forms.Padding(1);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(78, 15);
            this.panel14.TabIndex = 132;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnReset.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.ForeColor = System.Drawing.Color.White;
            this.btnReset.Location = new System.Drawing.Point(621, 385);
            this.btnReset.Margin = new System.Windows.Forms.Padding(1);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(78, 23);
            this.btnReset.TabIndex = 22;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // panel15
            // 
            this.panel15.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel15.Location = new System.Drawing.Point(701, 409);
            this.panel15.Margin = new System.Windows.Forms.Padding(1);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(78, 15);
            this.panel15.TabIndex = 131;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(701, 385);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(78, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblExpiry);
            this.groupBox2.Controls.Add(this.lblNegativeStock);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(11, 234);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox2.Size = new System.Drawing.Size(768, 139);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(361, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 60;
            this.label2.Text = "Printer";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cmbPrinter);
            this.groupBox1.Location = new System.Drawing.Point(423, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox1.Size = new System.Drawing.Size(141, 40);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Items.AddRange(new object[] {
            "Dot Matrix",
            "Other"});
            this.cmbPrinter.Location = new System.Drawing.Point(5, 12);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(130, 21);
            this.cmbPrinter.TabIndex = 20;
            this.cmbPrinter.TabStop = false;
            this.cmbPrinter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbPrinter_KeyDown);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.cmbExpiryStatus);
            this.groupBox5.Location = new System.Drawing.Point(199, 50);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox5.Size = new System.Drawing.Size(141, 40);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            // 
            // cmbExpiryStatus
            // 
            this.cmbExpiryStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpiryStatus.FormattingEnabled = true;
            this.cmbExpiryStatus.Items.AddRange(new object[] {
            "Warn",
            "Block",
            "Ignore"});
            this.cmbExpiryStatus.Location = new System.Drawing.Point(5, 12);
            this.cmbExpiryStatus.Name = "cmbExpiryStatus";
            this.cmbExpiryStatus.Size = new System.Drawing.Size(130, 21);
            this.cmbExpiryStatus.TabIndex = 15;
            this.cmbExpiryStatus.TabStop = false;
            this.cmbExpiryStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExpiry_KeyDown);
            // 
            // groupBox4
            // 
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.cmbNegative);
            this.groupBox4.Location = new System.Drawing.Point(199, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox4.Size = new System.Drawing.Size(141, 40);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            // 
            // cmbNegative
            // 
            this.cmbNegative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNegative.FormattingEnabled = true;
            this.cmbNegative.Items.AddRange(new object[] {
            "Warn",
            "Block",
            "Ignore"});
            this.cmbNegative.Location = new System.Drawing.Point(5, 12);
            this.cmbNegative.Name = "cmbNegative";
            this.cmbNegative.Size = new System.Drawing.Size(130, 21);
            this.cmbNegative.TabIndex = 13;
            this.cmbNegative.TabStop = false;
            this.cmbNegative.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExpiry_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 13);
            this.label1.TabIndex = 58;
            this.label1.Text = "Stock Value Calculation  Method";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(13, 68);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(139, 13);
            this.lblExpiry.TabIndex = 57;
            this.lblExpiry.Text = "Expired Product Alert Status";
            // 
            // lblNegativeStock
            // 
            this.lblNegativeStock.AutoSize = true;
            this.lblNegativeStock.Location = new System.Drawing.Point(13, 26);
            this.lblNegativeStock.Name = "lblNegativeStock";
            this.lblNegativeStock.Size = new System.Drawing.Size(138, 13);
            this.lblNegativeStock.TabIndex = 9;
            this.lblNegativeStock.Text = "Negative Stock Alert Status";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.cmbStockValue);
            this.groupBox3.Location = new System.Drawing.Point(199, 87);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox3.Size = new System.Drawing.Size(141, 40);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            // 
            // cmbStockValue
            // 
            this.cmbStockValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStockValue.FormattingEnabled = true;
            this.cmbStockValue.Items.AddRange(new object[] {
            "Average Cost",
            "FIFO"});
            this.cmbStockValue.Location = new System.Drawing.Point(5, 12);
            this.cmbStockValue.Name = "cmbStockValue";
            this.cmbStockValue.Size = new System.Drawing.Size(130, 21);
            this.cmbStockValue.TabIndex = 17;
            this.cmbStockValue.TabStop = false;
            this.cmbStockValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExpiry_KeyDown);
            // 
            // gpb2
            // 
            this.gpb2.Controls.Add(this.gpbLimit);
            this.gpb2.Controls.Add(this.cbLowStockReminder);
            this.gpb2.Controls.Add(this.cbExpiry);
            this.gpb2.Controls.Add(this.cbBacth);
            this.gpb2.Controls.Add(this.cbGodown);
            this.gpb2.Controls.Add(this.cbBarcode);
            this.gpb2.Controls.Add(this.cbFree);
            this.gpb2.Controls.Add(this.cbDiscount);
            this.gpb2.Location = new System.Drawing.Point(399, 21);
            this.gpb2.Name = "gpb2";
            this.gpb2.Padding = new System.Windows.Forms.Padding(10);
            this.gpb2.Size = new System.Drawing.Size(380, 207);
            this.gpb2.TabIndex = 1;
            this.gpb2.TabStop = false;
            // 
            // gpbLimit
            // 
            this.gpbLimit.BackColor = System.Drawing.Color.Transparent;
            this.gpbLimit.Controls.Add(this.cmbExpiry);
            this.gpbLimit.Controls.Add(this.txtExpiry);
            this.gpbLimit.Location = new System.Drawing.Point(234, 117);
            this.gpbLimit.Name = "gpbLimit";
            this.gpbLimit.Padding = new System.Windows.Forms.Padding(5);
            this.gpbLimit.Size = new System.Drawing.Size(141, 40);
            this.gpbLimit.TabIndex = 7;
            this.gpbLimit.TabStop = false;
            // 
            // cmbExpiry
            // 
            this.cmbExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpiry.FormattingEnabled = true;
            this.cmbExpiry.Items.AddRange(new object[] {
            "Days",
            "Months",
            "Year"});
            this.cmbExpiry.Location = new System.Drawing.Point(62, 12);
            this.cmbExpiry.Name = "cmbExpiry";
            this.cmbExpiry.Size = new System.Drawing.Size(73, 21);
            this.cmbExpiry.TabIndex = 9;
            this.cmbExpiry.TabStop = false;
            this.cmbExpiry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExpiry_KeyDown);
            // 
            // txtExpiry
            // 
            this.txtExpiry.Location = new System.Drawing.Point(5, 13);
            this.txtExpiry.MaxLength = 2;
            this.txtExpiry.Name = "txtExpiry";
            this.txtExpiry.Size = new System.Drawing.Size(55, 20);
            this.txtExpiry.TabIndex = 8;
            this.txtExpiry.TabStop = false;
            this.txtExpiry.Enter += new System.EventHandler(this.txtExpiry_Enter);
            this.txtExpiry.Leave += new System.EventHandler(this.txtExpiry_Leave);
            this.txtExpiry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExpiry_KeyPress);
            // 
            // cbLowStockReminder
            // 
            this.cbLowStockReminder.AutoSize = true;
            this.cbLowStockReminder.Location = new System.Drawing.Point(13, 155);
            this.cbLowStockReminder.Name = "cbLowStockReminder";
            this.cbLowStockReminder.Size = new System.Drawing.Size(125, 17);
            this.cbLowStockReminder.TabIndex = 10;
            this.cbLowStockReminder.Text = "Low Stock Reminder";
            this.cbLowStockReminder.UseVisualStyleBackColor = true;
            // 
            // cbExpiry
            // 
            this.cbExpiry.AutoSize = true;
            this.cbExpiry.Location = new System.Drawing.Point(13, 132);
            this.cbExpiry.Name = "cbExpiry";
            this.cbExpiry.Size = new System.Drawing.Size(222, 17);
            this.cbExpiry.TabIndex = 6;
            this.cbExpiry.Text = "Reminder For Products That Will Expire in";
            this.cbExpiry.UseVisualStyleBackColor = true;
            this.cbExpiry.CheckedChanged += new System.EventHandler(this.cbExpiry_CheckedChanged);
            // 
            // cbBacth
            // 
            this.cbBacth.AutoSize = true;
            this.cbBacth.Location = new System.Drawing.Point(13, 109);
            this.cbBacth.Name = "cbBacth";
            this.cbBacth.Size = new System.Drawing.Size(97, 17);
            this.cbBacth.TabIndex = 5;
            this.cbBacth.Text = "Maintain Batch";
            this.cbBacth.UseVisualStyleBackColor = true;
            this.cbBacth.CheckedChanged += new System.EventHandler(this.cbBacth_CheckedChanged);
            // 
            // cbGodown
            // 
            this.cbGodown.AutoSize = true;
            this.cbGodown.Location = new System.Drawing.Point(13, 86);
            this.cbGodown.Name = "cbGodown";
            this.cbGodown.Size = new System.Drawing.Size(109, 17);
            this.cbGodown.TabIndex = 4;
            this.cbGodown.Text = "Maintain Godown";
            this.cbGodown.UseVisualStyleBackColor = true;
            // 
            // cbBarcode
            // 
            this.cbBarcode.AutoSize = true;
            this.cbBarcode.Location = new System.Drawing.Point(13, 63);
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(163, 17);
            this.cbBarcode.TabIndex = 3;
            this.cbBarcode.Text = "Activate Barcode Generation";
            this.cbBarcode.UseVisualStyleBackColor = true;
            // 
            // cbFree
            // 
            this.cbFree.AutoSize = true;
            this.cbFree.Location = new System.Drawing.Point(13, 40);
            this.cbFree.Name = "cbFree";
            this.cbFree.Size = new System.Drawing.Size(103, 17);
            this.cbFree.TabIndex = 1;
            this.cbFree.Text = "Allow Free Issue";
            this.cbFree.UseVisualStyleBackColor = true;
            // 
            // cbDiscount
            // 
            this.cbDiscount.AutoSize = true;
            this.cbDiscount.Location = new System.Drawing.Point(13, 17);
            this.cbDiscount.Name = "cbDiscount";
            this.cbDiscount.Size = new System.Drawing.Size(96, 17);
            this.cbDiscount.TabIndex = 0;
            this.cbDiscount.Text = "Allow Discount";
            this.cbDiscount.UseVisualStyleBackColor = true;
            // 
            // gpb1
            // 
            this.gpb1.Controls.Add(this.cbSuffix);
            this.gpb1.Controls.Add(this.cbInterest);
            this.gpb1.Controls.Add(this.cbMessageBox);
            this.gpb1.Controls.Add(this.cbMultiCurrency);
            this.gpb1.Controls.Add(this.cbBillByBill);
            this.gpb1.Controls.Add(this.cbTax);
            this.gpb1.Controls.Add(this.cbPayRoll);
            this.gpb1.Controls.Add(this.cbBudget);
            this.gpb1.Location = new System.Drawing.Point(11, 21);
            this.gpb1.Name = "gpb1";
            this.gpb1.Padding = new System.Windows.Forms.Padding(10);
            this.gpb1.Size = new System.Drawing.Size(380, 207);
            this.gpb1.TabIndex = 0;
            this.gpb1.TabStop = false;
            // 
            // cbSuffix
            // 
            this.cbSuffix.AutoSize = true;
            this.cbSuffix.Location = new System.Drawing.Point(13, 155);
            this.cbSuffix.Name = "cbSuffix";
            this.cbSuffix.Size = new System.Drawing.Size(256, 17);
            this.cbSuffix.TabIndex = 6;
            this.cbSuffix.Text = "Use Sufix Prefix For Voucher Number Generation";
            this.cbSuffix.UseVisualStyleBackColor = true;
            // 
            // cbInterest
            // 
            this.cbInterest.AutoSize = true;
            this.cbInterest.Location = new System.Drawing.Point(13, 109);
            this.cbInterest.Name = "cbInterest";
            this.cbInterest.Size = new System.Drawing.Size(158, 17);
            this.cbInterest.TabIndex = 4;
            this.cbInterest.Text = "Activate Interest Calculation";
            this.cbInterest.UseVisualStyleBackColor = true;
            this.cbInterest.CheckedChanged += new System.EventHandler(this.cbInterest_CheckedChanged);
            // 
            // cbMessageBox
            // 
            this.cbMessageBox.AutoSize = true;
            this.cbMessageBox.Location = new System.Drawing.Point(13, 178);
            this.cbMessageBox.Name = "cbMessageBox";
            this.cbMessageBox.Size = new System.Drawing.Size(188, 17);
            this.cbMessageBox.TabIndex = 7;
            this.cbMessageBox.Text = "Ask Confirmation Before Operation\r\n";
            this.cbMessageBox.UseVisualStyleBackColor = true;
            // 
            // cbMultiCurrency
            // 
            this.cbMultiCurrency.AutoSize = true;
            this.cbMultiCurrency.Location = new System.Drawing.Point(13, 132);
            this.cbMultiCurrency.Name = "cbMultiCurrency";
            this.cbMultiCurrency.Size = new System.Drawing.Size(115, 17);
            this.cbMultiCurrency.TabIndex = 5;
            this.cbMultiCurrency.Text = "Use Multi Currency";
            this.cbMultiCurrency.UseVisualStyleBackColor = true;
            // 
            // cbBillByBill
            // 
            this.cbBillByBill.AutoSize = true;
            this.cbBillByBill.Location = new System.Drawing.Point(13, 86);
            this.cbBillByBill.Name = "cbBillByBill";
            this.cbBillByBill.Size = new System.Drawing.Size(113, 17);
            this.cbBillByBill.TabIndex = 3;
            this.cbBillByBill.Text = "Maintain Bill By Bill";
            this.cbBillByBill.UseVisualStyleBackColor = true;
            this.cbBillByBill.CheckedChanged += new System.EventHandler(this.cbBillByBill_CheckedChanged);
            // 
            // cbTax
            // 
            this.cbTax.AutoSize = true;
            this.cbTax.Location = new System.Drawing.Point(13, 63);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(86, 17);
            this.cbTax.TabIndex = 2;
            this.cbTax.Text = "Activate Tax";
            this.cbTax.UseVisualStyleBackColor = true;
            // 
            // cbPayRoll
            // 
            this.cbPayRoll.AutoSize = true;
            this.cbPayRoll.Location = new System.Drawing.Point(13, 40);
            this.cbPayRoll.Name = "cbPayRoll";
            this.cbPayRoll.Size = new System.Drawing.Size(107, 17);
            this.cbPayRoll.TabIndex = 1;
            this.cbPayRoll.Text = "Activate Pay Roll";
            this.cbPayRoll.UseVisualStyleBackColor = true;
            // 
            // cbBudget
            // 
            this.cbBudget.AutoSize = true;
            this.cbBudget.Location = new System.Drawing.Point(13, 17);
            this.cbBudget.Name = "cbBudget";
            this.cbBudget.Size = new System.Drawing.Size(102, 17);
            this.cbBudget.TabIndex = 0;
            this.cbBudget.Text = "Activate Budget";
            this.cbBudget.UseVisualStyleBackColor = true;
            // 
            // frmCompanySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(790, 462);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCompanySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.frmCompanySettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCompanySettings_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.gpb2.ResumeLayout(false);
            this.gpb2.PerformLayout();
            this.gpbLimit.ResumeLayout(false);
            this.gpbLimit.PerformLayout();
            this.gpb1.ResumeLayout(false);
            this.gpb1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gpb1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox gpb2;
        private System.Windows.Forms.CheckBox cbTax;
        private System.Windows.Forms.CheckBox cbPayRoll;
        private System.Windows.Forms.CheckBox cbBudget;
        private System.Windows.Forms.CheckBox cbSuffix;
        private System.Windows.Forms.CheckBox cbInterest;
        private System.Windows.Forms.CheckBox cbMultiCurrency;
        private System.Windows.Forms.CheckBox cbBillByBill;
        private System.Windows.Forms.CheckBox cbLowStockReminder;
        private System.Windows.Forms.CheckBox cbExpiry;
        private System.Windows.Forms.CheckBox cbBacth;
        private System.Windows.Forms.CheckBox cbGodown;
        private System.Windows.Forms.CheckBox cbBarcode;
        private System.Windows.Forms.CheckBox cbFree;
        private System.Windows.Forms.CheckBox cbDiscount;
        private System.Windows.Forms.CheckBox cbMessageBox;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbStockValue;
        private System.Windows.Forms.GroupBox gpbLimit;
        private System.Windows.Forms.ComboBox cmbExpiry;
        private System.Windows.Forms.TextBox txtExpiry;
        private System.Windows.Forms.Label lblNegativeStock;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox cmbExpiryStatus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cmbNegative;
        private System.Windows.Forms.LinkLabel lnklblFullPrivieleg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbPrinter;
    }
}
