/*
 * Shows a payment report for a chosen date range, cash or bank account, currency and branch, and
 * lists the rows in a grid with a total of the Amount column. Changing any of these filters calls
 * FillGrid, which queries PaymentMasterSP and rebinds the grid. A branch change refills the
 * account and currency lists first, then reloads the grid. ExportOrPrint chooses print preview,
 * Excel or Html from strFormat; printing first needs SetupThePrinting to build the grid printer
 * that printDoc_PrintPage draws from. Double-clicking a row opens the payment entry form for that
 * row's hidden key, and isformClose stops reloads once the form starts closing.
 */
using ValtaTra.Properties;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    internal class rptPayment : CallerForm
    {
        SalesOrderMasterSP SPSalesOrderMaster = new SalesOrderMasterSP();
        /// <summary>
        /// Fills the cash or bank combo for the selected branch in FillCashOrParty.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        RejectionInMasterSP SPRejectionInMaster = new RejectionInMasterSP();

        /// <summary>
        /// Created only in SetupThePrinting and read by printDoc_PrintPage, so it is null until a
        /// print dialog has been confirmed.
        /// </summary>
        DataGridViewPrinter MyDataGridViewPrinter;
        ComboValidation objComboValidation = new ComboValidation();
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        /// <summary>
        /// Closed in bwrk1_RunWorkerCompleted if it is still visible.
        /// </summary>
        frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// strFormat must hold one of the exact texts of the cmbExport items for ExportOrPrint to
        /// do anything. isformClose is set in FormClosing so that value-change events raised while
        /// the form shuts down skip the database query.
        /// </summary>
        string strFormat = ""; bool isformClose = false;
        private Panel panel2;
        private Panel panel1;
        private Panel panel3;
        private PictureBox btnClose;
        private dgv.DataGridViewEnter dgvReport;
        private Panel panel7;
        private Button btnRefresh;
        private ComboBox cmbBranch;
        private Label lblBranch;
        private ComboBox cmbExport;
        private Label lblPhone;
        private Label lblAdress;
        private Label lblName;
        private Label lblHeading;
        private Label label1;
        private DateTimePicker dtpTo;
        private Label label4;
        private DateTimePicker dtpFrom;
        private Label label6;
        private CheckBox cbxOptional;
        private Label lblSum;
        private Label lblTotal;
        private ComboBox cmbCashOrParty;
        private Label label2;
        private PrintDocument printDoc;
        private System.ComponentModel.BackgroundWorker bwrk1;
        private ComboBox cmbCurrency;
        private Button btnGo;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the controls only; dates, branch and lists are loaded later, in the Load handler.
        /// </summary>
        public rptPayment()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Sets the pickers' MinDate and MaxDate before their Value, because a DateTimePicker
        /// throws when given a Value outside its range. The Value assignments raise ValueChanged
        /// and call FillGrid, which returns without querying while the combos have no selection
        /// yet.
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
                // Fills the company name, address and phone labels and the branch combo. Binding
                // the branch combo is what starts the cascade through
                // cmbBranch_SelectedValueChanged.
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillCashOrParty()
        {
            try
            {
                // While a combo is being data-bound, SelectedValue can briefly be the DataRowView
                // row object instead of the value member. The string check skips that moment so
                // the row's type name is never sent as a branch id.
                if (cmbBranch.SelectedValue != null)
                {
                    if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.Text != "System.Data.DataRowView")
                    {
                        objTransactionsGeneralFill.FillCashOrBankComboForRpt(cmbCashOrParty, cmbBranch.SelectedValue.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillCurrency()
        {
            try
            {
                // Uses the same DataRowView guard as FillCashOrParty, so currencies are loaded
                // only for a real branch id.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        public void FillGrid()
        {
            try
            {
                // All three combos need a real value, not null and not a DataRowView, before the
                // query runs. Otherwise the grid keeps its previous contents.
                if (!isformClose)
                {
                    if (cmbCashOrParty.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbCashOrParty.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Unbinding first clears the old columns, so the new table's columns
                            // are created fresh.
                            dgvReport.DataSource = null;
                            DataTable dtblPayment = new DataTable();
                            PaymentMasterSP SPPaymentMaster = new PaymentMasterSP();
                            // The dates are parsed back from the pickers' dd-MMM-yyyy text, so any
                            // time part of the picker Value is dropped and whole days go to the
                            // query.
                            dtblPayment = SPPaymentMaster.PaymentReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbCashOrParty.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());

                            // Compute on an empty table returns DBNull, which is why zero rows get
                            // a literal "0.00". For example, two rows with Amount 100 and 250.5
                            // show "350.5".
                            if (dtblPayment.Rows.Count > 0)
                                lblSum.Text = dtblPayment.Compute("sum(Amount)", "").ToString();
                            else
                                lblSum.Text = "0.00";

                            dgvReport.DataSource = dtblPayment;
                            // Column 0 holds the payment key that the double-click handler reads
                            // from Cells[0]. It is hidden from view but stays in the row.
                            dgvReport.Columns[0].Visible = false;
                            if (dgvReport.Rows.Count > 0)
                            {
                                dgvReport.Rows[0].Selected = true;
                                // The current cell is set to column 1 because a hidden cell cannot
                                // be made current, and using column 0 would throw.
                                dgvReport.CurrentCell = dgvReport.Rows[0].Cells[1];
                            }
                            // Requires the result table to have a column named Amount, the same
                            // column that Compute above sums.
                            if (dgvReport.Columns.Count > 0) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        /// <param name="e"></param>
        public void DropDownCombo(KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // F4 opens or closes the drop-down of the focused combo box, so Space acts as
                    // a drop-down key.
                    SendKeys.Send("{F4}");
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        #region keydown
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
                cmbExport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpTo.Focus();
            }
            else if (e.KeyCode == Keys.Space)
            {
                DropDownCombo(e);
                // The Space key can leave only blanks in this editable combo, so the text is
                // cleared to keep the blank from reaching the Leave validation.
                if (cmbCashOrParty.Text.Trim() == "")
                {
                    cmbCashOrParty.Text = "";
                }
            }
        }
        private void btnViewDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                cmbCashOrParty.Focus();
            }
        }
        private void dgvReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbExport.Focus();
                // Marking the key handled stops the grid's own Enter behaviour, which would move
                // to the next row.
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
                cmbCashOrParty.Focus();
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

        #region Events
        private void rptDeliveryNote_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                // Index 0 selects "Print", the first item in cmbExport.
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }


        private void rptDeliveryNote_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so this handler gets Escape from whichever control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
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

        private void btnRefresh_Click(object sender, EventArgs e)
        {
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
                DravitroMessage.Show("RIRT8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dtpDue_ValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbCashOrParty_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbCashOrParty);
                if (cmbCashOrParty.Text == "")
                {
                    // An empty account selection falls back to the item whose value is "All".
                    // Setting SelectedValue then raises SelectedValueChanged and reloads the grid.
                    cmbCashOrParty.SelectedValue = "All";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // The Go button shows only this message and does not call ExportOrPrint.
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }
        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            // The account and currency lists depend on the branch, so they are refilled first.
            // FillGrid runs last so that it reads the refreshed selections.
            FillCashOrParty();
            FillCurrency();
            FillGrid();
        }

        private void cmbBranch_TextChanged(object sender, EventArgs e)
        {

            // Only whitespace-only text is touched: it is trimmed to an empty string.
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
        }

        #endregion
        /// <summary>
        /// Worker thread for exporting to various formt
        /// </summary>
        /// 
        public void ExportOrPrint()
        {
            try
            {
                // The string matches mirror the cmbExport items exactly. Any other value,
                // including the empty initial strFormat, does nothing.
                if (strFormat == "Print")
                {
                    // A cancelled print dialog returns false, so no preview opens.
                    if (SetupThePrinting())
                    {
                        PrintPreviewDialog oDlg = new PrintPreviewDialog();
                        oDlg.Document = printDoc;
                        oDlg.ShowDialog();
                    }
                }
                else if (strFormat == "Export to Excel")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    // Both export branches pass the grid itself, the heading text and the parsed
                    // dates. Only the "Excel" or "Html" argument differs between them.
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Excel", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
                else if (strFormat == "Export to Html")
                {
                    ExportToExcel objExport = new ExportToExcel();
                    objExport.ExportExcel(dgvReport, lblHeading.Text, 0, 0, "Html", DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text));
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        /// <summary>
        /// Function/Procedure Name  :   printDoc_PrintPage
        /// Description              :   This function print the report
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // DrawDataGridView returns true while rows remain undrawn. Setting HasMorePages makes
            // PrintDocument raise PrintPage again for the next page.
            bool bContinue = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (bContinue) e.HasMorePages = true;
        }

        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Any exception is caught inside ExportOrPrint, so this outer catch only sees
                // failures raised outside it.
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
                // Closes the progress form only if it is still showing once the worker ends.
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible) frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }



        /// <summary>
        /// Function/Procedure Name  :   SetupThePrinting
        /// Description              :   Pre paring the printing
        /// </summary>
        private bool SetupThePrinting()
        {
            // Page-range, selection, print-to-file, help and network options are all turned off,
            // so the user picks only a printer and its settings.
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
            else
            {

                printDoc.DocumentName = lblHeading.Text;
                printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
                // The page settings come from the chosen printer. The margins set on the next line
                // are in hundredths of an inch, so 40 gives 0.4 inch on each side.
                printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
                printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
                // Rebuilt on every confirmed print so the printer reads the grid's current rows
                // and the current heading and company labels.
                MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);

                return true;
            }
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvReport.CurrentCell != null)
                {
                    // Rows open for editing only when the report's branch is the session's current
                    // branch. Rows from other branches are read-only here.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId)
                    {
                        if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                        {
                            // Rows with an empty key in hidden column 0 are ignored.
                            if (dgvReport.CurrentRow.Cells[0].Value != null && dgvReport.CurrentRow.Cells[0].Value.ToString() != "")
                            {
                                frmPayment frm = new frmPayment();
                                frm.WindowState = FormWindowState.Normal;
                                frm.MdiParent = this.MdiParent;
                                frm.Show();
                                frm.CallThisFormFromReport(this, dgvReport.CurrentRow.Cells[0].Value.ToString());
                                // This report stays disabled while the payment form is open. The
                                // catch below re-enables it, so a failure while opening does not
                                // leave it locked.
                                this.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("PVR05:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptPayment_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }

        private void dgvReport_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs for each added row and turns on word wrap for its Narration cell, if that
            // column exists, so long text can wrap in the row.
            if (dgvReport.Columns.Contains("Narration")) dgvReport["Narration", e.RowIndex].Style.WrapMode = DataGridViewTriState.True;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out and wires the controls. cmbCurrency shares the branch KeyDown handler, so Space
        /// opens its list too. cbxOptional is hidden, yet its checked state is still passed to the
        /// query. The form has no border, and only the Load, KeyDown and FormClosing events are
        /// hooked at form level.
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
            this.btnRefresh = new Button();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.panel3 = new Panel();
            this.lblHeading = new Label();
            this.btnClose = new PictureBox();
            this.printDoc = new PrintDocument();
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
            this.panel1.BackgroundImage = Resources.bg;
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.cmbCurrency);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbCashOrParty);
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
            this.panel1.Controls.Add(this.btnRefresh);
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
            this.cmbCurrency.Location = new Point(472, 558);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new Size(51, 21);
            this.cmbCurrency.TabIndex = 9;
            this.cmbCurrency.SelectedValueChanged += new EventHandler(this.cmbCurrency_SelectedValueChanged);
            this.cmbCurrency.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(411, 566);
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
            this.cmbCashOrParty.Location = new Point(82, 152);
            this.cmbCashOrParty.Name = "cmbCashOrParty";
            this.cmbCashOrParty.Size = new Size(250, 21);
            this.cmbCashOrParty.TabIndex = 4;
            this.cmbCashOrParty.Leave += new EventHandler(this.cmbCashOrParty_Leave);
            this.cmbCashOrParty.TextChanged += new EventHandler(this.cmbCashOrParty_TextChanged);
            this.cmbCashOrParty.SelectedValueChanged += new EventHandler(this.cmbCashOrParty_SelectedValueChanged);
            this.cmbCashOrParty.KeyDown += new KeyEventHandler(this.cmbCashOrParty_KeyDown);
            // 
            // lblSum
            // 
            this.lblSum.AutoEllipsis = true;
            this.lblSum.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSum.Location = new Point(641, 531);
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
            this.lblTotal.Location = new Point(598, 531);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(44, 13);
            this.lblTotal.TabIndex = 129;
            this.lblTotal.Text = "Total :";
            // 
            // cbxOptional
            // 
            this.cbxOptional.AutoSize = true;
            this.cbxOptional.Location = new Point(704, 128);
            this.cbxOptional.Name = "cbxOptional";
            this.cbxOptional.Size = new Size(65, 17);
            this.cbxOptional.TabIndex = 13;
            this.cbxOptional.Text = "Optional";
            this.cbxOptional.UseVisualStyleBackColor = true;
            this.cbxOptional.Visible = false;
            this.cbxOptional.CheckedChanged += new EventHandler(this.cbxOptional_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 160);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 125;
            this.label1.Text = "Cash/Bank  :";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd-MMM-yyyy";
            this.dtpTo.Format = DateTimePickerFormat.Custom;
            this.dtpTo.Location = new Point(243, 126);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(89, 20);
            this.dtpTo.TabIndex = 1;
            this.dtpTo.ValueChanged += new EventHandler(this.dtpTo_ValueChanged);
            this.dtpTo.KeyDown += new KeyEventHandler(this.dtpTo_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(185, 133);
            this.label4.Name = "label4";
            this.label4.Size = new Size(52, 13);
            this.label4.TabIndex = 117;
            this.label4.Text = "To Date :";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd-MMM-yyyy";
            this.dtpFrom.Format = DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new Point(82, 126);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(88, 20);
            this.dtpFrom.TabIndex = 0;
            this.dtpFrom.ValueChanged += new EventHandler(this.dtpFrom_ValueChanged);
            this.dtpFrom.KeyDown += new KeyEventHandler(this.dtpFrom_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 133);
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
            this.lblPhone.Location = new Point(3, 87);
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
            this.lblAdress.Location = new Point(3, 67);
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
            this.lblName.Location = new Point(3, 38);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(788, 30);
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
            this.btnGo.Location = new Point(725, 556);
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
            this.cmbExport.Location = new Point(610, 558);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new Size(111, 21);
            this.cmbExport.TabIndex = 10;
            this.cmbExport.KeyDown += new KeyEventHandler(this.cmbExport_KeyDown);
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new Point(6, 566);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.Size = new Size(47, 13);
            this.lblBranch.TabIndex = 44;
            this.lblBranch.Text = "Branch :";
            // 
            // cmbBranch
            // 
            this.cmbBranch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBranch.FormattingEnabled = true;
            this.cmbBranch.Location = new Point(59, 558);
            this.cmbBranch.Name = "cmbBranch";
            this.cmbBranch.Size = new Size(341, 21);
            this.cmbBranch.TabIndex = 8;
            this.cmbBranch.TextChanged += new EventHandler(this.cmbBranch_TextChanged);
            this.cmbBranch.SelectedValueChanged += new EventHandler(this.cmbBranch_SelectedValueChanged);
            this.cmbBranch.KeyDown += new KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel7.Location = new Point(704, 175);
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
            this.btnRefresh.Location = new Point(704, 151);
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
            this.dgvReport.Location = new Point(9, 194);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvReport.Size = new Size(776, 334);
            this.dgvReport.TabIndex = 7;
            this.dgvReport.KeyDown += new KeyEventHandler(this.dgvReport_KeyDown);
            this.dgvReport.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvReport_RowsAdded);
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = Resources.head;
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
            this.lblHeading.Size = new Size(112, 23);
            this.lblHeading.TabIndex = 114;
            this.lblHeading.Text = "Payment ";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Image = Resources.close_1;
            this.btnClose.Location = new Point(759, 1);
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
            this.bwrk1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwrk1_DoWork);
            this.bwrk1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwrk1_RunWorkerCompleted);
            // 
            // rptPayment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptPayment";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Account Summery";
            this.FormClosing += new FormClosingEventHandler(this.rptPayment_FormClosing);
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
    }
}
