using System;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class TradeRegister
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            panel8 = new Panel();
            panel2 = new Panel();
            label1 = new Label();
            dtpFromDate = new DateTimePicker();
            label2 = new Label();
            dtpToDate = new DateTimePicker();
            label3 = new Label();
            cmbCashOrParty = new ComboBox();
            cbxOptional = new CheckBox();
            btnSearch = new Button();
            panel7 = new Panel();
            dgvRegister = new dgv.DataGridViewEnter();
            label4 = new Label();
            lblTotalAmount = new Label();
            btnClose = new Button();
            panel3 = new Panel();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvRegister).BeginInit();
            SuspendLayout();
            // 
            // panel8
            // 
            panel8.BackgroundImage = ValtaTra.Properties.Resources.head;
            panel8.BackgroundImageLayout = ImageLayout.Stretch;
            panel8.Dock = DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(792, 31);
            panel8.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(label1);
            panel2.Controls.Add(dtpFromDate);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(dtpToDate);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmbCashOrParty);
            panel2.Controls.Add(cbxOptional);
            panel2.Controls.Add(btnSearch);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(dgvRegister);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(lblTotalAmount);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(panel3);
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Dock = DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Padding = new Padding(15);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(792, 535);
            panel2.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 17);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.Text = "From :";
            // 
            // dtpFromDate
            // 
            dtpFromDate.CustomFormat = "dd-MMM-yyyy";
            dtpFromDate.Format = DateTimePickerFormat.Custom;
            dtpFromDate.Location = new System.Drawing.Point(60, 12);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new System.Drawing.Size(110, 20);
            dtpFromDate.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(190, 17);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 13);
            label2.Text = "To :";
            // 
            // dtpToDate
            // 
            dtpToDate.CustomFormat = "dd-MMM-yyyy";
            dtpToDate.Format = DateTimePickerFormat.Custom;
            dtpToDate.Location = new System.Drawing.Point(225, 12);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new System.Drawing.Size(110, 20);
            dtpToDate.TabIndex = 1;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(355, 17);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.Text = "Cash/Party :";
            // 
            // cmbCashOrParty
            // 
            cmbCashOrParty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCashOrParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCashOrParty.FormattingEnabled = true;
            cmbCashOrParty.Location = new System.Drawing.Point(430, 12);
            cmbCashOrParty.Name = "cmbCashOrParty";
            cmbCashOrParty.Size = new System.Drawing.Size(200, 21);
            cmbCashOrParty.TabIndex = 2;
            // 
            // cbxOptional
            // 
            cbxOptional.AutoSize = true;
            cbxOptional.UseVisualStyleBackColor = true;
            cbxOptional.Location = new System.Drawing.Point(645, 14);
            cbxOptional.Name = "cbxOptional";
            cbxOptional.Size = new System.Drawing.Size(70, 17);
            cbxOptional.TabIndex = 3;
            cbxOptional.Text = "Optional";
            // 
            // btnSearch
            // 
            btnSearch.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSearch.ForeColor = System.Drawing.Color.Black;
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Location = new System.Drawing.Point(699, 40);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(81, 23);
            btnSearch.TabIndex = 5;
            btnSearch.Text = "Search";
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // panel7
            // 
            panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            panel7.BackgroundImageLayout = ImageLayout.Stretch;
            panel7.Location = new System.Drawing.Point(699, 64);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(81, 15);
            // 
            // dgvRegister
            // 
            dgvRegister.AllowUserToResizeRows = false;
            dgvRegister.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvRegister.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvRegister.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRegister.MultiSelect = false;
            dgvRegister.RowHeadersVisible = false;
            dgvRegister.AllowUserToAddRows = false;
            dgvRegister.AllowUserToDeleteRows = false;
            dgvRegister.ReadOnly = true;
            dgvRegister.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRegister.Location = new System.Drawing.Point(12, 90);
            dgvRegister.Name = "dgvRegister";
            dgvRegister.Size = new System.Drawing.Size(768, 380);
            dgvRegister.TabIndex = 6;
            dgvRegister.CellDoubleClick += new DataGridViewCellEventHandler(dgvRegister_CellDoubleClick);
            dgvRegister.KeyDown += new KeyEventHandler(dgvRegister_KeyDown);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new System.Drawing.Point(560, 480);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(60, 13);
            label4.Text = "Total :";
            // 
            // lblTotalAmount
            // 
            lblTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblTotalAmount.Location = new System.Drawing.Point(640, 480);
            lblTotalAmount.Name = "lblTotalAmount";
            lblTotalAmount.Size = new System.Drawing.Size(140, 13);
            lblTotalAmount.Text = "0.00";
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Margin = new Padding(1);
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Location = new System.Drawing.Point(689, 500);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(91, 23);
            btnClose.TabIndex = 7;
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // panel3
            // 
            panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Margin = new Padding(1);
            panel3.Location = new System.Drawing.Point(689, 524);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(91, 15);
            // 
            // TradeRegister
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 580);
            Controls.Add(panel2);
            Controls.Add(panel8);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "TradeRegister";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Register";
            KeyDown += new KeyEventHandler(TradeRegister_KeyDown);
            Load += new EventHandler(TradeRegister_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvRegister).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCashOrParty;
        protected System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel7;
        private dgv.DataGridViewEnter dgvRegister;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel3;
    }
}
