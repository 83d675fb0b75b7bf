namespace ValtaTra
{
    partial class rptAddressBook
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblHeading.Text = "Address Book";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Visible = false;
            this.lblSum.Visible = false;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbType);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 133);
            this.label1.Name = "label1";
            this.label1.Text = "Type :";
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] { "All", "Customers", "Suppliers"});
            this.cmbType.Location = new System.Drawing.Point(46, 126);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(100, 21);
            this.cmbType.TabIndex = 0;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.filter_Changed);
            this.cmbType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.Name = "rptAddressBook";
            this.Text = "Address Book";
            this.lblFromDate.Visible = false;
            this.dtpFrom.Visible = false;
            this.lblToDate.Visible = false;
            this.dtpTo.Visible = false;
            this.lblCurrency.Visible = false;
            this.cmbCurrency.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbType;
    }
}
