using static ValtaTra.dgv;
using System;
namespace ValtaTra
{
    partial class rptCashFlow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOutFlowtotal = new System.Windows.Forms.Label();
            this.lblInflowtotal = new System.Windows.Forms.Label();
            this.lblOutFlow = new System.Windows.Forms.Label();
            this.lblInflow = new System.Windows.Forms.Label();
            this.dgvOutFlow = new dgv.DataGridViewEnter();
            this.dgvInFlow = new dgv.DataGridViewEnter();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtnVeryDetailed = new System.Windows.Forms.RadioButton();
            this.rbtnSummery = new System.Windows.Forms.RadioButton();
            this.rbtnContensed = new System.Windows.Forms.RadioButton();
            this.rbtnDetailed = new System.Windows.Forms.RadioButton();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblAdress = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.cmbExport = new System.Windows.Forms.ComboBox();
            this.lblBranch = new System.Windows.Forms.Label();
            this.cmbBranch = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.txtToDate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.dtoFromDate = new System.Windows.Forms.DateTimePicker();
            this.txtFromDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblHeading = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.bwrk1 = new System.ComponentModel.BackgroundWorker();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInFlow)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(800, 600);
            this.panel2.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblOutFlowtotal);
            this.panel1.Controls.Add(this.lblInflowtotal);
            this.panel1.Controls.Add(this.lblOutFlow);
            this.panel1.Controls.Add(this.lblInflow);
            this.panel1.Controls.Add(this.dgvOutFlow);
            this.panel1.Controls.Add(this.dgvInFlow);
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.lblAdress);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.cmbExport);
            this.panel1.Controls.Add(this.lblBranch);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.dtpToDate);
            this.panel1.Controls.Add(this.txtToDate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dgvReport);
            this.panel1.Controls.Add(this.dtoFromDate);
            this.panel1.Controls.Add(this.txtFromDate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // lblOutFlowtotal
            // 
            this.lblOutFlowtotal.AutoEllipsis = true;
            this.lblOutFlowtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutFlowtotal.Location = new System.Drawing.Point(641, 528);
            this.lblOutFlowtotal.Name = "lblOutFlowtotal";
            this.lblOutFlowtotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblOutFlowtotal.Size = new System.Drawing.Size(144, 13);
            this.lblOutFlowtotal.TabIndex = 136;
            this.lblOutFlowtotal.Text = "0.00";
            // 
            // lblInflowtotal
            // 
            this.lblInflowtotal.AutoEllipsis = true;
            this.lblInflowtotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInflowtotal.Location = new System.Drawing.Point(251, 528);
            this.lblInflowtotal.Name = "lblInflowtotal";
            this.lblInflowtotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblInflowtotal.Size = new System.Drawing.Size(144, 13);
            this.lblInflowtotal.TabIndex = 135;
            this.lblInflowtotal.Text = "0.00";
            // 
            // lblOutFlow
            // 
            this.lblOutFlow.BackColor = System.Drawing.Color.Transparent;
            this.lblOutFlow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutFlow.ForeColor = System.Drawing.Color.Black;
            this.lblOutFlow.Location = new System.Drawing.Point(397, 168);
            this.lblOutFlow.Name = "lblOutFlow";
            this.lblOutFlow.Size = new System.Drawing.Size(388, 18);
            this.lblOutFlow.TabIndex = 122;
            this.lblOutFlow.Text = "Outflow";
            this.lblOutFlow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblInflow
            // 
            this.lblInflow.BackColor = System.Drawing.Color.Transparent;
            this.lblInflow.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInflow.ForeColor = System.Drawing.Color.Black;
            this.lblInflow.Location = new System.Drawing.Point(9, 168);
            this.lblInflow.Name = "lblInflow";
            this.lblInflow.Size = new System.Drawing.Size(388, 18);
            this.lblInflow.TabIndex = 121;
            this.lblInflow.Text = "Inflow";
            this.lblInflow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dgvOutFlow
            // 
            this.dgvOutFlow.AllowUserToAddRows = false;
            this.dgvOutFlow.AllowUserToDeleteRows = false;
            this.dgvOutFlow.AllowUserToResizeColumns = false;
            this.dgvOutFlow.AllowUserToResizeRows = false;
            this.dgvOutFlow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOutFlow.BackgroundColor = System.Drawing.Color.White;
            this.dgvOutFlow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOutFlow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOutFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOutFlow.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOutFlow.EnableHeadersVisualStyles = false;
            this.dgvOutFlow.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOutFlow.Location = new System.Drawing.Point(397, 191);
            this.dgvOutFlow.MultiSelect = false;
            this.dgvOutFlow.Name = "dgvOutFlow";
            this.dgvOutFlow.ReadOnly = true;
            this.dgvOutFlow.RowHeadersVisible = false;
            this.dgvOutFlow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvOutFlow.Size = new System.Drawing.Size(388, 334);
            this.dgvOutFlow.TabIndex = 120;
            this.dgvOutFlow.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInFlow_CellDoubleClick);
            // 
            // dgvInFlow
            // 
            this.dgvInFlow.AllowUserToAddRows = false;
            this.dgvInFlow.AllowUserToDeleteRows = false;
            this.dgvInFlow.AllowUserToResizeColumns = false;
            this.dgvInFlow.AllowUserToResizeRows = false;
            this.dgvInFlow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInFlow.BackgroundColor = System.Drawing.Color.White;
            this.dgvInFlow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvInFlow.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvInFlow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvInFlow.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvInFlow.EnableHeadersVisualStyles = false;
            this.dgvInFlow.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvInFlow.Location = new System.Drawing.Point(9, 191);
            this.dgvInFlow.MultiSelect = false;
            this.dgvInFlow.Name = "dgvInFlow";
            this.dgvInFlow.ReadOnly = true;
            this.dgvInFlow.RowHeadersVisible = false;
            this.dgvInFlow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvInFlow.Size = new System.Drawing.Size(388, 334);
            this.dgvInFlow.TabIndex = 119;
            this.dgvInFlow.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInFlow_CellDoubleClick);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new System.Drawing.Point(475, 561);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(51, 21);
            this.cmbCurrency.TabIndex = 118;
            this.cmbCurrency.SelectedValueChanged += new System.EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCurrency_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(414, 569);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "Currency :";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rbtnVeryDetailed);
            this.groupBox1.Controls.Add(this.rbtnSummery);
            this.groupBox1.Controls.Add(this.rbtnContensed);
            this.groupBox1.Controls.Add(this.rbtnDetailed);
            this.groupBox1.Location = new System.Drawing.Point(318, 112);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(370, 42);
            this.groupBox1.TabIndex = 114;
            this.groupBox1.TabStop = false;
            // 
            // rbtnVeryDetailed
            // 
            this.rbtnVeryDetailed.AutoSize = true;
            this.rbtnVeryDetailed.BackColor = System.Drawing.Color.Transparent;
            this.rbtnVeryDetailed.Location = new System.Drawing.Point(276, 14);
            this.rbtnVeryDetailed.Name = "rbtnVeryDetailed";
            this.rbtnVeryDetailed.Size = new System.Drawing.Size(88, 17);
            this.rbtnVeryDetailed.TabIndex = 32;
            this.rbtnVeryDetailed.TabStop = true;
            this.rbtnVeryDetailed.Text = "Very Detailed";
            this.rbtnVeryDetailed.UseVisualStyleBackColor = false;
            this.rbtnVeryDetailed.CheckedChanged += new System.EventHandler(this.rbtnContensed_CheckedChanged);
            // 
            // rbtnSummery
            // 
            this.rbtnSummery.AutoSize = true;
            this.rbtnSummery.BackColor = System.Drawing.Color.Transparent;
            this.rbtnSummery.Location = new System.Drawing.Point(6, 16);
            this.rbtnSummery.Name = "rbtnSummery";
            this.rbtnSummery.Size = new System.Drawing.Size(68, 17);
            this.rbtnSummery.TabIndex = 29;
            this.rbtnSummery.TabStop = true;
            this.rbtnSummery.Text = "Summery";
            this.rbtnSummery.UseVisualStyleBackColor = false;
            this.rbtnSummery.CheckedChanged += new System.EventHandler(this.rbtnSummery_CheckedChanged);
            // 
            // rbtnContensed
            // 
            this.rbtnContensed.AutoSize = true;
            this.rbtnContensed.BackColor = System.Drawing.Color.Transparent;
            this.rbtnContensed.Location = new System.Drawing.Point(99, 15);
            this.rbtnContensed.Name = "rbtnContensed";
            this.rbtnContensed.Size = new System.Drawing.Size(79, 17);
            this.rbtnContensed.TabIndex = 30;
            this.rbtnContensed.TabStop = true;
            this.rbtnContensed.Text = "Condensed";
            this.rbtnContensed.UseVisualStyleBackColor = false;
            this.rbtnContensed.CheckedChanged += new System.EventHandler(this.rbtnContensed_CheckedChanged);
            this.rbtnContensed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtnContensed_KeyDown);
            // 
            // rbtnDetailed
            // 
            this.rbtnDetailed.AutoSize = true;
            this.rbtnDetailed.BackColor = System.Drawing.Color.Transparent;
            this.rbtnDetailed.Location = new System.Drawing.Point(194, 15);
            this.rbtnDetailed.Name = "rbtnDetailed";
            this.rbtnDetailed.Size = new System.Drawing.Size(64, 17);
            this.rbtnDetailed.TabIndex = 31;
            this.rbtnDetailed.TabStop = true;
            this.rbtnDetailed.Text = "Detailed";
            this.rbtnDetailed.UseVisualStyleBackColor = false;
            this.rbtnDetailed.CheckedChanged += new System.EventHandler(this.rbtnContensed_CheckedChanged);
            this.rbtnDetailed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rbtnDetailed_KeyDown);
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = System.Drawing.Color.Black;
            this.lblPhone.Location = new System.Drawing.Point(3, 88);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(788, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 000 0000000";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = System.Drawing.Color.Transparent;
            this.lblAdress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = System.Drawing.Color.Black;
            this.lblAdress.Location = new System.Drawing.Point(3, 66);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new System.Drawing.Size(788, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Sample Street ,Sample Town";
            this.lblAdress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(3, 37);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(788, 30);
            this.lblName.TabIndex = 111;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = System.Drawing.Color.Black;
            this.btnGo.Location = new System.Drawing.Point(725, 559);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(60, 23);
            this.btnGo.TabIndex = 110;
            this.btnGo.TabStop = false;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "Print",
            "Export to Excel",
            "Export to Html"});
            this.cmbExport.Location = new System.Drawing.Point(608, 561);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new System.Drawing.Size(111, 21);
            this.cmbExport.TabIndex = 109;
            this.cmbExport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(6, 569);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new System.Drawing.Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new System.Drawing.Point(59, 561);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new System.Drawing.Size(341, 21);
            this.cmbBranch.TabIndex = 43;
            this.cmbBranch.SelectedIndexChanged += new System.EventHandler(this.rbtnContensed_CheckedChanged);
            this.cmbBranch.SelectedValueChanged += new System.EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Location = new System.Drawing.Point(704, 142);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(704, 118);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 40;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(285, 126);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(22, 20);
            this.dtpToDate.TabIndex = 15;
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            this.dtpToDate.CloseUp += new System.EventHandler(this.dtpToDate_CloseUp);
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(201, 126);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(106, 20);
            this.txtToDate.TabIndex = 14;
            this.txtToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToDate_KeyDown);
            this.txtToDate.Leave += new System.EventHandler(this.txtToDate_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(169, 133);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "To :";
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeColumns = false;
            this.dgvReport.AllowUserToResizeRows = false;
            this.dgvReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReport.BackgroundColor = System.Drawing.Color.White;
            this.dgvReport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvReport.Location = new System.Drawing.Point(9, 191);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReport.Size = new System.Drawing.Size(776, 334);
            this.dgvReport.TabIndex = 12;
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellClick);
            // 
            // dtoFromDate
            // 
            this.dtoFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtoFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtoFromDate.Location = new System.Drawing.Point(135, 127);
            this.dtoFromDate.Name = "dtoFromDate";
            this.dtoFromDate.Size = new System.Drawing.Size(22, 20);
            this.dtoFromDate.TabIndex = 11;
            this.dtoFromDate.CloseUp += new System.EventHandler(this.dtoFromDate_CloseUp);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(51, 127);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(106, 20);
            this.txtFromDate.TabIndex = 10;
            this.txtFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromDate_KeyDown);
            this.txtFromDate.Leave += new System.EventHandler(this.txtFromDate_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "From :";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel3.Controls.Add(this.lblHeading);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Black;
            this.lblHeading.Location = new System.Drawing.Point(5, 1);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(120, 23);
            this.lblHeading.TabIndex = 114;
            this.lblHeading.Text = "Cash Flow";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::ValtaTra.Properties.Resources.close_1;
            this.btnClose.Location = new System.Drawing.Point(760, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(34, 28);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // bwrk1
            // 
            this.bwrk1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // rptCashFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptCashFlow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cash Flow";
            this.Load += new System.EventHandler(this.rptProfitAndLoss_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rptProfitAndLoss_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rptProfitAndLoss_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInFlow)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtoFromDate;
        private System.Windows.Forms.TextBox txtFromDate;
        private DataGridViewEnter dgvReport;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.TextBox txtToDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ComboBox cmbBranch;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.ComboBox cmbExport;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblAdress;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtnContensed;
        private System.Windows.Forms.RadioButton rbtnDetailed;
        private System.ComponentModel.BackgroundWorker bwrk1;
        private System.Windows.Forms.ComboBox cmbCurrency;
        private System.Windows.Forms.Label label2;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.RadioButton rbtnSummery;
        private DataGridViewEnter dgvInFlow;
        private System.Windows.Forms.Label lblOutFlow;
        private System.Windows.Forms.Label lblInflow;
        private DataGridViewEnter dgvOutFlow;
        private System.Windows.Forms.Label lblOutFlowtotal;
        private System.Windows.Forms.Label lblInflowtotal;
        private System.Windows.Forms.RadioButton rbtnVeryDetailed;
        private DataGridViewPrinter MyDataGridViewPrinter;
    }
}
