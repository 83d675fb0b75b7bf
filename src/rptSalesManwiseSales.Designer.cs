namespace ValtaTra
{
    partial class rptSalesManwiseSales
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSalesMan = new System.Windows.Forms.ComboBox();
            this.cbxVoucherwise = new System.Windows.Forms.CheckBox();
            this.lblHeading.Text = "Salesman Vs Sales";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbSalesMan);
            this.panel1.Controls.Add(this.cbxVoucherwise);
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new System.Drawing.Point(704, 128);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.TabIndex = 2;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.CheckedChanged += new System.EventHandler(this.filter_Changed);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 160);
            this.label3.Name = "label3";
            this.label3.Text = "Sales Man :";
            this.cmbSalesMan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalesMan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalesMan.FormattingEnabled = true;
            this.cmbSalesMan.Location = new System.Drawing.Point(76, 152);
            this.cmbSalesMan.Name = "cmbSalesMan";
            this.cmbSalesMan.Size = new System.Drawing.Size(150, 21);
            this.cmbSalesMan.TabIndex = 3;
            this.cmbSalesMan.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbSalesMan.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbSalesMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.cbxVoucherwise.AutoSize = true;
            this.cbxVoucherwise.Location = new System.Drawing.Point(238, 154);
            this.cbxVoucherwise.Name = "cbxVoucherwise";
            this.cbxVoucherwise.TabIndex = 4;
            this.cbxVoucherwise.Text = "Voucher wise";
            this.cbxVoucherwise.UseVisualStyleBackColor = true;
            this.cbxVoucherwise.CheckedChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptSalesManwiseSales";
            this.Text = "Salesman Vs Sales";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSalesMan;
        private System.Windows.Forms.CheckBox cbxVoucherwise;
    }
}
