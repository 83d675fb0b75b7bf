/*
 * Builds an outstanding report form that loads, for a chosen branch, account group, currency and
 * date range, one grid row per ledger with opening, inward, outward and closing figures, and
 * totals them. The Load handler sets the date limits and fills the header labels and branch combo.
 * A branch change then refills groups, currencies and the grid, and a group change refills the
 * ledger checklist and the grid. Unticking ledgers in the checklist hides grid rows by position
 * and re-totals the visible ones. Printing goes through a print dialog, a preview and
 * DataGridViewPrinter, while Excel or Html output goes through ExportToExcel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Borderless, centred form derived from CallerForm; the constructor only builds controls, and
    /// the event handlers below drive all data loading through the Fill methods.
    /// </summary>
    class rptOutSatanding : CallerForm
    {
        // Database variable Declaration
        SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill(); 
        RejectionInMasterSP SPRejectionInMaster = new RejectionInMasterSP();
        ComboValidation objComboValidation = new ComboValidation();
        /// <summary>
        /// Chooses the output in ExportOrPrint and must equal one of the cmbExport item texts
        /// ("Print", "Export to Excel", "Export to Html") to have any effect; while it is empty,
        /// ExportOrPrint does nothing.
        /// </summary>
        string strFormat = "";
        private System.ComponentModel.IContainer components = null;
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private PictureBox btnClose;
        private dgv.DataGridViewEnter dgvReport;
        private Panel panel7;
        private Button btnRefresh;
        private ComboBox cmbBranch;
        private Label lblBranch;
        private Button btnGo;
        private ComboBox cmbExport;
        private Label lblPhone;
        private Label lblAdress;
        private Label lblName;
        private Label lblHeading;
        private DateTimePicker dtpTo;
        private Label label4;
        private DateTimePicker dtpFrom;
        private Label label6;
        private Label lblOpening;
        private Label lblTotal;
        private ComboBox cmbCurrency;
        private Label label2;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.ComponentModel.BackgroundWorker bwrk1;
        private CheckedListBox cblxSelect;
        private Label label1;
        private ComboBox cmbGroup;
        private Label lblClosing;
        private Label lblOutward;
        private Label lblInward;
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        /// <summary>
        /// Created in SetupThePrinting and read by printDoc_PrintPage, so the print dialog must be
        /// accepted before the document is printed or previewed.
        /// </summary>
        private DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// Progress form that bwrk1_RunWorkerCompleted closes if it is still visible.
        /// </summary>
        frmProgress frmCompanyProgress = new frmProgress();

        /// <summary>
        /// Only builds the controls; dates, branch and combos are filled later in the Load handler.
        /// </summary>
        public rptOutSatanding()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container's components before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Creates and places every control and wires its events. The currency combo reuses
        /// cmbBranch_KeyDown, and KeyPreview lets the form see Escape before any child control
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.lblClosing = new Label();
            this.lblOutward = new Label();
            this.lblInward = new Label();
            this.label1 = new Label();
            this.cmbGroup = new ComboBox();
            this.cblxSelect = new CheckedListBox();
            this.cmbCurrency = new ComboBox();
            this.label2 = new Label();
            this.lblOpening = new Label();
            this.lblTotal = new Label();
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
            this.btnRefresh = new Button();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.panel3 = new Panel();
            this.lblHeading = new Label();
            this.btnClose = new PictureBox();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.bwrk1 = new System.ComponentModel.BackgroundWorker();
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
            this.panel1.Controls.Add(this.lblClosing);
            this.panel1.Controls.Add(this.lblOutward);
            this.panel1.Controls.Add(this.lblInward);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbGroup);
            this.panel1.Controls.Add(this.cblxSelect);
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblOpening);
            this.panel1.Controls.Add(this.lblTotal);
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
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.dgvReport);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // lblClosing
            // 
            this.lblClosing.AutoEllipsis = true;
            this.lblClosing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblClosing.Location = new Point(665, 515);
            this.lblClosing.Name = "lblClosing";
            this.lblClosing.RightToLeft = RightToLeft.Yes;
            this.lblClosing.Size = new Size(120, 13);
            this.lblClosing.TabIndex = 140;
            this.lblClosing.Text = "0.00";
            this.lblClosing.Click += new EventHandler(this.lblClosing_Click);
            // 
            // lblOutward
            // 
            this.lblOutward.AutoEllipsis = true;
            this.lblOutward.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOutward.Location = new Point(539, 515);
            this.lblOutward.Name = "lblOutward";
            this.lblOutward.RightToLeft = RightToLeft.Yes;
            this.lblOutward.Size = new Size(120, 13);
            this.lblOutward.TabIndex = 139;
            this.lblOutward.Text = "0.00";
            // 
            // lblInward
            // 
            this.lblInward.AutoEllipsis = true;
            this.lblInward.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInward.Location = new Point(405, 515);
            this.lblInward.Name = "lblInward";
            this.lblInward.RightToLeft = RightToLeft.Yes;
            this.lblInward.Size = new Size(120, 13);
            this.lblInward.TabIndex = 138;
            this.lblInward.Text = "0.00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(1, 111, 188);
            this.label1.Location = new Point(412, 143);
            this.label1.Name = "label1";
            this.label1.Size = new Size(42, 13);
            this.label1.TabIndex = 137;
            this.label1.Text = "Group :";
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new Point(460, 135);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new Size(174, 21);
            this.cmbGroup.TabIndex = 136;
            this.cmbGroup.TabStop = false;
            this.cmbGroup.Leave += new EventHandler(this.cmbGroup_Leave);
            this.cmbGroup.SelectedIndexChanged += new EventHandler(this.cmbGroup_SelectedIndexChanged);
            this.cmbGroup.TextChanged += new EventHandler(this.cmbGroup_TextChanged);
            this.cmbGroup.KeyDown += new KeyEventHandler(this.cmbGroup_KeyDown);
            // 
            // cblxSelect
            // 
            this.cblxSelect.CheckOnClick = true;
            this.cblxSelect.FormattingEnabled = true;
            this.cblxSelect.Location = new Point(9, 163);
            this.cblxSelect.Name = "cblxSelect";
            this.cblxSelect.Size = new Size(180, 349);
            this.cblxSelect.TabIndex = 135;
            this.cblxSelect.SelectedIndexChanged += new EventHandler(this.cblxSelect_SelectedIndexChanged);
            this.cblxSelect.ItemCheck += new ItemCheckEventHandler(this.cblxSelect_ItemCheck);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(471, 559);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 9;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(410, 567);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 134;
            this.label2.Text = "Currency :";
            // 
            // lblOpening
            // 
            this.lblOpening.AutoEllipsis = true;
            this.lblOpening.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblOpening.Location = new Point(245, 515);
            this.lblOpening.Name = "lblOpening";
            this.lblOpening.RightToLeft = RightToLeft.Yes;
            this.lblOpening.Size = new Size(120, 13);
            this.lblOpening.TabIndex = 130;
            this.lblOpening.Text = "0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new Point(192, 515);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(44, 13);
            this.lblTotal.TabIndex = 129;
            this.lblTotal.Text = "Total :";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(235, 117);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(91, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            this.dtpTo.KeyDown += new KeyEventHandler(this.dtpTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(177, 124);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 13);
            this.label4.TabIndex = 117;
            this.label4.Text = "To Date :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(74, 117);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(91, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.KeyDown += new KeyEventHandler(this.dtpFrom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 124);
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
            this.lblPhone.Location = new Point(3, 86);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(788, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 000 0000000";
            this.lblPhone.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = Color.Transparent;
            this.lblAdress.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = Color.Black;
            this.lblAdress.Location = new Point(3, 65);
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
            this.lblName.Location = new Point(3, 36);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(789, 30);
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
            this.btnGo.Location = new Point(725, 557);
            this.btnGo.Margin = new Padding(1);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(60, 23);
            this.btnGo.TabIndex = 11;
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
            this.cmbExport.Location = new Point(610, 559);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 10;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbExport_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(6, 567);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(59, 559);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 8;
            this.cmbBranch.TextChanged += new EventHandler(this.cmbBranch_TextChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 141);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.FromArgb(198, 202, 188);
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ForeColor = Color.Black;
            this.btnRefresh.Location = new Point(704, 117);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(81, 23);
            this.btnRefresh.TabIndex = 12;
            this.btnRefresh.TabStop = false;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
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
            this.dgvReport.Location = new Point(195, 162);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(590, 350);
            this.dgvReport.TabIndex = 7;
            this.dgvReport.KeyDown += new KeyEventHandler(this.dgvReport_KeyDown);
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvReport_DataBindingComplete);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = ValtaTra.Properties.Resources.head;
            this.panel3.Controls.Add(this.lblHeading);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // lblHeading
            // 
            this.lblHeading.AutoSize = true;
            this.lblHeading.BackColor = Color.Transparent;
            this.lblHeading.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = Color.Black;
            this.lblHeading.Location = new Point(5, 1);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(222, 23);
            this.lblHeading.TabIndex = 114;
            this.lblHeading.Text = "Outstanding Report";
            this.lblHeading.UseWaitCursor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = ValtaTra.Properties.Resources.close_1;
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
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // bwrk1
            // 
            this.bwrk1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            // 
            // rptOutSatanding
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptOutSatanding";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Outstanding Report";
            this.KeyDown += new KeyEventHandler(this.rptDeliveryNote_KeyDown);
            this.Load += new EventHandler(this.rptDeliveryNote_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region User defined functions
        /// <summary>
        /// Sets the picker limits before their values, so each assigned value already lies inside
        /// the allowed range. Setting Value raises ValueChanged and so FillGrid, but FillGrid does
        /// nothing until group, branch and currency are filled.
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
                // Fills the company name, address and phone labels and the branch combo. Filling
                // the branch combo can raise its SelectedValueChanged and start the group,
                // currency and grid loading.
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");//Conditions                
            }
            catch (Exception ex)
            {
                // Every handler in this form reports failures in a message box whose text starts
                // with its own code, here OR01, so a message points back to one method.
                DravitroMessage.Show("OR01:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill group combo
        /// </summary>
        public void FillGroupCombo()
        {
            try
            {
                // Reads all account groups, keeps those whose groupId is not '0', and merges them
                // into a fresh DataSet so the combo binds to a separate table.
                AccountGroupSP SPAccountGroup = new AccountGroupSP();
                DataTable dtbl = new DataTable();

                dtbl = SPAccountGroup.AccountGroupViewAll();
                DataRow[] dr = dtbl.Select("groupId <>'0'");
                DataSet ds = new DataSet();
                ds.Merge(dr);
                dtbl = ds.Tables[0];
                // The "All" row is added after binding and goes to the end of the list, with key
                // "0", which FillCheckListBox, FillGrid and cmbGroup_Leave treat as every group.
                cmbGroup.DataSource = dtbl;              
                DataRow dtrow = dtbl.NewRow();
                dtrow["accountGroupName"] = "All";
                dtrow["groupId"] = "0";
                dtbl.Rows.Add(dtrow);
                // Relies on column 0 holding the group id and column 1 the group name in the table
                // AccountGroupViewAll returns.
                cmbGroup.DisplayMember = dtbl.Columns[1].ToString();
                cmbGroup.ValueMember = dtbl.Columns[0].ToString();
                // Picking "0" makes "All" the starting choice; the change can raise
                // SelectedIndexChanged and so refill the ledger list and grid.
                cmbGroup.SelectedValue = "0";

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR02:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill the ledger list
        /// </summary>
        public void FillCheckListBox()
        {
            try
            {
                // Cleared first, so a failed or skipped lookup leaves an empty list rather than
                // ledgers from the previous group.
                cblxSelect.Items.Clear();
                AccountLedgerSP SPAccountAcGroupMethod = new AccountLedgerSP();
                DataTable dtbl = new DataTable();
                // Until ValueMember is set, a bound combo's SelectedValue is the whole
                // DataRowView, and its ToString gives the type name; this guard skips the lookup
                // until both combos yield real keys.
                if (cmbGroup.SelectedValue != null && cmbBranch.SelectedValue != null)
                    if (cmbGroup.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        dtbl = SPAccountAcGroupMethod.AccountLedgerGetByGroup(cmbGroup.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            // Adds only column 1, the ledger name; the checklist keeps no id, so
                            // items match grid rows only by their position.
                            this.cblxSelect.Items.Add(dr.ItemArray[1].ToString());
                        }
                        int a;
                        // Every ledger starts ticked so all grid rows start visible. Focus is not
                        // on the checklist here, so cblxSelect_ItemCheck queues no row updates.
                        for (a = 0; a < cblxSelect.Items.Count; a++)
                        {
                            cblxSelect.SetItemChecked(a, true);
                        }
                    }

            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR03:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill Currency
        /// </summary>
        public void FillCurrency()
        {
            try
            {
                // Loads only the currencies that fit the selected branch, and only once the branch
                // combo yields a real key.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }


            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR04:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Fill Grid
        /// </summary>
        public void FillGrid()
        {
            try
            {
                // All three combos must yield real keys; otherwise both else branches clear the
                // grid, so old rows never stay under new filters.
                if (cmbGroup.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                    if (cmbGroup.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        dgvReport.DataSource = null;
                        DataTable dtbl = new DataTable();
                        AccountLedgerSP SPAccountSale = new AccountLedgerSP();
                        // Dates come from the picker text in dd-MMM-yyyy form, e.g. "05-Mar-2024",
                        // and are parsed back to DateTime under the current culture.
                        dtbl = SPAccountSale.OutStandingReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbGroup.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(),cmbBranch.SelectedValue.ToString());
                        dgvReport.DataSource = dtbl;
                        // Column 0 holds the ledger id; it stays hidden but is read by
                        // dgvReport_CellDoubleClick.
                        dgvReport.Columns[0].Visible = false;

                        if (dgvReport.Rows.Count > 0)
                        {
                            dgvReport.Rows[0].Selected = true;
                            // Uses cell 1 because column 0 is hidden, and a grid cannot make a
                            // cell in a hidden column the current cell.
                            dgvReport.CurrentCell = dgvReport.Rows[0].Cells[1];
                        }
                        // Runs before the alignment step so the total labels match the freshly
                        // loaded rows.
                        FindTotal();

                        if (dgvReport.Columns.Count > 0)
                        {
                            // Looks columns up by name, so the query result must contain Inward
                            // and Outward columns, or the exception is shown as OR05.
                            dgvReport.Columns["Inward"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            dgvReport.Columns["Outward"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                    }
                    else
                        dgvReport.DataSource = null;
                else
                    dgvReport.DataSource = null;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// FInd total all
        /// </summary>
        public void FindTotal()
        {
            try
            {
                decimal dcOpening = 0;
                decimal dcInward = 0;
                decimal dcOutward = 0;
                decimal dcClosing = 0;
                // Sums only visible rows, so the totals follow the rows the checklist leaves
                // shown.
                for (int i = 0; i < dgvReport.Rows.Count; i++)
                {
                    if (dgvReport.Rows[i].Visible == true)
                    {
                        try
                        {
                            // A plain number is added as it stands; if the cell holds text such as
                            // "150.00 Dr", parsing fails and the catch reads the amount and its
                            // side instead.
                            dcOpening = dcOpening + decimal.Parse(dgvReport.Rows[i].Cells["Opening"].Value.ToString());
                        }
                        catch
                        {
                            string[] strOpen;
                            strOpen = dgvReport.Rows[i].Cells["Opening"].Value.ToString().Split(' ');                 
                            // Splits on the space: "150.00 Dr" adds 150.00, and any other suffix
                            // such as "40.00 Cr" subtracts 40.00. A value with no space throws
                            // here, and the outer catch reports it as OR06.
                            if (strOpen[1].ToString() == "Dr")
                                dcOpening = dcOpening + decimal.Parse(strOpen[0].ToString());
                            else
                                dcOpening = dcOpening - decimal.Parse(strOpen[0].ToString());
                        }
                        // Inward and Outward must parse as plain numbers; any other text stops the
                        // totalling at this row.
                        dcInward = dcInward + decimal.Parse(dgvReport.Rows[i].Cells["Inward"].Value.ToString());
                        dcOutward = dcOutward + decimal.Parse(dgvReport.Rows[i].Cells["Outward"].Value.ToString());
                        try
                        {
                            dcClosing = dcClosing + decimal.Parse(dgvReport.Rows[i].Cells["Closing"].Value.ToString());
                        }
                        catch
                        {
                            string[] strClosing;
                            strClosing = dgvReport.Rows[i].Cells["Closing"].Value.ToString().Split(' ');
                            if (strClosing[1].ToString() == "Dr")
                                dcClosing = dcClosing + decimal.Parse(strClosing[0].ToString());
                            else
                                dcClosing = dcClosing - decimal.Parse(strClosing[0].ToString());
                        }
                    }
                }
                // A net debit stays positive and a net credit negative. Opening rows of 150 Dr and
                // 40 Cr net +110, shown as "110.00 Dr"; a net of -25 flips to 25 and shows "25
                // Cr".
                if (dcOpening == 0)
                    lblOpening.Text = "0.00";                
                else if (dcOpening > 0)                
                    lblOpening.Text = dcOpening.ToString() + " Dr";                
                else if (dcOpening < 0)
                {
                    dcOpening = -1 * dcOpening;
                    lblOpening.Text = dcOpening.ToString() + " Cr";
                }
                // Inward is always tagged Cr and Outward Dr, whatever the sign of the sum.
                lblInward.Text = dcInward.ToString() + " Cr";
                lblOutward.Text = dcOutward.ToString() + " Dr";
                // Same Dr/Cr rule as the opening total; a zero sum shows "0.00" with no side.
                if (dcClosing == 0)
                    lblClosing.Text = "0.00";
                else if (dcClosing > 0)
                    lblClosing.Text = dcClosing.ToString() + " Dr";
                else if (dcClosing < 0)
                {
                    dcClosing = -1 * dcClosing;
                    lblClosing.Text = dcClosing.ToString() + " Cr";
                }
                
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR06:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>     
        /// Common function for Page dropdown list when press space
        /// </summary>
        /// <param name="e">keydown event</param>    
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                // Sending F4 opens the drop-down of the focused combo, so Space acts as an open
                // key on combos wired to this.
                if (e.KeyCode == Keys.Space)
                {
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR07:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Enter and Backspace move focus along From date, To date, Group, Export and Go, forwards
        /// and backwards.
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
                cmbGroup.Focus();

            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpFrom.Focus();
            }
        }


        private void cmbGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpTo.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                // Opens the group list and, if the text is only spaces, clears it so the
                // auto-complete does not match on blanks.
                DropDownCombo(e);
                if (cmbGroup.Text.Trim() == "")
                {
                    cmbGroup.Text = "";
                }
            }
        }

       

        private void dgvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
                // Marking the key handled stops the grid from also moving to the next row on
                // Enter.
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
                cmbGroup.Focus();
            }
        }

        /// <summary>
        /// Shared by the branch and currency combos: Space only opens the list.
        /// </summary>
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

        /// <summary>
        /// Date settings come first because they fill the branch combo, which starts all other
        /// loading; the export choice then defaults to "Print".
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
                DravitroMessage.Show("OR08:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Works from any control because KeyPreview is on.
                if (e.KeyCode == Keys.Escape)//Close the form
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR09:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {                
                if (dgvReport.CurrentCell != null)
                {
                    if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                    {
                        // Opens details only when the selected branch equals the signed-in branch,
                        // the row has a ledger id in hidden column 0, and it has non-zero inward
                        // or outward movement.
                        if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId)
                        {
                            if (dgvReport.CurrentRow.Cells[0].Value != null && dgvReport.CurrentRow.Cells[0].Value.ToString() != "")
                            {
                                if (decimal.Parse(dgvReport.CurrentRow.Cells["Inward"].Value.ToString()) != 0 || decimal.Parse(dgvReport.CurrentRow.Cells["Outward"].Value.ToString()) != 0)
                                {
                                    rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                                    frm.WindowState = FormWindowState.Normal;
                                    frm.MdiParent = MDIValtaTra.MDIObj;
                                    // This form is disabled before the detail form is called and
                                    // is passed to it as a parameter; if anything throws, the
                                    // catch enables it again so the user is not locked out.
                                    this.Enabled = false;
                                    frm.CallFromOutstanding(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), "", dgvReport.CurrentRow.Cells[0].Value.ToString(),this, cmbCurrency.SelectedValue.ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("OR10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Each date change reloads the grid with the new range.
        /// </summary>
        private void dtpFrom_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void dtpTo_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        /// <summary>
        /// Reloads groups, which can also refill the ledger list, then reloads the grid.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillGroupCombo();
            FillGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR11:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbGroup_Leave(object sender, EventArgs e)
        {
            try
            {
                // After CheckCollection runs on the typed text, an empty combo falls back to "0",
                // the "All" row.
                objComboValidation.CheckCollection(cmbGroup);
                if (cmbGroup.Text == "")
                {
                    cmbGroup.SelectedValue = "0";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Shows an information message only; it does not call ExportOrPrint.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        /// <summary>
        /// Order matters: groups and currencies must be filled for the new branch before FillGrid
        /// can pass its three keys.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGroupCombo();
            FillCurrency();
            FillGrid();
        }

        private void cmbBranch_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces is trimmed to empty; other text is left as typed.
            if (cmbBranch.Text.Trim() == "")
            {
                cmbBranch.Text = cmbBranch.Text.Trim();
            }
        }

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbGroup_TextChanged(object sender, EventArgs e)
        {
            if (cmbGroup.Text.Trim() == "")
            {
                cmbGroup.Text = cmbGroup.Text.Trim();
            }
        }

        /// <summary>
        /// A new group means a new ledger set, so the checklist is rebuilt before the grid is
        /// reloaded.
        /// </summary>
        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillCheckListBox();
            FillGrid();
        }

        private void cblxSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the current cell first lets a row be hidden even when it holds the
                // current cell.
                int index = this.dgvReport.Rows.Count;
               this.dgvReport.CurrentCell = null;
               if (dgvReport.Rows.Count > 0)
               {
                   // Checklist item i sets the visibility of grid row i, pairing them by position
                   // and not by ledger name.
                   for (int i = 0; i < cblxSelect.Items.Count; i++)
                   {
                       if (this.cblxSelect.GetItemChecked(i))
                           dgvReport.Rows[i].Visible = true;
                       else
                           dgvReport.Rows[i].Visible = false;
                   }
                   // Re-totals so the labels show only the rows left visible.
                   FindTotal();
               }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("OR14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        /// <summary>
        /// The Focused test limits the queued refresh to ticks made by the user, so ticking all
        /// items in FillCheckListBox does not queue one refresh per item.
        /// </summary>
        private void cblxSelect_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck is raised before the new state is stored, so the row update is queued to
            // run once the state has changed.
            if (cblxSelect.Focused)
                this.BeginInvoke(new EventHandler(cblxSelect_SelectedIndexChanged), sender, EventArgs.Empty);
        }

        #region For Printing and Excel exporting

        /// <summary>
        /// Print opens the print dialog and, if accepted, a preview of printDoc; the other two
        /// choices pass the grid, heading and date range to ExportToExcel with "Excel" or "Html" as
        /// the format.
        /// </summary>
        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
                    if (SetupThePrinting())
                    {
                        System.Windows.Forms.PrintPreviewDialog PrintPreview = new System.Windows.Forms.PrintPreviewDialog();
                        PrintPreview.Document = printDoc;
                        PrintPreview.ShowDialog();
                    }
                }
                else
                {
                    ExportToExcel objExportToExcel;
                    if (strFormat == "Export to Excel")
                    {
                        objExportToExcel = new ExportToExcel();
                        objExportToExcel.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Excel", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                    }
                    else if (strFormat == "Export to Html")
                    {
                        objExportToExcel = new ExportToExcel();
                        objExportToExcel.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Html", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                    }

                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // DrawDataGridView returns true while rows remain; setting HasMorePages makes the
            // document raise PrintPage again for the next page.
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (more == true)
                e.HasMorePages = true;
        }

        /// <summary>
        /// Runs ExportOrPrint as the worker's job and reports errors with code RIRT19.
        /// </summary>
        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Closes the progress form only when it exists and is still visible.
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible)
                        frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Returns false if the dialog is cancelled, leaving printDoc unchanged. Otherwise it
        /// copies the chosen printer settings and sets margins of 40 hundredths of an inch on each
        /// side.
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

            if (MyPrintDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;

            printDoc.DocumentName = lblHeading.Text;
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            // Builds the page renderer from the grid and the form's heading, name, address and
            // phone text, so the printout matches what is on screen.
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new System.Drawing.Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        #endregion

        #endregion

        private void lblClosing_Click(object sender, EventArgs e)
        {

        }

        private void dgvReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // With sorting off, rows keep the order the query returned, which the position pairing
            // in cblxSelect_SelectedIndexChanged depends on.
            for (int i = 0; i < dgvReport.Columns.Count; i++)
                dgvReport.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

    }

}
