using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bills Payable, Bills Receivable and Party Balance: the pending bills of the parties (what is left of
    /// each bill after the vouchers made against it). One form serves the three modes; CallFromMDI sets the
    /// mode and the caption. Double-clicking a bill opens its voucher.
    /// </summary>
    partial class rptBillPayable : Form
    {
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ComboValidation objComboValidation = new ComboValidation();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();
        DataGridViewPrinter MyDataGridViewPrinter;
        frmProgress frmCompanyProgress = new frmProgress();
        string strFormat = "";
        bool isformClose = false;
        /// <summary>
        /// "Bills Payable", "Bills Receivable" or "Party Balance", set by CallFromMDI; it is also the caption
        /// the main window finds an open copy by.
        /// </summary>
        string strMode = "Bills Payable";

        public rptBillPayable()
        {
            InitializeComponent();
        }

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
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillLedger()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbLedger, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillCurrency()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Sets the mode and the caption (the main window matches open copies by caption).
        /// </summary>
        public void CallFromMDI(string strFrom)
        {
            strMode = strFrom;
            this.Text = strFrom;
            lblHeading.Text = strFrom;
        }

        /// <summary>
        /// Opens the voucher of a bill; the voucher form refreshes this report when it closes.
        /// </summary>
        public void CallCorrespondingVoucher(string strVoucherType, string strMasterId)
        {
            switch (strVoucherType)
            {
                case "Purchase Invoice":
                    frmPurchaseInvoice objPurchaseInvoice = new frmPurchaseInvoice();
                    objPurchaseInvoice.WindowState = FormWindowState.Normal;
                    objPurchaseInvoice.MdiParent = this.MdiParent;
                    objPurchaseInvoice.Show();
                    objPurchaseInvoice.CallFromBillsPayabelReport(this, strMasterId);
                    this.Enabled = false;
                    break;
                case "Receipt Voucher":
                    frmReceipt objReceipt = new frmReceipt();
                    objReceipt.WindowState = FormWindowState.Normal;
                    objReceipt.MdiParent = this.MdiParent;
                    objReceipt.Show();
                    objReceipt.CallFromBillsPayabelReport(this, strMasterId);
                    this.Enabled = false;
                    break;
                case "Payment Voucher":
                    frmPayment objPayment = new frmPayment();
                    objPayment.WindowState = FormWindowState.Normal;
                    objPayment.MdiParent = this.MdiParent;
                    objPayment.Show();
                    objPayment.CallFromBillsReceivable(this, strMasterId);
                    this.Enabled = false;
                    break;
                case "Sales Invoice":
                    // A sales invoice belongs to the package-sale form or to the sales invoice form.
                    SalesMasterInfo infoSalesMaster = new SalesMasterSP().SalesMasterView(strMasterId);
                    if (infoSalesMaster.PackageSale)
                    {
                        frmPackageSale objPackageSale = new frmPackageSale();
                        objPackageSale.WindowState = FormWindowState.Normal;
                        objPackageSale.MdiParent = this.MdiParent;
                        objPackageSale.Show();
                        objPackageSale.CallFromBillsReceivable(this, strMasterId);
                    }
                    else
                    {
                        frmSalesInvoice objSalesInvoice = new frmSalesInvoice();
                        objSalesInvoice.WindowState = FormWindowState.Normal;
                        objSalesInvoice.MdiParent = this.MdiParent;
                        objSalesInvoice.Show();
                        objSalesInvoice.CallFromBillsReceivable(this, strMasterId);
                    }
                    this.Enabled = false;
                    break;
            }
        }

        public void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbLedger.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbLedger.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataTable dtblReport = SpFinance.BillsReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), strMode, cmbLedger.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("masterId")) dgvReport.Columns["masterId"].Visible = false;
                            if (dgvReport.Columns.Contains("Balance")) dgvReport.Columns["Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            lblSum.Text = ColumnSum(dtblReport, "Balance").ToString("0.00");
                            if (dgvReport.Columns.Contains("voucherType")) dgvReport.Columns["voucherType"].HeaderText = "Voucher Type";
                            if (dgvReport.Rows.Count > 0)
                            {
                                dgvReport.Rows[0].Selected = true;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// Sums a column of the report table; an empty table gives 0.
        /// </summary>
        private decimal ColumnSum(DataTable dtbl, string strColumn)
        {
            decimal decSum = 0;
            if (dtbl.Columns.Contains(strColumn))
            {
                foreach (DataRow dr in dtbl.Rows)
                {
                    decimal decValue = 0;
                    decimal.TryParse(dr[strColumn].ToString(), out decValue);
                    decSum = decSum + decValue;
                }
            }
            return decSum;
        }

        public void DropDownCombo(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                SendKeys.Send("{F4}");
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
                dgvReport.Focus();
            }
            else if (e.KeyCode == Keys.Back)
            {
                dtpFrom.Focus();
            }
        }

        private void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            DropDownCombo(e);
        }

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
        }
        #endregion

        #region Events
        private void rptBillPayable_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptBillPayable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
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

        private void cmbCurrency_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            FillLedger();
            FillCurrency();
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
                DravitroMessage.Show("RBP8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void rptBillPayable_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }

        private void cmbLedger_SelectedValueChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbLedger_Leave(object sender, EventArgs e)
        {
            try
            {
                objComboValidation.CheckCollection(cmbLedger);
                if (cmbLedger.Text == "")
                {
                    cmbLedger.SelectedValue = "All";
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["masterId"].Value != null && dgvReport.CurrentRow.Cells["masterId"].Value.ToString() != "")
                    {
                        CallCorrespondingVoucher(dgvReport.CurrentRow.Cells["voucherType"].Value.ToString(), dgvReport.CurrentRow.Cells["masterId"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("RBP9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }
        #endregion

        public void ExportOrPrint()
        {
            try
            {
                if (strFormat == "Print")
                {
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
                DravitroMessage.Show("RBP4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool bContinue = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (bContinue) e.HasMorePages = true;
        }

        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible) frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RBP20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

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
            printDoc.DocumentName = lblHeading.Text;
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            printDoc.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, lblHeading.Text, lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }
    }
}
