using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmUserAndPrivileges
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;
        private DataGridView dgvUser;
        private DataGridViewTextBoxColumn userId;
        private DataGridViewTextBoxColumn userName;
        private DataGridView dgvPrivilege;
        private DataGridViewCheckBoxColumn select;
        private DataGridViewTextBoxColumn formName;
        private DataGridViewCheckBoxColumn addBit;
        private DataGridViewCheckBoxColumn editBit;
        private DataGridViewCheckBoxColumn deleteBit;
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
            this.lblUserName = new Label();
            this.txtUserName = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.dgvUser = new DataGridView();
            this.userId = new DataGridViewTextBoxColumn();
            this.userName = new DataGridViewTextBoxColumn();
            this.dgvPrivilege = new DataGridView();
            this.select = new DataGridViewCheckBoxColumn();
            this.formName = new DataGridViewTextBoxColumn();
            this.addBit = new DataGridViewCheckBoxColumn();
            this.editBit = new DataGridViewCheckBoxColumn();
            this.deleteBit = new DataGridViewCheckBoxColumn();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClear = new Button();
            this.panel4 = new Panel();
            this.btnDelete = new Button();
            this.panel5 = new Panel();
            this.btnClose = new Button();
            this.panel6 = new Panel();
            ((ISupportInitialize)(this.dgvUser)).BeginInit();
            ((ISupportInitialize)(this.dgvPrivilege)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(720, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblUserName);
            this.panel2.Controls.Add(this.txtUserName);
            this.panel2.Controls.Add(this.lblPassword);
            this.panel2.Controls.Add(this.txtPassword);
            this.panel2.Controls.Add(this.dgvUser);
            this.panel2.Controls.Add(this.dgvPrivilege);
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
            this.panel2.Size = new Size(720, 429);
            this.panel2.TabIndex = 1;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new Point(20, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User Name :";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(110, 16);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(190, 20);
            this.txtUserName.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(20, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password :";
            // 
            // txtPassword
            // 
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new Point(110, 46);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(190, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // dgvUser
            // 
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.BackgroundColor = Color.White;
            this.dgvUser.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUser.Columns.AddRange(new DataGridViewColumn[] {
            this.userId,
            this.userName});
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Location = new Point(20, 80);
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.Size = new Size(290, 300);
            this.dgvUser.TabIndex = 6;
            this.dgvUser.CellClick += new DataGridViewCellEventHandler(this.dgvUser_CellClick);
            // 
            // dgvPrivilege
            // 
            this.dgvPrivilege.AllowUserToAddRows = false;
            this.dgvPrivilege.AllowUserToDeleteRows = false;
            this.dgvPrivilege.BackgroundColor = Color.White;
            this.dgvPrivilege.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrivilege.Columns.AddRange(new DataGridViewColumn[] {
            this.select,
            this.formName,
            this.addBit,
            this.editBit,
            this.deleteBit});
            this.dgvPrivilege.RowHeadersVisible = false;
            this.dgvPrivilege.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrivilege.Location = new Point(330, 16);
            this.dgvPrivilege.Name = "dgvPrivilege";
            this.dgvPrivilege.Size = new Size(370, 364);
            this.dgvPrivilege.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(325, 395);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(325, 419);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 9;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(420, 395);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(420, 419);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 11;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(116, 128, 89);
            this.btnDelete.FlatAppearance.BorderColor = Color.Black;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = Color.White;
            this.btnDelete.Location = new Point(515, 395);
            this.btnDelete.Margin = new Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(91, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(515, 419);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(610, 395);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel6
            // 
            this.panel6.BackgroundImage = Resources.btn_bg;
            this.panel6.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel6.Location = new Point(610, 419);
            this.panel6.Margin = new Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(91, 15);
            this.panel6.TabIndex = 15;
            // 
            // userId
            // 
            this.userId.DataPropertyName = "userId";
            this.userId.HeaderText = "User Id";
            this.userId.Name = "userId";
            this.userId.Visible = false;
            this.userId.ReadOnly = true;
            // 
            // userName
            // 
            this.userName.DataPropertyName = "userName";
            this.userName.HeaderText = "User";
            this.userName.Name = "userName";
            this.userName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.userName.ReadOnly = true;
            // 
            // select
            // 
            this.select.DataPropertyName = "select";
            this.select.HeaderText = "Allow";
            this.select.Name = "select";
            this.select.Width = 45;
            // 
            // formName
            // 
            this.formName.DataPropertyName = "formName";
            this.formName.HeaderText = "Menu";
            this.formName.Name = "formName";
            this.formName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.formName.ReadOnly = true;
            // 
            // addBit
            // 
            this.addBit.DataPropertyName = "addBit";
            this.addBit.HeaderText = "Add";
            this.addBit.Name = "addBit";
            this.addBit.Width = 45;
            // 
            // editBit
            // 
            this.editBit.DataPropertyName = "editBit";
            this.editBit.HeaderText = "Edit";
            this.editBit.Name = "editBit";
            this.editBit.Width = 45;
            // 
            // deleteBit
            // 
            this.deleteBit.DataPropertyName = "deleteBit";
            this.deleteBit.HeaderText = "Delete";
            this.deleteBit.Name = "deleteBit";
            this.deleteBit.Width = 45;
            // 
            // frmUserAndPrivileges
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(720, 460);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmUserAndPrivileges";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "User And Privileges";
            this.Load += new EventHandler(this.frmUserAndPrivileges_Load);
            this.KeyDown += new KeyEventHandler(this.frmUserAndPrivileges_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvUser)).EndInit();
            ((ISupportInitialize)(this.dgvPrivilege)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
