namespace ValtaTra
{
    partial class rptJournal
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cbxOptional = new System.Windows.Forms.CheckBox();
            this.panel1.Controls.Add(this.cbxOptional);
            this.lblHeading.Text = "Journal";
            this.dtpFrom.Location = new System.Drawing.Point(82, 126);
            this.dtpFrom.Size = new System.Drawing.Size(88, 20);
            this.dtpFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFrom_KeyDown);
            this.dtpTo.Size = new System.Drawing.Size(89, 20);
            this.dtpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTo_KeyDown);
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
            this.lblTotal.Location = new System.Drawing.Point(520, 531);
            this.cmbBranch.TabIndex = 8;
            this.cmbCurrency.TabIndex = 9;
            this.cmbExport.TabIndex = 10;
            this.btnGo.TabIndex = 11;
            this.Name = "rptJournal";
            this.Text = "Journal";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbxOptional;
    }
}
