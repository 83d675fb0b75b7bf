namespace ValtaTra
{
    partial class rptShortExpiry
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.lblHeading.Text = "Short Expiry";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Visible = false;
            this.lblSum.Visible = false;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtProductName);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 133);
            this.label1.Name = "label1";
            this.label1.Text = "Expiry Before :";
            this.dtpTo.Location = new System.Drawing.Point(78, 126);
            this.dtpTo.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 160);
            this.label2.Name = "label2";
            this.label2.Text = "Product Name :";
            this.txtProductName.Location = new System.Drawing.Point(94, 152);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(120, 20);
            this.txtProductName.TabIndex = 1;
            this.txtProductName.TextChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptShortExpiry";
            this.Text = "Short Expiry";
            this.lblFromDate.Visible = false;
            this.dtpFrom.Visible = false;
            this.lblToDate.Visible = false;
            this.lblCurrency.Visible = false;
            this.cmbCurrency.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProductName;
    }
}
