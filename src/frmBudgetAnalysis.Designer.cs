namespace ValtaTra
{
    partial class frmBudgetAnalysis
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.dgvAnalysis = new System.Windows.Forms.DataGridView();
            this.dgvcLedgerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcBudget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcActual = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcVariance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblBudgetTotal = new System.Windows.Forms.Label();
            this.lblActualTotal = new System.Windows.Forms.Label();
            this.lblVarianceTotal = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalysis)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblPeriod);
            this.panel2.Controls.Add(this.cmbPeriod);
            this.panel2.Controls.Add(this.dgvAnalysis);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.lblBudgetTotal);
            this.panel2.Controls.Add(this.lblActualTotal);
            this.panel2.Controls.Add(this.lblVarianceTotal);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 419);
            this.panel2.TabIndex = 1;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(20, 20);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.TabIndex = 0;
            this.lblPeriod.Text = "Budget Period :";
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.Location = new System.Drawing.Point(120, 17);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(250, 21);
            this.cmbPeriod.TabIndex = 1;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // dgvAnalysis
            // 
            this.dgvAnalysis.AllowUserToAddRows = false;
            this.dgvAnalysis.AllowUserToDeleteRows = false;
            this.dgvAnalysis.BackgroundColor = System.Drawing.Color.White;
            this.dgvAnalysis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAnalysis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcLedgerName,
            this.dgvcBudget,
            this.dgvcActual,
            this.dgvcVariance});
            this.dgvAnalysis.AutoGenerateColumns = false;
            this.dgvAnalysis.ReadOnly = true;
            this.dgvAnalysis.RowHeadersVisible = false;
            this.dgvAnalysis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvAnalysis.Location = new System.Drawing.Point(20, 50);
            this.dgvAnalysis.Name = "dgvAnalysis";
            this.dgvAnalysis.Size = new System.Drawing.Size(555, 280);
            this.dgvAnalysis.TabIndex = 2;
            // 
            // dgvcLedgerName
            // 
            this.dgvcLedgerName.DataPropertyName = "ledgerName";
            this.dgvcLedgerName.HeaderText = "Account Ledger";
            this.dgvcLedgerName.Name = "dgvcLedgerName";
            this.dgvcLedgerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // dgvcBudget
            // 
            this.dgvcBudget.DataPropertyName = "amount";
            this.dgvcBudget.HeaderText = "Budget";
            this.dgvcBudget.Name = "dgvcBudget";
            // 
            // dgvcActual
            // 
            this.dgvcActual.DataPropertyName = "actual";
            this.dgvcActual.HeaderText = "Actual";
            this.dgvcActual.Name = "dgvcActual";
            // 
            // dgvcVariance
            // 
            this.dgvcVariance.DataPropertyName = "variance";
            this.dgvcVariance.HeaderText = "Variance";
            this.dgvcVariance.Name = "dgvcVariance";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(200, 340);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "Total :";
            // 
            // lblBudgetTotal
            // 
            this.lblBudgetTotal.AutoSize = true;
            this.lblBudgetTotal.Location = new System.Drawing.Point(300, 340);
            this.lblBudgetTotal.Name = "lblBudgetTotal";
            this.lblBudgetTotal.TabIndex = 4;
            this.lblBudgetTotal.Text = "0.00";
            // 
            // lblActualTotal
            // 
            this.lblActualTotal.AutoSize = true;
            this.lblActualTotal.Location = new System.Drawing.Point(390, 340);
            this.lblActualTotal.Name = "lblActualTotal";
            this.lblActualTotal.TabIndex = 5;
            this.lblActualTotal.Text = "0.00";
            // 
            // lblVarianceTotal
            // 
            this.lblVarianceTotal.AutoSize = true;
            this.lblVarianceTotal.Location = new System.Drawing.Point(480, 340);
            this.lblVarianceTotal.Name = "lblVarianceTotal";
            this.lblVarianceTotal.TabIndex = 6;
            this.lblVarianceTotal.Text = "0.00";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(490, 370);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 27);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmBudgetAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmBudjetAnalysis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Budget Analysis";
            this.Load += new System.EventHandler(this.frmBudgetAnalysis_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBudgetAnalysis_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAnalysis)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.DataGridView dgvAnalysis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcLedgerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcBudget;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcActual;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcVariance;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblBudgetTotal;
        private System.Windows.Forms.Label lblActualTotal;
        private System.Windows.Forms.Label lblVarianceTotal;
        private System.Windows.Forms.Button btnClose;
    }
}
