namespace ValtaTra
{
    partial class rptProductVsSalesMan
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.lblHeading.Text = "Product Vs Salesman";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbGroup);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtProductCode);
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
            this.label3.Text = "Group :";
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(52, 152);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(150, 21);
            this.cmbGroup.TabIndex = 3;
            this.cmbGroup.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbGroup.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 160);
            this.label4.Name = "label4";
            this.label4.Text = "Product Code :";
            this.txtProductCode.Location = new System.Drawing.Point(302, 152);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(90, 20);
            this.txtProductCode.TabIndex = 4;
            this.txtProductCode.TextChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptProductVsSalesMan";
            this.Text = "Product Vs Salesman";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtProductCode;
    }
}
