using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Fund Flow: the funds each account group brought in and took out over the period.
    /// Double-clicking a group opens rptProfitAndLossDetails for it.
    /// </summary>
    partial class rptFundFlow : Form
    {
        ReportCommonFunctions objCommon = new ReportCommonFunctions();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();
        DataGridViewPrinter MyDataGridViewPrinter;
        frmProgress frmCompanyProgress = new frmProgress();
        string strFormat = "";
        bool isformClose = false;

        public rptFundFlow()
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
                DravitroMessage.Show("RFF1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RFF15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        public void FillGrid()
        {
            try
            {
                if (!isformClose)
                {
                    if (cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            dgvReport.DataSource = null;
                            DataSet dsReport = SpFinance.FundFlow(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), cmbBranch.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString());
                            DataTable dtblReport = new DataTable();
                            // The first result set holds the rows of the statement.
                            if (dsReport.Tables.Count > 0) dtblReport = dsReport.Tables[0];
                            dgvReport.DataSource = dtblReport;
                            if (dgvReport.Columns.Contains("groupId")) dgvReport.Columns["groupId"].Visible = false;
                            lblSum.Text = (ColumnSum(dtblReport, "Inflow") - ColumnSum(dtblReport, "Outflow")).ToString("0.00");
                            if (dgvReport.Rows.Count > 0)
                            {
                                dgvReport.Rows[0].Selected = true;
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RFF2:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
        private void rptFundFlow_Load(object sender, EventArgs e)
        {
            try
            {
                InitialDateSettings();
                cmbExport.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("RFF5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void rptFundFlow_KeyDown(object sender, KeyEventArgs e)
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
                DravitroMessage.Show("RFF8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            DravitroMessage.Show("Thank you for using Account Suit-Demo.To gain access please buy full version", "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
        }

        private void rptFundFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            isformClose = true;
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // Rows without an id (totals, stock lines) open nothing.
                    if (dgvReport.Columns.Contains("groupId") && dgvReport.CurrentRow.Cells["groupId"].Value != null && dgvReport.CurrentRow.Cells["groupId"].Value.ToString() != "")
                    {
                        rptProfitAndLossDetails frm = new rptProfitAndLossDetails();
                        frm.WindowState = FormWindowState.Normal;
                        frm.MdiParent = this.MdiParent;
                        frm.CallFromFundFlow(dtpFrom.Text, dtpTo.Text, cmbBranch.SelectedValue.ToString(), dgvReport.CurrentRow.Cells["groupId"].Value.ToString(), "", this, cmbCurrency.SelectedValue.ToString());
                        this.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                DravitroMessage.Show("RFF9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RFF4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RFF19:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
                DravitroMessage.Show("RFF20:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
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
