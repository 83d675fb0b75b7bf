namespace ValtaTra
{
    partial class rptMarketwiseSales
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbArea = new System.Windows.Forms.ComboBox();
            this.cbxVoucherwise = new System.Windows.Forms.CheckBox();
            this.lblHeading.Text = "Market Vs Sales";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbArea);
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
            this.label3.Text = "Area :";
            this.cmbArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbArea.FormattingEnabled = true;
            this.cmbArea.Location = new System.Drawing.Point(46, 152);
            this.cmbArea.Name = "cmbArea";
            this.cmbArea.Size = new System.Drawing.Size(130, 21);
            this.cmbArea.TabIndex = 3;
            this.cmbArea.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbArea.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.cbxVoucherwise.AutoSize = true;
            this.cbxVoucherwise.Location = new System.Drawing.Point(188, 154);
            this.cbxVoucherwise.Name = "cbxVoucherwise";
            this.cbxVoucherwise.TabIndex = 4;
            this.cbxVoucherwise.Text = "Voucher wise";
            this.cbxVoucherwise.UseVisualStyleBackColor = true;
            this.cbxVoucherwise.CheckedChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptMarketwiseSales";
            this.Text = "Market Vs Sales";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbArea;
        private System.Windows.Forms.CheckBox cbxVoucherwise;
    }
}
