namespace ValtaTra
{
    partial class rptMaterialReceipt
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCashOrParty = new System.Windows.Forms.ComboBox();
            this.lblHeading.Text = "Material Receipt";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbCashOrParty);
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
            this.label3.Text = "Cash/Party :";
            this.cmbCashOrParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbCashOrParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbCashOrParty.FormattingEnabled = true;
            this.cmbCashOrParty.Location = new System.Drawing.Point(82, 152);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new System.Drawing.Size(170, 21);
            this.cmbCashOrParty.TabIndex = 3;
            this.cmbCashOrParty.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbCashOrParty.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbCashOrParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.Name = "rptMaterialReceipt";
            this.Text = "Material Receipt";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCashOrParty;
    }
}
