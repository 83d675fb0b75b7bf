using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmInvoiceDeclaration
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblFromDate;
        private DateTimePicker dtpFromDate;
        private Label lblToDate;
        private DateTimePicker dtpToDate;
        private Label lblDeclaration;
        private TextBox txtDeclaration;
        private DataGridView dgvDeclaration;
        private DataGridViewTextBoxColumn declarationId;
        private DataGridViewTextBoxColumn declaration;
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
            this.lblFromDate = new Label();
            this.dtpFromDate = new DateTimePicker();
            this.lblToDate = new Label();
            this.dtpToDate = new DateTimePicker();
            this.lblDeclaration = new Label();
            this.txtDeclaration = new TextBox();
            this.dgvDeclaration = new DataGridView();
            this.declarationId = new DataGridViewTextBoxColumn();
            this.declaration = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClear = new Button();
            this.panel4 = new Panel();
            this.btnDelete = new Button();
            this.panel5 = new Panel();
            this.btnClose = new Button();
            this.panel6 = new Panel();
            ((ISupportInitialize)(this.dgvDeclaration)).BeginInit();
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
            this.panel2.Controls.Add(this.lblFromDate);
            this.panel2.Controls.Add(this.dtpFromDate);
            this.panel2.Controls.Add(this.lblToDate);
            this.panel2.Controls.Add(this.dtpToDate);
            this.panel2.Controls.Add(this.lblDeclaration);
            this.panel2.Controls.Add(this.txtDeclaration);
            this.panel2.Controls.Add(this.dgvDeclaration);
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
            // lblFromDate
            // 
            this.lblFromDate.AutoSize = true;
            this.lblFromDate.Location = new Point(20, 20);
            this.lblFromDate.Name = "lblFromDate";
            this.lblFromDate.TabIndex = 2;
            this.lblFromDate.Text = "From :";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new Point(110, 16);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(190, 20);
            this.dtpFromDate.TabIndex = 3;
            // 
            // lblToDate
            // 
            this.lblToDate.AutoSize = true;
            this.lblToDate.Location = new Point(20, 50);
            this.lblToDate.Name = "lblToDate";
            this.lblToDate.TabIndex = 4;
            this.lblToDate.Text = "To :";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(110, 46);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(190, 20);
            this.dtpToDate.TabIndex = 5;
            // 
            // lblDeclaration
            // 
            this.lblDeclaration.AutoSize = true;
            this.lblDeclaration.Location = new Point(20, 80);
            this.lblDeclaration.Name = "lblDeclaration";
            this.lblDeclaration.TabIndex = 6;
            this.lblDeclaration.Text = "Declaration :";
            // 
            // txtDeclaration
            // 
            this.txtDeclaration.Multiline = true;
            this.txtDeclaration.Location = new Point(110, 76);
            this.txtDeclaration.Name = "txtDeclaration";
            this.txtDeclaration.Size = new Size(190, 150);
            this.txtDeclaration.TabIndex = 7;
            // 
            // dgvDeclaration
            // 
            this.dgvDeclaration.AllowUserToAddRows = false;
            this.dgvDeclaration.AllowUserToDeleteRows = false;
            this.dgvDeclaration.BackgroundColor = Color.White;
            this.dgvDeclaration.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeclaration.Columns.AddRange(new DataGridViewColumn[] {
            this.declarationId,
            this.declaration});
            this.dgvDeclaration.ReadOnly = true;
            this.dgvDeclaration.RowHeadersVisible = false;
            this.dgvDeclaration.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeclaration.Location = new Point(320, 16);
            this.dgvDeclaration.Name = "dgvDeclaration";
            this.dgvDeclaration.Size = new Size(305, 230);
            this.dgvDeclaration.TabIndex = 8;
            this.dgvDeclaration.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDeclaration_CellDoubleClick);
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
            this.btnSave.TabIndex = 9;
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
            this.panel3.TabIndex = 10;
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
            this.btnClear.TabIndex = 11;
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
            this.panel4.TabIndex = 12;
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
            this.btnDelete.TabIndex = 13;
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
            this.panel5.TabIndex = 14;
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
            this.btnClose.TabIndex = 15;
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
            this.panel6.TabIndex = 16;
            // 
            // declarationId
            // 
            this.declarationId.DataPropertyName = "declarationId";
            this.declarationId.HeaderText = "Id";
            this.declarationId.Name = "declarationId";
            this.declarationId.Visible = false;
            this.declarationId.ReadOnly = true;
            // 
            // declaration
            // 
            this.declaration.DataPropertyName = "declaration";
            this.declaration.HeaderText = "Declaration";
            this.declaration.Name = "declaration";
            this.declaration.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.declaration.ReadOnly = true;
            // 
            // frmInvoiceDeclaration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 340);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmInvoiceDeclaration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Invoice Declaration";
            this.Load += new EventHandler(this.frmInvoiceDeclaration_Load);
            this.KeyDown += new KeyEventHandler(this.frmInvoiceDeclaration_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvDeclaration)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
