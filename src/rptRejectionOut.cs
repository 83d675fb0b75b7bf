/*
 * Shows a filterable rejection-out report in a borderless form. Date range, branch, currency,
 * cash/party and receipt number narrow the rows that RejectionOutMasterSP returns into dgvReport,
 * and the Amount total shows under the grid. Filter changes cascade: a branch change refills the
 * party and currency lists, a party change refills the receipt list, and most changes then call
 * FillGrid, which does nothing until party, branch and currency each hold a real value. Return and
 * Backspace move focus forward and back through the filters, and Space opens the focused list. A
 * double-click opens the chosen record in frmRejectionOut and disables this form; printing and
 * exporting go through ExportOrPrint, chosen by strFormat.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Derives from CallerForm, and this instance is handed to frmRejectionOut.CallFromReport as
    /// the caller when a row is opened.
    /// </summary>
    internal class rptRejectionOut : CallerForm
    {
        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private ComboBox cmbCurrency;
        private Label label2;
        private ComboBox cmbCashOrParty;
        private Label label14;
        private ComboBox cmbReceiptNo;
        private Label lblSum;
        private Label lblTotal;
        private CheckBox cbxOptional;
        private Label label1;
        private DateTimePicker dtpTo;
        private Label label4;
        private DateTimePicker dtpFrom;
        private Label label6;
        private Label lblPhone;
        private Label lblAdress;
        private Label lblName;
        private Button btnGo;
        private ComboBox cmbExport;
        private Label lblBranch;
        private ComboBox cmbBranch;
        private Panel panel7;
        private Button btnSearch;
        private dgv.DataGridViewEnter dgvReport;
        private Panel panel3;
        private Label label5;
        private PictureBox btnClose;
        private PrintDocument printDoc;
        private BackgroundWorker bwrk1;
        /// <summary>
        /// Helper objects built once per form and reused by every fill; only SPRejectionOutMaster
        /// is used by the shown report query.
        /// </summary>
        private SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();
        private TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        private RejectionOutMasterSP SPRejectionOutMaster = new RejectionOutMasterSP();
        private ComboValidation objComboValidation = new ComboValidation();
        private ReportCommonFunctions objCommon = new ReportCommonFunctions();
        /// <summary>
        /// Set in FormClosing so that value-change events raised while the form is shutting down
        /// skip FillGrid instead of querying and binding again.
        /// </summary>
        private bool isformClose = false;
        /// <summary>
        /// Progress form that bwrk1_RunWorkerCompleted closes only if it is visible, so finishing
        /// without having shown it is harmless.
        /// </summary>
        private frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Chooses the ExportOrPrint branch; it must match one of the cmbExport item texts exactly,
        /// and any other value, including the initial empty string, does nothing.
        /// </summary>
        private string strFormat = "";

        public rptRejectionOut()
        {
            // Builds the controls and wires all events; no data is loaded until Load runs
            // InitialDateSettings.
            InitializeComponent();
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer,
        /// then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the header labels, filter row, grid and bottom action row, and hooks every
        /// event handler. The pickers use the custom format dd-MMM-yyyy, and FillGrid and
        /// ExportOrPrint rely on it because they parse the pickers' Text back into dates.
        /// cbxOptional is hidden, but its Checked state is still passed to the report query.
        /// KeyPreview lets the form see Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.cmbCurrency = new ComboBox();
            this.label2 = new Label();
            this.cmbCashOrParty = new ComboBox();
            this.label14 = new Label();
            this.cmbReceiptNo = new ComboBox();
            this.lblSum = new Label();
            this.lblTotal = new Label();
            this.cbxOptional = new CheckBox();
            this.label1 = new Label();
            this.dtpTo = new DateTimePicker();
            this.label4 = new Label();
            this.dtpFrom = new DateTimePicker();
            this.label6 = new Label();
            this.lblPhone = new Label();
            this.lblAdress = new Label();
            this.lblName = new Label();
            this.btnGo = new Button();
            this.cmbExport = new ComboBox();
            this.lblBranch = new Label();
            this.cmbBranch = new ComboBox();
            this.panel7 = new Panel();
            this.btnSearch = new Button();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.panel3 = new Panel();
            this.label5 = new Label();
            this.btnClose = new PictureBox();
            this.printDoc = new PrintDocument();
            this.bwrk1 = new BackgroundWorker();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvReport)).BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.btnClose)).BeginInit();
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
            this.panel1.BackgroundImage = Properties.Resources.bg;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbCashOrParty);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.cmbReceiptNo);
            this.panel1.Controls.Add(this.lblSum);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.cbxOptional);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpTo);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpFrom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.lblAdress);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.cmbExport);
            this.panel1.Controls.Add(this.lblBranch);
            this.panel1.Controls.Add(this.cmbBranch);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.dgvReport);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(515, 561);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 7;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(454, 570);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 134;
            this.label2.Text = "Currency :";
            // 
            // cmbCashOrParty
            // 
            this.cmbCashOrParty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbCashOrParty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbCashOrParty.FormattingEnabled = true;
            this.cmbCashOrParty.Location = new Point(78, 163);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new Size(251, 21);
            this.cmbCashOrParty.TabIndex = 2;
            this.cmbCashOrParty.Leave += new EventHandler(this.cmbCashOrParty_Leave);
            this.cmbCashOrParty.TextChanged += new EventHandler(this.cmbCashOrParty_TextChanged);
            this.cmbCashOrParty.SelectedValueChanged += new EventHandler(this.cmbCashOrParty_SelectedValueChanged);
            this.cmbCashOrParty.KeyDown += new KeyEventHandler(this.cmbCashOrParty_KeyDown);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(353, 171);
            this.label14.Name = "label14";
            this.label14.Size = new Size(64, 13);
            this.label14.TabIndex = 132;
            this.label14.Text = "Receipt No:";
            // 
            // cmbReceiptNo
            // 
            this.cmbReceiptNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbReceiptNo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbReceiptNo.FormattingEnabled = true;
            this.cmbReceiptNo.Location = new Point(423, 163);
            this.cmbReceiptNo.Name = "cmbReceiptNo";
            this.cmbReceiptNo.Size = new Size(139, 21);
            this.cmbReceiptNo.TabIndex = 3;
            this.cmbReceiptNo.Leave += new EventHandler(this.cmbOrdeNo_Leave);
            this.cmbReceiptNo.TextChanged += new EventHandler(this.cmbOrdeNo_TextChanged);
            this.cmbReceiptNo.SelectedValueChanged += new EventHandler(this.cmbOrdeNo_SelectedValueChanged);
            this.cmbReceiptNo.KeyDown += new KeyEventHandler(this.cmbOrdeNo_KeyDown);
            // 
            // lblSum
            // 
            this.lblSum.AutoEllipsis = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSum.Location = new Point(641, 533);
            this.lblSum.Name = "lblSum";
            this.lblSum.RightToLeft = RightToLeft.Yes;
            this.lblSum.Size = new Size(144, 13);
            this.lblSum.TabIndex = 130;
            this.lblSum.Text = "0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(598, 533);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(44, 13);
            this.lblTotal.TabIndex = 129;
            this.lblTotal.Text = "Total :";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new Point(704, 139);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new Size(65, 17);
            this.cbxOptional.TabIndex = 10;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            this.cbxOptional.CheckedChanged += new EventHandler(this.cbxOptional_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 171);
            this.label1.Name = "label1";
            this.label1.Size = new Size(66, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Cash/Party :";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(242, 136);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(87, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            this.dtpTo.KeyDown += new KeyEventHandler(this.dtpTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(184, 144);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 13);
            this.label4.TabIndex = 117;
            this.label4.Text = "To Date :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(78, 137);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(86, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.KeyDown += new KeyEventHandler(this.dtpFrom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 143);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "From Date :";
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = Color.Transparent;
            this.lblPhone.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = Color.Black;
            this.lblPhone.Location = new Point(296, 102);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(247, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 0000 0000000";
            this.lblPhone.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = Color.Transparent;
            this.lblAdress.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = Color.Black;
            this.lblAdress.Location = new Point(25, 81);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new Size(764, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Sample Street ,Sample Town";
            this.lblAdress.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Verdana", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Color.DimGray;
            this.lblName.Location = new Point(20, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(769, 30);
            this.lblName.TabIndex = 111;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = Color.FromArgb(198, 202, 188);
            this.btnGo.FlatAppearance.BorderColor = Color.Black;
            this.btnGo.FlatStyle = FlatStyle.Flat;
            this.btnGo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = Color.Black;
            this.btnGo.Location = new Point(725, 558);
            this.btnGo.Margin = new Padding(1);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(60, 25);
            this.btnGo.TabIndex = 5;
            this.btnGo.TabStop = false;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            this.btnGo.KeyDown += new KeyEventHandler(this.btnGo_KeyDown);
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "Print",
            "Export to Excel",
            "Export to Html"});
            this.cmbExport.Location = new Point(610, 561);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 4;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbExport_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(6, 569);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(59, 561);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 6;
            this.cmbBranch.Leave += new EventHandler(this.cmbBranch_Leave);
            this.cmbBranch.TextChanged += new EventHandler(this.cmbBranch_TextChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 186);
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
            this.btnSearch.Location = new Point(704, 162);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(81, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnRefresh_Click);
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
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(198, 202, 165);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.Location = new Point(9, 204);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(776, 326);
            this.dgvReport.TabIndex = 8;
            this.dgvReport.KeyDown += new KeyEventHandler(this.dgvReport_KeyDown);
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvReport_RowsAdded);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Properties.Resources.head;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(5, 1);
            this.label5.Name = "label5";
            this.label5.Size = new Size(159, 23);
            this.label5.TabIndex = 114;
            this.label5.Text = "Rejection Out";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = Properties.Resources.close_1;
            this.btnClose.Location = new Point(758, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(34, 28);
            this.btnClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // bwrk1
            // 
            this.bwrk1.DoWork += new DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            // 
            // rptRejectionOut
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptRejectionOut";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Rejection Out";
            this.FormClosing += new FormClosingEventHandler(this.rptDeliveryNote_FormClosing);
            this.KeyDown += new KeyEventHandler(this.rptDeliveryNote_KeyDown);
            this.Load += new EventHandler(this.rptDeliveryNote_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }

        #region MyRegion
        /// <summary>
        /// Limits both pickers to the session period and fills the header and branch list. Both
        /// bounds are set before the values, because assigning a Value outside MinDate..MaxDate
        /// throws. The value changes raise ValueChanged and so FillGrid, which returns early while
        /// the combos are still unbound.
        /// </summary>
        public void InitialDateSettings()
        {
            try
            {
                dtpFrom.MinDate = PublicVariables._fromDate;
                dtpFrom.MaxDate = PublicVariables._toDate;
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;
                dtpFrom.Value = PublicVariables._fromDate;
                dtpTo.Value = PublicVariables._toDate;
                // The shared helper receives the header labels and the branch combo; the rest of
                // the setup depends on the branch combo being filled here, because its
                // SelectedValueChanged starts the party and currency fills.
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");  
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Binds the receipt list to the receipts of the selected party and branch. While a combo
        /// is being data-bound, SelectedValue can briefly be the DataRowView row itself, so a
        /// ToString of "System.Data.DataRowView" marks a value that is not ready yet and the fill
        /// is skipped.
        /// </summary>
        public void FillReceiptNo()
        {
            MaterialReceiptMasterSP SPMaterialReceiptMaster = new MaterialReceiptMasterSP();
            try
            {
                if (cmbCashOrParty.SelectedValue != null && cmbBranch.SelectedValue != null)
                {
                    if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCashOrParty.Text != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text != "System.Data.DataRowView" )
                    {
                        // Clears the old selection so the receipt filter is empty while the list
                        // is rebound.
                        cmbReceiptNo.SelectedIndex = -1;
                        cmbReceiptNo.DataSource = SPMaterialReceiptMaster.GetMaterialReceiptNoCorrespondingtoLedgerAndBranchForRpt(cmbCashOrParty.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                        cmbReceiptNo.DisplayMember = "receiptNo";
                        cmbReceiptNo.ValueMember = "receiptMasterId";
                        // Binding a DataSource selects the first row by default; resetting to -1
                        // keeps the report unfiltered by receipt until the user picks one, so
                        // FillGrid sends an empty receipt id.
                        cmbReceiptNo.SelectedIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Refills the cash/party list for the selected branch, skipping the transient DataRowView
        /// state seen during branch binding.
        /// </summary>
        public void FillCashOrParty()
        {
            try
            {
                if (cmbBranch.SelectedValue != null)
                {
                    if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text!="System.Data.DataRowView")
                    { objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbCashOrParty, cmbBranch.SelectedValue.ToString()); }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Refills the currency list for the selected branch; the resulting currency change
        /// triggers FillGrid through cmbCurrency_SelectedValueChanged.
        /// </summary>
        public void FillCurrency()
        {
            try
            {
                if (cmbBranch.SelectedValue != null)
                { 
                    if(cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    { 
                        objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString()); 
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Queries the report for the current filters and rebinds the grid. Party, branch and
        /// currency are required; the receipt is optional and becomes "" when nothing or only a
        /// DataRowView is selected. Every failure, including a missing Amount column, ends in the
        /// message box with code RORT2 rather than an exception.
        /// </summary>
        public void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbCashOrParty.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue!=null)
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Unbinding first resets the columns, so the hidden-column and
                            // alignment settings below are applied to the freshly generated set.
                            dgvReport.DataSource = null;
                            DataTable datTable = new DataTable();
                            string receiptNo = cmbReceiptNo.SelectedValue == null ? "" : cmbReceiptNo.SelectedValue.ToString();
                            receiptNo = receiptNo == "System.Data.DataRowView" ? "" : receiptNo;
                            datTable = SPRejectionOutMaster.RejectionOutReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbCashOrParty.SelectedValue.ToString(), receiptNo, cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            if (datTable.Rows.Count > 0)
                            {
                                // Sums the Amount column over all rows, for example rows of 100
                                // and 25 show 125; an empty result shows 0.00 instead, because
                                // summing no rows would yield an empty value.
                                lblSum.Text = datTable.Compute("sum(Amount)", "").ToString();
                            }
                            else { lblSum.Text = "0.00"; }
                            dgvReport.DataSource = datTable;
                            // The first column holds the record id that the double-click handler
                            // reads from Cells[0], so it is kept in the row but hidden.
                            dgvReport.Columns[0].Visible = false;
                            if (dgvReport.Rows.Count > 0)
                            {
                                dgvReport.Rows[0].Selected = true;  
                                // Puts the current cell on column 1 because column 0 is hidden and
                                // cannot be current.
                                dgvReport.CurrentCell = dgvReport.Rows[0].Cells[1];
                            } 
                            if (dgvReport.Columns.Count > 0)
                            {
                                dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }  
        }
        #endregion
        #region KeyDown
        /// <summary>
        /// Space sends F4, which opens the focused combo's drop-down list.
        /// </summary>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// The Return and Backspace handlers form a focus chain: dates, cash/party, receipt,
        /// export, Go, with Backspace walking back.
        /// </summary>
        private void dtpFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                dtpTo.Focus();
            }
        }
        private void dtpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpFrom.Focus();
            }
        }
        private void cmbCashOrParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbReceiptNo.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpTo.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
                if (cmbCashOrParty.Text.Trim() == "") { cmbCashOrParty.Text = ""; }
            }
        }
        private void btnViewDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
        }
        /// <summary>
        /// Handled stops the grid's own Return behavior of moving to the next row, so Return only
        /// jumps to the export list.
        /// </summary>
        private void dgvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
                e.Handled = true;
            }
        }
        private void cmbExport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
            else if (e.KeyCode == Keys.Return)
            {
                btnGo.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbReceiptNo.Focus();
            }
        }
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
            }
        }
        private void btnGo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                cmbExport.Focus();
            }
        }
        private void cmbOrdeNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                // After opening the list, text made only of blanks (such as the space just typed
                // into the editable box) is cleared so it does not stand as a filter value.
                DropDownCombo(e);
                if (cmbReceiptNo.Text.Trim() == "") { cmbReceiptNo.Text = ""; }
            }
        }
        #endregion
        /// <summary>
        /// Runs the date and header setup, then preselects the first export choice, "Print".
        /// </summary>
        private void rptDeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Escape closes the report from any control because KeyPreview routes key presses to the
        /// form first.
        /// </summary>
        private void rptDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void rptDeliveryNote_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }
        /// <summary>
        /// A new party changes the valid receipts, so the receipt list is rebuilt before the grid
        /// is reloaded.
        /// </summary>
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
            FillReceiptNo();
            FillGrid();
        }
        private void cbxOptional_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }
        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            } 
        }

        private void dtpDue_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        } 

        
        /// <summary>
        /// After the shared collection check, an empty party box is set to the value "All";
        /// assigning a SelectedValue that matches no item leaves no selection.
        /// </summary>
        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "") { cmbCashOrParty.SelectedValue = "All"; }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            } 
        }
         
        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        /// <summary>
        /// Order matters: party and currency lists are refilled for the new branch before the grid,
        /// since FillGrid needs both to hold real values.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            FillCashOrParty();
            FillCurrency();
            FillGrid();
        }

        private void cmbBranch_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reduces text made only of blanks to an empty string.
        /// </summary>
        private void cmbBranch_TextChanged(object sender, EventArgs e)
        {
            if (cmbBranch.Text.Trim() == "")
            {
                cmbBranch.Text = cmbBranch.Text.Trim();
            }
        }

        /// <summary>
        /// Validates the typed receipt against the list, then reloads the grid with whatever
        /// selection remains.
        /// </summary>
        private void cmbOrdeNo_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbReceiptNo);
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            } 
        }
        private void cmbOrdeNo_TextChanged(object sender, EventArgs e)
        {
        }
         

        private void cmbOrdeNo_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbSalesMan_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbSalesMan_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_TextChanged(object sender, EventArgs e)
        {
        }
         
        /// <summary>
        /// Uses strFormat to pick between a print preview and an Excel or HTML export of the grid,
        /// titled REJECTION OUT and stamped with the parsed date range. Print shows the preview
        /// only when SetupThePrinting reports the printer dialog was accepted.
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    if (SetupThePrinting())
                    {
                        PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
                        MyPrintPreviewDialog.Document = printDoc;
                        MyPrintPreviewDialog.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel objExcel = new ExportToExcel();
                    objExcel.ExportExcel(dgvReport, "REJECTION OUT", 0, 0, "Excel", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel objExcel = new ExportToExcel();
                    objExcel.ExportExcel(dgvReport, "REJECTION OUT", 0, 0, "Html", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Paging state for the current print job; created in SetupThePrinting and read by every
        /// PrintPage call, so it must exist before the preview renders.
        /// </summary>
        DataGridViewPrinter MyDataGridViewPrinter;
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // DrawDataGridView returns true while rows remain; setting HasMorePages makes
            // PrintDocument raise PrintPage again for the next page.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (more == true)
                e.HasMorePages = true;
        }
        /// <summary>
        /// Runs the print or export on the worker's thread; its errors are reported here with code
        /// RORT19.
        /// </summary>
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (frmCompanyProgress != null) if (frmCompanyProgress.Visible) frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RORT20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows a printer dialog that allows only whole-document printing with no file output. On
        /// cancel it returns false and nothing is printed. On OK it copies the chosen printer and
        /// its default page settings into printDoc, then builds a fresh page printer over dgvReport
        /// with the header label texts.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            printDoc.DocumentName = "Rejection Out";
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on each side.
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            MyDataGridViewPrinter = new DataGridViewPrinter(this.dgvReport, printDoc, false, true, "REJECTION OUT", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);

            return true;
        }

        /// <summary>
        /// Opens the selected record only when the chosen branch is the session branch; otherwise
        /// the double-click does nothing. An already open frmRejectionOut is found by name and
        /// reused: it is restored or activated, cleared and loaded. A new form is shown before
        /// CallFromReport loads it. This form is then disabled while the record form is in use.
        /// </summary>
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvReport.CurrentRow != null)
            {
                string tmpBranchId = (cmbBranch.SelectedValue == null ? "": cmbBranch.SelectedValue.ToString());
                if (tmpBranchId == PublicVariables._branchId)
                {
                    frmRejectionOut frmN = new frmRejectionOut();
                    frmRejectionOut frmrejectionOut = Application.OpenForms["frmRejectionOut"] as frmRejectionOut;
                    if (frmrejectionOut == null)
                    {
                        frmN.WindowState = FormWindowState.Normal;
                        frmN.MdiParent = this.MdiParent;
                        frmN.Show();
                        frmN.CallFromReport(this, dgvReport.CurrentRow.Cells[0].Value.ToString());
                    }
                    else
                    {
                        frmrejectionOut.MdiParent = this.MdiParent;
                        if (frmrejectionOut.WindowState == FormWindowState.Minimized)
                        {
                            frmrejectionOut.WindowState = FormWindowState.Normal;
                        }
                        else frmrejectionOut.Activate();
                        frmrejectionOut.ClearRejectionOut();
                        frmrejectionOut.CallFromReport(this, dgvReport.CurrentRow.Cells[0].Value.ToString());
                        frmrejectionOut.BringToFront();
                    }
                    this.Enabled = false;
                }
            }
        }
        /// <summary>
        /// When the result has a Narration column, the added rows wrap it, overriding the grid's
        /// default no-wrap cell style.
        /// </summary>
        private void dgvReport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (dgvReport.Columns.Contains("Narration"))
                dgvReport["Narration", e.RowIndex].Style.WrapMode = DataGridViewTriState.True;
        }

    }
}
