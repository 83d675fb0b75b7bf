using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmChangeFinancialYear
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private DataGridView dgvFinancialYear;
        private DataGridViewTextBoxColumn yearId;
        private DataGridViewTextBoxColumn fromDate;
        private DataGridViewTextBoxColumn toDate;
        private Button btnChange;
        private Panel panel3;
        private Button btnClose;
        private Panel panel4;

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
            this.dgvFinancialYear = new DataGridView();
            this.yearId = new DataGridViewTextBoxColumn();
            this.fromDate = new DataGridViewTextBoxColumn();
            this.toDate = new DataGridViewTextBoxColumn();
            this.btnChange = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.panel4 = new Panel();
            ((ISupportInitialize)(this.dgvFinancialYear)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = Resources.head;
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(360, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Resources.bg;
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.dgvFinancialYear);
            this.panel2.Controls.Add(this.btnChange);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(360, 269);
            this.panel2.TabIndex = 1;
            // 
            // dgvFinancialYear
            // 
            this.dgvFinancialYear.AllowUserToAddRows = false;
            this.dgvFinancialYear.AllowUserToDeleteRows = false;
            this.dgvFinancialYear.BackgroundColor = Color.White;
            this.dgvFinancialYear.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFinancialYear.Columns.AddRange(new DataGridViewColumn[] {
            this.yearId,
            this.fromDate,
            this.toDate});
            this.dgvFinancialYear.ReadOnly = true;
            this.dgvFinancialYear.RowHeadersVisible = false;
            this.dgvFinancialYear.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFinancialYear.Location = new Point(15, 15);
            this.dgvFinancialYear.Name = "dgvFinancialYear";
            this.dgvFinancialYear.Size = new Size(330, 180);
            this.dgvFinancialYear.TabIndex = 2;
            this.dgvFinancialYear.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvFinancialYear_CellDoubleClick);
            // 
            // btnChange
            // 
            this.btnChange.BackColor = Color.FromArgb(116, 128, 89);
            this.btnChange.FlatAppearance.BorderColor = Color.Black;
            this.btnChange.FlatStyle = FlatStyle.Flat;
            this.btnChange.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnChange.ForeColor = Color.White;
            this.btnChange.Location = new Point(159, 210);
            this.btnChange.Margin = new Padding(1);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new Size(91, 23);
            this.btnChange.TabIndex = 3;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = false;
            this.btnChange.Click += new EventHandler(this.btnChange_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(159, 234);
            this.panel3.Margin = new Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(91, 15);
            this.panel3.TabIndex = 4;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(116, 128, 89);
            this.btnClose.FlatAppearance.BorderColor = Color.Black;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.Location = new Point(254, 210);
            this.btnClose.Margin = new Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(91, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = Resources.btn_bg;
            this.panel4.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel4.Location = new Point(254, 234);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 6;
            // 
            // yearId
            // 
            this.yearId.DataPropertyName = "yearId";
            this.yearId.HeaderText = "Year Id";
            this.yearId.Name = "yearId";
            this.yearId.Visible = false;
            this.yearId.ReadOnly = true;
            // 
            // fromDate
            // 
            this.fromDate.DataPropertyName = "fromDate";
            this.fromDate.HeaderText = "From Date";
            this.fromDate.Name = "fromDate";
            this.fromDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.fromDate.ReadOnly = true;
            // 
            // toDate
            // 
            this.toDate.DataPropertyName = "toDate";
            this.toDate.HeaderText = "To Date";
            this.toDate.Name = "toDate";
            this.toDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.toDate.ReadOnly = true;
            // 
            // frmChangeFinancialYear
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 300);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmChangeFinancialYear";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Financial Year";
            this.Load += new EventHandler(this.frmChangeFinancialYear_Load);
            this.KeyDown += new KeyEventHandler(this.frmChangeFinancialYear_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvFinancialYear)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
