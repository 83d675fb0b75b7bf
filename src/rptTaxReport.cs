using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Tax report: the tax of each purchase and sales voucher of the period. Double-clicking a row opens the voucher in its own form, which refreshes this report through FillGrid when it closes.
    /// </summary>
    partial class rptTaxReport : Form
    {
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        ComboValidation objComboValidation = new ComboValidation();
        TaxMasterSP SPTaxMaster = new TaxMasterSP();
        DataGridViewPrinter MyDataGridViewPrinter;
        frmProgress frmCompanyProgress = new frmProgress();
        string strFormat = "";
        bool isformClose = false;

        public rptTaxReport()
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
                cmbVoucherType.SelectedIndex = 0;
                objCommon.InitialSEttings(lblName, lblAdress, lblPhone, cmbBranch, lblBranch, this.Text + "Z", false, "");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillFilters()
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
                DravitroMessage.Show("TXRT14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /// <summary>
        /// The value of a filter combo; nothing selected (or a combo still binding) means "All".
        /// </summary>
        private string ComboValue(ComboBox cmb)
        {
            if (cmb.SelectedValue == null || cmb.SelectedValue.ToString() == "System.Data.DataRowView" || cmb.SelectedValue.ToString() == "")
            {
                return "All";
            }
            return cmb.SelectedValue.ToString();
        }

        public void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue != null && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                    {
                        string strBranchId = cmbBranch.SelectedValue.ToString();
                        string strCurrencyId = cmbCurrency.SelectedValue.ToString();
                        dgvReport.DataSource = null;
                        DataTable dtbl = SPTaxMaster.TaxReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, cmbVoucherType.Text, strBranchId, strCurrencyId);
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("masterId")) dgvReport.Columns["masterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Tax Amount")) dgvReport.Columns["Tax Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        lblSum.Text = ColumnSum(dtbl, "Tax Amount").ToString("0.00");
                        if (dgvReport.Rows.Count > 0)
                        {
                            dgvReport.Rows[0].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void rptTaxReport_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptTaxReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void rptTaxReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }

        /// <summary>
        /// Every filter refreshes the grid when it changes.
        /// </summary>
        private void filter_Changed(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void cmbFilter_Leave(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmb = (ComboBox)sender;
                objComboValidation.CheckCollection(cmb);
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void cmbBranch_SelectedValueChanged(object sender, EventArgs e)
        {
            FillFilters();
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
                DravitroMessage.Show("TXRT8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Vouchers open for editing only in the branch the user works in; the row's voucher type names the form.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId)
                    {
                        string strMasterId = dgvReport.CurrentRow.Cells["masterId"].Value.ToString();
                        string strType = dgvReport.CurrentRow.Cells["Voucher Type"].Value.ToString();
                        if (strType == "Purchase Invoice")
                        {
                            frmPurchaseInvoice frm = new frmPurchaseInvoice();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Purchase Return")
                        {
                            frmPurchaseReturn frm = new frmPurchaseReturn();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Sales Invoice")
                        {
                            frmSalesInvoice frm = new frmSalesInvoice();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Package Sale")
                        {
                            frmPackageSale frm = new frmPackageSale();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                        else if (strType == "Sales Return")
                        {
                            frmSalesReturn frm = new frmSalesReturn();
                            frm.MdiParent = MdiParent;
                            frm.Show();
                            frm.CallFromTaxReport(this, strMasterId);
                            Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("TXRT9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        PrintPreviewDialog MyPrintPreviewDialog = new PrintPreviewDialog();
                        MyPrintPreviewDialog.Document = printDoc;
                        MyPrintPreviewDialog.ShowDialog();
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
                DravitroMessage.Show("TXRT4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            bool moreDataGridViewPages = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);
            if (moreDataGridViewPages)
                e.HasMorePages = true;
        }

        private void bwrk1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                ExportOrPrint();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void bwrk1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (frmCompanyProgress != null)
                    if (frmCompanyProgress.Visible)
                        frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("TXRT20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
            MyDataGridViewPrinter = new DataGridViewPrinter(dgvReport, printDoc, false, true, lblHeading.Text.ToUpper(), lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point), Color.Black, true);
            return true;
        }
    }
}
