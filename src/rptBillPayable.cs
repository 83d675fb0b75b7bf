/*
 * Lists what remains on each party bill in one of three modes, and opens the voucher behind a row.
 * FillFilters loads the ledger and currency lists for the chosen branch. FillGrid then asks
 * FinancialStatementsSp for the rows of strMode between the two dates and shows their net balance.
 * Until CallFromMDI runs, strMode stays "Bills Payable". A double-click passes the row's voucher
 * type and master id to CallCorrespondingVoucher, which disables this form once the voucher form
 * is open.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Bills Payable, Bills Receivable and Party Balance: the pending bills of the parties (what is left of
    /// each bill after the vouchers made against it). One form serves the three modes; CallFromMDI sets the
    /// mode and the caption. Double-clicking a bill opens its voucher.
    /// </summary>
    partial class rptBillPayable : ReportForm
    {
        /// <summary>
        /// Fills the ledger combo with the cash-or-party list of one branch for FillLedger.
        /// </summary>
        TransactionsGeneralFill objTransactionsGeneralFill = new TransactionsGeneralFill();
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();
        /// <summary>
        /// "Bills Payable", "Bills Receivable" or "Party Balance", set by CallFromMDI; it is also the caption
        /// the main window finds an open copy by.
        /// </summary>
        string strMode = "Bills Payable";

        public rptBillPayable()
        {
            InitializeComponent();
            strErrorCode = "RBP";
        }

        /// <summary>
        /// Reloads the lists that depend on the branch: the ledgers here, then the currencies
        /// through the base form.
        /// </summary>
        public override void FillFilters()
        {
            FillLedger();
            FillCurrency();
        }

        public void FillLedger()
        {
            try
            {
                // While a combo is still being bound, SelectedValue can be the DataRowView itself,
                // whose ToString is the type name. This guard skips the fill until a real branch
                // id is there; the same test recurs in each filter and grid method of these
                // reports.
                if (cmbBranch.SelectedValue != null && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    objTransactionsGeneralFill.FillCashOrPartyComboForRpt(cmbLedger, cmbBranch.SelectedValue.ToString());
                }
            }
            catch (Exception ex)
            {
                ShowError(14, ex);
            }
        }

        /// <summary>
        /// Sets the mode and the caption (the main window matches open copies by caption).
        /// </summary>
        public void CallFromMDI(string strFrom)
        {
            // strFrom is passed unchanged to BillsReportFill on every FillGrid, so one string
            // names both the mode and the caption.
            strMode = strFrom;
            this.Text = strFrom;
            lblHeading.Text = strFrom;
        }

        /// <summary>
        /// Opens the voucher of a bill; the voucher form refreshes this report when it closes.
        /// </summary>
        public void CallCorrespondingVoucher(string strVoucherType, string strMasterId)
        {
            // Each case shows the voucher form first, then hands it this report and the master id,
            // then disables this form. A voucher type with no case opens nothing and leaves this
            // form enabled.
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
                    // The invoice is read by its master id only to choose which form opens it.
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

        public override void FillGrid()
        {
            try
            {
                // No reload once isformClose is set.
                if (!isformClose)
                {
                    // All three combos must hold real ids; during binding or with an empty list
                    // the grid is left as it is.
                    if (cmbLedger.SelectedValue != null && cmbBranch.SelectedValue != null && cmbCurrency.SelectedValue != null)
                        if (cmbLedger.SelectedValue.ToString() != "System.Data.DataRowView" && cmbBranch.SelectedValue.ToString() != "System.Data.DataRowView" && cmbCurrency.SelectedValue.ToString() != "System.Data.DataRowView")
                        {
                            // Unbinding first lets the grid drop the previous result's columns and
                            // rows before the new table is bound.
                            dgvReport.DataSource = null;
                            DataTable dtblReport = SpFinance.BillsReportFill(DateTime.Parse(dtpFrom.Text), DateTime.Parse(dtpTo.Text), strMode, cmbLedger.SelectedValue.ToString(), cmbCurrency.SelectedValue.ToString(), cmbBranch.SelectedValue.ToString());
                            dgvReport.DataSource = dtblReport;
                            // masterId stays in the grid, only hidden, because the double-click
                            // handler reads it from the current row.
                            if (dgvReport.Columns.Contains("masterId")) dgvReport.Columns["masterId"].Visible = false;
                            if (dgvReport.Columns.Contains("Balance")) dgvReport.Columns["Balance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            // The net of the listed balances, Dr less Cr, shown with its side.
                            decimal decNet = ColumnSum(new DataView(dtblReport, "[Dr/Cr] = 'Dr'", "", DataViewRowState.CurrentRows).ToTable(), "Balance") - ColumnSum(new DataView(dtblReport, "[Dr/Cr] = 'Cr'", "", DataViewRowState.CurrentRows).ToTable(), "Balance");
                            // Dr rows of 500 and 200 with a Cr row of 300 give 400, shown as
                            // "400.00 Dr". Dr 100 against Cr 250 gives -150, shown as "150.00 Cr".
                            // A net of exactly zero shows "0.00" with no side.
                            lblSum.Text = decNet == 0 ? "0.00" : Math.Abs(decNet).ToString("0.00") + (decNet > 0 ? " Dr" : " Cr");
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
                ShowError(2, ex);
            }
        }

        #region Events
        private void cmbLedger_Leave(object sender, EventArgs e)
        {
            try
            {
                // After CheckCollection, a ledger box left empty falls back to the entry valued
                // "All" rather than staying blank.
                objComboValidation.CheckCollection(cmbLedger);
                if (cmbLedger.Text == "")
                {
                    cmbLedger.SelectedValue = "All";
                }
            }
            catch (Exception ex)
            {
                ShowError(10, ex);
            }
        }

        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex is -1 for a header double-click, which is ignored.
                if (e.RowIndex >= 0 && dgvReport.CurrentRow != null)
                {
                    // A voucher opens only for a row of the user's own branch,
                    // PublicVariables._branchId, with a non-empty masterId; other rows do nothing.
                    if (cmbBranch.SelectedValue.ToString() == PublicVariables._branchId && dgvReport.CurrentRow.Cells["masterId"].Value != null && dgvReport.CurrentRow.Cells["masterId"].Value.ToString() != "")
                    {
                        CallCorrespondingVoucher(dgvReport.CurrentRow.Cells["voucherType"].Value.ToString(), dgvReport.CurrentRow.Cells["masterId"].Value.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Re-enables the form so a failure while opening a voucher does not leave the
                // report locked.
                this.Enabled = true;
                ShowError(9, ex);
            }
        }
        #endregion
    }
}
