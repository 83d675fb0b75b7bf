namespace ValtaTra
{
    partial class rptStockReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblHeading.Text = "Stock Report";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Visible = false;
            this.lblSum.Visible = false;
            this.Name = "rptStockReport";
            this.Text = "Stock Report";
            this.lblCurrency.Visible = false;
            this.cmbCurrency.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }
    }
}
