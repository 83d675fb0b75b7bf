using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmSuffixPreffix
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblVoucherType;
        private ComboBox cmbVoucherType;
        private Label lblPrefix;
        private TextBox txtPrefix;
        private Label lblSuffix;
        private TextBox txtSuffix;
        private Label lblStartIndex;
        private TextBox txtStartIndex;
        private DataGridView dgvSuffixPrefix;
        private DataGridViewTextBoxColumn suffixPrefixId;
        private DataGridViewTextBoxColumn voucherType;
        private DataGridViewTextBoxColumn prefix;
        private DataGridViewTextBoxColumn suffix;
        private Button btnSave;
        private Panel panel3;
        private Button btnClear;
        private Panel panel4;
        private Button btnDelete;
        private Panel panel5;
        private Button btnClose;
        private Panel panel6;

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
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.lblVoucherType = new Label();
            this.cmbVoucherType = new ComboBox();
            this.lblPrefix = new Label();
            this.txtPrefix = new TextBox();
            this.lblSuffix = new Label();
            this.txtSuffix = new TextBox();
            this.lblStartIndex = new Label();
            this.txtStartIndex = new TextBox();
            this.dgvSuffixPrefix = new DataGridView();
            this.suffixPrefixId = new DataGridViewTextBoxColumn();
            this.voucherType = new DataGridViewTextBoxColumn();
            this.prefix = new DataGridViewTextBoxColumn();
            this.suffix = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClear = new Button();
            this.panel4 = new Panel();
            this.btnDelete = new Button();
            this.panel5 = new Panel();
            this.btnClose = new Button();
            this.panel6 = new Panel();
            ((ISupportInitialize)(this.dgvSuffixPrefix)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(640, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblVoucherType);
            this.panel2.Controls.Add(this.cmbVoucherType);
            this.panel2.Controls.Add(this.lblPrefix);
            this.panel2.Controls.Add(this.txtPrefix);
            this.panel2.Controls.Add(this.lblSuffix);
            this.panel2.Controls.Add(this.txtSuffix);
            this.panel2.Controls.Add(this.lblStartIndex);
            this.panel2.Controls.Add(this.txtStartIndex);
            this.panel2.Controls.Add(this.dgvSuffixPrefix);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(640, 309);
            this.panel2.TabIndex = 1;
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.AutoSize = true;
            this.lblVoucherType.Location = new Point(20, 20);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.TabIndex = 2;
            this.lblVoucherType.Text = "Voucher Type :";
            // 
            // cmbVoucherType
            // 
            this.cmbVoucherType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVoucherType.FormattingEnabled = true;
            this.cmbVoucherType.Location = new Point(110, 16);
            this.cmbVoucherType.Name = "cmbVoucherType";
            this.cmbVoucherType.Size = new Size(190, 21);
            this.cmbVoucherType.TabIndex = 3;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new Point(20, 50);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.TabIndex = 4;
            this.lblPrefix.Text = "Prefix :";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new Point(110, 46);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new Size(190, 20);
            this.txtPrefix.TabIndex = 5;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new Point(20, 80);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.TabIndex = 6;
            this.lblSuffix.Text = "Suffix :";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new Point(110, 76);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new Size(190, 20);
            this.txtSuffix.TabIndex = 7;
            // 
            // lblStartIndex
            // 
            this.lblStartIndex.AutoSize = true;
            this.lblStartIndex.Location = new Point(20, 110);
            this.lblStartIndex.Name = "lblStartIndex";
            this.lblStartIndex.TabIndex = 8;
            this.lblStartIndex.Text = "Start Index :";
            // 
            // txtStartIndex
            // 
            this.txtStartIndex.Location = new Point(110, 106);
            this.txtStartIndex.Name = "txtStartIndex";
            this.txtStartIndex.Size = new Size(190, 20);
            this.txtStartIndex.TabIndex = 9;
            // 
            // dgvSuffixPrefix
            // 
            this.dgvSuffixPrefix.AllowUserToAddRows = false;
            this.dgvSuffixPrefix.AllowUserToDeleteRows = false;
            this.dgvSuffixPrefix.BackgroundColor = Color.White;
            this.dgvSuffixPrefix.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSuffixPrefix.Columns.AddRange(new DataGridViewColumn[] {
            this.suffixPrefixId,
            this.voucherType,
            this.prefix,
            this.suffix});
            this.dgvSuffixPrefix.ReadOnly = true;
            this.dgvSuffixPrefix.RowHeadersVisible = false;
            this.dgvSuffixPrefix.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSuffixPrefix.Location = new Point(320, 16);
            this.dgvSuffixPrefix.Name = "dgvSuffixPrefix";
            this.dgvSuffixPrefix.Size = new Size(305, 230);
            this.dgvSuffixPrefix.TabIndex = 10;
            this.dgvSuffixPrefix.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvSuffixPrefix_CellDoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(245, 260);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(245, 284);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 12;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(340, 260);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(340, 284);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 14;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(435, 260);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(435, 284);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 16;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(530, 260);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(530, 284);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 18;
            // 
            // suffixPrefixId
            // 
            this.suffixPrefixId.DataPropertyName = "suffixPrefixId";
            this.suffixPrefixId.HeaderText = "Id";
            this.suffixPrefixId.Name = "suffixPrefixId";
            this.suffixPrefixId.Visible = false;
            this.suffixPrefixId.ReadOnly = true;
            // 
            // voucherType
            // 
            this.voucherType.DataPropertyName = "voucherType";
            this.voucherType.HeaderText = "Voucher Type";
            this.voucherType.Name = "voucherType";
            this.voucherType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.voucherType.ReadOnly = true;
            // 
            // prefix
            // 
            this.prefix.DataPropertyName = "prefix";
            this.prefix.HeaderText = "Prefix";
            this.prefix.Name = "prefix";
            this.prefix.ReadOnly = true;
            // 
            // suffix
            // 
            this.suffix.DataPropertyName = "suffix";
            this.suffix.HeaderText = "Suffix";
            this.suffix.Name = "suffix";
            this.suffix.ReadOnly = true;
            // 
            // frmSuffixPreffix
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 340);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSuffixPreffix";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Suffix Prefix Settings";
            this.Load += new EventHandler(this.frmSuffixPreffix_Load);
            this.KeyDown += new KeyEventHandler(this.frmSuffixPreffix_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvSuffixPrefix)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
