using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmBranchCreation
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblBranchName;
        private TextBox txtBranchName;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblPhoneNo;
        private TextBox txtPhoneNo;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label lblEmail;
        private TextBox txtEmail;
        private DataGridView dgvBranch;
        private DataGridViewTextBoxColumn branchId;
        private DataGridViewTextBoxColumn branchName;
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
            this.lblBranchName = new Label();
            this.txtBranchName = new TextBox();
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblPhoneNo = new Label();
            this.txtPhoneNo = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.dgvBranch = new DataGridView();
            this.branchId = new DataGridViewTextBoxColumn();
            this.branchName = new DataGridViewTextBoxColumn();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClear = new Button();
            this.panel4 = new Panel();
            this.btnDelete = new Button();
            this.panel5 = new Panel();
            this.btnClose = new Button();
            this.panel6 = new Panel();
            ((ISupportInitialize)(this.dgvBranch)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(630, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblBranchName);
            this.panel2.Controls.Add(this.txtBranchName);
            this.panel2.Controls.Add(this.lblAddress);
            this.panel2.Controls.Add(this.txtAddress);
            this.panel2.Controls.Add(this.lblPhoneNo);
            this.panel2.Controls.Add(this.txtPhoneNo);
            this.panel2.Controls.Add(this.lblMobile);
            this.panel2.Controls.Add(this.txtMobile);
            this.panel2.Controls.Add(this.lblEmail);
            this.panel2.Controls.Add(this.txtEmail);
            this.panel2.Controls.Add(this.dgvBranch);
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
            this.panel2.Size = new Size(630, 299);
            this.panel2.TabIndex = 1;
            // 
            // lblBranchName
            // 
            this.lblBranchName.AutoSize = true;
            this.lblBranchName.Location = new Point(20, 18);
            this.lblBranchName.Name = "lblBranchName";
            this.lblBranchName.TabIndex = 2;
            this.lblBranchName.Text = "Branch Name :";
            // 
            // txtBranchName
            // 
            this.txtBranchName.Location = new Point(110, 15);
            this.txtBranchName.Name = "txtBranchName";
            this.txtBranchName.Size = new Size(200, 20);
            this.txtBranchName.TabIndex = 3;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new Point(20, 44);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 4;
            this.lblAddress.Text = "Address :";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new Point(110, 41);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(200, 20);
            this.txtAddress.TabIndex = 5;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.Location = new Point(20, 70);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.TabIndex = 6;
            this.lblPhoneNo.Text = "Phone No :";
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.Location = new Point(110, 67);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new Size(200, 20);
            this.txtPhoneNo.TabIndex = 7;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new Point(20, 96);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 8;
            this.lblMobile.Text = "Mobile :";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new Point(110, 93);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(200, 20);
            this.txtMobile.TabIndex = 9;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(20, 122);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = "Email :";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(110, 119);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(200, 20);
            this.txtEmail.TabIndex = 11;
            // 
            // dgvBranch
            // 
            this.dgvBranch.AllowUserToAddRows = false;
            this.dgvBranch.AllowUserToDeleteRows = false;
            this.dgvBranch.BackgroundColor = Color.White;
            this.dgvBranch.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBranch.Columns.AddRange(new DataGridViewColumn[] {
            this.branchId,
            this.branchName});
            this.dgvBranch.ReadOnly = true;
            this.dgvBranch.RowHeadersVisible = false;
            this.dgvBranch.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvBranch.Location = new Point(330, 15);
            this.dgvBranch.Name = "dgvBranch";
            this.dgvBranch.Size = new Size(280, 230);
            this.dgvBranch.TabIndex = 12;
            this.dgvBranch.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvBranch_CellDoubleClick);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(225, 260);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(225, 284);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 14;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(320, 260);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(320, 284);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 16;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(415, 260);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(415, 284);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 18;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(510, 260);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(510, 284);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 20;
            // 
            // branchId
            // 
            this.branchId.DataPropertyName = "branchId";
            this.branchId.HeaderText = "Branch Id";
            this.branchId.Name = "branchId";
            this.branchId.Visible = false;
            this.branchId.ReadOnly = true;
            // 
            // branchName
            // 
            this.branchName.DataPropertyName = "branchName";
            this.branchName.HeaderText = "Branch";
            this.branchName.Name = "branchName";
            this.branchName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.branchName.ReadOnly = true;
            // 
            // frmBranchCreation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 330);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBranchCreation";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Branch";
            this.Load += new EventHandler(this.frmBranchCreation_Load);
            this.KeyDown += new KeyEventHandler(this.frmBranchCreation_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvBranch)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
