namespace ValtaTra
{
    partial class frmProductCreation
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
            this.txtProductCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbBrand = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTax = new System.Windows.Forms.ComboBox();
            this.cmbTaxType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPurchaseRate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSalesRate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMrp = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtMinimumStock = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMaximumStock = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtReorderLevel = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtOpeningStock = new System.Windows.Forms.TextBox();
            this.cbxAllowBatch = new System.Windows.Forms.CheckBox();
            this.cbxActive = new System.Windows.Forms.CheckBox();
            this.cbxShowReminder = new System.Windows.Forms.CheckBox();
            this.cbxMultipleUnit = new System.Windows.Forms.CheckBox();
            this.dgvUnit = new System.Windows.Forms.DataGridView();
            this.unitColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.conversionRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPriceList = new System.Windows.Forms.Button();
            this.pnlbtnPriceList = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlbtnSave = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.pnlbtnClear = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlbtnDelete = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlbtnClose = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbSearchGroup = new System.Windows.Forms.ComboBox();
            this.dgvRegister = new System.Windows.Forms.DataGridView();
            this.productCodeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(735, 31);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtProductCode);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtProductName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cmbGroup);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.cmbBrand);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.cmbUnit);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.cmbTax);
            this.panel2.Controls.Add(this.cmbTaxType);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtNarration);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txtPurchaseRate);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.txtSalesRate);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtMrp);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtMinimumStock);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.txtMaximumStock);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtReorderLevel);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtOpeningStock);
            this.panel2.Controls.Add(this.cbxAllowBatch);
            this.panel2.Controls.Add(this.cbxActive);
            this.panel2.Controls.Add(this.cbxShowReminder);
            this.panel2.Controls.Add(this.cbxMultipleUnit);
            this.panel2.Controls.Add(this.dgvUnit);
            this.panel2.Controls.Add(this.btnPriceList);
            this.panel2.Controls.Add(this.pnlbtnPriceList);
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.pnlbtnSave);
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.pnlbtnClear);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Controls.Add(this.pnlbtnDelete);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.pnlbtnClose);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtSearch);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.cmbSearchGroup);
            this.panel2.Controls.Add(this.dgvRegister);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(735, 597);
            this.panel2.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Product Code :";
            // 
            // txtProductCode
            // 
            this.txtProductCode.Location = new System.Drawing.Point(120, 12);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(250, 20);
            this.txtProductCode.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Product Name :";
            // 
            // txtProductName
            // 
            this.txtProductName.Location = new System.Drawing.Point(120, 39);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(250, 20);
            this.txtProductName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Group :";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Location = new System.Drawing.Point(120, 66);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(250, 21);
            this.cmbGroup.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Brand :";
            // 
            // cmbBrand
            // 
            this.cmbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBrand.Location = new System.Drawing.Point(120, 93);
            this.cmbBrand.Name = "cmbBrand";
            this.cmbBrand.Size = new System.Drawing.Size(250, 21);
            this.cmbBrand.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Unit :";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(120, 120);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(250, 21);
            this.cmbUnit.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tax :";
            // 
            // cmbTax
            // 
            this.cmbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTax.Location = new System.Drawing.Point(120, 147);
            this.cmbTax.Name = "cmbTax";
            this.cmbTax.Size = new System.Drawing.Size(160, 21);
            this.cmbTax.TabIndex = 12;
            // 
            // cmbTaxType
            // 
            this.cmbTaxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxType.Location = new System.Drawing.Point(285, 147);
            this.cmbTaxType.Name = "cmbTaxType";
            this.cmbTaxType.Size = new System.Drawing.Size(85, 21);
            this.cmbTaxType.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Narration :";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(120, 174);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(250, 40);
            this.txtNarration.TabIndex = 15;
            this.txtNarration.Multiline = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(400, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Purchase Rate :";
            // 
            // txtPurchaseRate
            // 
            this.txtPurchaseRate.Location = new System.Drawing.Point(510, 12);
            this.txtPurchaseRate.Name = "txtPurchaseRate";
            this.txtPurchaseRate.Size = new System.Drawing.Size(200, 20);
            this.txtPurchaseRate.TabIndex = 17;
            this.txtPurchaseRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(400, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Sales Rate :";
            // 
            // txtSalesRate
            // 
            this.txtSalesRate.Location = new System.Drawing.Point(510, 39);
            this.txtSalesRate.Name = "txtSalesRate";
            this.txtSalesRate.Size = new System.Drawing.Size(200, 20);
            this.txtSalesRate.TabIndex = 19;
            this.txtSalesRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(400, 69);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "MRP :";
            // 
            // txtMrp
            // 
            this.txtMrp.Location = new System.Drawing.Point(510, 66);
            this.txtMrp.Name = "txtMrp";
            this.txtMrp.Size = new System.Drawing.Size(200, 20);
            this.txtMrp.TabIndex = 21;
            this.txtMrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(400, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Minimum Stock :";
            // 
            // txtMinimumStock
            // 
            this.txtMinimumStock.Location = new System.Drawing.Point(510, 93);
            this.txtMinimumStock.Name = "txtMinimumStock";
            this.txtMinimumStock.Size = new System.Drawing.Size(200, 20);
            this.txtMinimumStock.TabIndex = 23;
            this.txtMinimumStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(400, 123);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Maximum Stock :";
            // 
            // txtMaximumStock
            // 
            this.txtMaximumStock.Location = new System.Drawing.Point(510, 120);
            this.txtMaximumStock.Name = "txtMaximumStock";
            this.txtMaximumStock.Size = new System.Drawing.Size(200, 20);
            this.txtMaximumStock.TabIndex = 25;
            this.txtMaximumStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(400, 150);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 26;
            this.label13.Text = "Reorder Level :";
            // 
            // txtReorderLevel
            // 
            this.txtReorderLevel.Location = new System.Drawing.Point(510, 147);
            this.txtReorderLevel.Name = "txtReorderLevel";
            this.txtReorderLevel.Size = new System.Drawing.Size(200, 20);
            this.txtReorderLevel.TabIndex = 27;
            this.txtReorderLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(400, 177);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 13);
            this.label14.TabIndex = 28;
            this.label14.Text = "Opening Stock :";
            // 
            // txtOpeningStock
            // 
            this.txtOpeningStock.Location = new System.Drawing.Point(510, 174);
            this.txtOpeningStock.Name = "txtOpeningStock";
            this.txtOpeningStock.Size = new System.Drawing.Size(200, 20);
            this.txtOpeningStock.TabIndex = 29;
            this.txtOpeningStock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDecimal_KeyPress);
            // 
            // cbxAllowBatch
            // 
            this.cbxAllowBatch.Location = new System.Drawing.Point(400, 203);
            this.cbxAllowBatch.Name = "cbxAllowBatch";
            this.cbxAllowBatch.Size = new System.Drawing.Size(100, 17);
            this.cbxAllowBatch.TabIndex = 30;
            this.cbxAllowBatch.Text = "Allow Batch";
            // 
            // cbxActive
            // 
            this.cbxActive.Location = new System.Drawing.Point(505, 203);
            this.cbxActive.Name = "cbxActive";
            this.cbxActive.Size = new System.Drawing.Size(70, 17);
            this.cbxActive.TabIndex = 31;
            this.cbxActive.Text = "Active";
            // 
            // cbxShowReminder
            // 
            this.cbxShowReminder.Location = new System.Drawing.Point(580, 203);
            this.cbxShowReminder.Name = "cbxShowReminder";
            this.cbxShowReminder.Size = new System.Drawing.Size(100, 17);
            this.cbxShowReminder.TabIndex = 32;
            this.cbxShowReminder.Text = "Reminder";
            // 
            // cbxMultipleUnit
            // 
            this.cbxMultipleUnit.Location = new System.Drawing.Point(12, 224);
            this.cbxMultipleUnit.Name = "cbxMultipleUnit";
            this.cbxMultipleUnit.Size = new System.Drawing.Size(110, 17);
            this.cbxMultipleUnit.TabIndex = 33;
            this.cbxMultipleUnit.Text = "Multiple Unit";
            this.cbxMultipleUnit.CheckedChanged += new System.EventHandler(this.cbxMultipleUnit_CheckedChanged);
            // 
            // dgvUnit
            // 
            this.dgvUnit.AllowUserToAddRows = true;
            this.dgvUnit.AllowUserToDeleteRows = false;
            this.dgvUnit.BackgroundColor = System.Drawing.Color.White;
            this.dgvUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnit.RowHeadersVisible = false;
            this.dgvUnit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unitColumn,
            this.conversionRate});
            this.dgvUnit.Location = new System.Drawing.Point(120, 224);
            this.dgvUnit.Name = "dgvUnit";
            this.dgvUnit.Size = new System.Drawing.Size(250, 75);
            this.dgvUnit.TabIndex = 34;
            this.dgvUnit.AutoGenerateColumns = false;
            this.dgvUnit.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvUnit_DataError);
            // 
            // unitColumn
            // 
            this.unitColumn.HeaderText = "Unit";
            this.unitColumn.Name = "unitColumn";
            // 
            // conversionRate
            // 
            this.conversionRate.HeaderText = "Units of base";
            this.conversionRate.Name = "conversionRate";
            // 
            // btnPriceList
            // 
            this.btnPriceList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnPriceList.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnPriceList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPriceList.ForeColor = System.Drawing.Color.White;
            this.btnPriceList.UseVisualStyleBackColor = false;
            this.btnPriceList.Location = new System.Drawing.Point(12, 310);
            this.btnPriceList.Name = "btnPriceList";
            this.btnPriceList.Size = new System.Drawing.Size(91, 23);
            this.btnPriceList.TabIndex = 35;
            this.btnPriceList.Text = "Price List";
            this.btnPriceList.Click += new System.EventHandler(this.btnPriceList_Click);
            // 
            // pnlbtnPriceList
            // 
            this.pnlbtnPriceList.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnPriceList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnPriceList.Location = new System.Drawing.Point(12, 334);
            this.pnlbtnPriceList.Name = "pnlbtnPriceList";
            this.pnlbtnPriceList.Size = new System.Drawing.Size(91, 15);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Location = new System.Drawing.Point(330, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(91, 23);
            this.btnSave.TabIndex = 36;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlbtnSave
            // 
            this.pnlbtnSave.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnSave.Location = new System.Drawing.Point(330, 334);
            this.pnlbtnSave.Name = "pnlbtnSave";
            this.pnlbtnSave.Size = new System.Drawing.Size(91, 15);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.Color.White;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Location = new System.Drawing.Point(425, 310);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(91, 23);
            this.btnClear.TabIndex = 37;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pnlbtnClear
            // 
            this.pnlbtnClear.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnClear.Location = new System.Drawing.Point(425, 334);
            this.pnlbtnClear.Name = "pnlbtnClear";
            this.pnlbtnClear.Size = new System.Drawing.Size(91, 15);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Location = new System.Drawing.Point(520, 310);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(91, 23);
            this.btnDelete.TabIndex = 38;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlbtnDelete
            // 
            this.pnlbtnDelete.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnDelete.Location = new System.Drawing.Point(520, 334);
            this.pnlbtnDelete.Name = "pnlbtnDelete";
            this.pnlbtnDelete.Size = new System.Drawing.Size(91, 15);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Location = new System.Drawing.Point(615, 310);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(91, 23);
            this.btnClose.TabIndex = 39;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlbtnClose
            // 
            this.pnlbtnClose.BackgroundImage = global::ValtaTra.Properties.Resources.btn_bg;
            this.pnlbtnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlbtnClose.Location = new System.Drawing.Point(615, 334);
            this.pnlbtnClose.Name = "pnlbtnClose";
            this.pnlbtnClose.Size = new System.Drawing.Size(91, 15);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 360);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Search :";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(120, 357);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 20);
            this.txtSearch.TabIndex = 41;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(340, 360);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 13);
            this.label16.TabIndex = 42;
            this.label16.Text = "Group :";
            // 
            // cmbSearchGroup
            // 
            this.cmbSearchGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchGroup.Location = new System.Drawing.Point(400, 357);
            this.cmbSearchGroup.Name = "cmbSearchGroup";
            this.cmbSearchGroup.Size = new System.Drawing.Size(200, 21);
            this.cmbSearchGroup.TabIndex = 43;
            this.cmbSearchGroup.SelectedIndexChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // dgvRegister
            // 
            this.dgvRegister.AllowUserToAddRows = false;
            this.dgvRegister.AllowUserToDeleteRows = false;
            this.dgvRegister.BackgroundColor = System.Drawing.Color.White;
            this.dgvRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRegister.RowHeadersVisible = false;
            this.dgvRegister.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRegister.ReadOnly = true;
            this.dgvRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.productCodeCol,
            this.productNameCol,
            this.groupNameCol});
            this.dgvRegister.Location = new System.Drawing.Point(12, 385);
            this.dgvRegister.Name = "dgvRegister";
            this.dgvRegister.Size = new System.Drawing.Size(710, 200);
            this.dgvRegister.TabIndex = 44;
            this.dgvRegister.AutoGenerateColumns = false;
            this.dgvRegister.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRegister_CellDoubleClick);
            // 
            // productCodeCol
            // 
            this.productCodeCol.DataPropertyName = "productCode";
            this.productCodeCol.HeaderText = "Product Code";
            this.productCodeCol.Name = "productCodeCol";
            // 
            // productNameCol
            // 
            this.productNameCol.DataPropertyName = "productName";
            this.productNameCol.HeaderText = "Product Name";
            this.productNameCol.Name = "productNameCol";
            // 
            // groupNameCol
            // 
            this.groupNameCol.DataPropertyName = "groupName";
            this.groupNameCol.HeaderText = "Group";
            this.groupNameCol.Name = "groupNameCol";
            // 
            // frmProductCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 628);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProductCreation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product Creation";
            this.Load += new System.EventHandler(this.frmProductCreation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProductCreation_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductCreation_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegister)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProductCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProductName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbBrand;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbTax;
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPurchaseRate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSalesRate;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMrp;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtMinimumStock;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtMaximumStock;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtReorderLevel;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtOpeningStock;
        private System.Windows.Forms.CheckBox cbxAllowBatch;
        private System.Windows.Forms.CheckBox cbxActive;
        private System.Windows.Forms.CheckBox cbxShowReminder;
        private System.Windows.Forms.CheckBox cbxMultipleUnit;
        private System.Windows.Forms.DataGridView dgvUnit;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn conversionRate;
        private System.Windows.Forms.Button btnPriceList;
        private System.Windows.Forms.Panel pnlbtnPriceList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlbtnSave;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel pnlbtnClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnlbtnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlbtnClose;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbSearchGroup;
        private System.Windows.Forms.DataGridView dgvRegister;
        private System.Windows.Forms.DataGridViewTextBoxColumn productCodeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupNameCol;
    }
}

