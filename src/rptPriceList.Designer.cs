namespace ValtaTra
{
    partial class rptPriceList
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.lblHeading.Text = "Price List";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Visible = false;
            this.lblSum.Visible = false;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbGroup);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtProductCode);
            this.lblToDate.Location = new System.Drawing.Point(6, 133);
            this.lblToDate.Text = "Date :";
            this.dtpTo.Location = new System.Drawing.Point(78, 126);
            this.dtpTo.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 160);
            this.label2.Name = "label2";
            this.label2.Text = "Group :";
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(52, 152);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(150, 21);
            this.cmbGroup.TabIndex = 1;
            this.cmbGroup.Leave += new System.EventHandler(this.cmbFilter_Leave);
            this.cmbGroup.SelectedValueChanged += new System.EventHandler(this.filter_Changed);
            this.cmbGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(214, 160);
            this.label3.Name = "label3";
            this.label3.Text = "Product Code :";
            this.txtProductCode.Location = new System.Drawing.Point(302, 152);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(90, 20);
            this.txtProductCode.TabIndex = 2;
            this.txtProductCode.TextChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptPriceList";
            this.Text = "Price List";
            this.lblFromDate.Visible = false;
            this.dtpFrom.Visible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtProductCode;
    }
}
