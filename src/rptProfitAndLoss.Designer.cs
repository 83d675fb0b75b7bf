namespace ValtaTra
{
    partial class rptProfitAndLoss
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblHeading.Text = "Profit and Loss";
            this.dtpFrom.Location = new System.Drawing.Point(82, 126);
            this.dtpFrom.Size = new System.Drawing.Size(88, 20);
            this.dtpFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFrom_KeyDown);
            this.dtpTo.Size = new System.Drawing.Size(89, 20);
            this.dtpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTo_KeyDown);
            this.btnRefresh.TabIndex = 12;
            this.dgvReport.TabIndex = 7;
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Location = new System.Drawing.Point(520, 531);
            this.lblTotal.Text = "Net Profit :";
            this.cmbBranch.TabIndex = 8;
            this.cmbCurrency.TabIndex = 9;
            this.cmbExport.TabIndex = 10;
            this.btnGo.TabIndex = 11;
            this.Name = "rptProfitAndLoss";
            this.Text = "Profit and Loss Analysis";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }
    }
}
