/*
 * Shows a drill-down report window that another report opens. For an account group it lists each
 * ledger's credit and debit totals, and for a single ledger it lists the vouchers posted to it,
 * with credit and debit sums and the currency symbol under the grid. A caller uses one of the
 * CallFrom methods, which records the calling report and a form-name string;
 * DowhenComingFromOtherForms then stores the dates, branch, currency, group and ledger ids and
 * shows the form, and the Load handler fills the grid. FillGrid picks the layout from strGroupId:
 * a non-empty group id wins, otherwise strLedgerId is used. Double-clicking a ledger row switches
 * to that ledger's vouchers, the close button or Escape first steps back to the group, and
 * double-clicking a voucher row opens its entry form through CallCorrespondingvoucher and disables
 * this report. On closing, DowhenQuiting re-enables and refreshes the caller named by strformName,
 * while the Go button prints or exports the grid to Excel or HTML.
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
    /// Derives from CallerForm; each voucher entry form it opens receives this instance through
    /// CallFromDetailedReport.
    /// </summary>
    class rptProfitAndLossDetails : CallerForm
    {
        #region DECLARATIONS

        /// <summary>
        /// Created once with the form; btnGo_Click shows it while an export runs, and
        /// bwrk1_RunWorkerCompleted closes it if it is still visible.
        /// </summary>
        frmProgress frmCompanyProgress = new frmProgress();
        /// <summary>
        /// Built anew by each confirmed SetupThePrinting and read page by page in
        /// printDoc_PrintPage; it stays null until a print dialog is first confirmed.
        /// </summary>
        DataGridViewPrinter MyDataGridViewPrinter;
        /// <summary>
        /// Serves both layouts: FillGrid passes the dates, branch, group, ledger, currency and
        /// profit flag to this one query method.
        /// </summary>
        FinancialStatementsSp SpFinance = new FinancialStatementsSp();

        /// <summary>
        /// Branch and currency given by the calling report. The branch is compared with
        /// PublicVariables._branchId before a voucher may be opened, and the currency id supplies
        /// the symbol on the total labels.
        /// </summary>
        string currentBranchId = "";
        string currentCurrecnyId = "";

        /// <summary>
        /// Decides the layout: a non-empty strGroupId gives the ledger-per-row group view, and
        /// FillGrid then empties strLedgerId; an empty one gives the voucher view of strLedgerId. A
        /// drill-down sets strLedgerId and empties strGroupId.
        /// </summary>
        string strGroupId = "";
        string strLedgerId = "";
        /// <summary>
        /// The group last shown, saved by FillGrid in group mode so btnClose_Click can return to it
        /// after a drill-down. It stays empty when the form was opened straight on a ledger, so
        /// close then shuts the form at once.
        /// </summary>
        string groupId = "";
        /// <summary>
        /// Output chosen in cmbExport; ExportOrPrint branches on the exact strings "Print", "Export
        /// to Excel" and "Export to Html".
        /// </summary>
        string strFormat = "";

        /// <summary>
        /// Identifies the caller: DowhenQuiting matches it to pick the report to hand control back
        /// to, and FillGrid sends false as the profit flag when it is "Account Group" or "Balance
        /// Sheet".
        /// </summary>
        string strformName = "";
        /// <summary>
        /// True while a ledger view reached by double-clicking a group row is shown; the close
        /// button then goes back to the group instead of closing.
        /// </summary>
        bool isTwice = false;
        /// <summary>
        /// Set at FormClosing so that any later FillGrid on this form returns without touching the
        /// grid.
        /// </summary>
        bool isformClose = false;

        //declarations for other forms
        rptProfitAndLoss objProfitrpt;
        /// <summary>
        /// Only the field for the report that opened this form is assigned, by its CallFrom method,
        /// and DowhenQuiting uses that one to give control back.
        /// </summary>
        rptCashFlow objrptcashFlow;
        rptCashbook objcashBook;
        rptTrialBalance objTrialBalance;
        rptAccountLedger objrptLedger;
        rptOutSatanding objRptOutstanding;
        rptAccountGroup objrptGroup;
        rptAdditionalCost objAddCost;
        rptBalanceSheet objBalanceRpt;
        rptFundFlow objrptFundFlow;
        #endregion

        #region FORMEVENTS
        /// <summary>
        /// Builds the controls only; no data loads until the form is shown and Load runs FillGrid,
        /// so the ids and dates must be set first through a CallFrom method.
        /// </summary>
        public rptProfitAndLossDetails()
        {
            InitializeComponent();
        }

        /*function to fill the grid*/
        public void FillGrid()
        {
            // Rebuilds the columns for the current mode, runs the query, binds the result and
            // writes the totals. The dates are read from the text boxes with DateTime.Parse, so an
            // empty or unparseable date throws after the grid was unbound and its columns rebuilt,
            // leaving columns with no rows and the PLD1 message.
            try
            {
                if (!isformClose)
                {
                    // Placeholder only; the query result replaces it further down.
                    DataTable dtblReport = new DataTable();
                    // Unbound before the columns are rebuilt: on Mono a bound grid remade the old table's
                    // columns on Clear, and Columns["credit"] below named those, not the form's own.
                    dgvReport.DataSource = null;
                    
                    //if selected account group then total amount displayed with that group id
                    if (strGroupId != "")
                    {
                        // Group mode: the heading shows the group's name fetched by its id.
                        AccountGroupSP accSP = new AccountGroupSP();
                        AccountGroupInfo accinfo = new AccountGroupInfo();
                        //get the group name for displaying it as header
                        accinfo = accSP.AccountGroupView(strGroupId);
                        lblHeading.Text = accinfo.AccountGroupName;

                        //set the headers
                        dgvReport.Columns.Clear();
                        // ledgerId is hidden but read by dgvReport_CellDoubleClick to drill into
                        // that ledger, so the column must keep this name, and the query result
                        // must have columns named ledgerId, ledgerName, credit and debit for
                        // binding.
                        dgvReport.Columns.Add("ledgerId", "ledgerId");
                        dgvReport.Columns["ledgerId"].DataPropertyName = "ledgerId";
                        dgvReport.Columns["ledgerId"].Visible = false;

                        dgvReport.Columns.Add("ledgerName", "Ledger Name");
                        dgvReport.Columns["ledgerName"].DataPropertyName = "ledgerName";


                        // credit and debit are named alike in both layouts, so the alignment step
                        // and the Sum expressions below work for either.
                        dgvReport.Columns.Add("credit", "Credit");
                        dgvReport.Columns["credit"].DataPropertyName = "credit";

                        dgvReport.Columns.Add("debit", "Debit");
                        dgvReport.Columns["debit"].DataPropertyName = "debit";

                        // Clearing the ledger id makes the query cover the whole group, and
                        // groupId keeps this group for the back step in btnClose_Click.
                        strLedgerId = "";
                        groupId = strGroupId;
                    }
                    else//if ledger is selected
                    {
                        // Ledger mode: reached when strGroupId is empty, either as passed by the
                        // caller or after a drill-down.
                        AccountLedgerSP ledgerSp = new AccountLedgerSP();
                        AccountLedgerInfo ledgerInfo = new AccountLedgerInfo();
                        //get ledger infrormation for disaplying it as header
                        ledgerInfo = ledgerSp.AccountLedgerView(strLedgerId);
                        // After a drill-down this is the name of the ledger that was
                        // double-clicked.
                        lblHeading.Text = ledgerInfo.LedgerName;

                        //set the headers
                        dgvReport.Columns.Clear();

                        // Bound by DataPropertyName, so the query's columns must be named
                        // voucherNo, voucherType, date, credit, debit and masterId; voucherType
                        // and masterId are read back by the double-click handler.
                        dgvReport.Columns.Add("voucherNo", "Voucher No");
                        dgvReport.Columns["voucherNo"].DataPropertyName = "voucherNo";

                        dgvReport.Columns.Add("voucherType", "Voucher Type");
                        dgvReport.Columns["voucherType"].DataPropertyName = "voucherType";

                        dgvReport.Columns.Add("date", "date");
                        dgvReport.Columns["date"].DataPropertyName = "date";
                        dgvReport.Columns["date"].HeaderText = "Date";

                        dgvReport.Columns.Add("credit", "Credit");
                        dgvReport.Columns["credit"].DataPropertyName = "credit";

                        dgvReport.Columns.Add("debit", "Debit");
                        dgvReport.Columns["debit"].DataPropertyName = "debit";

                        // masterId is hidden; its value, not voucherNo, is what
                        // CallCorrespondingvoucher receives as the voucher number.
                        dgvReport.Columns.Add("masterId", "masterId");
                        dgvReport.Columns["masterId"].DataPropertyName = "masterId";
                        dgvReport.Columns["masterId"].Visible = false;

                    }
                    //for row alignment
                    if (dgvReport.Columns.Count > 0)
                    {
                        // Right-aligns the amounts; both layouts add credit and debit, so these
                        // lookups by name find a column.
                        dgvReport.Columns["credit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvReport.Columns["debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    



                    }

                    // Profit flag for the query: true for every caller except Account Group and
                    // Balance Sheet, so a report opened from Trial Balance, for example, sends
                    // true.
                    bool isProfit = true;
                    if (strformName == "Account Group" || strformName == "Balance Sheet")
                    {
                        isProfit = false;
                    }

                    //get report from database
                    dtblReport = SpFinance.DetailedProfitAndLossAnalysisByGroupId
                                                            (DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text), currentBranchId, strGroupId, strLedgerId, currentCurrecnyId, isProfit);
                    // Binding raises DataBindingComplete, whose handler clears the selection.
                    dgvReport.DataSource = dtblReport;

                    //get the total for credit and debit columns
                    string totalCredit = "0";
                    string totalDebit = "0";
                    // Totals stay "0" for an empty result; otherwise DataTable.Compute sums each
                    // column over all rows, so credits of 100 and 250 give 350.
                    if (dtblReport.Rows.Count > 0)
                    {
                        totalCredit = dtblReport.Compute("Sum(credit)", string.Empty).ToString();
                        totalDebit = dtblReport.Compute("Sum(debit)", string.Empty).ToString();
                    }

                    CurrencyInfo currencyInfo = new CurrencyInfo();
                    CurrencySP currencySp = new CurrencySP();

                    // The symbol is looked up from the caller's currency id and appended to both
                    // totals, as in "Total Credit : 350 " followed by the symbol.
                    currencyInfo = currencySp.CurrencyView(currentCurrecnyId);
                    lblCreditTotal.Text = "Total Credit : " + totalCredit.ToString() + " " + currencyInfo.CurrencySymbol;
                    lblDebitTotal.Text = "Total Debit : " + totalDebit.ToString() + " " + currencyInfo.CurrencySymbol;

                    // Leaves no cell highlighted once the new rows are shown.
                    dgvReport.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a date that cannot be parsed or a failed lookup,
                // ends in a message prefixed PLD1 and is not thrown on to the caller.
                DravitroMessage.Show("PLD1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //for printing
        public void ExportOrPrint()
        {
            // Runs on the UI thread: bwrk1_DoWork calls it through Invoke, since it reads controls
            // and shows dialogs. A format string other than the three handled here does nothing.
            try
            {
                // Print uses the same dialog and preview as btnGo_Click; nothing appears if the
                // print dialog is cancelled.
                if (strFormat == "Print")
                {
                    if (SetupThePrinting())
                    {

                        PrintPreviewDialog objPPdialog = new PrintPreviewDialog();
                        objPPdialog.Document = printDoc;
                        objPPdialog.ShowDialog();
                    }
                }
                else
                {
                    if (strFormat == "Export to Excel")
                    {
                        ExportToExcel excel = new ExportToExcel();
                        // Excel and HTML go through the same exporter and differ only in the
                        // format string; the grid is exported as shown, titled with lblHead and
                        // dated by the range parsed again from the text boxes.
                        excel.ExportExcel(dgvReport, lblHead.Text, 0, 0, "Excel", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));

                    }
                    else if (strFormat == "Export to Html")
                    {
                        ExportToExcel excel = new ExportToExcel();
                        excel.ExportExcel(dgvReport, lblHead.Text, 0, 0, "Html", DateTime.Parse(txtFromDate.Text), DateTime.Parse(txtToDate.Text));

                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PL13:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        /*settings for print*/
        private bool SetupThePrinting()
        {
            //Display the page setup dialog
            PrintDialog MyPrintDialog = new PrintDialog();
            // Returns false when the user cancels, leaving printDoc and MyDataGridViewPrinter as
            // they were. Page ranges, current page, selection, print-to-file and network options
            // are switched off, so the user cannot pick a subset of pages.
            MyPrintDialog.AllowCurrentPage = false;
            MyPrintDialog.AllowPrintToFile = false;
            MyPrintDialog.AllowSelection = false;
            MyPrintDialog.AllowSomePages = false;
            MyPrintDialog.PrintToFile = false;
            MyPrintDialog.ShowHelp = false;
            MyPrintDialog.ShowNetwork = false;

            if (MyPrintDialog.ShowDialog() != DialogResult.OK)
                return false;

            printDoc.DocumentName = "Ledger Details";
            // Page settings come from the chosen printer, then the margins are forced to 40 on
            // each side, which PrintDocument reads as hundredths of an inch.
            printDoc.PrinterSettings = MyPrintDialog.PrinterSettings;
            printDoc.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            printDoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);



            //Create a datagridviewprinter object
            MyDataGridViewPrinter = new DataGridViewPrinter(this.dgvReport, printDoc,
                false, true, "Ledger Details", lblName.Text, lblAdress.Text, lblPhone.Text, new Font("Arial", 18, FontStyle.Bold, GraphicsUnit.Point),
                Color.Black, true);

            // Printing is ready only from here on: printDoc_PrintPage needs the printer object
            // created just above, which takes the company name, address and phone labels for its
            // header.
            return true;
        }

        //print event handler
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //Print the datagradview
            bool more = MyDataGridViewPrinter.DrawDataGridView(e.Graphics);

            // Each call draws onto the page's Graphics, and its result says whether rows remain;
            // setting HasMorePages makes PrintDocument raise PrintPage again, so a three-page grid
            // returns true, true, then false.
            if (more == true)
                e.HasMorePages = true;
        }

        //when double clicking in each row the corresnding voucher is get displayed through this method
        public void CallCorrespondingvoucher(string voucherNo, string voucherType)
        {
            // Opens the entry form for the given voucher type, reusing one already open. If none
            // is open, the new instance is parented to this form's MDI parent, shown and then
            // loaded. Otherwise the open one is reparented, restored or activated, cleared, loaded
            // and brought to the front. The report is disabled at the end of each case, while a
            // type matched by no case does nothing and leaves this form enabled.
            switch (voucherType)
            {
                // Case labels must equal the voucherType text in the grid exactly, spelling and
                // case included; "Delivery note" and "Rejction In", for example, are matched as
                // written.
                case "Purchase Invoice":

                    frmPurchaseInvoice frmPurInvoice = new frmPurchaseInvoice();
                    // OpenForms[name] finds a form by its Name, so at most one entry form of each
                    // type is reused; the instance made on the line above is shown only when this
                    // lookup returns null.
                    frmPurchaseInvoice objpurchaseEntry = System.Windows.Forms.Application.OpenForms["frmPurchaseInvoice"] as frmPurchaseInvoice;
                    if (objpurchaseEntry == null)
                    {
                        frmPurInvoice.WindowState = FormWindowState.Normal;
                        frmPurInvoice.MdiParent = this.MdiParent;
                        frmPurInvoice.Show();
                        frmPurInvoice.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objpurchaseEntry.MdiParent = this.MdiParent;
                        // A minimized form is restored and any other is activated; in both cases
                        // BringToFront comes after the form is cleared and reloaded.
                        if (objpurchaseEntry.WindowState == FormWindowState.Minimized)
                        {
                            objpurchaseEntry.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objpurchaseEntry.Activate();
                        }
                        // Clearing comes before CallFromDetailedReport; each form has its own
                        // clear method, such as ClearPurchaseInvoice here and ClearFunction for
                        // most of the others.
                        objpurchaseEntry.ClearPurchaseInvoice();
                        objpurchaseEntry.CallFromDetailedReport(this, voucherNo);                        
                        objpurchaseEntry.BringToFront();
                    }


                    // Disabled only after the voucher form holds this report's reference, so the
                    // report cannot be used while the voucher is open.
                    this.Enabled = false;
                    break;

                case "Payment Voucher":

                    frmPayment frmPayment = new frmPayment();
                    frmPayment objpayment = System.Windows.Forms.Application.OpenForms["frmPayment"] as frmPayment;
                    if (objpayment == null)
                    {
                        frmPayment.WindowState = FormWindowState.Normal;
                        frmPayment.MdiParent = this.MdiParent;
                        frmPayment.Show();
                        frmPayment.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objpayment.MdiParent = this.MdiParent;
                        if (objpayment.WindowState == FormWindowState.Minimized)
                        {
                            objpayment.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objpayment.Activate();
                        }
                        objpayment.ClearFunction();
                        objpayment.CallFromDetailedReport(this, voucherNo);
                        objpayment.BringToFront();
                    }


                    this.Enabled = false;
                    break;

                case "Receipt Voucher":

                    frmReceipt frmReceipt = new frmReceipt();
                    frmReceipt objReciept = System.Windows.Forms.Application.OpenForms["frmReceipt"] as frmReceipt;

                    if (objReciept == null)
                    {
                        frmReceipt.WindowState = FormWindowState.Normal;
                        frmReceipt.MdiParent = this.MdiParent;
                        frmReceipt.Show();
                        frmReceipt.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objReciept.MdiParent = this.MdiParent;
                        if (objReciept.WindowState == FormWindowState.Minimized)
                        {
                            objReciept.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objReciept.Activate();
                        }
                        objReciept.ClearFunction();
                        objReciept.CallFromDetailedReport(this, voucherNo);
                        objReciept.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Journal Voucher":

                    frmJournalVoucher frmJournalVoucher = new frmJournalVoucher();
                    frmJournalVoucher objJournal = System.Windows.Forms.Application.OpenForms["frmJournalVoucher"] as frmJournalVoucher;


                    if (objJournal == null)
                    {
                        frmJournalVoucher.WindowState = FormWindowState.Normal;
                        frmJournalVoucher.MdiParent = this.MdiParent;
                        frmJournalVoucher.Show();
                        frmJournalVoucher.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objJournal.MdiParent = this.MdiParent;
                        if (objJournal.WindowState == FormWindowState.Minimized)
                        {
                            objJournal.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objJournal.Activate();
                        }
                        objJournal.ClearFunction();
                        objJournal.CallFromDetailedReport(this, voucherNo);
                        objJournal.BringToFront();
                    }


                    this.Enabled = false;
                    break;

                case "Contra Voucher":

                    frmContraVoucher frmContraVoucher = new frmContraVoucher();
                    frmContraVoucher objContra = System.Windows.Forms.Application.OpenForms["frmContraVoucher"] as frmContraVoucher;


                    if (objContra == null)
                    {
                        frmContraVoucher.WindowState = FormWindowState.Normal;
                        frmContraVoucher.MdiParent = this.MdiParent;
                        frmContraVoucher.Show();
                        frmContraVoucher.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objContra.MdiParent = this.MdiParent;
                        if (objContra.WindowState == FormWindowState.Minimized)
                        {
                            objContra.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objContra.Activate();
                        }
                        objContra.ClearFunction();
                        objContra.CallFromDetailedReport(this, voucherNo);
                        objContra.BringToFront();
                    }


                    this.Enabled = false;
                    break;

                case "Interest Payable":

                    frmIntrestPayable frmIntPayable = new frmIntrestPayable();
                    frmIntrestPayable objIntPayable = System.Windows.Forms.Application.OpenForms["frmIntrestPayable"] as frmIntrestPayable;


                    if (objIntPayable == null)
                    {
                        frmIntPayable.WindowState = FormWindowState.Normal;
                        frmIntPayable.MdiParent = this.MdiParent;
                        frmIntPayable.Show();
                        frmIntPayable.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objIntPayable.MdiParent = this.MdiParent;
                        if (objIntPayable.WindowState == FormWindowState.Minimized)
                        {
                            objIntPayable.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objIntPayable.Activate();
                        }
                        objIntPayable.ClearFunction();
                        objIntPayable.CallFromDetailedReport(this, voucherNo);
                        objIntPayable.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "Interest Receivable":

                    frmInterestReceivable frmIntReceivable = new frmInterestReceivable();
                    frmInterestReceivable objIntReceivable = System.Windows.Forms.Application.OpenForms["frmInterestReceivable"] as frmInterestReceivable;


                    if (objIntReceivable == null)
                    {
                        frmIntReceivable.WindowState = FormWindowState.Normal;
                        frmIntReceivable.MdiParent = this.MdiParent;
                        frmIntReceivable.Show();
                        frmIntReceivable.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objIntReceivable.MdiParent = this.MdiParent;
                        if (objIntReceivable.WindowState == FormWindowState.Minimized)
                        {
                            objIntReceivable.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objIntReceivable.Activate();
                        }
                        objIntReceivable.ClearFunction();
                        objIntReceivable.CallFromDetailedReport(this, voucherNo);
                        objIntReceivable.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "PDC Payable":

                    frmPDCPayable frmPDCPayable = new frmPDCPayable();
                    frmPDCPayable objPDCPayable = System.Windows.Forms.Application.OpenForms["frmPDCPayable"] as frmPDCPayable;

                    if (objPDCPayable == null)
                    {
                        frmPDCPayable.WindowState = FormWindowState.Normal;
                        frmPDCPayable.MdiParent = this.MdiParent;
                        frmPDCPayable.Show();
                        frmPDCPayable.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objPDCPayable.MdiParent = this.MdiParent;
                        if (objPDCPayable.WindowState == FormWindowState.Minimized)
                        {
                            objPDCPayable.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objPDCPayable.Activate();
                        }
                        objPDCPayable.ClearFunction();
                        objPDCPayable.CallFromDetailedReport(this, voucherNo);
                        objPDCPayable.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "PDC Receivable":

                    frmPDCReceivable frmPDCReceivable = new frmPDCReceivable();
                    frmPDCReceivable objPDCReceivable = System.Windows.Forms.Application.OpenForms["frmPDCReceivable"] as frmPDCReceivable;

                    if (objPDCReceivable == null)
                    {
                        frmPDCReceivable.WindowState = FormWindowState.Normal;
                        frmPDCReceivable.MdiParent = this.MdiParent;
                        frmPDCReceivable.Show();
                        frmPDCReceivable.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objPDCReceivable.MdiParent = this.MdiParent;
                        if (objPDCReceivable.WindowState == FormWindowState.Minimized)
                        {
                            objPDCReceivable.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objPDCReceivable.Activate();
                        }
                        objPDCReceivable.ClearFunction();
                        objPDCReceivable.CallFromDetailedReport(this, voucherNo);
                        objPDCReceivable.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "Vat Journal":

                    frmVatJournal frmVatJournal = new frmVatJournal();
                    frmVatJournal objVatJournal = System.Windows.Forms.Application.OpenForms["frmVatJournal"] as frmVatJournal;

                    if (objVatJournal == null)
                    {
                        frmVatJournal.WindowState = FormWindowState.Normal;
                        frmVatJournal.MdiParent = this.MdiParent;
                        frmVatJournal.Show();
                        frmVatJournal.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objVatJournal.MdiParent = this.MdiParent;
                        if (objVatJournal.WindowState == FormWindowState.Minimized)
                        {
                            objVatJournal.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objVatJournal.Activate();
                        }
                        objVatJournal.ClearFunction();
                        objVatJournal.CallFromDetailedReport(this, voucherNo);
                        objVatJournal.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "Purchase Return":

                    frmPurchaseReturn frmPurchaseReturn = new frmPurchaseReturn();
                    frmPurchaseReturn objpurchseRtn = System.Windows.Forms.Application.OpenForms["frmPurchaseReturn"] as frmPurchaseReturn;
                    if (objpurchseRtn == null)
                    {
                        frmPurchaseReturn.WindowState = FormWindowState.Normal;
                        frmPurchaseReturn.MdiParent = this.MdiParent;
                        frmPurchaseReturn.Show();
                        frmPurchaseReturn.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objpurchseRtn.MdiParent = this.MdiParent;
                        if (objpurchseRtn.WindowState == FormWindowState.Minimized)
                        {
                            objpurchseRtn.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objpurchseRtn.Activate();
                        }
                        objpurchseRtn.ClearPurchaseReturn();
                        objpurchseRtn.CallFromDetailedReport(this, voucherNo);
                        objpurchseRtn.BringToFront();
                    }

                    this.Enabled = false;
                    break;

                case "Sales Invoice":

                    // Sales invoices are split by the PackageSale flag of the sales master looked
                    // up by the same id: false opens frmSalesInvoice and true opens
                    // frmPackageSale, and both are cleared with ClearSalesInvoice.
                    SalesMasterSP spSaesMaster = new SalesMasterSP();
                    SalesMasterInfo infoSalesMaster = new SalesMasterInfo();
                    infoSalesMaster = spSaesMaster.SalesMasterView(voucherNo);
                    if (infoSalesMaster.PackageSale == false)
                    {
                        frmSalesInvoice frmSalesInvoice = new frmSalesInvoice();
                        frmSalesInvoice objSalesInvoice = System.Windows.Forms.Application.OpenForms["frmSalesInvoice"] as frmSalesInvoice;
                        if (objSalesInvoice == null)
                        {
                            frmSalesInvoice.WindowState = FormWindowState.Normal;
                            frmSalesInvoice.MdiParent = this.MdiParent;
                            frmSalesInvoice.Show();
                            frmSalesInvoice.CallFromDetailedReport(this, voucherNo);
                        }
                        else
                        {
                            objSalesInvoice.MdiParent = this.MdiParent;
                            if (objSalesInvoice.WindowState == FormWindowState.Minimized)
                            {
                                objSalesInvoice.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                objSalesInvoice.Activate();
                            }
                            objSalesInvoice.ClearSalesInvoice();
                            objSalesInvoice.CallFromDetailedReport(this, voucherNo);
                            objSalesInvoice.BringToFront();
                        }
                    }
                    else
                    {
                        frmPackageSale frmPackSale = new frmPackageSale();
                        frmPackageSale objPackageSale = System.Windows.Forms.Application.OpenForms["frmPackageSale"] as frmPackageSale;
                        if (objPackageSale == null)
                        {
                            frmPackSale.WindowState = FormWindowState.Normal;
                            frmPackSale.MdiParent = this.MdiParent;
                            frmPackSale.Show();
                            frmPackSale.CallFromDetailedReport(this, voucherNo);                            
                        }
                        else
                        {
                            objPackageSale.MdiParent = this.MdiParent;
                            if (objPackageSale.WindowState == FormWindowState.Minimized)
                            {
                                objPackageSale.WindowState = FormWindowState.Normal;
                            }
                            else
                            {
                                objPackageSale.Activate();
                            }
                            objPackageSale.ClearSalesInvoice();
                            objPackageSale.CallFromDetailedReport(this, voucherNo);
                            objPackageSale.BringToFront();
                        }
                    }

                    this.Enabled = false;
                    break;

                case "Sales Return":

                    frmSalesReturn frmSalesReturn = new frmSalesReturn();
                    frmSalesReturn objSalesReturn = System.Windows.Forms.Application.OpenForms["frmSalesReturn"] as frmSalesReturn;
                    if (objSalesReturn == null)
                    {
                        frmSalesReturn.WindowState = FormWindowState.Normal;
                        frmSalesReturn.MdiParent = this.MdiParent;
                        frmSalesReturn.Show();
                        frmSalesReturn.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objSalesReturn.MdiParent = this.MdiParent;
                        if (objSalesReturn.WindowState == FormWindowState.Minimized)
                        {
                            objSalesReturn.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objSalesReturn.Activate();
                        }
                        objSalesReturn.ClearSalesReturn();
                        objSalesReturn.CallFromDetailedReport(this, voucherNo);
                        objSalesReturn.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Petty Sales":

                    frmPettySales frmPettySales = new frmPettySales();
                    frmPettySales objPettSales = System.Windows.Forms.Application.OpenForms["frmPettySales"] as frmPettySales;
                    if (objPettSales == null)
                    {
                        frmPettySales.WindowState = FormWindowState.Normal;
                        frmPettySales.MdiParent = this.MdiParent;
                        frmPettySales.Show();
                        frmPettySales.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objPettSales.MdiParent = this.MdiParent;
                        if (objPettSales.WindowState == FormWindowState.Minimized)
                        {
                            objPettSales.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objPettSales.Activate();
                        }
                        objPettSales.ClearPettySale();                        
                        objPettSales.CallFromDetailedReport(this, voucherNo);
                        objPettSales.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Manufacturing Journal":

                    frmManufacturingJournal frmManufacturingJournal = new frmManufacturingJournal();
                    frmManufacturingJournal objManufJournal = System.Windows.Forms.Application.OpenForms["frmManufacturingJournal"] as frmManufacturingJournal;
                    if (objManufJournal == null)
                    {
                        frmManufacturingJournal.WindowState = FormWindowState.Normal;
                        frmManufacturingJournal.MdiParent = this.MdiParent;
                        frmManufacturingJournal.Show();
                        frmManufacturingJournal.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objManufJournal.MdiParent = this.MdiParent;
                        if (objManufJournal.WindowState == FormWindowState.Minimized)
                        {
                            objManufJournal.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objManufJournal.Activate();
                        }
                        objManufJournal.ClearFunction();
                        objManufJournal.CallFromDetailedReport(this, voucherNo);
                        objManufJournal.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Stock Transfer":

                    // Stock transfers are split by the transfer master's Status: true opens the
                    // branch-to-branch screen and false the go-down screen. Both are frmTransfer,
                    // so an open one is found by window caption and not by form name, and the flag
                    // goes to callfromMDI and CallFromDetailedReport.
                    TransferMasterInfo infoTransferMaster = new TransferMasterInfo();
                    TransferMasterSP spTransferMaster = new TransferMasterSP();
                    infoTransferMaster = spTransferMaster.TransferMasterView(voucherNo);
                    if (infoTransferMaster.Status == true)
                    {
                        frmTransfer frmBranchTransfer = new frmTransfer();
                        bool isNewForm = true;
                        int i = 0;
                        // Stops at the first open form whose caption matches; isNewForm stays true
                        // only when none does.
                        for (i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
                        {
                            if (System.Windows.Forms.Application.OpenForms[i].Text == "Branch To Branch Transfer")
                            {
                                // Transfer forms are parented to MDIValtaTra.MDIObj, not to this
                                // form's MdiParent as the other vouchers are.
                                System.Windows.Forms.Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                                if (System.Windows.Forms.Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                                {
                                    System.Windows.Forms.Application.OpenForms[i].WindowState = FormWindowState.Normal;

                                }

                                frmTransfer stockTransfer = (frmTransfer)System.Windows.Forms.Application.OpenForms[i];
                                // callfromMDI runs before ClearFunction and the load, with the
                                // same flag later given to CallFromDetailedReport.
                                stockTransfer.callfromMDI(true);
                                stockTransfer.ClearFunction();
                                stockTransfer.CallFromDetailedReport(this, voucherNo, true);
                                System.Windows.Forms.Application.OpenForms[i].Activate();
                                System.Windows.Forms.Application.OpenForms[i].BringToFront();
                                isNewForm = false;
                                break;
                            }
                        }

                        // For a new transfer form the flag is set with callfromMDI before Show,
                        // while an open one only gets it after being found.
                        if (isNewForm == true)
                        {
                            frmBranchTransfer.WindowState = FormWindowState.Normal;
                            frmBranchTransfer.MdiParent = MDIValtaTra.MDIObj;
                            frmBranchTransfer.callfromMDI(true);
                            frmBranchTransfer.Show();
                            frmBranchTransfer.CallFromDetailedReport(this, voucherNo, true);
                        }
                    }
                    else
                    {
                        frmTransfer frmGodownTransfer = new frmTransfer();
                        bool isNewForm = true;
                        int i = 0;
                        for (i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
                        {

                            // Same search as the branch case, matched on the go-down caption and
                            // passing false throughout.
                            if (System.Windows.Forms.Application.OpenForms[i].Text == "Go-down To Go-down Transfer")
                            {
                                System.Windows.Forms.Application.OpenForms[i].MdiParent = MDIValtaTra.MDIObj;
                                if (System.Windows.Forms.Application.OpenForms[i].WindowState == FormWindowState.Minimized)
                                {
                                    System.Windows.Forms.Application.OpenForms[i].WindowState = FormWindowState.Normal;

                                }

                                frmTransfer stockTransfer = (frmTransfer)System.Windows.Forms.Application.OpenForms[i];
                                stockTransfer.callfromMDI(false);
                                stockTransfer.ClearFunction();
                                stockTransfer.CallFromDetailedReport(this, voucherNo, false);
                                System.Windows.Forms.Application.OpenForms[i].Activate();
                                System.Windows.Forms.Application.OpenForms[i].BringToFront();
                                isNewForm = false;
                                break;
                            }
                        }

                        if (isNewForm == true)
                        {
                            frmGodownTransfer.WindowState = FormWindowState.Normal;
                            frmGodownTransfer.MdiParent = MDIValtaTra.MDIObj;
                            frmGodownTransfer.callfromMDI(false);
                            frmGodownTransfer.Show();
                            frmGodownTransfer.CallFromDetailedReport(this, voucherNo, false);
                        }

                    }
                    // Disabled whichever transfer screen was opened or reused.
                    this.Enabled = false;
                    break;

                case "Delivery note":

                    frmDeliveryNote frmDeliveryNote = new frmDeliveryNote();
                    frmDeliveryNote objdelvNote = System.Windows.Forms.Application.OpenForms["frmDeliveryNote"] as frmDeliveryNote;
                    if (objdelvNote == null)
                    {
                        frmDeliveryNote.WindowState = FormWindowState.Normal;
                        frmDeliveryNote.MdiParent = this.MdiParent;
                        frmDeliveryNote.Show();
                        frmDeliveryNote.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objdelvNote.MdiParent = this.MdiParent;
                        if (objdelvNote.WindowState == FormWindowState.Minimized)
                        {
                            objdelvNote.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objdelvNote.Activate();
                        }
                        objdelvNote.ClearDeliveryNote();
                        objdelvNote.CallFromDetailedReport(this, voucherNo);
                        objdelvNote.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Material Receipt":

                    frmMaterialReceipt frmMaterialReceipt = new frmMaterialReceipt();
                    frmMaterialReceipt objMatialRptReceipt = System.Windows.Forms.Application.OpenForms["frmMaterialReceipt"] as frmMaterialReceipt;
                    if (objMatialRptReceipt == null)
                    {
                        frmMaterialReceipt.WindowState = FormWindowState.Normal;
                        frmMaterialReceipt.MdiParent = this.MdiParent;
                        frmMaterialReceipt.Show();
                        frmMaterialReceipt.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objMatialRptReceipt.MdiParent = this.MdiParent;
                        if (objMatialRptReceipt.WindowState == FormWindowState.Minimized)
                        {
                            objMatialRptReceipt.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objMatialRptReceipt.Activate();
                        }
                        objMatialRptReceipt.ClearMaterialReceipt();
                        objMatialRptReceipt.CallFromDetailedReport(this, voucherNo);
                        objMatialRptReceipt.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Rejection Out":

                    frmRejectionOut frmRejectionOut = new frmRejectionOut();
                    frmRejectionOut objRejectionOut = System.Windows.Forms.Application.OpenForms["frmRejectionOut"] as frmRejectionOut;
                    if (objRejectionOut == null)
                    {
                        frmRejectionOut.WindowState = FormWindowState.Normal;
                        frmRejectionOut.MdiParent = this.MdiParent;
                        frmRejectionOut.Show();
                        frmRejectionOut.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objRejectionOut.MdiParent = this.MdiParent;
                        if (objRejectionOut.WindowState == FormWindowState.Minimized)
                        {
                            objRejectionOut.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objRejectionOut.Activate();
                        }
                        objRejectionOut.ClearRejectionOut();
                        objRejectionOut.CallFromDetailedReport(this, voucherNo);
                        objRejectionOut.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Rejction In":

                    frmRejectionIn frmRejectionIn = new frmRejectionIn();
                    frmRejectionIn objRejectionIn = System.Windows.Forms.Application.OpenForms["frmRejectionIn"] as frmRejectionIn;
                    if (objRejectionIn == null)
                    {
                        frmRejectionIn.WindowState = FormWindowState.Normal;
                        frmRejectionIn.MdiParent = this.MdiParent;
                        frmRejectionIn.Show();
                        frmRejectionIn.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objRejectionIn.MdiParent = this.MdiParent;
                        if (objRejectionIn.WindowState == FormWindowState.Minimized)
                        {
                            objRejectionIn.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objRejectionIn.Activate();
                        }
                        objRejectionIn.ClearRejectionIn();
                        objRejectionIn.CallFromDetailedReport(this, voucherNo);
                        objRejectionIn.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Physical Stock":

                    frmPhysicalStock frmPhysicalStock = new frmPhysicalStock();
                    frmPhysicalStock objPhysicalStock = System.Windows.Forms.Application.OpenForms["frmPhysicalStock"] as frmPhysicalStock;
                    if (objPhysicalStock == null)
                    {
                        frmPhysicalStock.WindowState = FormWindowState.Normal;
                        frmPhysicalStock.MdiParent = this.MdiParent;
                        frmPhysicalStock.Show();
                        frmPhysicalStock.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objPhysicalStock.MdiParent = this.MdiParent;
                        if (objPhysicalStock.WindowState == FormWindowState.Minimized)
                        {
                            objPhysicalStock.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objPhysicalStock.Activate();
                        }
                        objPhysicalStock.ClearPhysicalStock();
                        objPhysicalStock.CallFromDetailedReport(this, voucherNo);
                        objPhysicalStock.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Damage Stock":

                    frmDamageStock frmDamageStock = new frmDamageStock();
                    frmDamageStock objDamageStock = System.Windows.Forms.Application.OpenForms["frmDamageStock"] as frmDamageStock;
                    if (objDamageStock == null)
                    {
                        frmDamageStock.WindowState = FormWindowState.Normal;
                        frmDamageStock.MdiParent = this.MdiParent;
                        frmDamageStock.Show();
                        frmDamageStock.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objDamageStock.MdiParent = this.MdiParent;
                        if (objDamageStock.WindowState == FormWindowState.Minimized)
                        {
                            objDamageStock.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objDamageStock.Activate();
                        }
                        objDamageStock.ClearDamageStock();
                        objDamageStock.CallFromDetailedReport(this, voucherNo);
                        objDamageStock.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Advance Payment":

                    frmAdvancePayment frmAdvancePayment = new frmAdvancePayment();
                    frmAdvancePayment objAdvncePmnt = System.Windows.Forms.Application.OpenForms["frmAdvancePayment"] as frmAdvancePayment;
                    if (objAdvncePmnt == null)
                    {
                        frmAdvancePayment.WindowState = FormWindowState.Normal;
                        frmAdvancePayment.MdiParent = this.MdiParent;
                        frmAdvancePayment.Show();
                        frmAdvancePayment.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objAdvncePmnt.MdiParent = this.MdiParent;
                        if (objAdvncePmnt.WindowState == FormWindowState.Minimized)
                        {
                            objAdvncePmnt.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objAdvncePmnt.Activate();
                        }
                        objAdvncePmnt.ClearFunction();
                        objAdvncePmnt.CallFromDetailedReport(this, voucherNo);
                        objAdvncePmnt.BringToFront();
                    }
                    this.Enabled = false;
                    break;

                case "Salary Voucher":

                    frmSalaryVoucher frmSalaryVoucher = new frmSalaryVoucher();
                    frmSalaryVoucher objSalaryVoucher = System.Windows.Forms.Application.OpenForms["frmSalaryVoucher"] as frmSalaryVoucher;
                    if (objSalaryVoucher == null)
                    {
                        frmSalaryVoucher.WindowState = FormWindowState.Normal;
                        frmSalaryVoucher.MdiParent = this.MdiParent;
                        frmSalaryVoucher.Show();
                        frmSalaryVoucher.CallFromDetailedReport(this, voucherNo);
                    }
                    else
                    {
                        objSalaryVoucher.MdiParent = this.MdiParent;
                        if (objSalaryVoucher.WindowState == FormWindowState.Minimized)
                        {
                            objSalaryVoucher.WindowState = FormWindowState.Normal;
                        }
                        else
                        {
                            objSalaryVoucher.Activate();
                        }
                        objSalaryVoucher.ClearFunction();
                        objSalaryVoucher.CallFromDetailedReport(this, voucherNo);
                        objSalaryVoucher.BringToFront();
                    }
                    this.Enabled = false;
                    break;

            }
        }

       //when calling from corresponding form
        public void CallFromProfitAndLoss(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptProfitAndLoss rpt, string currencyId)
        {
            // Each CallFrom method stores its caller in its own field and a fixed strformName,
            // then hands the shared values on to DowhenComingFromOtherForms; the name set here is
            // what DowhenQuiting later matches.
            objProfitrpt = rpt;
            strformName = "Profit and Loss Analysis";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        public void CallFromCashFlow(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptCashFlow rpt, string currencyId)
        {
            objrptcashFlow = rpt;
            strformName = "Cash Flow";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        /// <summary>
        /// Here the name comes from the caller. DowhenQuiting returns control to objcashBook only
        /// when it is "Cash Book" or "Bank Book", so with any other value no report is re-enabled
        /// or refreshed on close.
        /// </summary>
        public void CallFromCashBook(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptCashbook rpt, string currencyId,string str)
        {
            objcashBook = rpt;
            strformName = str;
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        public void CallFromTrialBalance(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptTrialBalance rpt, string currencyId)
        {
            objTrialBalance = rpt;
            strformName = "Trial Balance";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        public void CallFromAccountLedger(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptAccountLedger rpt, string currencyId)
        {
            objrptLedger = rpt;
            strformName = "Account Ledger";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        public void CallFromOutstanding(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptOutSatanding rpt, string currencyId)
        {
            objRptOutstanding = rpt;
            strformName = "Outstanding Report";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        /// <summary>
        /// Account Group, like Balance Sheet, makes FillGrid send false as the profit flag.
        /// </summary>
        public void CallFromAccountGroup(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptAccountGroup rpt,string currencyId)
        {
            objrptGroup = rpt;
            strformName = "Account Group";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        public void CallFromAdditionalCost(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptAdditionalCost rpt, string currencyId)
        {
            objAddCost = rpt;
            strformName = "Additional Cost";
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }
        /// <summary>
        /// Balance Sheet also turns the profit flag off in FillGrid.
        /// </summary>
        public void CallFromBalanceSheet(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptBalanceSheet rpt, string currencyId)
        {
            strformName = "Balance Sheet";
            objBalanceRpt = rpt;
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId,currencyId);
        }
        public void CallFromFundFlow(string fromDate, string toDate, string branchId, string groupId, string ledgerId, rptFundFlow rpt, string currencyId)
        {
            strformName = "Fund Flow";
            objrptFundFlow = rpt;
            DowhenComingFromOtherForms(fromDate, toDate, branchId, groupId, ledgerId, currencyId);
        }

        //when calling the from corresponding forms this function is triggering
        public void DowhenComingFromOtherForms(string fromDate, string toDate, string branchId, string groupId, string ledgerId,string currencyId)
        {
            // The values must be stored before Show, because the first Show raises Load, which
            // fills the grid from them. A later call on a form already loaded does not raise Load
            // again, so the grid is not refreshed by this call. If both a group and a ledger id
            // are given, the group wins.
            lblHead.Text = "Ledger Details";
            txtFromDate.Text = fromDate;
            txtToDate.Text = toDate;

            currentBranchId = branchId;
            currentCurrecnyId = currencyId;

            strGroupId = groupId;
            strLedgerId = ledgerId;
            this.Show();

        }

        //when closing this form
        public void DowhenQuiting()
        {
            // Gives control back to the report that opened this one: the field matching
            // strformName is enabled, refreshed with its own FillGrid, activated and brought to
            // the front. A name with no branch here leaves every caller untouched.
            if (strformName == "Profit and Loss Analysis")
            {
                objProfitrpt.Enabled = true;
                objProfitrpt.FillGrid();
                objProfitrpt.Activate();
                objProfitrpt.BringToFront();
            }
            else if (strformName == "Balance Sheet")
            {
                objBalanceRpt.Enabled = true;
                objBalanceRpt.FillGrid();
                objBalanceRpt.Activate();
                objBalanceRpt.BringToFront();
            }
            else if (strformName == "Cash Book" || strformName=="Bank Book")
            {
                objcashBook.Enabled = true;
                objcashBook.FillGrid();
                objcashBook.Activate();
                objcashBook.BringToFront();
            }
            else if (strformName == "Trial Balance")
            {
                objTrialBalance.Enabled = true;
                objTrialBalance.FillGrid();
                objTrialBalance.Activate();
                objTrialBalance.BringToFront();
            }
            else if (strformName == "Additional Cost")
            {
                objAddCost.Enabled = true;
                objAddCost.FillGrid();
                objAddCost.Activate();
                objAddCost.BringToFront();
            }

            else if (strformName == "Account Ledger")
            {
                objrptLedger.Enabled = true;
                objrptLedger.FillGrid();
                objrptLedger.Activate();
                objrptLedger.BringToFront();
            }
            else if (strformName == "Account Group")
            {
                objrptGroup.Enabled = true;
                objrptGroup.FillGrid();
                objrptGroup.Activate();
                objrptGroup.BringToFront();
            }

            else if (strformName == "Cash Flow")
            {
                objrptcashFlow.Enabled = true;
                objrptcashFlow.FillGrid();
                objrptcashFlow.Activate();
                objrptcashFlow.BringToFront();
            }
            else if (strformName == "Outstanding Report")
            {
                objRptOutstanding.Enabled = true;
                objRptOutstanding.FillGrid();
                objRptOutstanding.Activate();
                objRptOutstanding.BringToFront();
            }
            else if (strformName == "Fund Flow")
            {
                objrptFundFlow.Enabled = true;
                objrptFundFlow.FillGrid();
                objrptFundFlow.Activate();
                objrptFundFlow.BringToFront();
            }
            
        }
        #endregion

        #region COMMANDBUTTONEVENTS

        //close this form
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Acts as a back button after a drill-down. With isTwice set and a saved group, it
            // restores the group id and refills: group Expenses, double-click ledger Rent, close
            // returns to Expenses, close again shuts the form. Otherwise the form closes and
            // FormClosing hands control back to the caller.
            try
            {
                if (isTwice && groupId != "")
                {
                    // Reset first so the next close after returning to the group shuts the form.
                    isTwice = false;
                    strGroupId = groupId;
                    FillGrid();
                }
                else
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD3:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        //trigger search function
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Reloads the current mode with the same ids and dates; it does not step back from a
            // drill-down.
            FillGrid();
        }
        #endregion

        #region CONTROLEVENTS

        //focus movement
        private void txtFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from the from-date box to the to-date box; both boxes are read-only and
            // not tab stops, so this applies only once one of them has focus.
            try
            {
                if (e.KeyCode == Keys.Return)
                    txtToDate.Focus();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD4:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //focus movement
        private void txtToDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace in the to-date box jumps back to the from-date box.
            try
            {
                if (e.KeyCode == Keys.Back)
                {

                    txtFromDate.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD5:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        //radiobutton control
        private void rbtnContensed_KeyDown(object sender, KeyEventArgs e)
        {
            // Backspace on this radio button moves focus back to the to-date box.
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                    txtToDate.Focus();
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD6:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //radiobutton control
        private void rbtnDetailed_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Back)
                {
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD7:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //keyboard execution
        private void rptProfitAndLoss_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape anywhere in the form reaches this handler and acts like
            // the close button, first stepping back to the group when a drill-down is shown.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnClose_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD8:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //load function
        private void rptProfitAndLoss_Load(object sender, EventArgs e)
        {
            // Passes the company name, address and phone labels to InitialSEttings; the same
            // labels later head printed pages through SetupThePrinting. Index 0 makes "Print" the
            // default output before the first FillGrid.
            try
            {
                ReportCommonFunctions comFn = new ReportCommonFunctions();
                comFn.InitialSEttings(lblName, lblAdress, lblPhone, null, null, this.Text, true, "");
                cmbExport.SelectedIndex = 0;
                FillGrid();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD9:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //radiobutton control
        private void rbtnContensed_CheckedChanged(object sender, EventArgs e)
        {
            FillGrid();
        }

        //controls
        private void cmbBranch_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to cmbExport in InitializeComponent despite its name; Space sends F4, which
            // opens a combo box's drop-down list.
            try
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{F4}");
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD10:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //trigger print or export to excel
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Print is handled here on the UI thread with the print dialog and preview; exports
            // start bwrk1 and then show the progress window, which bwrk1_RunWorkerCompleted
            // closes.
            try
            {
                // ExportOrPrint reads strFormat once the worker runs, so it must be assigned
                // before RunWorkerAsync starts the worker.
                strFormat = cmbExport.Text;
                if (strFormat != "Print")
                {
                    bwrk1.RunWorkerAsync();
                    frmCompanyProgress.ShowInTaskbar = false;
                    frmCompanyProgress.ShowFromReport();
                }
                else
                {
                    if (SetupThePrinting())
                    {

                        PrintPreviewDialog objPPdialog = new PrintPreviewDialog();
                        objPPdialog.Document = printDoc;
                        objPPdialog.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD14:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //default
        private void dgvReport_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        //when double clicking on each row corresponding forms or data are displayed
        private void dgvReport_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The double-clicked cell must hold a non-blank value, checked on CurrentCell and not
            // on the row and column in e. In group mode a row with a ledger id switches to that
            // ledger's vouchers; in ledger mode a row opens its voucher, but only when the
            // report's branch equals PublicVariables._branchId.
            try
            {
                if (dgvReport.CurrentCell != null)
                {
                    if (dgvReport.CurrentCell.Value != null && dgvReport.CurrentCell.Value.ToString().Trim() != "")
                    {
                        //to get the corresponding voucher or daeledger
                        int rowIndx = dgvReport.CurrentCell.RowIndex;
                        int colIndx = dgvReport.CurrentCell.ColumnIndex;

                        if (strGroupId != "")
                        {
                            //to a get ledger of selected group
                            if (dgvReport.Rows[rowIndx].Cells["ledgerId"].Value != null && dgvReport.Rows[rowIndx].Cells["ledgerId"].Value.ToString() != "")
                            {
                                // Swapping the ids puts FillGrid into ledger mode, while groupId
                                // still holds the group for the return step.
                                strLedgerId = dgvReport.Rows[rowIndx].Cells["ledgerId"].Value.ToString();
                                strGroupId = "";
                                // isTwice flips on each drill; since the back step always resets
                                // it to false, a drill from the group view leaves it true.
                                if (isTwice)
                                    isTwice = false;
                                else
                                    isTwice = true;


                                FillGrid();
                            }
                        }
                        else
                        {
                            // Voucher rows of another branch do nothing on double-click.
                            if (currentBranchId == PublicVariables._branchId)
                            {

                                //to get corresponding voucher
                                if (dgvReport.Rows[rowIndx].Cells["masterId"].Value != null && dgvReport.Rows[rowIndx].Cells["masterId"].Value.ToString() != "")
                                {
                                    // A row whose masterId is empty is skipped; the voucher type
                                    // taken from the same row picks the entry form.
                                    string masterId = dgvReport.Rows[rowIndx].Cells["masterId"].Value.ToString();
                                    string voucherTyoe = dgvReport.Rows[rowIndx].Cells["voucherType"].Value.ToString();

                                    CallCorrespondingvoucher(masterId, voucherTyoe);
                                }

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD12:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //default function
        private void dgvReport_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each binding, including the one in FillGrid, so no cell starts selected.
            dgvReport.ClearSelection();
        }

        //trigger thread function
        private void bwrk1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker thread only marshals ExportOrPrint back to the UI thread with Invoke and
            // waits for it, so the export itself runs on the UI thread while the progress window
            // is up.
            try
            {
                this.Invoke(new MethodInvoker(ExportOrPrint));
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD15:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }

        }

        //default function
        private void bwrk1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs once DoWork has returned and closes the progress window only if it is still
            // visible.
            try
            {
                if (frmCompanyProgress != null && frmCompanyProgress.Visible)
                    frmCompanyProgress.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD16:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        //closing form
        private void rptProfitAndLossDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Marks the form as closing before handing control back, so FillGrid on this form does
            // nothing from now on; an exception from the caller's refresh is shown as PLD17 and
            // does not stop the close.
            try
            {
                isformClose = true;
                DowhenQuiting();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show("PLD17:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Designer-managed container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release the rest.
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
        /// Builds the controls. The six columns ID1 to ID2 added here last only until the first
        /// FillGrid clears the grid's columns and adds its own. Both date boxes are read-only and
        /// skipped by Tab, so dates come only from the caller, and KeyPreview lets the form's
        /// KeyDown handler see Escape first.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCreditTotal = new System.Windows.Forms.Label();
            this.lblDebitTotal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblAdress = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.btnGo = new System.Windows.Forms.Button();
            this.cmbExport = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtToDate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvReport = new dgv.DataGridViewEnter();
            this.ID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Expense = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Income = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFromDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblHead = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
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
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(116)))), ((int)(((byte)(128)))), ((int)(((byte)(89)))));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(3);
            this.panel2.Size = new System.Drawing.Size(800, 600);
            this.panel2.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::ValtaTra.Properties.Resources.bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblCreditTotal);
            this.panel1.Controls.Add(this.lblDebitTotal);
            this.panel1.Controls.Add(this.lblTotal);
            this.panel1.Controls.Add(this.lblHeading);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.lblAdress);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.btnGo);
            this.panel1.Controls.Add(this.cmbExport);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.txtToDate);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dgvReport);
            this.panel1.Controls.Add(this.txtFromDate);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 594);
            this.panel1.TabIndex = 0;
            // 
            // lblCreditTotal
            // 
            this.lblCreditTotal.AutoEllipsis = true;
            this.lblCreditTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditTotal.Location = new System.Drawing.Point(278, 532);
            this.lblCreditTotal.Name = "lblCreditTotal";
            this.lblCreditTotal.Size = new System.Drawing.Size(144, 13);
            this.lblCreditTotal.TabIndex = 133;
            this.lblCreditTotal.Text = "0.00";
            // 
            // lblDebitTotal
            // 
            this.lblDebitTotal.AutoEllipsis = true;
            this.lblDebitTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebitTotal.Location = new System.Drawing.Point(533, 532);
            this.lblDebitTotal.Name = "lblDebitTotal";
            this.lblDebitTotal.Size = new System.Drawing.Size(144, 13);
            this.lblDebitTotal.TabIndex = 132;
            this.lblDebitTotal.Text = "0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(226, 532);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(44, 13);
            this.lblTotal.TabIndex = 131;
            this.lblTotal.Text = "Total :";
            this.lblTotal.Visible = false;
            // 
            // lblHeading
            // 
            this.lblHeading.BackColor = System.Drawing.Color.Transparent;
            this.lblHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.ForeColor = System.Drawing.Color.Black;
            this.lblHeading.Location = new System.Drawing.Point(9, 157);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(776, 18);
            this.lblHeading.TabIndex = 116;
            this.lblHeading.Text = "Expense";
            this.lblHeading.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPhone
            // 
            this.lblPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblPhone.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhone.ForeColor = System.Drawing.Color.Black;
            this.lblPhone.Location = new System.Drawing.Point(3, 80);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(788, 18);
            this.lblPhone.TabIndex = 112;
            this.lblPhone.Text = "Phone : 000 0000000";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAdress
            // 
            this.lblAdress.BackColor = System.Drawing.Color.Transparent;
            this.lblAdress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdress.ForeColor = System.Drawing.Color.Black;
            this.lblAdress.Location = new System.Drawing.Point(4, 61);
            this.lblAdress.Name = "lblAdress";
            this.lblAdress.Size = new System.Drawing.Size(786, 18);
            this.lblAdress.TabIndex = 113;
            this.lblAdress.Text = "Sample Street ,Sample Town";
            this.lblAdress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(4, 34);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(786, 30);
            this.lblName.TabIndex = 111;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnGo
            // 
            this.btnGo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnGo.FlatAppearance.BorderSize = 0;
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ForeColor = System.Drawing.Color.Black;
            this.btnGo.Location = new System.Drawing.Point(725, 559);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(60, 23);
            this.btnGo.TabIndex = 110;
            this.btnGo.TabStop = false;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = false;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Items.AddRange(new object[] {
            "Print",
            "Export to Excel",
            "Export to Html"});
            this.cmbExport.Location = new System.Drawing.Point(608, 561);
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new System.Drawing.Size(111, 21);
            this.cmbExport.TabIndex = 109;
            this.cmbExport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBranch_KeyDown);
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::ValtaTra.Properties.Resources.s_btn_bg;
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Location = new System.Drawing.Point(704, 134);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(81, 15);
            this.panel7.TabIndex = 41;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.Black;
            this.btnSearch.Location = new System.Drawing.Point(704, 110);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(81, 23);
            this.btnSearch.TabIndex = 40;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "Refresh";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtToDate
            // 
            this.txtToDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtToDate.Location = new System.Drawing.Point(208, 110);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.ReadOnly = true;
            this.txtToDate.Size = new System.Drawing.Size(104, 20);
            this.txtToDate.TabIndex = 14;
            this.txtToDate.TabStop = false;
            this.txtToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToDate_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(176, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "To :";
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AllowUserToResizeColumns = false;
            this.dgvReport.AllowUserToResizeRows = false;
            this.dgvReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReport.BackgroundColor = System.Drawing.Color.White;
            this.dgvReport.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID1,
            this.Expense,
            this.Amount1,
            this.Income,
            this.Amount2,
            this.ID2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(111)))), ((int)(((byte)(188)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(202)))), ((int)(((byte)(165)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReport.EnableHeadersVisualStyles = false;
            this.dgvReport.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvReport.Location = new System.Drawing.Point(9, 180);
            this.dgvReport.MultiSelect = false;
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvReport.Size = new System.Drawing.Size(776, 349);
            this.dgvReport.TabIndex = 12;
            this.dgvReport.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellDoubleClick);
            this.dgvReport.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReport_CellClick);
            this.dgvReport.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvReport_DataBindingComplete);
            // 
            // ID1
            // 
            this.ID1.HeaderText = "ID1";
            this.ID1.Name = "ID1";
            this.ID1.ReadOnly = true;
            // 
            // Expense
            // 
            this.Expense.HeaderText = "Expense";
            this.Expense.Name = "Expense";
            this.Expense.ReadOnly = true;
            // 
            // Amount1
            // 
            this.Amount1.HeaderText = "Amount1";
            this.Amount1.Name = "Amount1";
            this.Amount1.ReadOnly = true;
            this.Amount1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Income
            // 
            this.Income.HeaderText = "Income";
            this.Income.Name = "Income";
            this.Income.ReadOnly = true;
            // 
            // Amount2
            // 
            this.Amount2.HeaderText = "Amount2";
            this.Amount2.Name = "Amount2";
            this.Amount2.ReadOnly = true;
            this.Amount2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID2
            // 
            this.ID2.HeaderText = "ID2";
            this.ID2.Name = "ID2";
            this.ID2.ReadOnly = true;
            // 
            // txtFromDate
            // 
            this.txtFromDate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtFromDate.Location = new System.Drawing.Point(48, 110);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.ReadOnly = true;
            this.txtFromDate.Size = new System.Drawing.Size(96, 20);
            this.txtFromDate.TabIndex = 10;
            this.txtFromDate.TabStop = false;
            this.txtFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "From :";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::ValtaTra.Properties.Resources.head;
            this.panel3.Controls.Add(this.lblHead);
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(794, 31);
            this.panel3.TabIndex = 7;
            // 
            // lblHead
            // 
            this.lblHead.AutoSize = true;
            this.lblHead.BackColor = System.Drawing.Color.Transparent;
            this.lblHead.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHead.ForeColor = System.Drawing.Color.Black;
            this.lblHead.Location = new System.Drawing.Point(5, 1);
            this.lblHead.Name = "lblHead";
            this.lblHead.Size = new System.Drawing.Size(270, 23);
            this.lblHead.TabIndex = 114;
            this.lblHead.Text = "Profit And Loss Analysis";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Image = global::ValtaTra.Properties.Resources.close_1;
            this.btnClose.Location = new System.Drawing.Point(759, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(34, 28);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnClose.TabIndex = 8;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            // rptProfitAndLossDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "rptProfitAndLossDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmReport";
            this.Load += new System.EventHandler(this.rptProfitAndLoss_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.rptProfitAndLossDetails_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rptProfitAndLoss_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFromDate;
        /// <summary>
        /// Used here as a DataGridView and passed as-is to ExportToExcel and DataGridViewPrinter.
        /// </summary>
        private dgv.DataGridViewEnter dgvReport;
        private System.Windows.Forms.TextBox txtToDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblAdress;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Set to "Ledger Details" by DowhenComingFromOtherForms and used as the export title.
        /// </summary>
        private System.Windows.Forms.Label lblHead;
        /// <summary>
        /// Its DoWork handler only invokes ExportOrPrint on the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwrk1;
        /// <summary>
        /// Shows the group or ledger name set by FillGrid.
        /// </summary>
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Button btnGo;
        /// <summary>
        /// Offers the three strings that ExportOrPrint and btnGo_Click compare against, so renaming
        /// an item breaks that match.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbExport;
        /// <summary>
        /// Hold the credit and debit totals with the currency symbol; their design text "0.00" is
        /// replaced by a successful FillGrid.
        /// </summary>
        private System.Windows.Forms.Label lblCreditTotal;
        private System.Windows.Forms.Label lblDebitTotal;
        private System.Windows.Forms.Label lblTotal;
        /// <summary>
        /// Its settings are replaced by each confirmed SetupThePrinting, and its PrintPage handler
        /// draws the grid.
        /// </summary>
        private System.Drawing.Printing.PrintDocument printDoc;
        /// <summary>
        /// Designer columns that exist only until the first FillGrid clears them.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Expense;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Income;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID2;

        #endregion

    }
}
