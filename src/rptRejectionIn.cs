using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Rejection in report: the rejections of the period by party and salesman, in one currency and branch.
    /// </summary>
    partial class rptRejectionIn : Form
    {
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        ComboValidation objComboValidation = new ComboValidation();
        RejectionInMasterSP SPRejectionInMaster = new RejectionInMasterSP();
        DataGridViewPrinter MyDataGridViewPrinter;
        frmProgress frmCompanyProgress = new frmProgress();
        string strFormat = "";
        bool isformClose = false;

        public rptRejectionIn()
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
                DravitroMessage.Show("RIRT1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillFilters()
        {
            try
            {
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbCashOrParty, cmbBranch.SelectedValue.ToString());
                    objTransactionsGeneralFill.FillSalesManComboForRpt(cmbSalesMan, cmbBranch.SelectedValue.ToString());
                    objCommon.FillCurrencyPRoperToBranch(cmbCurrency, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                        DataTable dtbl = SPRejectionInMaster.RejectionInReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cbxOptional.Checked, ComboValue(cmbCashOrParty), "", strCurrencyId, ComboValue(cmbSalesMan), strBranchId);
                        dgvReport.DataSource = dtbl;
                        if (dgvReport.Columns.Contains("rejectionInMasterId")) dgvReport.Columns["rejectionInMasterId"].Visible = false;
                        if (dgvReport.Columns.Contains("Amount")) dgvReport.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        lblSum.Text = ColumnSum(dtbl, "Amount").ToString("0.00");
                        if (dgvReport.Rows.Count > 0)
                        {
                            dgvReport.Rows[0].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void rptRejectionIn_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RIRT5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptRejectionIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void rptRejectionIn_FormClosing(object sender, FormClosingEventArgs e)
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
                DravitroMessage.Show("RIRT10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RIRT8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                // The vouchers of this report do not open from it: its voucher form takes no report.
            }
            catch (Exception ex)
            {
                Enabled = true;
                DravitroMessage.Show("RIRT9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RIRT4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RIRT19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RIRT20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
