using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValtaTra.Properties;

namespace ValtaTra
{
    partial class frmSelectCompany
    {
        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private DataGridView dgvCompany;
        private DataGridViewTextBoxColumn companyId;
        private DataGridViewTextBoxColumn companyName;
        private Button btnSelect;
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
            this.dgvCompany = new DataGridView();
            this.companyId = new DataGridViewTextBoxColumn();
            this.companyName = new DataGridViewTextBoxColumn();
            this.btnSelect = new Button();
            this.panel3 = new Panel();
            this.btnClose = new Button();
            this.panel4 = new Panel();
            ((ISupportInitialize)(this.dgvCompany)).BeginInit();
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
            this.panel2.Controls.Add(this.dgvCompany);
            this.panel2.Controls.Add(this.btnSelect);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(15);
            this.panel2.Size = new Size(400, 269);
            this.panel2.TabIndex = 1;
            // 
            // dgvCompany
            // 
            this.dgvCompany.AllowUserToAddRows = false;
            this.dgvCompany.AllowUserToDeleteRows = false;
            this.dgvCompany.BackgroundColor = Color.White;
            this.dgvCompany.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompany.Columns.AddRange(new DataGridViewColumn[] {
            this.companyId,
            this.companyName});
            this.dgvCompany.ReadOnly = true;
            this.dgvCompany.RowHeadersVisible = false;
            this.dgvCompany.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCompany.Location = new Point(15, 15);
            this.dgvCompany.Name = "dgvCompany";
            this.dgvCompany.Size = new Size(370, 180);
            this.dgvCompany.TabIndex = 2;
            this.dgvCompany.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCompany_CellDoubleClick);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = Color.FromArgb(116, 128, 89);
            this.btnSelect.FlatAppearance.BorderColor = Color.Black;
            this.btnSelect.FlatStyle = FlatStyle.Flat;
            this.btnSelect.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelect.ForeColor = Color.White;
            this.btnSelect.Location = new Point(199, 210);
            this.btnSelect.Margin = new Padding(1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(91, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.btn_bg;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Location = new Point(199, 234);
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
            this.btnClose.Location = new Point(294, 210);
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
            this.panel4.Location = new Point(294, 234);
            this.panel4.Margin = new Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(91, 15);
            this.panel4.TabIndex = 6;
            // 
            // companyId
            // 
            this.companyId.DataPropertyName = "companyId";
            this.companyId.HeaderText = "Company Id";
            this.companyId.Name = "companyId";
            this.companyId.Visible = false;
            this.companyId.ReadOnly = true;
            // 
            // companyName
            // 
            this.companyName.DataPropertyName = "companyName";
            this.companyName.HeaderText = "Company";
            this.companyName.Name = "companyName";
            this.companyName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.companyName.ReadOnly = true;
            // 
            // frmSelectCompany
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(400, 300);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSelectCompany";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Company";
            this.Load += new EventHandler(this.frmSelectCompany_Load);
            this.KeyDown += new KeyEventHandler(this.frmSelectCompany_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.dgvCompany)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
