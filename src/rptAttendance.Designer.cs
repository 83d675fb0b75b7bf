namespace ValtaTra
{
    partial class rptAttendance
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.lblHeading.Text = "Attendance";
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.lblTotal.Visible = false;
            this.lblSum.Visible = false;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpMonth);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 133);
            this.label1.Name = "label1";
            this.label1.Text = "Month :";
            this.dtpMonth.CustomFormat = "MMM-yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(52, 126);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.Size = new System.Drawing.Size(80, 20);
            this.dtpMonth.TabIndex = 0;
            this.dtpMonth.ValueChanged += new System.EventHandler(this.filter_Changed);
            this.Name = "rptAttendance";
            this.Text = "Attendance";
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
        private System.Windows.Forms.DateTimePicker dtpMonth;
    }
}
