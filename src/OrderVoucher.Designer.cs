using System;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class OrderVoucher
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            panel8 = new Panel();
            panel2 = new Panel();
            label1 = new Label();
            txtOrderNo = new TextBox();
            label4 = new Label();
            txtDate = new TextBox();
            dtpDate = new DateTimePicker();
            label11 = new Label();
            label2 = new Label();
            cmbCashOrParty = new MultiColumnComboBox();
            label9 = new Label();
            label3 = new Label();
            cmbCurrency = new ComboBox();
            label8 = new Label();
            label5 = new Label();
            txtDueDate = new TextBox();
            dtpDueDate = new DateTimePicker();
            dgvProduct = new dgv.DataGridViewEnter();
            lnklblRemove = new LinkLabel();
            label7 = new Label();
            lblTotal = new Label();
            lblNarration = new Label();
            txtNarration = new TextBox();
            cbxOptional = new CheckBox();
            btnSave = new Button();
            panel3 = new Panel();
            btnClear = new Button();
            panel4 = new Panel();
            btnDelete = new Button();
            panel5 = new Panel();
            btnCancel = new Button();
            panel6 = new Panel();
            btnClose = new Button();
            panel7 = new Panel();
            check = new DataGridViewTextBoxColumn();
            productCode = new DataGridViewComboBoxColumn();
            productName = new DataGridViewTextBoxColumn();
            quantity = new DataGridViewTextBoxColumn();
            freeQty = new DataGridViewTextBoxColumn();
            unitPerQty = new DataGridViewComboBoxColumn();
            rate = new DataGridViewTextBoxColumn();
            unitPerRate = new DataGridViewComboBoxColumn();
            amount = new DataGridViewTextBoxColumn();
            detailsId = new DataGridViewTextBoxColumn();
            refer = new DataGridViewTextBoxColumn();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).BeginInit();
            SuspendLayout();
            // 
            // panel8
            // 
            panel8.BackgroundImage = ValtaTra.Properties.Resources.head;
            panel8.BackgroundImageLayout = ImageLayout.Stretch;
            panel8.Dock = DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(792, 31);
            panel8.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(label1);
            panel2.Controls.Add(txtOrderNo);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(txtDate);
            panel2.Controls.Add(dtpDate);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(cmbCashOrParty);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmbCurrency);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(txtDueDate);
            panel2.Controls.Add(dtpDueDate);
            panel2.Controls.Add(dgvProduct);
            panel2.Controls.Add(lnklblRemove);
            panel2.Controls.Add(label7);
            panel2.Controls.Add(lblTotal);
            panel2.Controls.Add(lblNarration);
            panel2.Controls.Add(txtNarration);
            panel2.Controls.Add(cbxOptional);
            panel2.Controls.Add(btnSave);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(btnClear);
            panel2.Controls.Add(panel4);
            panel2.Controls.Add(btnDelete);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(btnCancel);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(panel7);
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Dock = DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Padding = new Padding(15);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(792, 535);
            panel2.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.Text = "Order No :";
            // 
            // txtOrderNo
            // 
            txtOrderNo.BackColor = System.Drawing.Color.WhiteSmoke;
            txtOrderNo.ReadOnly = true;
            txtOrderNo.TabStop = false;
            txtOrderNo.Location = new System.Drawing.Point(105, 11);
            txtOrderNo.Name = "txtOrderNo";
            txtOrderNo.Size = new System.Drawing.Size(190, 20);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(607, 14);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(60, 13);
            label4.Text = "Date :";
            // 
            // txtDate
            // 
            txtDate.Location = new System.Drawing.Point(649, 11);
            txtDate.Name = "txtDate";
            txtDate.Size = new System.Drawing.Size(109, 20);
            txtDate.TabIndex = 0;
            txtDate.Leave += new EventHandler(txtDate_Leave);
            // 
            // dtpDate
            // 
            dtpDate.CustomFormat = "dd-MMM-yyyy";
            dtpDate.Format = DateTimePickerFormat.Custom;
            dtpDate.Location = new System.Drawing.Point(758, 11);
            dtpDate.Name = "dtpDate";
            dtpDate.Size = new System.Drawing.Size(22, 20);
            dtpDate.TabIndex = 12;
            dtpDate.CloseUp += new EventHandler(dtpDate_CloseUp);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = System.Drawing.Color.Red;
            label11.Location = new System.Drawing.Point(782, 14);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(60, 13);
            label11.Text = "*";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(9, 40);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 13);
            label2.Text = "Cash/Party :";
            // 
            // cmbCashOrParty
            // 
            cmbCashOrParty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCashOrParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCashOrParty.FormattingEnabled = true;
            cmbCashOrParty.BackColorEven = System.Drawing.Color.White;
            cmbCashOrParty.BackColorOdd = System.Drawing.Color.White;
            cmbCashOrParty.DrawMode = DrawMode.OwnerDrawVariable;
            cmbCashOrParty.DropDownWidth = 17;
            cmbCashOrParty.Location = new System.Drawing.Point(105, 37);
            cmbCashOrParty.Name = "cmbCashOrParty";
            cmbCashOrParty.Size = new System.Drawing.Size(190, 21);
            cmbCashOrParty.TabIndex = 1;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.Red;
            label9.Location = new System.Drawing.Point(297, 40);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(60, 13);
            label9.Text = "*";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(560, 40);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.Text = "Currency :";
            // 
            // cmbCurrency
            // 
            cmbCurrency.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCurrency.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCurrency.FormattingEnabled = true;
            cmbCurrency.Location = new System.Drawing.Point(649, 37);
            cmbCurrency.Name = "cmbCurrency";
            cmbCurrency.Size = new System.Drawing.Size(131, 21);
            cmbCurrency.TabIndex = 2;
            cmbCurrency.SelectedValueChanged += new EventHandler(cmbCurrency_SelectedValueChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.Red;
            label8.Location = new System.Drawing.Point(782, 40);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(60, 13);
            label8.Text = "*";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 67);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 13);
            label5.Text = "Due Date :";
            // 
            // txtDueDate
            // 
            txtDueDate.Location = new System.Drawing.Point(105, 64);
            txtDueDate.Name = "txtDueDate";
            txtDueDate.Size = new System.Drawing.Size(168, 20);
            txtDueDate.TabIndex = 3;
            txtDueDate.Leave += new EventHandler(txtDueDate_Leave);
            // 
            // dtpDueDate
            // 
            dtpDueDate.CustomFormat = "dd-MMM-yyyy";
            dtpDueDate.Format = DateTimePickerFormat.Custom;
            dtpDueDate.Location = new System.Drawing.Point(273, 64);
            dtpDueDate.Name = "dtpDueDate";
            dtpDueDate.Size = new System.Drawing.Size(22, 20);
            dtpDueDate.TabIndex = 13;
            dtpDueDate.CloseUp += new EventHandler(dtpDueDate_CloseUp);
            // 
            // dgvProduct
            // 
            dgvProduct.Columns.AddRange(new DataGridViewColumn[] {
                check,
                productCode,
                productName,
                quantity,
                freeQty,
                unitPerQty,
                rate,
                unitPerRate,
                amount,
                detailsId,
                refer});
            dgvProduct.AllowUserToResizeRows = false;
            dgvProduct.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvProduct.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvProduct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProduct.MultiSelect = false;
            dgvProduct.RowHeadersVisible = false;
            dgvProduct.AllowUserToDeleteRows = false;
            dgvProduct.Location = new System.Drawing.Point(12, 91);
            dgvProduct.Name = "dgvProduct";
            dgvProduct.Size = new System.Drawing.Size(768, 300);
            dgvProduct.TabIndex = 4;
            dgvProduct.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvProduct_CellBeginEdit);
            dgvProduct.CellEndEdit += new DataGridViewCellEventHandler(dgvProduct_CellEndEdit);
            dgvProduct.CellValueChanged += new DataGridViewCellEventHandler(dgvProduct_CellValueChanged);
            dgvProduct.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvProduct_RowsAdded);
            dgvProduct.Scroll += new ScrollEventHandler(dgvProduct_Scroll);
            dgvProduct.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvProduct_EditingControlShowing);
            // 
            // check
            // 
            check.HeaderText = "";
            check.Name = "check";
            check.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            check.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
            check.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
            check.ReadOnly = true;
            check.Resizable = DataGridViewTriState.False;
            check.SortMode = DataGridViewColumnSortMode.NotSortable;
            check.Width = 20;
            // 
            // productCode
            // 
            productCode.HeaderText = "Product Code";
            productCode.Name = "productCode";
            productCode.FillWeight = 110F;
            // 
            // productName
            // 
            productName.HeaderText = "Product Name";
            productName.Name = "productName";
            productName.FillWeight = 130F;
            productName.ReadOnly = true;
            // 
            // quantity
            // 
            quantity.HeaderText = "Quantity";
            quantity.Name = "quantity";
            quantity.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity.MaxInputLength = 5;
            // 
            // freeQty
            // 
            freeQty.HeaderText = "Free";
            freeQty.Name = "freeQty";
            freeQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            freeQty.MaxInputLength = 5;
            // 
            // unitPerQty
            // 
            unitPerQty.HeaderText = "Unit/Qty";
            unitPerQty.Name = "unitPerQty";
            // 
            // rate
            // 
            rate.HeaderText = "Rate";
            rate.Name = "rate";
            rate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            rate.MaxInputLength = 10;
            // 
            // unitPerRate
            // 
            unitPerRate.HeaderText = "Unit/Rate";
            unitPerRate.Name = "unitPerRate";
            // 
            // amount
            // 
            amount.HeaderText = "Amount";
            amount.Name = "amount";
            amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amount.ReadOnly = true;
            // 
            // detailsId
            // 
            detailsId.HeaderText = "detailsId";
            detailsId.Name = "detailsId";
            detailsId.Visible = false;
            // 
            // refer
            // 
            refer.HeaderText = "refer";
            refer.Name = "refer";
            refer.Visible = false;
            // 
            // lnklblRemove
            // 
            lnklblRemove.AutoSize = true;
            lnklblRemove.LinkColor = System.Drawing.Color.FromArgb(1, 111, 188);
            lnklblRemove.Location = new System.Drawing.Point(12, 396);
            lnklblRemove.Name = "lnklblRemove";
            lnklblRemove.Size = new System.Drawing.Size(47, 13);
            lnklblRemove.Text = "Remove";
            lnklblRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(lnklblRemove_LinkClicked);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.Location = new System.Drawing.Point(560, 396);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(60, 13);
            label7.Text = "Total :";
            // 
            // lblTotal
            // 
            lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblTotal.Location = new System.Drawing.Point(649, 396);
            lblTotal.Name = "lblTotal";
            lblTotal.Size = new System.Drawing.Size(131, 13);
            lblTotal.Text = "0";
            // 
            // lblNarration
            // 
            lblNarration.AutoSize = true;
            lblNarration.Location = new System.Drawing.Point(9, 425);
            lblNarration.Name = "lblNarration";
            lblNarration.Size = new System.Drawing.Size(60, 13);
            lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            txtNarration.Multiline = true;
            txtNarration.ScrollBars = ScrollBars.Vertical;
            txtNarration.Location = new System.Drawing.Point(105, 422);
            txtNarration.Name = "txtNarration";
            txtNarration.Size = new System.Drawing.Size(334, 50);
            txtNarration.TabIndex = 5;
            // 
            // cbxOptional
            // 
            cbxOptional.AutoSize = true;
            cbxOptional.UseVisualStyleBackColor = true;
            cbxOptional.Location = new System.Drawing.Point(460, 425);
            cbxOptional.Name = "cbxOptional";
            cbxOptional.Size = new System.Drawing.Size(70, 17);
            cbxOptional.TabIndex = 6;
            cbxOptional.Text = "Optional";
            // 
            // btnSave
            // 
            btnSave.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Margin = new Padding(1);
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Location = new System.Drawing.Point(317, 487);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(91, 23);
            btnSave.TabIndex = 7;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // panel3
            // 
            panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Margin = new Padding(1);
            panel3.Location = new System.Drawing.Point(317, 511);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(91, 15);
            // 
            // btnClear
            // 
            btnClear.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClear.FlatStyle = FlatStyle.Flat;
            btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClear.ForeColor = System.Drawing.Color.White;
            btnClear.Margin = new Padding(1);
            btnClear.UseVisualStyleBackColor = false;
            btnClear.Location = new System.Drawing.Point(410, 487);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(91, 23);
            btnClear.TabIndex = 8;
            btnClear.Text = "Clear";
            btnClear.Click += new EventHandler(btnClear_Click);
            // 
            // panel4
            // 
            panel4.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel4.BackgroundImageLayout = ImageLayout.Stretch;
            panel4.Margin = new Padding(1);
            panel4.Location = new System.Drawing.Point(410, 511);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(91, 15);
            // 
            // btnDelete
            // 
            btnDelete.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnDelete.ForeColor = System.Drawing.Color.White;
            btnDelete.Margin = new Padding(1);
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Location = new System.Drawing.Point(503, 487);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(91, 23);
            btnDelete.TabIndex = 9;
            btnDelete.Text = "Delete";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // panel5
            // 
            panel5.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel5.BackgroundImageLayout = ImageLayout.Stretch;
            panel5.Margin = new Padding(1);
            panel5.Location = new System.Drawing.Point(503, 511);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(91, 15);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnCancel.FlatStyle = FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Margin = new Padding(1);
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Location = new System.Drawing.Point(596, 487);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(91, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // panel6
            // 
            panel6.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.Margin = new Padding(1);
            panel6.Location = new System.Drawing.Point(596, 511);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(91, 15);
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.FromArgb(116, 128, 89);
            btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnClose.ForeColor = System.Drawing.Color.White;
            btnClose.Margin = new Padding(1);
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Location = new System.Drawing.Point(689, 487);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(91, 23);
            btnClose.TabIndex = 11;
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // panel7
            // 
            panel7.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel7.BackgroundImageLayout = ImageLayout.Stretch;
            panel7.Margin = new Padding(1);
            panel7.Location = new System.Drawing.Point(689, 511);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(91, 15);
            // 
            // OrderVoucher
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 566);
            Controls.Add(panel2);
            Controls.Add(panel8);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "OrderVoucher";
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += new FormClosingEventHandler(OrderVoucher_FormClosing);
            KeyDown += new KeyEventHandler(OrderVoucher_KeyDown);
            Load += new EventHandler(OrderVoucher_Load);
            InitializeOwnControls();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A form's own controls, added to panel2 before the form's layout (and its scaling) resumes.
        /// </summary>
        protected virtual void InitializeOwnControls()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel8;
        protected System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label label4;
        protected System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDueDate;
        private System.Windows.Forms.DateTimePicker dtpDueDate;
        protected dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
    }
}
