namespace ValtaTra
{
    partial class rptReceipt
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbLedger = new System.Windows.Forms.ComboBox();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbLedger);
            this.panel1.Controls.Add(this.cbxOptional);
            this.lblHeading.Text = "Receipt";
            this.dtpFrom.Location = new System.Drawing.Point(82, 126);
            this.dtpFrom.Size = new System.Drawing.Size(88, 20);
            this.dtpFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFrom_KeyDown);
            this.dtpTo.Size = new System.Drawing.Size(89, 20);
            this.dtpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTo_KeyDown);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Cash/Bank  :";
            this.cmbLedger.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbLedger.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbLedger.FormattingEnabled = true;
            this.cmbLedger.Location = new System.Drawing.Point(100, 152);
            this.cmbLedger.Name = "cmbLedger";
            this.cmbLedger.Size = new System.Drawing.Size(250, 21);
            this.cmbLedger.TabIndex = 2;
            this.cmbLedger.Leave += new System.EventHandler(this.cmbLedger_Leave);
            this.cmbLedger.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbLedger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new System.Drawing.Point(704, 128);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new System.Drawing.Size(65, 17);
            this.cbxOptional.TabIndex = 13;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.CheckedChanged += new System.EventHandler(this.filter_Changed);
            this.btnRefresh.TabIndex = 12;
            this.dgvReport.TabIndex = 7;
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Location = new System.Drawing.Point(520, 531);
            this.cmbBranch.TabIndex = 8;
            this.cmbCurrency.TabIndex = 9;
            this.cmbExport.TabIndex = 10;
            this.btnGo.TabIndex = 11;
            this.Name = "rptReceipt";
            this.Text = "Receipt";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbLedger;
        private System.Windows.Forms.CheckBox cbxOptional;
    }
}
