/*
 * Shows a physical stock report in a grid for a date range and branch, at one of three levels: a
 * voucher list, a product summary, or the entries for one product. The designer code builds the
 * layout and wires every control event to the handlers below. Most of those handlers just call
 * FillGrid. FillGrid picks the query mode from the radio buttons and the productcode field, then
 * binds the returned DataTable. The isFormLoad flag stops FillGrid from querying while the form is
 * loading or closing. Double-clicking a row either opens the stock entry form or sets productcode
 * to drill into one product, and Escape steps back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using System.Drawing.Printing;


namespace ValtaTra
{
    /// <summary>
    /// Report form built on CallerForm. The same instance is passed to the entry form's
    /// CallFromReport, so that form receives this report as its caller.
    /// </summary>
    class rptPhysicalStock : CallerForm
    {
        #region Designer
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
        private CheckBox cbxOptional;
        private Label lblSum;
        private Label lblTotal;
        private ComboBox cmbCurrency;
        private Label label2;
        private PrintDocument printDoc;
        private BackgroundWorker bwrk1;
        private RadioButton rbtnProductWise;
        private RadioButton rbtnVoucher;
        /// <summary>
        /// Created only in SetupThePrinting. printDoc_PrintPage calls into it, so printing has to
        /// go through SetupThePrinting first.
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
        /// Both radio buttons share rbtnAll_CheckedChanged. Switching between them raises
        /// CheckedChanged on each one, so FillGrid runs twice. The currency combo reuses the branch
        /// combo's KeyDown handler, and KeyPreview lets the form see Escape before the focused
        /// control does.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.panel1 = new Panel();
            this.rbtnProductWise = new RadioButton();
            this.rbtnVoucher = new RadioButton();
            this.cmbCurrency = new ComboBox();
            this.label2 = new Label();
            this.lblSum = new Label();
            this.lblTotal = new Label();
            this.cbxOptional = new CheckBox();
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
            this.panel1.Controls.Add(this.rbtnProductWise);
            this.panel1.Controls.Add(this.rbtnVoucher);
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblSum);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.cbxOptional);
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
            // rbtnProductWise
            // 
            this.rbtnProductWise.AutoSize = true;
            this.rbtnProductWise.Location = new Point(471, 124);
            this.rbtnProductWise.Name = "rbtnProductWise";
            this.rbtnProductWise.Size = new Size(89, 17);
            this.rbtnProductWise.TabIndex = 5;
            this.rbtnProductWise.Text = "Product Wise";
            this.rbtnProductWise.UseVisualStyleBackColor = true;
            this.rbtnProductWise.CheckedChanged += new EventHandler(this.rbtnAll_CheckedChanged);
            this.rbtnProductWise.KeyDown += new KeyEventHandler(this.rbtnProductWise_KeyDown);
            // 
            // rbtnVoucher
            // 
            this.rbtnVoucher.AutoSize = true;
            this.rbtnVoucher.Location = new Point(368, 124);
            this.rbtnVoucher.Name = "rbtnVoucher";
            this.rbtnVoucher.Size = new Size(92, 17);
            this.rbtnVoucher.TabIndex = 4;
            this.rbtnVoucher.Text = "Voucher Wise";
            this.rbtnVoucher.UseVisualStyleBackColor = true;
            this.rbtnVoucher.CheckedChanged += new EventHandler(this.rbtnAll_CheckedChanged);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new Point(466, 556);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 9;
            this.cmbCurrency.Visible = false;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(405, 564);
            this.label2.Name = "label2";
            this.label2.Size = new Size(55, 13);
            this.label2.TabIndex = 134;
            this.label2.Text = "Currency :";
            this.label2.Visible = false;
            // 
            // lblSum
            // 
            this.lblSum.AutoEllipsis = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSum.Location = new Point(641, 528);
            this.lblSum.Name = "lblSum";
            this.lblSum.RightToLeft = RightToLeft.Yes;
            this.lblSum.Size = new Size(144, 13);
            this.lblSum.TabIndex = 130;
            this.lblSum.Text = "0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTotal.Location = new Point(583, 528);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(44, 13);
            this.lblTotal.TabIndex = 129;
            this.lblTotal.Text = "Total :";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new Point(704, 121);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new Size(65, 17);
            this.cbxOptional.TabIndex = 13;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            this.cbxOptional.CheckedChanged += new EventHandler(this.cbxOptional_CheckedChanged);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(241, 119);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(88, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            this.dtpTo.KeyDown += new KeyEventHandler(this.dtpTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(183, 126);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 13);
            this.label4.TabIndex = 117;
            this.label4.Text = "To Date :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(74, 119);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(87, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.KeyDown += new KeyEventHandler(this.dtpFrom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 126);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 13);
            this.label6.TabIndex = 115;
            this.label6.Text = "From Date :";
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = Color.Transparent;
            this.lblPhone.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPhone.ForeColor = Color.Black;
            this.lblPhone.Location = new Point(3, 83);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(788, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 0000 1234567";
            this.lblPhone.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = Color.Transparent;
            this.lblAdress.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblAdress.ForeColor = Color.Black;
            this.lblAdress.Location = new Point(3, 63);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new Size(788, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Main Street ,Sample Town";
            this.lblAdress.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = Color.Transparent;
            this.lblName.Font = new Font("Verdana", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblName.ForeColor = Color.DimGray;
            this.lblName.Location = new Point(3, 35);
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
            this.btnGo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGo.ForeColor = Color.Black;
            this.btnGo.Location = new Point(725, 554);
            this.btnGo.Margin = new Padding(1);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(60, 23);
            this.btnGo.TabIndex = 8;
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
            this.cmbExport.Location = new Point(610, 556);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 7;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbExport_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(5, 564);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(58, 556);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 6;
            this.cmbBranch.TextChanged += new EventHandler(this.cmbBranch_TextChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 168);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.FromArgb(198, 202, 188);
            this.btnRefresh.FlatAppearance.BorderColor = Color.Black;
            this.btnRefresh.FlatStyle = FlatStyle.Flat;
            this.btnRefresh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnRefresh.ForeColor = Color.Black;
            this.btnRefresh.Location = new Point(704, 144);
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
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(1, 0, 1, 0);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(1, 111, 188);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(198, 202, 165);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.Location = new Point(9, 187);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(776, 338);
            this.dgvReport.TabIndex = 7;
            this.dgvReport.KeyDown += new KeyEventHandler(this.dgvReport_KeyDown);
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvReport_RowsAdded);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Properties.Resources.head;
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
            this.lblHeading.Font = new Font("Verdana", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblHeading.ForeColor = Color.Black;
            this.lblHeading.Location = new Point(5, 1);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(166, 23);
            this.lblHeading.TabIndex = 114;
            this.lblHeading.Text = "Physical Stock";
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
            // rptPhysicalStock
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptPhysicalStock";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Physical Stock";
            this.FormClosing += new FormClosingEventHandler(this.rptPhysicalStock_FormClosing);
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
        #endregion
        #region FormVariables
        ComboValidation objComboValidation = new ComboValidation();
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        /// <summary>
        /// An empty string means the summary level. Any other value is the product Code taken from
        /// a double-clicked row, and it makes FillGrid ask for the "Detailed" rows of that product.
        /// </summary>
        private string productcode = "";
        /// <summary>
        /// While true, FillGrid returns at once without querying. Load sets it around the initial
        /// control setup, and FormClosing sets it for good.
        /// </summary>
        private bool isFormLoad = false;
        frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Compared in ExportOrPrint against the exact item texts of cmbExport.
        /// </summary>
        string strFormat = "";
        #endregion
        #region Constructor
        public rptPhysicalStock()
        {
            InitializeComponent();
        }
        #endregion
        #region generalfunctions
        /// <summary>
        /// To Automatically assign Date to Date Pickers As Per SystemVariables
        /// </summary>
        public void InitialDateSettings()
        {
            try
            {
                //binding Dates to Date Pickers
                dtpFrom.MinDate = PublicVariables._fromDate;
                // MinDate and MaxDate are set before Value on purpose. Assigning a Value outside
                // the current range throws ArgumentOutOfRangeException. Each Value change raises
                // ValueChanged, which calls FillGrid, but that call does nothing while Load holds
                // isFormLoad true.
                dtpFrom.MaxDate = PublicVariables._toDate;
                dtpTo.MinDate = PublicVariables._fromDate;
                dtpTo.MaxDate = PublicVariables._toDate;
                dtpFrom.Value = PublicVariables._fromDate;
                dtpTo.Value = PublicVariables._toDate;
                // Hands the header labels and the branch combo to the shared report helper to
                // fill. Filling the branch combo can raise its SelectedValueChanged handler.
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception err)
            {
                // The text prefix before the exception message tells which method raised the
                // error.
                DravitroMessage.Show( "GTR1:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        public void FillCurrency( )
        {
            try
            {
                // While a combo is still being data-bound, SelectedValue can be the DataRowView
                // itself. Its ToString then returns the type name, so that case is skipped rather
                // than passed on as a branch id.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                  objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR3:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion
        #region functions
        public void FillGrid()
        {
            try
            {

                // Every other path into FillGrid depends on this guard during load and close.
                if (!isFormLoad)
                {
                    PhysicalStockMasterSP objPhysicalStockMasterSP = new PhysicalStockMasterSP();
                    DataTable dtbl = new DataTable();
                    decimal dcmlSum = 0;
 
                    if (rbtnVoucher.Checked)
                    {

                        // Voucher mode clears any drill-down product, so switching back from a
                        // product drill starts from the full voucher list again.
                        productcode = "";
                        // The dates are parsed back from the pickers' displayed text (dd-MMM-yyyy)
                        // under the current culture, so only the date part reaches the query. A
                        // null branch SelectedValue throws here, and the catch below reports it.
                        dtbl = objPhysicalStockMasterSP.PhyscaiStockReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbBranch.SelectedValue.ToString(), "Voucher", "");
                        dgvReport.DataSource = dtbl;
                         
                        // This assumes the result always has a physicalStockMasterId column. A
                        // missing column gives a null column object and an exception that the
                        // catch reports.
                        dgvReport.Columns["physicalStockMasterId"].Visible = false;

                        // On an empty table, Compute("Sum(Amount)") returns DBNull, whose text
                        // cannot be parsed as a decimal, so the sum stays 0. For example, Amount
                        // rows of 100.50 and 49.50 give 150.00.
                        if (dtbl.Rows.Count > 0)
                        {
                            dcmlSum = decimal.Parse(dtbl.Compute("Sum(Amount)",string.Empty).ToString());
                        }
                        lblTotal.Visible = true;
                        lblSum.Visible = true;
                        if (dgvReport.Columns.Count > 0)
                        {
                            dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;                            
                        }

                    }
                    else
                    {


                        // With no product chosen, the product summary is shown with quantities
                        // only. The total labels are hidden, and dcmlSum stays 0.
                        if (productcode == "")
                        {
                            dtbl = objPhysicalStockMasterSP.PhyscaiStockReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbBranch.SelectedValue.ToString(), "Product", "");
                            dgvReport.DataSource = dtbl; 
                            dgvReport.Columns["physicalStockMasterId"].Visible = false;
                            lblTotal.Visible = false;
                            lblSum.Visible = false;
                            if (dgvReport.Columns.Count > 0)
                            {
                                dgvReport.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                        }
                        else
                        {
                            // Drill-down level: the rows for the product whose Code was
                            // double-clicked, with Rate, Qty and Amount right-aligned.
                            dtbl = objPhysicalStockMasterSP.PhyscaiStockReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbBranch.SelectedValue.ToString(), "Detailed", productcode);
                            dgvReport.DataSource = dtbl;
                         
                            dgvReport.Columns["physicalStockMasterId"].Visible = false;
                            if (dtbl.Rows.Count > 0)
                            {
                                dcmlSum = decimal.Parse(dtbl.Compute("Sum(Amount)", string.Empty).ToString());
                            }
                            lblTotal.Visible = true;
                            lblSum.Visible = true;
                            if (dgvReport.Columns.Count > 0)
                            {
                                dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvReport.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                dgvReport.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                        }
                    }
                    // Written in every mode, including the product summary where the label is
                    // hidden. The default decimal formatting keeps the scale the sum produced, for
                    // example "150.00".
                    lblSum.Text = dcmlSum .ToString();
                    
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR4:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
 
        /// <summary>
        /// To open the drop down list of the combo box by pressing space key as like in VB
        /// </summary>
        /// <param name="e">Key event</param>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // F4 opens the drop-down of whichever combo has focus, so this only works when
                    // called from that combo's own KeyDown.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR5:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            //End of catch
        }

        #endregion
        #region Events
        #region KeyPress
        /// <summary>
        /// Enter moves focus forward through the filters, and Backspace moves it back.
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
                rbtnVoucher.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpFrom.Focus();
            }
        }

        private void btnViewDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {

            }
        }

        /// <summary>
        /// Marking the key as handled stops the grid's own Enter behaviour of moving to the next
        /// row; focus goes to the export choice instead.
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
        #endregion
        #region Load Events
         private void rptDeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                // Setting the radio button and the dates would each trigger FillGrid. The flag
                // suppresses those calls, and a single query runs once it is cleared.
                isFormLoad = true;
                rbtnVoucher.Checked = true;
                InitialDateSettings();
                isFormLoad = false;
                FillGrid();
                // Index 0 is "Print", the first item in cmbExport.
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception err)
            {
                DravitroMessage.Show( 
                "GTR6:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion
        private void rptDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    // Escape works in two steps. When a product drill-down is showing, it returns
                    // to the product summary; otherwise it closes the form.
                    if (productcode == "")
                    {
                        Close();
                    }
                    else
                    {
                        productcode = "";
                        FillGrid();
                    }
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR7:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            //End of catch
        }
        private void cmbCashOrParty_SelectedValueChanged(object sender, EventArgs e)
        {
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
        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            FillGrid();
        }



        #region Close Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR8:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        private void dtpDue_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboBox varSendingCombo = (ComboBox)sender;
                objComboValidation.CheckCollection(varSendingCombo);
                if (varSendingCombo.Text == "")
                {
                    varSendingCombo.SelectedValue = "All";

                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR9:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        /// <summary>
        /// The currency list is refreshed for the new branch before the grid is requeried.
        /// </summary>
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            FillCurrency();
            FillGrid();
        }

        private void cmbBranch_TextChanged(object sender, EventArgs e)
        {

            // Text made only of whitespace is replaced by its trimmed form, the empty string.
            if (cmbBranch.Text.Trim() == "")
            {
                cmbBranch.Text = cmbBranch.Text.Trim();
            }
        }
 
        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_TextChanged(object sender, EventArgs e)
        {
            ComboBox varSenderCombo = (ComboBox)sender;
            if (varSenderCombo.Text.Trim() == "")
            {
                varSenderCombo.Text = varSenderCombo.Text.Trim();
            }
        }
        /// <summary>
        /// Dispatches on strFormat. Print shows the print dialog and then a preview; the two export
        /// choices pass the grid, heading and date range to the exporter with "Excel" or "Html".
        /// Any other value does nothing.
        /// </summary>
        public void ExportOrPrint()
        {

            try
            {
                if (strFormat == "Print")
                {
                    //defining the printdocument object's properties and events
                    if (SetupThePrinting())
                    {

                        PrintPreviewDialog objPrintPreviewDialog = new PrintPreviewDialog();
                        objPrintPreviewDialog.Document = printDoc;
                        objPrintPreviewDialog.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Excel", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));

                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Html", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR11:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }
        /// <summary>
        /// DrawDataGridView returns true while rows remain. Setting HasMorePages makes the print
        /// document raise PrintPage again for the next page.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //print each page using print document's page print event 
            bool bolMorePagesToPrint = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);

            //more pages? yes

            if (bolMorePagesToPrint) e.HasMorePages = true;

        }

        /// <summary>
        /// Runs ExportOrPrint on the worker's thread. Errors are reported here rather than through
        /// the completed event's Error property.
        /// </summary>
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR12:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Closes the progress form only when it is shown; the null check guards the field.
        /// </summary>
        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (frmCompanyProgress != null && frmCompanyProgress.Visible)
                    frmCompanyProgress.Close();
            }
            catch (Exception err)
            {
                DravitroMessage.Show( "GTR13:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        /// <summary>
        /// Returns false if the user cancels the print dialog, leaving printDoc and
        /// MyDataGridViewPrinter untouched. Page ranges, selection and print-to-file are disabled,
        /// so the whole grid is always printed.
        /// </summary>
        private bool SetupThePrinting()
        {
            //To set up print window
            PrintDialog pd = new PrintDialog();
            pd.AllowCurrentPage = false;
            pd.AllowPrintToFile = false;
            pd.AllowSelection = false;
            pd.AllowSomePages = false;
            pd.PrintToFile = false;
            pd.ShowHelp = false;
            pd.ShowNetwork = false;
            //When all property set then show the print dialog to print
            if (pd.ShowDialog() != DialogResult.OK)
                return false;
            printDoc.DocumentName = this.lblHeading .Text ;
            printDoc.PrinterSettings = pd.PrinterSettings;
            printDoc.DefaultPageSettings = pd.PrinterSettings.DefaultPageSettings;
            // Margins are in hundredths of an inch, so 40 gives 0.4 inch on each side.
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);

            // The printer takes the report heading and the company name, address and phone labels,
            // so the printout repeats the on-screen header.
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, this.lblHeading.Text , this.lblName .Text, this.lblAdress.Text , this.lblPhone .Text , new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvReport.CurrentRow != null)
                {
                    // Drill-down is allowed only when the selected branch is the current branch in
                    // PublicVariables._branchId; otherwise the double-click does nothing.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId )
                    {
                        // A row with a physicalStockMasterId is an entry and opens in the entry
                        // form. A row without one is a product summary row and drills into that
                        // product.
                        if (dgvReport.CurrentRow.Cells["physicalStockMasterId"].Value != null && dgvReport.CurrentRow.Cells["physicalStockMasterId"].Value.ToString() != "")
                        {
                            frmPhysicalStock objPhysicalStock = new frmPhysicalStock();
                            // An open entry form is found by its form name, and if one exists it
                            // is reused after being cleared, instead of showing the new instance
                            // created above.
                            frmPhysicalStock ObjF = Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock;


                            if (ObjF == null)
                            {
                                // ========= No open instances of frmPhysicalStock
                                objPhysicalStock.WindowState = FormWindowState.Normal;
                                objPhysicalStock.MdiParent = this.MdiParent;
                                objPhysicalStock.Show();
                                objPhysicalStock.CallFromReport(this, dgvReport.CurrentRow.Cells["physicalStockMasterId"].Value.ToString());
                            }
                            else
                            {
                                ObjF.MdiParent = this.MdiParent;
                                if (ObjF.WindowState == FormWindowState.Minimized)
                                {
                                    ObjF.WindowState = FormWindowState.Normal;
                                }
                                else
                                { 
                                    ObjF.Activate();
                                }
                                ObjF.ClearPhysicalStock();
                                ObjF.CallFromReport(this, dgvReport.CurrentRow.Cells["physicalStockMasterId"].Value.ToString());
                                 ObjF.BringToFront();
                            }

                            // The report is disabled once the entry has been handed over. If any
                            // step before this throws, the catch enables it again.
                            this.Enabled = false;

                        }
                        else
                        {
                            // Takes the Code cell of the product row, which the "Detailed" query
                            // uses.
                            productcode = dgvReport.CurrentRow.Cells["Code"].Value.ToString();
                            FillGrid();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                this.Enabled = true;
                DravitroMessage.Show( "GTR14:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rbtnAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                FillGrid();
            }
            catch (Exception err)
            {
                DravitroMessage.Show(
                "GTR15:" + err.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbToGodown_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                rbtnVoucher.Focus();

        }

        /// <summary>
        /// Enter skips the branch combo when it is hidden.
        /// </summary>
        private void rbtnProductWise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbBranch.Visible)
                    cmbBranch.Focus();
                else 
                cmbExport.Focus();
            }
        }

        private void rptPhysicalStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the flag on close turns any FillGrid call raised while the controls are torn
            // down into a no-op.
            isFormLoad = true;
        }

        private void dgvReport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Narration text is set to wrap row by row, only when the current result has that
            // column.
            if (dgvReport.Columns.Contains("Narration")) dgvReport["Narration", e.RowIndex].Style.WrapMode = DataGridViewTriState.True;
        }

    }
}
