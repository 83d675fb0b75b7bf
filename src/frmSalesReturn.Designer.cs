using System;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmSalesReturn
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            panel8 = new Panel();
            panel2 = new Panel();
            label1 = new Label();
            txtVoucherNo = new TextBox();
            label4 = new Label();
            txtVoucherDate = new TextBox();
            dtpVoucherDate = new DateTimePicker();
            label11 = new Label();
            label2 = new Label();
            cmbCashOrParty = new MultiColumnComboBox();
            label9 = new Label();
            btnNewLedger = new Button();
            label10 = new Label();
            lblBalance = new Label();
            btnSearch = new Button();
            panel7 = new Panel();
            label5 = new Label();
            cmbInvoiceNo = new ComboBox();
            label6 = new Label();
            cmbPricingLevel = new ComboBox();
            label12 = new Label();
            cmbSalesMan = new MultiColumnComboBox();
            label3 = new Label();
            cmbCurrency = new ComboBox();
            label8 = new Label();
            lblTaxType = new Label();
            cmbTaxType = new ComboBox();
            label15 = new Label();
            cmbSalesAcc = new MultiColumnComboBox();
            label16 = new Label();
            dgvProduct = new dgv.DataGridViewEnter();
            lnklblRemove = new LinkLabel();
            dgvTax = new dgv.DataGridViewEnter();
            lblTaxTotal = new Label();
            lblTaxAmt = new Label();
            label25 = new Label();
            lblGrand = new Label();
            label13 = new Label();
            txtTransportation = new TextBox();
            label14 = new Label();
            txtLRNo = new TextBox();
            lblNarration = new Label();
            txtNarration = new TextBox();
            cbxPrint = new CheckBox();
            cbxOptional = new CheckBox();
            btnSave = new Button();
            panel1 = new Panel();
            btnClear = new Button();
            panel6 = new Panel();
            btnDelete = new Button();
            panel5 = new Panel();
            btnClose = new Button();
            panel3 = new Panel();
            batch = new DataGridViewTextBoxColumn();
            detailsId = new DataGridViewTextBoxColumn();
            orderDtlsId = new DataGridViewTextBoxColumn();
            refer = new DataGridViewTextBoxColumn();
            check = new DataGridViewTextBoxColumn();
            productCode = new DataGridViewComboBoxColumn();
            productName = new DataGridViewTextBoxColumn();
            godownOrBatch = new DataGridViewButtonColumn();
            quantity = new DataGridViewTextBoxColumn();
            freeQty = new DataGridViewTextBoxColumn();
            unitPerQty = new DataGridViewComboBoxColumn();
            rate = new DataGridViewTextBoxColumn();
            unitPerRate = new DataGridViewComboBoxColumn();
            gv = new DataGridViewTextBoxColumn();
            discountPer = new DataGridViewTextBoxColumn();
            discount = new DataGridViewTextBoxColumn();
            netValue = new DataGridViewTextBoxColumn();
            tax = new DataGridViewComboBoxColumn();
            taxType = new DataGridViewComboBoxColumn();
            taxAmt = new DataGridViewTextBoxColumn();
            amount = new DataGridViewTextBoxColumn();
            id = new DataGridViewTextBoxColumn();
            ledgerId = new DataGridViewTextBoxColumn();
            mode = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            taxName = new DataGridViewTextBoxColumn();
            amt = new DataGridViewTextBoxColumn();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvTax).BeginInit();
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
            panel2.Controls.Add(txtVoucherNo);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(txtVoucherDate);
            panel2.Controls.Add(dtpVoucherDate);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(cmbCashOrParty);
            panel2.Controls.Add(label9);
            panel2.Controls.Add(btnNewLedger);
            panel2.Controls.Add(label10);
            panel2.Controls.Add(lblBalance);
            panel2.Controls.Add(btnSearch);
            panel2.Controls.Add(panel7);
            panel2.Controls.Add(label5);
            panel2.Controls.Add(cmbInvoiceNo);
            panel2.Controls.Add(label6);
            panel2.Controls.Add(cmbPricingLevel);
            panel2.Controls.Add(label12);
            panel2.Controls.Add(cmbSalesMan);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cmbCurrency);
            panel2.Controls.Add(label8);
            panel2.Controls.Add(lblTaxType);
            panel2.Controls.Add(cmbTaxType);
            panel2.Controls.Add(label15);
            panel2.Controls.Add(cmbSalesAcc);
            panel2.Controls.Add(label16);
            panel2.Controls.Add(dgvProduct);
            panel2.Controls.Add(lnklblRemove);
            panel2.Controls.Add(dgvTax);
            panel2.Controls.Add(lblTaxTotal);
            panel2.Controls.Add(lblTaxAmt);
            panel2.Controls.Add(label25);
            panel2.Controls.Add(lblGrand);
            panel2.Controls.Add(label13);
            panel2.Controls.Add(txtTransportation);
            panel2.Controls.Add(label14);
            panel2.Controls.Add(txtLRNo);
            panel2.Controls.Add(lblNarration);
            panel2.Controls.Add(txtNarration);
            panel2.Controls.Add(cbxPrint);
            panel2.Controls.Add(cbxOptional);
            panel2.Controls.Add(btnSave);
            panel2.Controls.Add(panel1);
            panel2.Controls.Add(btnClear);
            panel2.Controls.Add(panel6);
            panel2.Controls.Add(btnDelete);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(btnClose);
            panel2.Controls.Add(panel3);
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.BackgroundImage = ValtaTra.Properties.Resources.bg;
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Dock = DockStyle.Fill;
            panel2.ForeColor = System.Drawing.Color.FromArgb(1, 111, 188);
            panel2.Padding = new Padding(15);
            panel2.Location = new System.Drawing.Point(0, 31);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(792, 610);
            panel2.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(60, 13);
            label1.Text = "Voucher No :";
            // 
            // txtVoucherNo
            // 
            txtVoucherNo.BackColor = System.Drawing.Color.WhiteSmoke;
            txtVoucherNo.ReadOnly = true;
            txtVoucherNo.TabStop = false;
            txtVoucherNo.Location = new System.Drawing.Point(105, 11);
            txtVoucherNo.Name = "txtVoucherNo";
            txtVoucherNo.Size = new System.Drawing.Size(188, 20);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(607, 14);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(60, 13);
            label4.Text = "Date :";
            // 
            // txtVoucherDate
            // 
            txtVoucherDate.Location = new System.Drawing.Point(649, 11);
            txtVoucherDate.Name = "txtVoucherDate";
            txtVoucherDate.Size = new System.Drawing.Size(109, 20);
            txtVoucherDate.TabIndex = 0;
            txtVoucherDate.Enter += new EventHandler(txtVoucherDate_Enter);
            txtVoucherDate.Leave += new EventHandler(txtVoucherDate_Leave);
            txtVoucherDate.KeyDown += new KeyEventHandler(txtVoucherDate_KeyDown);
            // 
            // dtpVoucherDate
            // 
            dtpVoucherDate.CustomFormat = "dd-MMM-yyyy";
            dtpVoucherDate.Format = DateTimePickerFormat.Custom;
            dtpVoucherDate.Location = new System.Drawing.Point(758, 11);
            dtpVoucherDate.Name = "dtpVoucherDate";
            dtpVoucherDate.Size = new System.Drawing.Size(22, 20);
            dtpVoucherDate.TabIndex = 15;
            dtpVoucherDate.CloseUp += new EventHandler(dtpDate_CloseUp);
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
            cmbCashOrParty.Leave += new EventHandler(cmbCashOrParty_Leave);
            cmbCashOrParty.SelectedValueChanged += new EventHandler(cmbCashOrParty_SelectedValueChanged);
            cmbCashOrParty.KeyDown += new KeyEventHandler(cmbCashOrParty_KeyDown);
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
            // btnNewLedger
            // 
            btnNewLedger.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnNewLedger.FlatAppearance.BorderSize = 0;
            btnNewLedger.FlatStyle = FlatStyle.Flat;
            btnNewLedger.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNewLedger.ForeColor = System.Drawing.Color.Black;
            btnNewLedger.TabStop = false;
            btnNewLedger.UseVisualStyleBackColor = false;
            btnNewLedger.Location = new System.Drawing.Point(313, 37);
            btnNewLedger.Name = "btnNewLedger";
            btnNewLedger.Size = new System.Drawing.Size(26, 21);
            btnNewLedger.TabIndex = 16;
            btnNewLedger.Text = "+";
            btnNewLedger.Click += new EventHandler(btnNewLedger_Click);
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.Location = new System.Drawing.Point(345, 40);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(60, 13);
            label10.Text = "Current Balance :";
            // 
            // lblBalance
            // 
            lblBalance.AutoEllipsis = true;
            lblBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblBalance.Location = new System.Drawing.Point(457, 40);
            lblBalance.Name = "lblBalance";
            lblBalance.Size = new System.Drawing.Size(123, 15);
            lblBalance.Text = "0";
            // 
            // btnSearch
            // 
            btnSearch.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnSearch.FlatAppearance.BorderSize = 0;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSearch.ForeColor = System.Drawing.Color.Black;
            btnSearch.TabStop = false;
            btnSearch.UseVisualStyleBackColor = false;
            btnSearch.Location = new System.Drawing.Point(699, 37);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(81, 23);
            btnSearch.TabIndex = 17;
            btnSearch.Text = "Search";
            btnSearch.Click += new EventHandler(btnSearch_Click);
            // 
            // panel7
            // 
            panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            panel7.BackgroundImageLayout = ImageLayout.Stretch;
            panel7.Location = new System.Drawing.Point(699, 61);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(81, 15);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(9, 67);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 13);
            label5.Text = "Invoice No :";
            // 
            // cmbInvoiceNo
            // 
            cmbInvoiceNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbInvoiceNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbInvoiceNo.FormattingEnabled = true;
            cmbInvoiceNo.Location = new System.Drawing.Point(105, 64);
            cmbInvoiceNo.Name = "cmbInvoiceNo";
            cmbInvoiceNo.Size = new System.Drawing.Size(190, 21);
            cmbInvoiceNo.TabIndex = 2;
            cmbInvoiceNo.KeyDown += new KeyEventHandler(cmbOrderorReceiptNo_KeyDown);
            cmbInvoiceNo.SelectedValueChanged += new EventHandler(cmbOrderorReceiptNo_SelectedValueChanged);
            cmbInvoiceNo.Leave += new EventHandler(cmbOrderorReceiptNo_Leave);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(560, 67);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(60, 13);
            label3.Text = "Currency :";
            // 
            // cmbCurrency
            // 
            cmbCurrency.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbCurrency.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbCurrency.FormattingEnabled = true;
            cmbCurrency.Location = new System.Drawing.Point(649, 64);
            cmbCurrency.Name = "cmbCurrency";
            cmbCurrency.Size = new System.Drawing.Size(131, 21);
            cmbCurrency.TabIndex = 4;
            cmbCurrency.Leave += new EventHandler(cmbCurrency_Leave);
            cmbCurrency.TextChanged += new EventHandler(cmbCurrency_TextChanged);
            cmbCurrency.SelectedValueChanged += new EventHandler(cmbCurrency_SelectedValueChanged);
            cmbCurrency.KeyDown += new KeyEventHandler(cmbCurrency_KeyDown);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.Red;
            label8.Location = new System.Drawing.Point(782, 67);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(60, 13);
            label8.Text = "*";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(9, 94);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(60, 13);
            label6.Text = "Pricing Level :";
            // 
            // cmbPricingLevel
            // 
            cmbPricingLevel.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbPricingLevel.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbPricingLevel.FormattingEnabled = true;
            cmbPricingLevel.Location = new System.Drawing.Point(105, 91);
            cmbPricingLevel.Name = "cmbPricingLevel";
            cmbPricingLevel.Size = new System.Drawing.Size(190, 21);
            cmbPricingLevel.TabIndex = 4;
            cmbPricingLevel.Enter += new EventHandler(cmbPricingLevel_Enter);
            cmbPricingLevel.Leave += new EventHandler(cmbPricingLevel_Leave);
            cmbPricingLevel.KeyDown += new KeyEventHandler(cmbPricingLevel_KeyDown);
            cmbPricingLevel.TextChanged += new EventHandler(cmbPricingLevel_TextChanged);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(310, 94);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(60, 13);
            label12.Text = "Sales Man :";
            // 
            // cmbSalesMan
            // 
            cmbSalesMan.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSalesMan.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSalesMan.FormattingEnabled = true;
            cmbSalesMan.BackColorEven = System.Drawing.Color.White;
            cmbSalesMan.BackColorOdd = System.Drawing.Color.White;
            cmbSalesMan.DrawMode = DrawMode.OwnerDrawVariable;
            cmbSalesMan.Location = new System.Drawing.Point(400, 91);
            cmbSalesMan.Name = "cmbSalesMan";
            cmbSalesMan.Size = new System.Drawing.Size(190, 21);
            cmbSalesMan.TabIndex = 5;
            cmbSalesMan.KeyDown += new KeyEventHandler(cmbSalesMan_KeyDown);
            cmbSalesMan.TextChanged += new EventHandler(cmbSalesMan_TextChanged);
            // 
            // lblTaxType
            // 
            lblTaxType.AutoSize = true;
            lblTaxType.Location = new System.Drawing.Point(9, 121);
            lblTaxType.Name = "lblTaxType";
            lblTaxType.Size = new System.Drawing.Size(60, 13);
            lblTaxType.Text = "Tax Type :";
            // 
            // cmbTaxType
            // 
            cmbTaxType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbTaxType.FormattingEnabled = true;
            cmbTaxType.Items.AddRange(new object[] {
                "NA",
                "Applicable to product",
                "Applicable to bill"});
            cmbTaxType.Location = new System.Drawing.Point(105, 118);
            cmbTaxType.Name = "cmbTaxType";
            cmbTaxType.Size = new System.Drawing.Size(190, 21);
            cmbTaxType.TabIndex = 5;
            cmbTaxType.SelectedIndexChanged += new EventHandler(cmbTaxType_SelectedIndexChanged);
            cmbTaxType.KeyDown += new KeyEventHandler(cmbTaxType_KeyDown);
            cmbTaxType.Leave += new EventHandler(cmbTaxType_Leave);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(310, 121);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(60, 13);
            label15.Text = "Sales A/c :";
            // 
            // cmbSalesAcc
            // 
            cmbSalesAcc.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSalesAcc.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSalesAcc.FormattingEnabled = true;
            cmbSalesAcc.BackColorEven = System.Drawing.Color.White;
            cmbSalesAcc.BackColorOdd = System.Drawing.Color.White;
            cmbSalesAcc.DrawMode = DrawMode.OwnerDrawVariable;
            cmbSalesAcc.DropDownWidth = 17;
            cmbSalesAcc.Location = new System.Drawing.Point(400, 118);
            cmbSalesAcc.Name = "cmbSalesAcc";
            cmbSalesAcc.Size = new System.Drawing.Size(190, 21);
            cmbSalesAcc.TabIndex = 6;
            cmbSalesAcc.KeyDown += new KeyEventHandler(cmbPurchaseAcc_KeyDown);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = System.Drawing.Color.Red;
            label16.Location = new System.Drawing.Point(592, 121);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(60, 13);
            label16.Text = "*";
            // 
            // dgvProduct
            // 
            dgvProduct.Columns.AddRange(new DataGridViewColumn[] {
                batch,
                detailsId,
                orderDtlsId,
                refer,
                check,
                productCode,
                productName,
                godownOrBatch,
                quantity,
                freeQty,
                unitPerQty,
                rate,
                unitPerRate,
                gv,
                discountPer,
                discount,
                netValue,
                tax,
                taxType,
                taxAmt,
                amount});
            dgvProduct.AllowUserToResizeRows = false;
            dgvProduct.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvProduct.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvProduct.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvProduct.MultiSelect = false;
            dgvProduct.RowHeadersVisible = false;
            dgvProduct.Location = new System.Drawing.Point(12, 145);
            dgvProduct.Name = "dgvProduct";
            dgvProduct.Size = new System.Drawing.Size(768, 250);
            dgvProduct.TabIndex = 8;
            dgvProduct.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvProduct_CellBeginEdit);
            dgvProduct.KeyDown += new KeyEventHandler(dgvProduct_KeyDown);
            dgvProduct.CellClick += new DataGridViewCellEventHandler(dgvProduct_CellClick);
            dgvProduct.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvProduct_RowsAdded);
            dgvProduct.CellEndEdit += new DataGridViewCellEventHandler(dgvProduct_CellEndEdit);
            dgvProduct.CellValueChanged += new DataGridViewCellEventHandler(dgvProduct_CellValueChanged);
            dgvProduct.Scroll += new ScrollEventHandler(dgvProduct_Scroll);
            dgvProduct.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvProduct_EditingControlShowing);
            // 
            // batch
            // 
            batch.HeaderText = "batch";
            batch.Name = "batch";
            batch.Visible = false;
            // 
            // detailsId
            // 
            detailsId.HeaderText = "detailsId";
            detailsId.Name = "detailsId";
            detailsId.Visible = false;
            // 
            // orderDtlsId
            // 
            orderDtlsId.HeaderText = "orderDtlsId";
            orderDtlsId.Name = "orderDtlsId";
            orderDtlsId.Visible = false;
            // 
            // refer
            // 
            refer.HeaderText = "refer";
            refer.Name = "refer";
            refer.Visible = false;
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
            // godownOrBatch
            // 
            godownOrBatch.HeaderText = "";
            godownOrBatch.Name = "godownOrBatch";
            godownOrBatch.Text = "Details";
            godownOrBatch.UseColumnTextForButtonValue = true;
            godownOrBatch.FillWeight = 70F;
            // 
            // quantity
            // 
            quantity.HeaderText = "Quantity";
            quantity.Name = "quantity";
            quantity.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            quantity.MaxInputLength = 5;
            quantity.FillWeight = 70F;
            // 
            // freeQty
            // 
            freeQty.HeaderText = "Free";
            freeQty.Name = "freeQty";
            freeQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            freeQty.MaxInputLength = 5;
            freeQty.FillWeight = 60F;
            // 
            // unitPerQty
            // 
            unitPerQty.HeaderText = "Unit/Qty";
            unitPerQty.Name = "unitPerQty";
            unitPerQty.FillWeight = 80F;
            // 
            // rate
            // 
            rate.HeaderText = "Rate";
            rate.Name = "rate";
            rate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            rate.MaxInputLength = 10;
            rate.FillWeight = 80F;
            // 
            // unitPerRate
            // 
            unitPerRate.HeaderText = "Unit/Rate";
            unitPerRate.Name = "unitPerRate";
            unitPerRate.FillWeight = 80F;
            // 
            // gv
            // 
            gv.HeaderText = "Gross Value";
            gv.Name = "gv";
            gv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gv.ReadOnly = true;
            gv.FillWeight = 90F;
            // 
            // discountPer
            // 
            discountPer.HeaderText = "Disc %";
            discountPer.Name = "discountPer";
            discountPer.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            discountPer.MaxInputLength = 5;
            discountPer.FillWeight = 60F;
            // 
            // discount
            // 
            discount.HeaderText = "Discount";
            discount.Name = "discount";
            discount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            discount.MaxInputLength = 10;
            discount.FillWeight = 70F;
            // 
            // netValue
            // 
            netValue.HeaderText = "Net Value";
            netValue.Name = "netValue";
            netValue.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            netValue.ReadOnly = true;
            netValue.FillWeight = 90F;
            // 
            // tax
            // 
            tax.HeaderText = "Tax";
            tax.Name = "tax";
            tax.FillWeight = 80F;
            // 
            // taxType
            // 
            taxType.HeaderText = "Tax Type";
            taxType.Name = "taxType";
            taxType.FillWeight = 80F;
            // 
            // taxAmt
            // 
            taxAmt.HeaderText = "Tax Amt";
            taxAmt.Name = "taxAmt";
            taxAmt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            taxAmt.ReadOnly = true;
            taxAmt.FillWeight = 70F;
            // 
            // amount
            // 
            amount.HeaderText = "Amount";
            amount.Name = "amount";
            amount.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amount.ReadOnly = true;
            amount.FillWeight = 90F;
            // 
            // lnklblRemove
            // 
            lnklblRemove.AutoSize = true;
            lnklblRemove.LinkColor = System.Drawing.Color.FromArgb(1, 111, 188);
            lnklblRemove.Location = new System.Drawing.Point(12, 400);
            lnklblRemove.Name = "lnklblRemove";
            lnklblRemove.Size = new System.Drawing.Size(47, 13);
            lnklblRemove.Text = "Remove";
            lnklblRemove.LinkClicked += new LinkLabelLinkClickedEventHandler(lnklblRemove_LinkClicked);
            // 
            // dgvTax
            // 
            dgvTax.Columns.AddRange(new DataGridViewColumn[] {
                id,
                ledgerId,
                mode,
                dataGridViewTextBoxColumn5,
                taxName,
                amt});
            dgvTax.AllowUserToResizeRows = false;
            dgvTax.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvTax.BackgroundColor = System.Drawing.Color.FromArgb(198, 202, 188);
            dgvTax.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvTax.MultiSelect = false;
            dgvTax.RowHeadersVisible = false;
            dgvTax.AllowUserToAddRows = false;
            dgvTax.AllowUserToDeleteRows = false;
            dgvTax.Location = new System.Drawing.Point(12, 420);
            dgvTax.Name = "dgvTax";
            dgvTax.Size = new System.Drawing.Size(300, 90);
            dgvTax.TabIndex = 20;
            dgvTax.CellValueChanged += new DataGridViewCellEventHandler(dgvTax_CellValueChanged);
            // 
            // id
            // 
            id.HeaderText = "id";
            id.Name = "id";
            id.Visible = false;
            // 
            // ledgerId
            // 
            ledgerId.HeaderText = "ledgerId";
            ledgerId.Name = "ledgerId";
            ledgerId.Visible = false;
            // 
            // mode
            // 
            mode.HeaderText = "mode";
            mode.Name = "mode";
            mode.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewTextBoxColumn5.HeaderText = "";
            dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            dataGridViewTextBoxColumn5.Visible = false;
            // 
            // taxName
            // 
            taxName.HeaderText = "Tax";
            taxName.Name = "taxName";
            taxName.ReadOnly = true;
            // 
            // amt
            // 
            amt.HeaderText = "Amount";
            amt.Name = "amt";
            amt.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amt.ReadOnly = true;
            // 
            // lblTaxTotal
            // 
            lblTaxTotal.AutoSize = true;
            lblTaxTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTaxTotal.Location = new System.Drawing.Point(560, 450);
            lblTaxTotal.Name = "lblTaxTotal";
            lblTaxTotal.Size = new System.Drawing.Size(60, 13);
            lblTaxTotal.Text = "Tax Amount :";
            // 
            // lblTaxAmt
            // 
            lblTaxAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTaxAmt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblTaxAmt.Location = new System.Drawing.Point(649, 450);
            lblTaxAmt.Name = "lblTaxAmt";
            lblTaxAmt.Size = new System.Drawing.Size(131, 13);
            lblTaxAmt.Text = "0";
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label25.Location = new System.Drawing.Point(560, 472);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(60, 13);
            label25.Text = "Grand Total :";
            // 
            // lblGrand
            // 
            lblGrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblGrand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblGrand.Location = new System.Drawing.Point(649, 472);
            lblGrand.Name = "lblGrand";
            lblGrand.Size = new System.Drawing.Size(131, 13);
            lblGrand.Text = "0";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(9, 520);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(60, 13);
            label13.Text = "Transportation company:";
            // 
            // txtTransportation
            // 
            txtTransportation.BackColor = System.Drawing.Color.White;
            txtTransportation.Location = new System.Drawing.Point(139, 517);
            txtTransportation.Name = "txtTransportation";
            txtTransportation.Size = new System.Drawing.Size(170, 20);
            txtTransportation.TabIndex = 11;
            txtTransportation.KeyDown += new KeyEventHandler(txtTransportation_KeyDown);
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(315, 520);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(60, 13);
            label14.Text = "LR No:";
            // 
            // txtLRNo
            // 
            txtLRNo.BackColor = System.Drawing.Color.White;
            txtLRNo.Location = new System.Drawing.Point(362, 517);
            txtLRNo.Name = "txtLRNo";
            txtLRNo.Size = new System.Drawing.Size(77, 20);
            txtLRNo.TabIndex = 12;
            txtLRNo.KeyDown += new KeyEventHandler(txtLRNo_KeyDown);
            // 
            // lblNarration
            // 
            lblNarration.AutoSize = true;
            lblNarration.Location = new System.Drawing.Point(9, 545);
            lblNarration.Name = "lblNarration";
            lblNarration.Size = new System.Drawing.Size(60, 13);
            lblNarration.Text = "Narration :";
            // 
            // txtNarration
            // 
            txtNarration.Multiline = true;
            txtNarration.ScrollBars = ScrollBars.Vertical;
            txtNarration.Location = new System.Drawing.Point(105, 542);
            txtNarration.Name = "txtNarration";
            txtNarration.Size = new System.Drawing.Size(334, 45);
            txtNarration.TabIndex = 13;
            txtNarration.Enter += new EventHandler(txtNarration_Enter);
            txtNarration.KeyDown += new KeyEventHandler(txtNarration_KeyDown);
            txtNarration.KeyPress += new KeyPressEventHandler(txtNarration_KeyPress);
            // 
            // cbxPrint
            // 
            cbxPrint.AutoSize = true;
            cbxPrint.UseVisualStyleBackColor = true;
            cbxPrint.Location = new System.Drawing.Point(460, 545);
            cbxPrint.Name = "cbxPrint";
            cbxPrint.Size = new System.Drawing.Size(100, 17);
            cbxPrint.TabIndex = 18;
            cbxPrint.Text = "Print after save";
            // 
            // cbxOptional
            // 
            cbxOptional.AutoSize = true;
            cbxOptional.UseVisualStyleBackColor = true;
            cbxOptional.Location = new System.Drawing.Point(600, 545);
            cbxOptional.Name = "cbxOptional";
            cbxOptional.Size = new System.Drawing.Size(70, 17);
            cbxOptional.TabIndex = 19;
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
            btnSave.Location = new System.Drawing.Point(410, 565);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(91, 23);
            btnSave.TabIndex = 14;
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnSave.KeyDown += new KeyEventHandler(btnSave_KeyDown);
            // 
            // panel1
            // 
            panel1.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Margin = new Padding(1);
            panel1.Location = new System.Drawing.Point(410, 589);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(91, 15);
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
            btnClear.Location = new System.Drawing.Point(503, 565);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(91, 23);
            btnClear.TabIndex = 21;
            btnClear.Text = "Clear";
            btnClear.Click += new EventHandler(btnClear_Click);
            btnClear.KeyDown += new KeyEventHandler(btnClear_KeyDown);
            // 
            // panel6
            // 
            panel6.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel6.BackgroundImageLayout = ImageLayout.Stretch;
            panel6.Margin = new Padding(1);
            panel6.Location = new System.Drawing.Point(503, 589);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(91, 15);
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
            btnDelete.Location = new System.Drawing.Point(596, 565);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(91, 23);
            btnDelete.TabIndex = 22;
            btnDelete.Text = "Delete";
            btnDelete.Click += new EventHandler(btnDelete_Click);
            btnDelete.KeyDown += new KeyEventHandler(btnDelete_KeyDown);
            // 
            // panel5
            // 
            panel5.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel5.BackgroundImageLayout = ImageLayout.Stretch;
            panel5.Margin = new Padding(1);
            panel5.Location = new System.Drawing.Point(596, 589);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(91, 15);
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
            btnClose.Location = new System.Drawing.Point(689, 565);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(91, 23);
            btnClose.TabIndex = 24;
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            btnClose.KeyDown += new KeyEventHandler(btnClose_KeyDown);
            // 
            // panel3
            // 
            panel3.BackgroundImage = ValtaTra.Properties.Resources.btn_bg;
            panel3.BackgroundImageLayout = ImageLayout.Stretch;
            panel3.Margin = new Padding(1);
            panel3.Location = new System.Drawing.Point(689, 589);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(91, 15);
            // 
            // frmSalesReturn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(792, 641);
            Controls.Add(panel8);
            Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmSalesReturn";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sales Return";
            FormClosing += new FormClosingEventHandler(frmPurchaseInvoice_FormClosing);
            KeyDown += new KeyEventHandler(frmPurchaseInvoice_KeyDown);
            Load += new EventHandler(frmPurchaseInvoice_Load);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvProduct).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvTax).EndInit();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtVoucherDate;
        private System.Windows.Forms.DateTimePicker dtpVoucherDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label2;
        private MultiColumnComboBox cmbCashOrParty;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnNewLedger;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbInvoiceNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbPricingLevel;
        private System.Windows.Forms.Label label12;
        private MultiColumnComboBox cmbSalesMan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.ComboBox cmbTaxType;
        private System.Windows.Forms.Label label15;
        private MultiColumnComboBox cmbSalesAcc;
        private System.Windows.Forms.Label label16;
        private dgv.DataGridViewEnter dgvProduct;
        private System.Windows.Forms.LinkLabel lnklblRemove;
        private dgv.DataGridViewEnter dgvTax;
        private System.Windows.Forms.Label lblTaxTotal;
        private System.Windows.Forms.Label lblTaxAmt;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblGrand;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtTransportation;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtLRNo;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.CheckBox cbxPrint;
        private System.Windows.Forms.CheckBox cbxOptional;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn batch;
        private System.Windows.Forms.DataGridViewTextBoxColumn detailsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDtlsId;
        private System.Windows.Forms.DataGridViewTextBoxColumn refer;
        private System.Windows.Forms.DataGridViewTextBoxColumn check;
        private System.Windows.Forms.DataGridViewComboBoxColumn productCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn productName;
        private System.Windows.Forms.DataGridViewButtonColumn godownOrBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn freeQty;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn rate;
        private System.Windows.Forms.DataGridViewComboBoxColumn unitPerRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn gv;
        private System.Windows.Forms.DataGridViewTextBoxColumn discountPer;
        private System.Windows.Forms.DataGridViewTextBoxColumn discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn netValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn tax;
        private System.Windows.Forms.DataGridViewComboBoxColumn taxType;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ledgerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn amt;
        private DataGridViewTextBoxEditingControl TextBoxControl;
    }
}
