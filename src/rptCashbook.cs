/*
 * A Windows Forms report that lists account groups with their credit and debit sums for a date
 * range, branch and currency, in either cash-book or bank-book mode. The mode is set by
 * CallFromMDI before the form loads. Load sets the titles and lets ReportCommonFunctions fill the
 * company labels and branch list. It then limits both date pickers to the PublicVariables period,
 * clears isFormLoad and calls FillGrid. Closing a date picker, leaving a date box, changing branch
 * or currency, or pressing Refresh all call FillGrid again, which does nothing while isFormLoad is
 * true. Double-clicking a row opens a details form for that group, and ExportOrPrint sends the
 * grid to print preview, Excel or Html according to strFormat.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace ValtaTra
{
    class rptCashbook : CallerForm
    {
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private PictureBox btnClose;
        private Label label4;
        private DateTimePicker dtoFromDate;
        private TextBox txtFromDate;
        private dgv.DataGridViewEnter dgvReport;
        private DateTimePicker dtpToDate;
        private TextBox txtToDate;
        private Label label1;
        private Panel panel7;
        private Button btnSearch;
        private ComboBox cmbBranch;
        private Label lblBranch;
        private Button btnGo;
        private ComboBox cmbExport;
        private Label lblPhone;
        private Label lblAdress;
        private Label lblName;
        private Label lblHead;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Progress form that bwrk1_RunWorkerCompleted closes once the background export or print
        /// has finished, if it is still visible.
        /// </summary>
        private frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Guard read by FillGrid: true during Load while the branch and currency lists are being
        /// filled, so that their change events do not run queries with half-set inputs, and set
        /// true again on FormClosing.
        /// </summary>
        private bool isFormLoad = false;
        /// <summary>
        /// Compared with the exact item texts of cmbExport ("Print", "Export to Excel", "Export to
        /// Html") in ExportOrPrint; any other value, including this initial empty string, makes
        /// ExportOrPrint do nothing.
        /// </summary>
        private string strFormat = "";

        /// <summary>
        /// Defaults to false, so the form runs in bank-book mode unless CallFromMDI(true) is called
        /// before Load; it chooses the titles, the group argument of the query and the export and
        /// print names.
        /// </summary>
        private bool isCashBook = false;
        private System.ComponentModel.BackgroundWorker bwrk1;
        private DataGridViewTextBoxColumn groupId;
        private DataGridViewTextBoxColumn groupName;
        private DataGridViewTextBoxColumn Credit;
        private DataGridViewTextBoxColumn Debit;
        private ComboBox cmbCurrency;
        private Label label2;
        private System.Drawing.Printing.PrintDocument printDoc;
        private Label lblCreditTotal;
        private Label lblDebitTotal;
        /// <summary>
        /// Built by SetupThePrinting and used page by page in printDoc_PrintPage, so it has to
        /// exist before printDoc prints.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind through DataPropertyName to the groupId, accountGroupName, Credit and
        /// Debit columns of the table FillGrid loads. cmbBranch has two handlers,
        /// SelectedIndexChanged and SelectedValueChanged, that both end in FillGrid, so one branch
        /// change can query twice. KeyPreview lets the form-level KeyDown see Escape before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.lblCreditTotal = new Label();
            this.lblDebitTotal = new Label();
            this.cmbCurrency = new ComboBox();
            this.label2 = new Label();
            this.lblPhone = new Label();
            this.lblAdress = new Label();
            this.lblName = new Label();
            this.btnGo = new Button();
            this.cmbExport = new ComboBox();
            this.lblBranch = new Label();
            this.cmbBranch = new ComboBox();
            this.panel7 = new Panel();
            this.btnSearch = new Button();
            this.dtpToDate = new DateTimePicker();
            this.txtToDate = new TextBox();
            this.label1 = new Label();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.groupId = new DataGridViewTextBoxColumn();
            this.groupName = new DataGridViewTextBoxColumn();
            this.Credit = new DataGridViewTextBoxColumn();
            this.Debit = new DataGridViewTextBoxColumn();
            this.dtoFromDate = new DateTimePicker();
            this.txtFromDate = new TextBox();
            this.label4 = new Label();
            this.panel3 = new Panel();
            this.lblHead = new Label();
            this.btnClose = new PictureBox();
            this.bwrk1 = new System.ComponentModel.BackgroundWorker();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(116, 128, 89);
            this.panel2.BackgroundImageLayout = ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.ForeColor = Color.FromArgb(1, 111, 188);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(3);
            this.panel2.Size = new Size(800, 600);
            this.panel2.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BackgroundImage = ValtaTra.Properties.Resources.bg;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblCreditTotal);
            this.panel1.Controls.Add(this.lblDebitTotal);
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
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
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // lblCreditTotal
            // 
            this.lblCreditTotal.AutoEllipsis = true;
            this.lblCreditTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditTotal.Location = new Point(641, 532);
            this.lblCreditTotal.Name = "lblCreditTotal";
            this.lblCreditTotal.RightToLeft = RightToLeft.Yes;
            this.lblCreditTotal.Size = new Size(144, 13);
            this.lblCreditTotal.TabIndex = 135;
            this.lblCreditTotal.Text = "0.00";
            // 
            // lblDebitTotal
            // 
            this.lblDebitTotal.AutoEllipsis = true;
            this.lblDebitTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDebitTotal.Location = new Point(434, 532);
            this.lblDebitTotal.Name = "lblDebitTotal";
            this.lblDebitTotal.RightToLeft = RightToLeft.Yes;
            this.lblDebitTotal.Size = new Size(144, 13);
            this.lblDebitTotal.TabIndex = 134;
            this.lblDebitTotal.Text = "0.00";
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(480, 560);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 118;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbCurrency_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(419, 568);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 117;
            this.label2.Text = "Currency :";
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = Color.Transparent;
            this.lblPhone.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = Color.Black;
            this.lblPhone.Location = new Point(3, 86);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(788, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 0000 0000000";
            this.lblPhone.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = Color.Transparent;
            this.lblAdress.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = Color.Black;
            this.lblAdress.Location = new Point(3, 66);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new Size(788, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Sample Street ,Sample Town";
            this.lblAdress.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Verdana", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Color.DimGray;
            this.lblName.Location = new Point(3, 37);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(786, 30);
            this.lblName.TabIndex = 111;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = Color.FromArgb(198, 202, 188);
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatStyle = FlatStyle.Flat;
            this.btnGo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = Color.Black;
            this.btnGo.Location = new Point(725, 558);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(60, 23);
            this.btnGo.TabIndex = 110;
            this.btnGo.TabStop = false;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "Print",
            "Export to Excel",
            "Export to Html"});
            this.cmbExport.Location = new Point(608, 560);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 109;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(9, 568);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(62, 560);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 43;
            this.cmbBranch.SelectedIndexChanged += new EventHandler(this.rbtnContensed_CheckedChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 157);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.FromArgb(198, 202, 188);
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = FlatStyle.Flat;
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = Color.Black;
            this.btnSearch.Location = new Point(704, 133);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(81, 23);
            this.btnSearch.TabIndex = 40;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd-MMM-yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(303, 132);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(22, 20);
            this.dtpToDate.TabIndex = 15;
            this.dtpToDate.CloseUp += new EventHandler(this.dtpToDate_CloseUp);
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new Point(222, 132);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new Size(103, 20);
            this.txtToDate.TabIndex = 14;
            this.txtToDate.KeyDown += new KeyEventHandler(this.txtToDate_KeyDown);
            this.txtToDate.Leave += new EventHandler(this.txtToDate_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(187, 140);
            this.label1.Name = "label1";
            this.label1.Size = new Size(26, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "To :";
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeColumns = false;
            this.dgvReport.AllowUserToResizeRows = false;
            this.dgvReport.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReport.BackgroundColor = Color.White;
            this.dgvReport.BorderStyle = BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(198, 202, 188);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(1, 0, 1, 0);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReport.Columns.AddRange(new DataGridViewColumn[] {
            this.groupId,
            this.groupName,
            this.Credit,
            this.Debit});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(198, 202, 165);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.GridColor = Color.WhiteSmoke;
            this.dgvReport.Location = new Point(9, 180);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvReport.Size = new Size(776, 349);
            this.dgvReport.TabIndex = 12;
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.CellClick += new DataGridViewCellEventHandler(this.dgvReport_CellClick);
            // 
            // groupId
            // 
            this.groupId.DataPropertyName = "groupId";
            this.groupId.HeaderText = "groupId";
            this.groupId.Name = "groupId";
            this.groupId.ReadOnly = true;
            // 
            // groupName
            // 
            this.groupName.DataPropertyName = "accountGroupName";
            this.groupName.HeaderText = "Account Group";
            this.groupName.Name = "groupName";
            this.groupName.ReadOnly = true;
            // 
            // Credit
            // 
            this.Credit.DataPropertyName = "Credit";
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            this.Credit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Debit
            // 
            this.Debit.DataPropertyName = "Debit";
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            this.Debit.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dtoFromDate
            // 
            this.dtoFromDate.CustomFormat = "dd-MMM-yyyy";
            this.dtoFromDate.Format = DateTimePickerFormat.Custom;
            this.dtoFromDate.Location = new Point(131, 133);
            this.dtoFromDate.Name = "dtoFromDate";
            this.dtoFromDate.Size = new Size(22, 20);
            this.dtoFromDate.TabIndex = 11;
            this.dtoFromDate.CloseUp += new EventHandler(this.dtoFromDate_CloseUp);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new Point(50, 133);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new Size(103, 20);
            this.txtFromDate.TabIndex = 10;
            this.txtFromDate.KeyDown += new KeyEventHandler(this.txtFromDate_KeyDown);
            this.txtFromDate.Leave += new EventHandler(this.txtFromDate_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 140);
            this.label4.Name = "label4";
            this.label4.Size = new Size(36, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "From :";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ValtaTra.Properties.Resources.head;
            this.panel3.Controls.Add(this.lblHead);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.BackColor = Color.Transparent;
            this.lblHead.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHead.ForeColor = Color.Black;
            this.lblHead.Location = new Point(5, 1);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new Size(122, 23);
            this.lblHead.TabIndex = 114;
            this.lblHead.Text = "Cash Book";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = ValtaTra.Properties.Resources.close_1;
            this.btnClose.Location = new Point(760, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(34, 28);
            this.btnClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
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
            // rptCashbook
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptCashbook";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cash Book";
            this.Load += new EventHandler(this.rptProfitAndLoss_Load);
            this.FormClosing += new FormClosingEventHandler(this.rptProfitAndLoss_FormClosing);
            this.KeyDown += new KeyEventHandler(this.rptProfitAndLoss_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }

        public rptCashbook()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the mode; it has to be called before the form is shown, because Load reads
        /// isCashBook to set the titles.
        /// </summary>
        public void CallFromMDI(bool iscash)
        {
            isCashBook = iscash;
        }

        /// <summary>
        /// Reloads the grid and the two total labels from the current inputs. Any exception is
        /// shown as a message with the BB1 prefix instead of being rethrown.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // Skips the query during load or close, and until both the branch and the currency
                // lists have a selected value, which may not yet be true when the first change
                // events fire.
                if (!isFormLoad && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                {
                    // Re-validates the typed dates here as well as on Leave, because FillGrid is
                    // also reached from the combos and Refresh without the date boxes losing
                    // focus; an empty result falls back to the period's start or end date.
                    DateValidation dt = new DateValidation();
                    dt.DateValidationFunction(txtFromDate);
                    if (txtFromDate.Text == "")
                        txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");
                    dt.DateValidationFunction(txtToDate);
                    if (txtToDate.Text == "")
                        txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");

                    CurrencyInfo curr = new CurrencyInfo();
                    CurrencySP currsp = new CurrencySP();
                    // The currency record supplies the symbol appended to both totals.
                    curr = currsp.CurrencyView(cmbCurrency.SelectedValue.ToString());
                    int decimalPlace = curr.NoOfDecimalPlace;
                    
                    
                    FinancialStatementsSp FSSp = new FinancialStatementsSp();
                    DataTable dtbl = new DataTable();

                    // Both branches use the same date, branch and currency filters; only the last
                    // argument differs, "8" in cash-book mode and "5" otherwise.
                    if (isCashBook)
                    {
                        dtbl = FSSp.AccountGroupGetUnderGroup(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), "8");
                    }
                    else
                    {
                        dtbl = FSSp.AccountGroupGetUnderGroup(DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), "5");
                    }

                    // Hidden but kept, because dgvReport_CellDoubleClick reads the row's groupId
                    // to open the details form.
                    dgvReport.Columns["groupId"].Visible = false;

                    string totcrd = "0", totdbt = "0";

                    // Sums are computed only when rows exist; an empty table leaves both totals at
                    // "0". The text shown is the raw Compute result and is not rounded to the
                    // currency's decimal places.
                    if (dtbl.Rows.Count > 0)
                    {
                        totcrd = dtbl.Compute("Sum(credit)", string.Empty).ToString();
                        totdbt = dtbl.Compute("Sum(debit)", string.Empty).ToString();
                    }

                    lblCreditTotal.Text = "Total Credit : " + totcrd.ToString() + " " + curr.CurrencySymbol;
                    lblDebitTotal.Text = "Total Debit : " + totdbt.ToString() + " " + curr.CurrencySymbol;

                    // Binding replaces the previous rows; right alignment is applied to the Credit
                    // and Debit columns after each rebind.
                    dgvReport.DataSource = dtbl;
                    if (dgvReport.Columns.Count > 0)
                    {
                        dgvReport.Columns["Credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvReport.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                
                // Runs even when the guard skipped the query, so no cell shows as selected after
                // any refresh attempt.
                dgvReport.ClearSelection();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Selects the output by the text in strFormat. Excel and Html go through the same
        /// ExportExcel call and differ only in the format string; the title follows the mode, and
        /// both date boxes are parsed again for the report heading.
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    // Preview opens only if the user accepted the print dialog; cancelling leaves
                    // printDoc and MyDataGridViewPrinter unchanged.
                    if (SetupThePrinting())
                    {
                        PrintPreviewDialog PrintPreviewDialog1 = new PrintPreviewDialog();
                        PrintPreviewDialog1.Document = printDoc;
                        PrintPreviewDialog1.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel excel = new ExportToExcel();
                    if (isCashBook)
                    {
                        excel.ExportExcel(dgvReport, "Cash Book", 0, 0, "Excel", DateTime.Parse(txtFromDate.Text),
                       DateTime.Parse(txtToDate.Text));
                    }
                    else
                    {
                        excel.ExportExcel(dgvReport, "Bank Book", 0, 0, "Excel", DateTime.Parse(txtFromDate.Text),
                       DateTime.Parse(txtToDate.Text));
                    }
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel excel = new ExportToExcel();
                    if (isCashBook)
                    {
                        excel.ExportExcel(dgvReport, "Cash Book", 0, 0, "Html", DateTime.Parse(txtFromDate.Text),
                        DateTime.Parse(txtToDate.Text));
                    }
                    else
                    {
                        excel.ExportExcel(dgvReport, "Bank Book", 0, 0, "Html", DateTime.Parse(txtFromDate.Text),
                      DateTime.Parse(txtToDate.Text));
                    }
                }
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows a print dialog with page ranges, selection, print-to-file and network options
        /// turned off, and returns false if the user does not press OK. Otherwise it points
        /// printDoc at the chosen printer and builds a fresh DataGridViewPrinter whose heading uses
        /// the mode title and the company name, address and phone labels.
        /// </summary>
        private bool SetupThePrinting()
        {
            System.Windows.Forms.PrintDialog MyPrintDialog = new System.Windows.Forms.PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            if (isCashBook)
            {
                printDoc.DocumentName = "Cash Book";
            }
            else
            {
                printDoc.DocumentName = "Bank Book";
            }
            // Order matters: DefaultPageSettings is copied from the chosen printer first and the
            // 40-unit margins are set afterwards; PrintDocument margins are in hundredths of an
            // inch, so 40 is 0.4 inch on every side.
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            if (isCashBook)
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, "Cash Book", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            else
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, "Bank Book", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        #region Events

        /// <summary>
        /// Copies the picked date into the text box in the dd-MMM-yyyy format that FillGrid parses,
        /// refreshes, then puts the selected text back in focus so the user can type over it.
        /// </summary>
        private void dtoFromDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
                txtFromDate.SelectAll();
                txtFromDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            try
            {
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");
                FillGrid();
                txtToDate.SelectAll();
                txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Leaving the box re-validates it and falls back to the period start when it ends up
        /// empty, then refreshes.
        /// </summary>
        private void txtFromDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation dt = new DateValidation();
                dt.DateValidationFunction(txtFromDate);
                if (txtFromDate.Text == "")
                    txtFromDate.Text = PublicVariables._fromDate.ToString("dd-MMM-yyyy");                
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Same as the From box, but the fallback is the period end date.
        /// </summary>
        private void txtToDate_Leave(object sender, EventArgs e)
        {
            try
            {
                DateValidation dt = new DateValidation();
                dt.DateValidationFunction(txtToDate);
                if (txtToDate.Text == "")
                    txtToDate.Text = PublicVariables._toDate.ToString("dd-MMM-yyyy");
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Enter moves from the From box to the To box.
        /// </summary>
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Backspace in an empty To box, or with the caret at the start, steps back to the From
        /// box.
        /// </summary>
        private void txtToDate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    if (txtToDate.Text == "" || txtToDate.SelectionStart == 0)
                        txtFromDate.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Receives keys before the focused control because KeyPreview is on, so Escape closes the
        /// form from any field.
        /// </summary>
        private void rptProfitAndLoss_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptProfitAndLoss_Load(object sender, EventArgs e)
        {
            try
            {
                // Set before the branch list is filled so that the change events it raises skip
                // FillGrid; it is cleared only after the dates are in place, and then the single
                // initial FillGrid runs.
                isFormLoad = true;

                if (isCashBook)
                {
                    this.Text = "Cash Book";
                    lblHead.Text = "Cash Book";
                }
                else
                {
                    this.Text = "Bank Book";
                    lblHead.Text = "Bank Book";
                }

                ReportCommonFunctions reportsp = new ReportCommonFunctions();
                reportsp.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", true, "");

                // Both pickers are limited to the PublicVariables period, and the text boxes start
                // at its two ends.
                dtoFromDate.MinDate = PublicVariables._fromDate;
                dtoFromDate.MaxDate = PublicVariables._toDate;
                dtoFromDate.Value = PublicVariables._fromDate;

                dtpToDate.MinDate = PublicVariables._fromDate;
                dtpToDate.MaxDate = PublicVariables._toDate;
                dtpToDate.Value = PublicVariables._toDate;

                txtFromDate.Text = dtoFromDate.Value.ToString("dd-MMM-yyyy");
                txtToDate.Text = dtpToDate.Value.ToString("dd-MMM-yyyy");

                // Starts the export list on its first item, "Print".
                cmbExport.SelectedIndex = 0;
                isFormLoad = false;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }        

        /// <summary>
        /// Wired to cmbBranch.SelectedIndexChanged, so any change of branch refreshes the grid.
        /// </summary>
        private void rbtnContensed_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Space opens the drop-down by sending F4 to the focused combo; the export combo uses this
        /// handler too.
        /// </summary>
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
        /// <summary>
        /// Go shows only an informational message.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo",
            DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void dgvReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvReport.CurrentCell != null)
                    if (dgvReport.CurrentCell.Value == null || dgvReport.CurrentCell.Value.ToString() == "")
                    {
                    }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Opens the details form only when the double-clicked cell is not blank and its row has a
        /// non-blank groupId. The details form is an MDI child and receives this form, the date
        /// texts, branch, currency and mode name; this form stays disabled after the call. If
        /// anything throws, the form is enabled again so the user is not locked out.
        /// </summary>
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvReport.CurrentCell != null)
                {
                    if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                    {
                        int currentRow = dgvReport.CurrentCell.RowIndex;
                        string groupId = "";
                        if (dgvReport.Rows[currentRow].Cells["groupId"].Value != null && dgvReport.Rows[currentRow].Cells["groupId"].Value.ToString() != "")
                        {
                            groupId = dgvReport.Rows[currentRow].Cells["groupId"].Value.ToString();

                            decimal credit = 0, debit = 0;
                            try
                            {
                                credit = decimal.Parse(dgvReport.Rows[currentRow].Cells["Credit"].Value.ToString());
                            }
                            catch { }
                            try
                            {
                                debit = decimal.Parse(dgvReport.Rows[currentRow].Cells["Cebit"].Value.ToString());
                            }
                            catch { }
                        }
                        if (groupId != "")
                        {
                            rptProfitAndLossDetails rptProfitAndLossDetails = new rptProfitAndLossDetails();
                            rptProfitAndLossDetails.WindowState = FormWindowState.Normal;
                            rptProfitAndLossDetails.MdiParent = MDIValtaTra.MDIObj;
                            this.Enabled = false;
                            if (isCashBook)
                            {
                                rptProfitAndLossDetails.CallFromCashBook(txtFromDate.Text, txtToDate.Text, cmbBranch.SelectedValue.ToString(), groupId, "", this, cmbCurrency.SelectedValue.ToString(), "Cash Book");
                            }

                            else
                            {
                                rptProfitAndLossDetails.CallFromCashBook(txtFromDate.Text, txtToDate.Text, cmbBranch.SelectedValue.ToString(), groupId, "", this, cmbCurrency.SelectedValue.ToString(), "Bank Book");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("BB17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The currency list is refilled only for a real branch value; "All" is skipped, and so is
        /// "System.Data.DataRowView", the text SelectedValue gives while the combo is still being
        /// bound to a table.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                ReportCommonFunctions rf = new ReportCommonFunctions();
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "All" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    rf.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB18:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Space opens the currency drop-down, matching the branch and export combos.
        /// </summary>
        private void cmbCurrency_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// A currency change re-runs the query, because the amounts and the total symbol depend on
        /// it.
        /// </summary>
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Setting the guard here stops change events that fire while the form closes from running
        /// FillGrid.
        /// </summary>
        private void rptProfitAndLoss_FormClosing(object sender, FormClosingEventArgs e)
        {
            isFormLoad = true;
        }

        /// <summary>
        /// Runs ExportOrPrint on the worker; errors are shown here with the BB20 prefix.
        /// </summary>
        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Runs after DoWork and closes the progress form only if it is still open.
        /// </summary>
        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (frmCompanyProgress != null && frmCompanyProgress.Visible)
                    frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("BB21:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each PrintPage event draws the next page of the grid; a true result sets HasMorePages so
        /// the print system raises the event again, and false leaves it unset, which ends the job.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            bool bContinue = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (bContinue)
                e.HasMorePages = true;
        }
    }
}
