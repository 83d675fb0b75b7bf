namespace ValtaTra
{
    partial class frmSalaryVoucher
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lblMonth = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.lblBankOrCash = new System.Windows.Forms.Label();
            this.cmbBankOrCash = new System.Windows.Forms.ComboBox();
            this.lblDesignation = new System.Windows.Forms.Label();
            this.cmbDesignation = new System.Windows.Forms.ComboBox();
            this.dgvSalary = new System.Windows.Forms.DataGridView();
            this.dgvcSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvcEmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmployeeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcSalary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBonus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcDeduction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcLop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcAdvance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcNetSalary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcPaid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(760, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblVoucherNo);
            this.panel2.Controls.Add(this.txtVoucherNo);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.lblMonth);
            this.panel2.Controls.Add(this.dtpMonth);
            this.panel2.Controls.Add(this.lblBankOrCash);
            this.panel2.Controls.Add(this.cmbBankOrCash);
            this.panel2.Controls.Add(this.lblDesignation);
            this.panel2.Controls.Add(this.cmbDesignation);
            this.panel2.Controls.Add(this.dgvSalary);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.lblTotalAmount);
            this.panel2.Controls.Add(this.lblNarration);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 489);
            this.panel2.TabIndex = 1;
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.AutoSize = true;
            this.lblVoucherNo.Location = new System.Drawing.Point(20, 20);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.TabIndex = 0;
            this.lblVoucherNo.Text = "Voucher No :";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.ReadOnly = true;
            this.txtVoucherNo.Location = new System.Drawing.Point(120, 17);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(100, 20);
            this.txtVoucherNo.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(260, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date :";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(320, 17);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpDate.TabIndex = 3;
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = true;
            this.lblMonth.Location = new System.Drawing.Point(480, 20);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.TabIndex = 4;
            this.lblMonth.Text = "Salary Month :";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMM-yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(580, 17);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.Size = new System.Drawing.Size(120, 20);
            this.dtpMonth.TabIndex = 5;
            this.dtpMonth.ValueChanged += new System.EventHandler(this.dtpMonth_ValueChanged);
            // 
            // lblBankOrCash
            // 
            this.lblBankOrCash.AutoSize = true;
            this.lblBankOrCash.Location = new System.Drawing.Point(20, 50);
            this.lblBankOrCash.Name = "lblBankOrCash";
            this.lblBankOrCash.TabIndex = 6;
            this.lblBankOrCash.Text = "Cash / Bank A/c :";
            // 
            // cmbBankOrCash
            // 
            this.cmbBankOrCash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBankOrCash.Location = new System.Drawing.Point(120, 47);
            this.cmbBankOrCash.Name = "cmbBankOrCash";
            this.cmbBankOrCash.Size = new System.Drawing.Size(200, 21);
            this.cmbBankOrCash.TabIndex = 7;
            // 
            // lblDesignation
            // 
            this.lblDesignation.AutoSize = true;
            this.lblDesignation.Location = new System.Drawing.Point(340, 50);
            this.lblDesignation.Name = "lblDesignation";
            this.lblDesignation.TabIndex = 8;
            this.lblDesignation.Text = "Designation :";
            // 
            // cmbDesignation
            // 
            this.cmbDesignation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDesignation.Location = new System.Drawing.Point(430, 47);
            this.cmbDesignation.Name = "cmbDesignation";
            this.cmbDesignation.Size = new System.Drawing.Size(200, 21);
            this.cmbDesignation.TabIndex = 9;
            this.cmbDesignation.SelectedIndexChanged += new System.EventHandler(this.cmbDesignation_SelectedIndexChanged);
            // 
            // dgvSalary
            // 
            this.dgvSalary.AllowUserToAddRows = false;
            this.dgvSalary.AllowUserToDeleteRows = false;
            this.dgvSalary.BackgroundColor = System.Drawing.Color.White;
            this.dgvSalary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSalary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcSelect,
            this.dgvcEmployeeId,
            this.dgvcEmployeeCode,
            this.dgvcEmployeeName,
            this.dgvcSalary,
            this.dgvcBonus,
            this.dgvcDeduction,
            this.dgvcLop,
            this.dgvcAdvance,
            this.dgvcNetSalary,
            this.dgvcPaid});
            this.dgvSalary.AutoGenerateColumns = false;
            this.dgvSalary.RowHeadersVisible = false;
            this.dgvSalary.Location = new System.Drawing.Point(20, 80);
            this.dgvSalary.Name = "dgvSalary";
            this.dgvSalary.Size = new System.Drawing.Size(715, 280);
            this.dgvSalary.TabIndex = 10;
            this.dgvSalary.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSalary_CellValueChanged);
            // 
            // dgvcSelect
            // 
            this.dgvcSelect.HeaderText = "";
            this.dgvcSelect.Name = "dgvcSelect";
            this.dgvcSelect.Width = 30;
            // 
            // dgvcEmployeeId
            // 
            this.dgvcEmployeeId.DataPropertyName = "employeeId";
            this.dgvcEmployeeId.HeaderText = "Id";
            this.dgvcEmployeeId.Name = "dgvcEmployeeId";
            this.dgvcEmployeeId.Visible = false;
            // 
            // dgvcEmployeeCode
            // 
            this.dgvcEmployeeCode.DataPropertyName = "employeeCode";
            this.dgvcEmployeeCode.HeaderText = "Code";
            this.dgvcEmployeeCode.Name = "dgvcEmployeeCode";
            this.dgvcEmployeeCode.ReadOnly = true;
            this.dgvcEmployeeCode.Width = 70;
            // 
            // dgvcEmployeeName
            // 
            this.dgvcEmployeeName.DataPropertyName = "employeeName";
            this.dgvcEmployeeName.HeaderText = "Employee";
            this.dgvcEmployeeName.Name = "dgvcEmployeeName";
            this.dgvcEmployeeName.ReadOnly = true;
            this.dgvcEmployeeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // dgvcSalary
            // 
            this.dgvcSalary.DataPropertyName = "salary";
            this.dgvcSalary.HeaderText = "Salary";
            this.dgvcSalary.Name = "dgvcSalary";
            this.dgvcSalary.ReadOnly = true;
            this.dgvcSalary.Width = 80;
            // 
            // dgvcBonus
            // 
            this.dgvcBonus.DataPropertyName = "bonus";
            this.dgvcBonus.HeaderText = "Bonus";
            this.dgvcBonus.Name = "dgvcBonus";
            this.dgvcBonus.ReadOnly = true;
            this.dgvcBonus.Width = 70;
            // 
            // dgvcDeduction
            // 
            this.dgvcDeduction.DataPropertyName = "deduction";
            this.dgvcDeduction.HeaderText = "Deduction";
            this.dgvcDeduction.Name = "dgvcDeduction";
            this.dgvcDeduction.ReadOnly = true;
            this.dgvcDeduction.Width = 70;
            // 
            // dgvcLop
            // 
            this.dgvcLop.DataPropertyName = "lop";
            this.dgvcLop.HeaderText = "LOP";
            this.dgvcLop.Name = "dgvcLop";
            this.dgvcLop.ReadOnly = true;
            this.dgvcLop.Width = 70;
            // 
            // dgvcAdvance
            // 
            this.dgvcAdvance.DataPropertyName = "advance";
            this.dgvcAdvance.HeaderText = "Advance";
            this.dgvcAdvance.Name = "dgvcAdvance";
            this.dgvcAdvance.ReadOnly = true;
            this.dgvcAdvance.Width = 70;
            // 
            // dgvcNetSalary
            // 
            this.dgvcNetSalary.DataPropertyName = "netSalary";
            this.dgvcNetSalary.HeaderText = "Net Salary";
            this.dgvcNetSalary.Name = "dgvcNetSalary";
            this.dgvcNetSalary.ReadOnly = true;
            this.dgvcNetSalary.Width = 80;
            // 
            // dgvcPaid
            // 
            this.dgvcPaid.DataPropertyName = "paid";
            this.dgvcPaid.HeaderText = "Status";
            this.dgvcPaid.Name = "dgvcPaid";
            this.dgvcPaid.ReadOnly = true;
            this.dgvcPaid.Width = 60;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(560, 370);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 11;
            this.lblTotal.Text = "Total :";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(620, 370);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.TabIndex = 12;
            this.lblTotalAmount.Text = "0.00";
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(20, 370);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.TabIndex = 13;
            this.lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Multiline = true;
            this.txtNarration.Location = new System.Drawing.Point(120, 367);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(300, 40);
            this.txtNarration.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(300, 430);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 27);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.Location = new System.Drawing.Point(390, 430);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 27);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(480, 430);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 27);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(570, 430);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSalaryVoucher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSalaryVoucher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Salary Voucher";
            this.Load += new System.EventHandler(this.frmSalaryVoucher_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSalaryVoucher_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSalaryVoucher_FormClosing);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblVoucherNo;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lblMonth;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private System.Windows.Forms.Label lblBankOrCash;
        private System.Windows.Forms.ComboBox cmbBankOrCash;
        private System.Windows.Forms.Label lblDesignation;
        private System.Windows.Forms.ComboBox cmbDesignation;
        private System.Windows.Forms.DataGridView dgvSalary;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvcSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmployeeId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmployeeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcSalary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBonus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcDeduction;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLop;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcAdvance;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcNetSalary;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcPaid;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
