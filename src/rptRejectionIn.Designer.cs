namespace ValtaTra
{
    partial class rptRejectionIn
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCashOrParty = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSalesMan = new System.Windows.Forms.ComboBox();
            this.lblHeading.Text = "Rejection In";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbCashOrParty);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbSalesMan);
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
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(264, 160);
            this.label4.Name = "label4";
            this.label4.Text = "Sales Man :";
            this.cmbSalesMan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSalesMan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSalesMan.FormattingEnabled = true;
            this.cmbSalesMan.Location = new System.Drawing.Point(334, 152);
            this.cmbSalesMan.Name = "cmbSalesMan";
            this.cmbSalesMan.Size = new System.Drawing.Size(150, 21);
            this.cmbSalesMan.TabIndex = 4;
            this.cmbSalesMan.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbSalesMan.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbSalesMan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.Name = "rptRejectionIn";
            this.Text = "Rejection In";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCashOrParty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbSalesMan;
    }
}
