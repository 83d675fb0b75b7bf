namespace ValtaTra
{
    partial class rptTaxReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbVoucherType = new System.Windows.Forms.ComboBox();
            this.lblHeading.Text = "Tax Report";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbVoucherType);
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
            this.label3.Text = "Voucher Type :";
            this.cmbVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoucherType.FormattingEnabled = true;
            this.cmbVoucherType.Items.AddRange(new object[] { "All", "Purchase Invoice", "Purchase Return", "Sales Invoice", "Package Sale", "Sales Return"});
            this.cmbVoucherType.Location = new System.Drawing.Point(94, 152);
            this.cmbVoucherType.Name = "cmbVoucherType";
            this.cmbVoucherType.Size = new System.Drawing.Size(120, 21);
            this.cmbVoucherType.TabIndex = 3;
            this.cmbVoucherType.SelectedIndexChanged += new System.EventHandler(this.filter_Changed);
            this.cmbVoucherType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.Name = "rptTaxReport";
            this.Text = "Tax Report";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbVoucherType;
    }
}
