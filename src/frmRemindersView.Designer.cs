using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmRemindersView
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private DataGridView dgvReminders;
        private DataGridViewTextBoxColumn reminderId;
        private DataGridViewTextBoxColumn reminder;
        private Button btnClose;
        private Panel panel3;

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
            this.lblDate = new Label();
            this.dtpDate = new DateTimePicker();
            this.dgvReminders = new DataGridView();
            this.reminderId = new DataGridViewTextBoxColumn();
            this.reminder = new DataGridViewTextBoxColumn();
            this.btnClose = new Button();
            this.panel3 = new Panel();
            ((ISupportInitialize)(this.dgvReminders)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(430, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.dtpDate);
            this.panel2.Controls.Add(this.dgvReminders);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(430, 289);
            this.panel2.TabIndex = 1;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(20, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "Date :";
            // 
            // dtpDate
            // 
            this.dtpDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpDate.Format = DateTimePickerFormat.Custom;
            this.dtpDate.Location = new Point(110, 16);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(190, 20);
            this.dtpDate.TabIndex = 3;
            this.dtpDate.ValueChanged += new EventHandler(this.dtpDate_ValueChanged);
            // 
            // dgvReminders
            // 
            this.dgvReminders.AllowUserToAddRows = false;
            this.dgvReminders.AllowUserToDeleteRows = false;
            this.dgvReminders.BackgroundColor = Color.White;
            this.dgvReminders.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReminders.Columns.AddRange(new DataGridViewColumn[] {
            this.reminderId,
            this.reminder});
            this.dgvReminders.ReadOnly = true;
            this.dgvReminders.RowHeadersVisible = false;
            this.dgvReminders.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReminders.Location = new Point(15, 50);
            this.dgvReminders.Name = "dgvReminders";
            this.dgvReminders.Size = new Size(400, 180);
            this.dgvReminders.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(324, 245);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(324, 269);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 6;
            // 
            // reminderId
            // 
            this.reminderId.DataPropertyName = "reminderId";
            this.reminderId.HeaderText = "Id";
            this.reminderId.Name = "reminderId";
            this.reminderId.Visible = false;
            this.reminderId.ReadOnly = true;
            // 
            // reminder
            // 
            this.reminder.DataPropertyName = "Remind About";
            this.reminder.HeaderText = "Reminder";
            this.reminder.Name = "reminder";
            this.reminder.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.reminder.ReadOnly = true;
            // 
            // frmRemindersView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(430, 320);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmRemindersView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reminders";
            this.Load += new EventHandler(this.frmRemindersView_Load);
            this.KeyDown += new KeyEventHandler(this.frmRemindersView_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvReminders)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
