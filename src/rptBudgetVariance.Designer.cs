namespace ValtaTra
{
    partial class rptBudgetVariance
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbPeriod);
            this.lblHeading.Text = "Budget Variance";
            this.dtpFrom.Location = new System.Drawing.Point(82, 126);
            this.dtpFrom.Size = new System.Drawing.Size(88, 20);
            this.dtpFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFrom_KeyDown);
            this.dtpTo.Size = new System.Drawing.Size(89, 20);
            this.dtpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpTo_KeyDown);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(360, 133);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 126;
            this.label3.Text = "Period :";
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(430, 126);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(150, 21);
            this.cmbPeriod.TabIndex = 3;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.filter_Changed);
            this.cmbPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_KeyDown);
            this.btnRefresh.TabIndex = 12;
            this.dgvReport.TabIndex = 7;
            this.lblTotal.Location = new System.Drawing.Point(520, 531);
            this.lblTotal.Text = "Variance :";
            this.cmbBranch.TabIndex = 8;
            this.cmbCurrency.TabIndex = 9;
            this.cmbExport.TabIndex = 10;
            this.btnGo.TabIndex = 11;
            this.Name = "rptBudgetVariance";
            this.Text = "Budget Variance";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbPeriod;
    }
}
