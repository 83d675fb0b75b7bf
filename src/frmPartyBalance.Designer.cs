namespace ValtaTra
{
    partial class frmPartyBalance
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblLedger = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVoucherType = new System.Windows.Forms.Label();
            this.dgvPartyBalance = new System.Windows.Forms.DataGridView();
            this.type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.against = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voucherType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voucherNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnInterest = new System.Windows.Forms.Button();
            this.pnlbtnInterest = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlbtnSave = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlbtnClose = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyBalance)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblLedger);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblVoucherType);
            this.panel2.Controls.Add(this.dgvPartyBalance);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.btnInterest);
            this.panel2.Controls.Add(this.pnlbtnInterest);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.pnlbtnSave);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.pnlbtnClose);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 376);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Ledger :";
            // 
            // lblLedger
            // 
            this.lblLedger.AutoSize = true;
            this.lblLedger.Location = new System.Drawing.Point(80, 15);
            this.lblLedger.Name = "lblLedger";
            this.lblLedger.Size = new System.Drawing.Size(300, 13);
            this.lblLedger.TabIndex = 2;
            this.lblLedger.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(400, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Voucher :";
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.AutoSize = true;
            this.lblVoucherType.Location = new System.Drawing.Point(470, 15);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Size = new System.Drawing.Size(150, 13);
            this.lblVoucherType.TabIndex = 4;
            this.lblVoucherType.Text = "";
            // 
            // dgvPartyBalance
            // 
            this.dgvPartyBalance.AllowUserToAddRows = true;
            this.dgvPartyBalance.AllowUserToDeleteRows = false;
            this.dgvPartyBalance.BackgroundColor = System.Drawing.Color.White;
            this.dgvPartyBalance.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartyBalance.RowHeadersVisible = false;
            this.dgvPartyBalance.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPartyBalance.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.type,
            this.against,
            this.amount,
            this.voucherType,
            this.voucherNo});
            this.dgvPartyBalance.Location = new System.Drawing.Point(12, 40);
            this.dgvPartyBalance.Name = "dgvPartyBalance";
            this.dgvPartyBalance.Size = new System.Drawing.Size(600, 250);
            this.dgvPartyBalance.TabIndex = 5;
            this.dgvPartyBalance.AutoGenerateColumns = false;
            this.dgvPartyBalance.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyBalance_CellValueChanged);
            this.dgvPartyBalance.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPartyBalance_CurrentCellDirtyStateChanged);
            this.dgvPartyBalance.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPartyBalance_DataError);
            // 
            // type
            // 
            this.type.HeaderText = "Type";
            this.type.Name = "type";
            this.type.FillWeight = 60F;
            // 
            // against
            // 
            this.against.HeaderText = "Against Bill";
            this.against.Name = "against";
            this.against.FillWeight = 150F;
            // 
            // amount
            // 
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.FillWeight = 70F;
            // 
            // voucherType
            // 
            this.voucherType.HeaderText = "voucherType";
            this.voucherType.Name = "voucherType";
            this.voucherType.Visible = false;
            // 
            // voucherNo
            // 
            this.voucherNo.HeaderText = "voucherNo";
            this.voucherNo.Name = "voucherNo";
            this.voucherNo.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(420, 300);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Total :";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(480, 300);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(120, 13);
            this.lblTotal.TabIndex = 7;
            this.lblTotal.Text = "0.00";
            // 
            // btnInterest
            // 
            this.btnInterest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnInterest.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnInterest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInterest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnInterest.ForeColor = System.Drawing.Color.White;
            this.btnInterest.UseVisualStyleBackColor = false;
            this.btnInterest.Location = new System.Drawing.Point(12, 325);
            this.btnInterest.Name = "btnInterest";
            this.btnInterest.Size = new System.Drawing.Size(91, 23);
            this.btnInterest.TabIndex = 8;
            this.btnInterest.Text = "Interest";
            this.btnInterest.Click += new System.EventHandler(this.btnInterest_Click);
            // 
            // pnlbtnInterest
            // 
            this.pnlbtnInterest.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnInterest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnInterest.Location = new System.Drawing.Point(12, 349);
            this.pnlbtnInterest.Name = "pnlbtnInterest";
            this.pnlbtnInterest.Size = new System.Drawing.Size(91, 15);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Location = new System.Drawing.Point(426, 325);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlbtnSave
            // 
            this.pnlbtnSave.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnSave.Location = new System.Drawing.Point(426, 349);
            this.pnlbtnSave.Name = "pnlbtnSave";
            this.pnlbtnSave.Size = new System.Drawing.Size(91, 15);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Location = new System.Drawing.Point(521, 325);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlbtnClose
            // 
            this.pnlbtnClose.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnClose.Location = new System.Drawing.Point(521, 349);
            this.pnlbtnClose.Name = "pnlbtnClose";
            this.pnlbtnClose.Size = new System.Drawing.Size(91, 15);
            // 
            // frmPartyBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 407);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPartyBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill-wise Allocation";
            this.Load += new System.EventHandler(this.frmPartyBalance_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPartyBalance_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPartyBalance_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyBalance)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLedger;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVoucherType;
        private System.Windows.Forms.DataGridView dgvPartyBalance;
        private System.Windows.Forms.DataGridViewComboBoxColumn type;
        private System.Windows.Forms.DataGridViewComboBoxColumn against;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherType;
        private System.Windows.Forms.DataGridViewTextBoxColumn voucherNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Button btnInterest;
        private System.Windows.Forms.Panel pnlbtnInterest;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlbtnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlbtnClose;
    }
}

