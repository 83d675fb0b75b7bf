using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmCompanyCreate
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblName;
        private TextBox txtName;
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblPhoneNo;
        private TextBox txtPhoneNo;
        private Label lblFax;
        private TextBox txtFax;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblWeb;
        private TextBox txtWeb;
        private Label lblTinNo;
        private TextBox txtTinNo;
        private Label lblCstNo;
        private TextBox txtCstNo;
        private Label lblPanNo;
        private TextBox txtPanNo;
        private Label lblCurrency;
        private ComboBox cmbCurrency;
        private Label lblStartDate;
        private DateTimePicker dtpStartDate;
        private CheckBox cbxBranchEnabled;
        private Button btnSave;
        private Panel panel3;
        private Button btnClear;
        private Panel panel4;
        private Button btnClose;
        private Panel panel5;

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
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblPhoneNo = new Label();
            this.txtPhoneNo = new TextBox();
            this.lblFax = new Label();
            this.txtFax = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblWeb = new Label();
            this.txtWeb = new TextBox();
            this.lblTinNo = new Label();
            this.txtTinNo = new TextBox();
            this.lblCstNo = new Label();
            this.txtCstNo = new TextBox();
            this.lblPanNo = new Label();
            this.txtPanNo = new TextBox();
            this.lblCurrency = new Label();
            this.cmbCurrency = new ComboBox();
            this.lblStartDate = new Label();
            this.dtpStartDate = new DateTimePicker();
            this.cbxBranchEnabled = new CheckBox();
            this.btnSave = new Button();
            this.panel3 = new Panel();
            this.btnClear = new Button();
            this.panel4 = new Panel();
            this.btnClose = new Button();
            this.panel5 = new Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(400, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblName);
            this.panel2.Controls.Add(this.txtName);
            this.panel2.Controls.Add(this.lblAddress);
            this.panel2.Controls.Add(this.txtAddress);
            this.panel2.Controls.Add(this.lblPhoneNo);
            this.panel2.Controls.Add(this.txtPhoneNo);
            this.panel2.Controls.Add(this.lblFax);
            this.panel2.Controls.Add(this.txtFax);
            this.panel2.Controls.Add(this.lblMobile);
            this.panel2.Controls.Add(this.txtMobile);
            this.panel2.Controls.Add(this.lblEmail);
            this.panel2.Controls.Add(this.txtEmail);
            this.panel2.Controls.Add(this.lblWeb);
            this.panel2.Controls.Add(this.txtWeb);
            this.panel2.Controls.Add(this.lblTinNo);
            this.panel2.Controls.Add(this.txtTinNo);
            this.panel2.Controls.Add(this.lblCstNo);
            this.panel2.Controls.Add(this.txtCstNo);
            this.panel2.Controls.Add(this.lblPanNo);
            this.panel2.Controls.Add(this.txtPanNo);
            this.panel2.Controls.Add(this.lblCurrency);
            this.panel2.Controls.Add(this.cmbCurrency);
            this.panel2.Controls.Add(this.lblStartDate);
            this.panel2.Controls.Add(this.dtpStartDate);
            this.panel2.Controls.Add(this.cbxBranchEnabled);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(400, 394);
            this.panel2.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(20, 18);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Company Name :";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(130, 15);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(240, 20);
            this.txtName.TabIndex = 3;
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
            this.txtAddress.Location = new Point(130, 41);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(240, 20);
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
            this.txtPhoneNo.Location = new Point(130, 67);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.Size = new Size(240, 20);
            this.txtPhoneNo.TabIndex = 7;
            // 
            // lblFax
            // 
            this.lblFax.AutoSize = true;
            this.lblFax.Location = new Point(20, 96);
            this.lblFax.Name = "lblFax";
            this.lblFax.TabIndex = 8;
            this.lblFax.Text = "Fax :";
            // 
            // txtFax
            // 
            this.txtFax.Location = new Point(130, 93);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(240, 20);
            this.txtFax.TabIndex = 9;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new Point(20, 122);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.TabIndex = 10;
            this.lblMobile.Text = "Mobile :";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new Point(130, 119);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(240, 20);
            this.txtMobile.TabIndex = 11;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(20, 148);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 12;
            this.lblEmail.Text = "Email :";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(130, 145);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(240, 20);
            this.txtEmail.TabIndex = 13;
            // 
            // lblWeb
            // 
            this.lblWeb.AutoSize = true;
            this.lblWeb.Location = new Point(20, 174);
            this.lblWeb.Name = "lblWeb";
            this.lblWeb.TabIndex = 14;
            this.lblWeb.Text = "Web :";
            // 
            // txtWeb
            // 
            this.txtWeb.Location = new Point(130, 171);
            this.txtWeb.Name = "txtWeb";
            this.txtWeb.Size = new Size(240, 20);
            this.txtWeb.TabIndex = 15;
            // 
            // lblTinNo
            // 
            this.lblTinNo.AutoSize = true;
            this.lblTinNo.Location = new Point(20, 200);
            this.lblTinNo.Name = "lblTinNo";
            this.lblTinNo.TabIndex = 16;
            this.lblTinNo.Text = "TIN No :";
            // 
            // txtTinNo
            // 
            this.txtTinNo.Location = new Point(130, 197);
            this.txtTinNo.Name = "txtTinNo";
            this.txtTinNo.Size = new Size(240, 20);
            this.txtTinNo.TabIndex = 17;
            // 
            // lblCstNo
            // 
            this.lblCstNo.AutoSize = true;
            this.lblCstNo.Location = new Point(20, 226);
            this.lblCstNo.Name = "lblCstNo";
            this.lblCstNo.TabIndex = 18;
            this.lblCstNo.Text = "CST No :";
            // 
            // txtCstNo
            // 
            this.txtCstNo.Location = new Point(130, 223);
            this.txtCstNo.Name = "txtCstNo";
            this.txtCstNo.Size = new Size(240, 20);
            this.txtCstNo.TabIndex = 19;
            // 
            // lblPanNo
            // 
            this.lblPanNo.AutoSize = true;
            this.lblPanNo.Location = new Point(20, 252);
            this.lblPanNo.Name = "lblPanNo";
            this.lblPanNo.TabIndex = 20;
            this.lblPanNo.Text = "PAN No :";
            // 
            // txtPanNo
            // 
            this.txtPanNo.Location = new Point(130, 249);
            this.txtPanNo.Name = "txtPanNo";
            this.txtPanNo.Size = new Size(240, 20);
            this.txtPanNo.TabIndex = 21;
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new Point(20, 278);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.TabIndex = 22;
            this.lblCurrency.Text = "Currency :";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(130, 275);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(240, 21);
            this.cmbCurrency.TabIndex = 23;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new Point(20, 304);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.TabIndex = 24;
            this.lblStartDate.Text = "Books Begin :";
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpStartDate.Format = DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new Point(130, 301);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new Size(240, 20);
            this.dtpStartDate.TabIndex = 25;
            // 
            // cbxBranchEnabled
            // 
            this.cbxBranchEnabled.AutoSize = true;
            this.cbxBranchEnabled.BackColor = Color.Transparent;
            this.cbxBranchEnabled.Location = new Point(130, 329);
            this.cbxBranchEnabled.Name = "cbxBranchEnabled";
            this.cbxBranchEnabled.TabIndex = 26;
            this.cbxBranchEnabled.Text = "Enable Branches";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSave.FlatAppearance.BorderColor = Color.Black;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(60, 360);
            this.btnSave.Margin = new Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(91, 23);
            this.btnSave.TabIndex = 27;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(60, 384);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 28;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClear.FlatAppearance.BorderColor = Color.Black;
            this.btnClear.FlatStyle = FlatStyle.Flat;
            this.btnClear.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = Color.White;
            this.btnClear.Location = new Point(155, 360);
            this.btnClear.Margin = new Padding(1);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(91, 23);
            this.btnClear.TabIndex = 29;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(155, 384);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 30;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(250, 360);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 31;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(250, 384);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 32;
            // 
            // frmCompanyCreate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 425);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCompanyCreate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Company";
            this.Load += new EventHandler(this.frmCompanyCreate_Load);
            this.KeyDown += new KeyEventHandler(this.frmCompanyCreate_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
