using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmSendMail
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblFrom;
        private TextBox txtFrom;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblTo;
        private TextBox txtTo;
        private Label lblSubject;
        private TextBox txtSubject;
        private Label lblAttachment;
        private TextBox txtAttachment;
        private Label lblMessage;
        private TextBox txtMessage;
        private Button btnBrowse;
        private Panel panel3;
        private Button btnSend;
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
            this.lblFrom = new Label();
            this.txtFrom = new TextBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblTo = new Label();
            this.txtTo = new TextBox();
            this.lblSubject = new Label();
            this.txtSubject = new TextBox();
            this.lblAttachment = new Label();
            this.txtAttachment = new TextBox();
            this.lblMessage = new Label();
            this.txtMessage = new TextBox();
            this.btnBrowse = new Button();
            this.panel3 = new Panel();
            this.btnSend = new Button();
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
            this.panel1.Size = new Size(520, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblFrom);
            this.panel2.Controls.Add(this.txtFrom);
            this.panel2.Controls.Add(this.lblPassword);
            this.panel2.Controls.Add(this.txtPassword);
            this.panel2.Controls.Add(this.lblTo);
            this.panel2.Controls.Add(this.txtTo);
            this.panel2.Controls.Add(this.lblSubject);
            this.panel2.Controls.Add(this.txtSubject);
            this.panel2.Controls.Add(this.lblAttachment);
            this.panel2.Controls.Add(this.txtAttachment);
            this.panel2.Controls.Add(this.lblMessage);
            this.panel2.Controls.Add(this.txtMessage);
            this.panel2.Controls.Add(this.btnBrowse);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnSend);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(520, 329);
            this.panel2.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new Point(20, 18);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "From :";
            // 
            // txtFrom
            // 
            this.txtFrom.Location = new Point(110, 15);
            this.txtFrom.Name = "txtFrom";
            this.txtFrom.Size = new Size(380, 20);
            this.txtFrom.TabIndex = 3;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(20, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password :";
            // 
            // txtPassword
            // 
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Location = new Point(110, 41);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(380, 20);
            this.txtPassword.TabIndex = 5;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(20, 70);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "To :";
            // 
            // txtTo
            // 
            this.txtTo.Location = new Point(110, 67);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new Size(380, 20);
            this.txtTo.TabIndex = 7;
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new Point(20, 96);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.TabIndex = 8;
            this.lblSubject.Text = "Subject :";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new Point(110, 93);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(380, 20);
            this.txtSubject.TabIndex = 9;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new Point(20, 122);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.TabIndex = 10;
            this.lblAttachment.Text = "Attachment :";
            // 
            // txtAttachment
            // 
            this.txtAttachment.Location = new Point(110, 119);
            this.txtAttachment.Name = "txtAttachment";
            this.txtAttachment.Size = new Size(380, 20);
            this.txtAttachment.TabIndex = 11;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new Point(20, 148);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 12;
            this.lblMessage.Text = "Message :";
            // 
            // txtMessage
            // 
            this.txtMessage.Multiline = true;
            this.txtMessage.Location = new Point(110, 145);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new Size(380, 130);
            this.txtMessage.TabIndex = 13;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackColor = Color.FromArgb(116, 128, 89);
            this.btnBrowse.FlatAppearance.BorderColor = Color.Black;
            this.btnBrowse.FlatStyle = FlatStyle.Flat;
            this.btnBrowse.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.ForeColor = Color.White;
            this.btnBrowse.Location = new Point(209, 290);
            this.btnBrowse.Margin = new Padding(1);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(91, 23);
            this.btnBrowse.TabIndex = 14;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(209, 314);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 15;
            // 
            // btnSend
            // 
            this.btnSend.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSend.FlatAppearance.BorderColor = Color.Black;
            this.btnSend.FlatStyle = FlatStyle.Flat;
            this.btnSend.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = Color.White;
            this.btnSend.Location = new Point(304, 290);
            this.btnSend.Margin = new Padding(1);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(91, 23);
            this.btnSend.TabIndex = 16;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(304, 314);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(399, 290);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = Resources.btn_bg;
            this.panel5.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel5.Location = new Point(399, 314);
            this.panel5.Margin = new Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(91, 15);
            this.panel5.TabIndex = 19;
            // 
            // frmSendMail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(520, 360);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSendMail";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Send Mail";
            this.Load += new EventHandler(this.frmSendMail_Load);
            this.KeyDown += new KeyEventHandler(this.frmSendMail_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
