namespace ValtaTra
{
    partial class rptAdvancePayment
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblHeading.Text = "Advance Payment";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.Name = "rptAdvancePayment";
            this.Text = "Advance Payment";
            this.lblCurrency.Visible = false;
            this.cmbCurrency.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }
    }
}
