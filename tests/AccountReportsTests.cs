/*
 * Integration tests for the financial reports, in which each test posts its own vouchers, party
 * bills or stock lots through the program's SP classes. Each test then checks a report method, or
 * a report form, against the amounts it posted. The constructor picks a random April-to-March
 * year, and the fields hold random voucher numbers for the fixture postings. Helpers such as
 * SaleAndExpense and CashPayment build the data, and deletions are either registered in cleanup,
 * which Dispose runs after the test, or made in a finally block. Form tests set the
 * PublicVariables period first, then drive the forms with Show, DoEvents and a reflected
 * double-click, and they close any message box that appears.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Financial statements and account reports through FinancialStatementsSp, the stand-in and
    /// MariaDB. Each test posts its vouchers in a financial year of its own (postings take the session
    /// branch), so other tests' postings stay out.
    /// </summary>
    public class AccountReportsTests : IDisposable
    {
        /// <summary>
        /// Day falls in May of the chosen year, inside From..To, and every posting here is dated on
        /// Day or a few days later.
        /// </summary>
        DateTime Day, From, To;
        /// <summary>
        /// Each instance gets its own voucher numbers: a short prefix plus the first 8 hex digits
        /// of a new GUID. Deleting by number and type then removes only this test's postings.
        /// </summary>
        string strSale = "T8S" + Guid.NewGuid().ToString("N").Substring(0, 8), strPayment = "T8P" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Deletions registered by the helpers and tests; Dispose runs them in the order they were
        /// added.
        /// </summary>
        List<Action> cleanup = new List<Action>();

        public void Dispose()
        {
            cleanup.ForEach(a => a());
        }

        public AccountReportsTests()
        {
            // The year runs from 2100 to 8099, so To, which falls in the following March, stays
            // within DateTime's range. Seeding from a GUID's hash gives each instance its own
            // sequence.
            int year = 2100 + new Random(Guid.NewGuid().GetHashCode()).Next(6000);
            From = new DateTime(year, 4, 1);
            To = new DateTime(year + 1, 3, 31);
            Day = new DateTime(year, 5, 10);
        }

        static AccountReportsTests()
        {
            // Set once for the whole class, before the first instance is built: company, branch
            // and user 1, which matches the BranchId "1" that the fixtures pass.
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
        }

        static void Post(string strType, string strNo, string strLedger, decimal debit, decimal credit, DateTime date)
        {
            // One side of a voucher. Callers post a Dr line and a Cr line of the same amount under
            // the same type and number, and later delete both by that pair.
            LedgerPostingInfo info = new LedgerPostingInfo();
            info.Date = date;
            info.VoucherType = strType;
            info.VoucherNo = strNo;
            info.LedgerId = strLedger;
            info.Debit = debit;
            info.Credit = credit;
            info.Optional = false;
            // Taken from PublicVariables, which the static constructor sets to 1.
            info.BranchId = PublicVariables._branchId;
            info.Extra1 = info.Extra2 = "";
            new LedgerPostingSP().LedgerPostingAdd(info);
        }

        /// <summary>
        /// A cash sale of 100 (cash 1 Dr, sales account 3 Cr) and a cash payment of
        /// 30 to the salary ledger (an expense ledger).
        /// </summary>
        string SaleAndExpense()
        {
            // The branch returned here is the one the report calls pass; it is the same branch
            // that Post writes.
            string strBranch = "1";
            // Cleanup is registered before posting, so the lines already posted are removed even
            // if a later Post throws. This delete takes the voucher number first and the type
            // second.
            cleanup.Add(() => new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strSale, "Sales Invoice"));
            cleanup.Add(() => new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPayment, "Payment Voucher"));
            Post("Sales Invoice", strSale, "1", 100, 0, Day);
            Post("Sales Invoice", strSale, "3", 0, 100, Day);
            // Dr expense 30, Cr cash 30. Cash ledger 1 ends Day 70 up (100 in, 30 out), and the
            // profit is 100 - 30 = 70, the figures several tests assert.
            Post("Payment Voucher", strPayment, ExpenseLedger(), 30, 0, Day);
            Post("Payment Voucher", strPayment, "1", 0, 30, Day);
            return strBranch;
        }

        string ExpenseLedger()
        {
            // Ledger report over this instance's own period, for branch 1 and currency 72. The
            // first row whose group is Indirect Expenses supplies the ledger id, and First throws
            // if there is no such row.
            DataTable dtbl = new FinancialStatementsSp().AccountLedgerReportFill(From, To, "1", "72");
            DataRow dr = dtbl.Rows.Cast<DataRow>().First(r => r["Account Group"].ToString() == "Indirect Expenses");
            return dr["ledgerId"].ToString();
        }

        /// <summary>
        /// A payment voucher of 40 from cash (ledger 1) to the salary ledger, saved and posted as frmPayment does.
        /// </summary>
        string CashPayment()
        {
            PaymentMasterInfo master = new PaymentMasterInfo();
            master.PaymentNo = master.Narration = master.Extra1 = master.Extra2 = "";
            master.Date = Day;
            master.LedgerId = "1";
            master.UserId = master.BranchId = "1";
            // The add returns a table whose first cell is the new master id. That id also serves
            // as the voucher number of the postings and as the key for the delete.
            string strId = new PaymentMasterSP().PaymentMasterAdd(master).Rows[0][0].ToString();
            PaymentDetailsInfo details = new PaymentDetailsInfo();
            details.PaymentMasterId = strId;
            details.LedgerId = ExpenseLedger();
            details.Amount = 40;
            details.CurrencyConversionId = "1";
            details.Extra1 = details.Extra2 = "";
            new PaymentDetailsSP().PaymentDetailsAdd(details);
            // The ledger postings are written here as a separate step: Dr expense 40, Cr cash 40.
            // Nothing is added to cleanup, so each caller deletes the voucher itself with
            // PaymentVoucherDeleteDetails.
            Post("Payment Voucher", strId, details.LedgerId, 40, 0, Day);
            Post("Payment Voucher", strId, "1", 0, 40, Day);
            return strId;
        }

        static decimal Cell(DataTable dtbl, string strKey, string strValue, string strColumn)
        {
            // Sums one column over the rows whose key column matches as text; no match gives 0. A
            // DBNull cell turns into an empty string, which decimal.Parse rejects.
            return dtbl.Rows.Cast<DataRow>().Where(r => r[strKey].ToString() == strValue).Sum(r => decimal.Parse(r[strColumn].ToString()));
        }

        [Fact]
        public void CashPaymentShowsInThePaymentGroupLedgerAndFundFlowReports()
        {
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // The same three report calls run before and after the payment, so each assertion
            // checks a difference and holds whatever the period already contained.
            Func<DataTable>[] reports = {
                () => sp.AccountGroupReportFill(From, To, "1", "72"),
                () => sp.AccountLedgerReportFill(From, To, "1", "72"),
                () => sp.FundFlow(From, To, "1", "72").Tables[0] };
            DataTable[] before = reports.Select(f => f()).ToArray();
            string strId = CashPayment();
            try
            {
                DataTable[] after = reports.Select(f => f()).ToArray();
                // Single finds the payment by the id in its first column, and throws if the id is
                // missing or listed twice.
                DataRow dr = new PaymentMasterSP().PaymentReportFill(From, To, false, "1", "72", "1").Rows.Cast<DataRow>().Single(r => r[0].ToString() == strId);
                Assert.Equal(40m, decimal.Parse(dr["Amount"].ToString()));
                // Cash in hand (group 8) and the cash ledger paid 40.
                Assert.Equal(40m, Cell(after[0], "groupId", "8", "Credit") - Cell(before[0], "groupId", "8", "Credit"));
                // Closing falls by 40 because a 40 credit is added to an asset group.
                Assert.Equal(-40m, Cell(after[0], "groupId", "8", "Closing") - Cell(before[0], "groupId", "8", "Closing"));
                Assert.Equal(40m, Cell(after[1], "ledgerId", "1", "Credit") - Cell(before[1], "ledgerId", "1", "Credit"));
                // Fund flow: the expense lowers the profit, so the funds by 40.
                Assert.Equal(-40m, Sum(after[2], "Inflow") - Sum(after[2], "Outflow") - Sum(before[2], "Inflow") + Sum(before[2], "Outflow"));
            }
            finally
            {
                // Runs even if an assertion fails, so the voucher made by CashPayment is deleted.
                new PaymentMasterSP().PaymentVoucherDeleteDetails(strId);
            }
        }

        static decimal Amount(DataTable dtbl, string strId)
        {
            // Amount of the row whose first column equals the voucher id; Single throws if the id
            // is missing or appears twice.
            return decimal.Parse(dtbl.Rows.Cast<DataRow>().Single(r => r[0].ToString() == strId)["Amount"].ToString());
        }

        [Fact]
        public void VoucherReportsListEachVoucherOfThePeriodWithItsAmount()
        {
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // One voucher of each kind, each with a different amount (60, 15, 25, 7, 9, 11, 13),
            // so a report that shows another voucher's amount fails its own check.
            ReceiptMasterInfo receipt = new ReceiptMasterInfo();
            receipt.ReceiptNo = receipt.Narration = receipt.Extra1 = receipt.Extra2 = "";
            receipt.Date = Day;
            receipt.LedgerId = receipt.UserId = receipt.BranchId = "1";
            string strReceipt = new ReceiptMasterSP().ReceiptMasterAdd(receipt).Rows[0][0].ToString();
            ReceiptDetailsInfo receiptDetails = new ReceiptDetailsInfo();
            receiptDetails.ReceiptMasterId = strReceipt;
            receiptDetails.LedgerId = "3";
            receiptDetails.Amount = 60;
            receiptDetails.CurrencyConversionId = "1";
            receiptDetails.Extra1 = receiptDetails.Extra2 = "";
            new ReceiptDetailsSP().ReceiptDetailsAdd(receiptDetails);

            ContraMasterInfo contra = new ContraMasterInfo();
            contra.ContraNo = contra.Narration = contra.Extra1 = contra.Extra2 = "";
            contra.Date = Day;
            contra.Type = "Deposit";
            contra.LedgerId = contra.UserId = contra.BranchId = "1";
            string strContra = new ContraMasterSP().ContraMasterAdd(contra).Rows[0][0].ToString();
            ContraDetailsInfo contraDetails = new ContraDetailsInfo();
            contraDetails.ContraMasterId = strContra;
            contraDetails.LedgerId = "2";
            contraDetails.Amount = 15;
            contraDetails.ChequeNo = contraDetails.Extra1 = contraDetails.Extra2 = "";
            contraDetails.ChequeDate = Day;
            new ContraDetailsSP().ContraDetailsAdd(contraDetails);

            JournelMasterInfo journal = new JournelMasterInfo();
            journal.JournalNo = journal.Narration = journal.Extra1 = journal.Extra2 = "";
            journal.Date = Day;
            journal.UserId = journal.BranchId = "1";
            string strJournal = new JournelMasterSP().JournelMasterAdd(journal).Rows[0][0].ToString();
            JournelDetailsInfo journalDetails = new JournelDetailsInfo();
            journalDetails.JournalMasterId = strJournal;
            journalDetails.CurrencyConversionId = "1";
            journalDetails.Extra1 = journalDetails.Extra2 = "";
            journalDetails.LedgerId = "1";
            journalDetails.Debit = 25;
            new JournelDetailsSP().JournelDetailsAdd(journalDetails);
            // The same details object serves for the second journal line. Debit is set back to 0
            // before Credit, so this line is Cr 25 only, and the journal report must show 25, not
            // 50.
            journalDetails.LedgerId = "3";
            journalDetails.Debit = 0;
            journalDetails.Credit = 25;
            new JournelDetailsSP().JournelDetailsAdd(journalDetails);

            IntrestPayableInfo payable = new IntrestPayableInfo();
            payable.PayableNo = payable.Narration = payable.PaidTo = payable.Extra1 = payable.Extra2 = "";
            payable.Date = Day;
            payable.LedgerId = payable.UserId = payable.BranchId = "1";
            string strPayable = new IntrestPayableSP().IntrestPayableAdd(payable).Rows[0][0].ToString();
            IntrestPayableDetailsInfo payableDetails = new IntrestPayableDetailsInfo();
            payableDetails.PayableId = strPayable;
            payableDetails.ParameterId = payableDetails.CurrencyConversionId = "1";
            payableDetails.Amount = 7;
            payableDetails.Extra1 = payableDetails.Extra2 = "";
            new IntrestPayableDetailsSP().IntrestPayableDetailsAdd(payableDetails);

            IntrestReceivableInfo receivable = new IntrestReceivableInfo();
            receivable.ReceivableNo = receivable.Narration = receivable.PaidTo = receivable.Extra1 = receivable.Extra2 = "";
            receivable.Date = Day;
            receivable.LedgerId = receivable.UserId = receivable.BranchId = "1";
            string strReceivable = new IntrestReceivableSP().IntrestReceivableAdd(receivable).Rows[0][0].ToString();
            IntrestReceivableDetailsInfo receivableDetails = new IntrestReceivableDetailsInfo();
            receivableDetails.ReceivableId = strReceivable;
            receivableDetails.ParameterId = receivableDetails.CurrecyConversionId = "1";
            receivableDetails.Amount = 9;
            receivableDetails.Extra1 = receivableDetails.Extra2 = "";
            new IntrestReceivableDetailsSP().IntrestReceivableDetailsAdd(receivableDetails);

            PDCReceivableInfo pdc = new PDCReceivableInfo();
            pdc.PdcReceivableNo = pdc.ChequeNo = pdc.Narration = pdc.Extra1 = pdc.Extra2 = "";
            pdc.Date = pdc.ChequeDate = Day;
            pdc.LedgerId = pdc.UserId = pdc.BranchId = pdc.BankId = "1";
            pdc.Amount = 11;
            pdc.Status = "Pending";
            string strPdc = new PDCReceivableSP().PDCReceivableAdd(pdc).Rows[0][0].ToString();
            PDCPayableInfo pdcPayable = new PDCPayableInfo();
            pdcPayable.PdcPayableNo = pdcPayable.ChequeNo = pdcPayable.Narration = pdcPayable.Extra1 = pdcPayable.Extra2 = "";
            pdcPayable.Date = pdcPayable.ChequeDate = Day;
            pdcPayable.LedgerId = pdcPayable.UserId = pdcPayable.BranchId = pdcPayable.BankId = "1";
            pdcPayable.Amount = 13;
            pdcPayable.Status = "Pending";
            string strPdcPayable = new PDCPayableSP().PDCPayableAdd(pdcPayable).Rows[0][0].ToString();
            try
            {
                Assert.Equal(60m, Amount(sp.ReceiptReportFill(From, To, false, "All", "72", "1"), strReceipt));
                Assert.Equal(15m, Amount(sp.ContraReportFill(From, To, false, "2", "72", "1"), strContra));
                Assert.Equal(25m, Amount(new JournelMasterSP().JournalReportFill(From, To, false, "72", "1"), strJournal));
                Assert.Equal(7m, Amount(sp.InterestPayableReportFill(From, To, false, "1", "Payable", "All", "72"), strPayable));
                // DataTable.Select with a filter expression. The interest payable voucher has no
                // payment against it, so the Paid view must not list it.
                Assert.Empty(sp.InterestPayableReportFill(From, To, false, "1", "Paid", "All", "72").Select("payableId = " + strPayable));
                Assert.Equal(9m, Amount(new IntrestReceivableSP().InterestReceivableReportFill(From, To, false, "1", "All", "1", "72", "Ledger", Day), strReceivable));
                Assert.Equal(11m, Amount(new PDCReceivableSP().PDCReceivableReportFill(From, To, false, "1", "72", "1"), strPdc));
                Assert.Equal(13m, Amount(new PDCPayableSP().PDCPayableReportFill(From, To, false, "1", "72", "1"), strPdcPayable));
            }
            finally
            {
                // Each voucher is deleted here whether or not an assertion failed.
                new ReceiptMasterSP().ReceiptVoucherDeleteDetails(strReceipt);
                new ContraMasterSP().ContraVoucherDeleteDetails(strContra);
                new JournelMasterSP().JournalVoucherDeleteDetails(strJournal);
                new IntrestPayableSP().InterestPayableDeleteDetails(strPayable);
                new IntrestReceivableSP().InterestReceivableDeleteDetails(strReceivable);
                new PDCReceivableSP().PDCReceivableDeleteDetails(strPdc);
                new PDCPayableSP().PDCPayableDeleteDetails(strPdcPayable);
            }
        }

        [Fact]
        public void BudgetVarianceAndAdditionalCostTakeTheCostPostedInThePeriod()
        {
            FinancialStatementsSp sp = new FinancialStatementsSp();
            string strLedger = ExpenseLedger();
            // A budget period spanning the instance's year, with 100 allocated to the expense
            // ledger.
            BudgetPeriodInfo period = new BudgetPeriodInfo();
            period.BudgetMasterId = "";
            period.FromDate = From;
            period.ToDate = To;
            period.TotalAmount = 100;
            period.Narration = period.Extra1 = period.Extra2 = "";
            string strPeriod = new BudgetPeriodSP().BudgetPeriodAdd(period);
            BudgetAllocationInfo allocation = new BudgetAllocationInfo();
            allocation.PeriodId = strPeriod;
            allocation.GroupOrLedgerId = strLedger;
            allocation.Amount = 100;
            allocation.Extra1 = allocation.Extra2 = "";
            new BudgetAllocationSP().BudgetAllocationAdd(allocation);
            // Read before the posting, so the last assertion counts only this test's 40.
            decimal costBefore = Cell(sp.AdditionalCostReportFill(From, To, "1", "72"), "ledgerId", strLedger, "Amount");
            string strNo = "T8" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A 40 debit to that ledger inside the period is the actual cost, so the variance is
            // 100 budget - 40 actual = 60.
            Post("Purchase Invoice", strNo, strLedger, 40, 0, Day);
            AdditionalCostInfo cost = new AdditionalCostInfo();
            cost.VoucherType = "Purchase Invoice";
            cost.VoucherNo = strNo;
            cost.LedgerId = strLedger;
            cost.Debit = 40;
            cost.BranchId = "1";
            cost.Extra1 = cost.Extra2 = "";
            new AdditionalCostSP().AdditionalCostAdd(cost);
            try
            {
                DataRow dr = sp.BudgetVarianceReportFill(strPeriod, "1", "72").Rows.Cast<DataRow>().Single();
                Assert.Equal(100m, decimal.Parse(dr["Budget"].ToString()));
                Assert.Equal(40m, decimal.Parse(dr["Actual"].ToString()));
                Assert.Equal(60m, decimal.Parse(dr["Variance"].ToString()));
                Assert.Equal(40m, Cell(sp.AdditionalCostReportFill(From, To, "1", "72"), "ledgerId", strLedger, "Amount") - costBefore);
            }
            finally
            {
                // Argument order differs: the AdditionalCost delete takes type then number, while
                // the LedgerPosting delete takes number then type.
                new AdditionalCostSP().AdditionalCostDeleteByVcouherTypeAndVoucherNo("Purchase Invoice", strNo);
                new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strNo, "Purchase Invoice");
                new BudgetAllocationSP().BudgetAllocationDelete(strPeriod);
                new BudgetPeriodSP().BudgetPeriodDelete(strPeriod);
            }
        }

        [Fact]
        public void CashBookAsTheMenuOpensItShowsTheCashPaidInThePeriod()
        {
            // The session period is set to this instance's year before the form is created.
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            string strId = CashPayment();
            List<string> shown = new List<string>();
            try
            {
                using (Timer timer = new Timer())
                using (rptCashbook frm = new rptCashbook())
                {
                    timer.Interval = 100;
                    // A WinForms Timer ticks on the UI thread whenever messages are pumped,
                    // including inside a modal message loop. It therefore closes any message box
                    // the form opens and records its text, and Assert.Empty(shown) then proves
                    // that none appeared.
                    timer.Tick += delegate
                    {
                        foreach (DravitroMessage box in Application.OpenForms.OfType<DravitroMessage>().ToList())
                        {
                            shown.Add(box.Controls["lblText"].Text);
                            box.Close();
                        }
                    };
                    timer.Start();
                    // CallFromMDI(true) is called before Show, the way the test name says the menu
                    // opens the form.
                    frm.CallFromMDI(true);
                    frm.Show();
                    // DoEvents lets the messages queued by Show run before the grid is read.
                    Application.DoEvents();
                    DataGridView dgv = (DataGridView)frm.Controls.Find("dgvReport", true)[0];
                    Assert.Equal("Cash Book", frm.Text);
                    // The first grid row is expected to be group 8, carrying the 40 credit from
                    // CashPayment.
                    Assert.Equal("8", dgv.Rows[0].Cells["groupId"].Value.ToString());
                    Assert.Equal(40m, decimal.Parse(dgv.Rows[0].Cells["Credit"].Value.ToString()));
                    // StartsWith allows for any text that follows the two-decimal total.
                    Assert.StartsWith("Total Credit : 40.00", frm.Controls.Find("lblCreditTotal", true)[0].Text);
                }
                Assert.Empty(shown);
            }
            finally
            {
                new PaymentMasterSP().PaymentVoucherDeleteDetails(strId);
            }
        }

        [Fact]
        public void CashBookTotalsCountTheCashOfAGroupUnderCashInHandOnce()
        {
            AccountGroupInfo group = new AccountGroupInfo();
            group.AccountGroupName = "T8 petty cash " + Guid.NewGuid().ToString("N").Substring(0, 8);
            group.GroupUnder = "8";
            group.Nature = "Assets";
            group.Narration = group.Extra1 = group.Extra2 = "";
            // A new group under group 8 with a ledger of its own, so paying out of that ledger
            // moves cash in a subgroup of group 8.
            string strGroup = new AccountGroupSP().AccountGroupAdd(group);
            string strLedger = new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = group.AccountGroupName, GroupId = strGroup, CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
            cleanup.Add(() => new AccountLedgerSP().AccountLedgerDelete(strLedger));
            cleanup.Add(() => new AccountGroupSP().AccountGroupDelete(strGroup));
            cleanup.Add(() => new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPayment, "Payment Voucher"));
            // Dr expense 40, Cr the new ledger 40.
            Post("Payment Voucher", strPayment, ExpenseLedger(), 40, 0, Day);
            Post("Payment Voucher", strPayment, strLedger, 0, 40, Day);

            // rptCashbook totals the Credit of every row it shows.
            DataTable dtbl = new FinancialStatementsSp().AccountGroupGetUnderGroup(From, To, "1", "72", "8");
            // The rows under group 8 must sum to a 40 credit, with all 40 in the new group's row,
            // so the amount is not counted a second time elsewhere.
            Assert.Equal(40m, Sum(dtbl, "Credit"));
            Assert.Equal(40m, Cell(dtbl, "groupId", strGroup, "Credit"));
        }

        static decimal Sum(DataTable dtbl, string strColumn)
        {
            // Sums one column over every row; an empty table gives 0.
            return dtbl.Rows.Cast<DataRow>().Sum(r => decimal.Parse(r[strColumn].ToString()));
        }

        [Fact]
        public void ProfitAndLossGivesTheIncomeLessTheExpensesOfThePeriod()
        {
            string strBranch = SaleAndExpense();
            // Sale income of 100 less the 30 expense gives 70.
            DataTable dtbl = new FinancialStatementsSp().ProfitAndLossAnalysis(From, To, strBranch, "72").Tables[0];

            Assert.Equal(70m, Sum(dtbl, "Income") - Sum(dtbl, "Expense"));
            Assert.Equal(100m, decimal.Parse(dtbl.Rows.Cast<DataRow>().First(r => r["Particulars"].ToString() == "Sales Account")["Income"].ToString()));
            // Postings after the period stay out.
            DataTable dtblBefore = new FinancialStatementsSp().ProfitAndLossAnalysis(From, Day.AddDays(-1), strBranch, "72").Tables[0];
            // The period ends the day before Day, so all four postings fall after it.
            Assert.Equal(0m, decimal.Parse(dtblBefore.Rows.Cast<DataRow>().First(r => r["Particulars"].ToString() == "Sales Account")["Income"].ToString()));
        }

        [Fact]
        public void TrialBalanceAndBalanceSheetStayBalancedByBalancedVouchers()
        {
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // Both reports are read before the vouchers. The sale and the payment each balance, so
            // both differences must stay the same.
            DataTable dtblTrial = sp.TrialBalance(From, To, "1", "72").Tables[0];
            DataTable dtblSheet = sp.BalanceSheet(From, To, "1", "72").Tables[0];
            SaleAndExpense();
            DataTable dtblTrialAfter = sp.TrialBalance(From, To, "1", "72").Tables[0];
            DataTable dtblSheetAfter = sp.BalanceSheet(From, To, "1", "72").Tables[0];

            // Balances run from the first posting, so the test compares the difference before and after.
            Assert.Equal(Sum(dtblTrial, "Debit") - Sum(dtblTrial, "Credit"), Sum(dtblTrialAfter, "Debit") - Sum(dtblTrialAfter, "Credit"));
            Assert.Equal(Sum(dtblSheet, "Assets") - Sum(dtblSheet, "Liabilities"), Sum(dtblSheetAfter, "Assets") - Sum(dtblSheetAfter, "Liabilities"));
            // Cash in hand (under current assets) grows by 70; the profit of 70 stands on the other side.
            Assert.Equal(70m, Group(dtblSheetAfter, "6", "Assets") - Group(dtblSheet, "6", "Assets"));
            // Rows with an empty groupId are expected to carry the profit, which grows by the same
            // 70 as cash.
            Assert.Equal(70m, Group(dtblSheetAfter, "", "Liabilities") - Group(dtblSheet, "", "Liabilities"));
        }

        static decimal Group(DataTable dtbl, string strGroupId, string strColumn)
        {
            // Like Cell, but fixed to the groupId column. An empty id matches rows whose groupId
            // is empty or DBNull, since DBNull turns into an empty string.
            return dtbl.Rows.Cast<DataRow>().Where(r => r["groupId"].ToString() == strGroupId).Sum(r => decimal.Parse(r[strColumn].ToString()));
        }

        [Fact]
        public void DetailListsTheLedgersOfAGroupAndTheVouchersOfALedger()
        {
            string strBranch = SaleAndExpense();
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // Group 8 with no ledger lists the ledgers of that group; ledger 1 with no group lists
            // the vouchers of that ledger.
            DataTable dtblLedgers = sp.DetailedProfitAndLossAnalysisByGroupId(From, To, strBranch, "8", "", "72", true);
            DataTable dtblVouchers = sp.DetailedProfitAndLossAnalysisByGroupId(From, To, strBranch, "", "1", "72", true);

            DataRow drCash = dtblLedgers.Rows.Cast<DataRow>().Single(r => r["ledgerId"].ToString() == "1");
            // Cash: debit 100 from the sale, credit 30 from the payment.
            Assert.Equal(100m, decimal.Parse(drCash["debit"].ToString()));
            Assert.Equal(30m, decimal.Parse(drCash["credit"].ToString()));
            // Expected in this order, sale first, even though both vouchers are dated Day.
            Assert.Equal(new[] { "Sales Invoice", "Payment Voucher" }, dtblVouchers.Rows.Cast<DataRow>().Select(r => r["voucherType"].ToString()).ToArray());
            Assert.Equal(strSale, dtblVouchers.Rows[0]["masterId"].ToString());
        }

        [Fact]
        public void CashFlowSeesTheSaleAsInflowAndThePaymentAsOutflow()
        {
            string strBranch = SaleAndExpense();
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // The summary lists months. The month-wise view for May of this year gives two tables,
            // which the assertions read as inflow vouchers and then outflow vouchers.
            DataTable dtblMonths = sp.CashFlowSummery(From, To, strBranch, "72", "Summery", "", "", "", "").Tables[0];
            DataSet dsVouchers = sp.CashFlowSummery(From, To, strBranch, "72", "Very Detailed Month Wise", "May", Day.Year.ToString(), "", "");

            Assert.Equal("May " + Day.Year, dtblMonths.Rows[0]["Month"].ToString());
            Assert.Equal(100m, decimal.Parse(dtblMonths.Rows[0]["Inflow"].ToString()));
            Assert.Equal(30m, decimal.Parse(dtblMonths.Rows[0]["Outflow"].ToString()));
            Assert.Equal("Sales Invoice", dsVouchers.Tables[0].Rows[0]["Voucher Type"].ToString());
            Assert.Equal(strPayment, dsVouchers.Tables[1].Rows[0]["masterId"].ToString());
        }

        [Fact]
        public void CashFlowDetailedAfterAGroupIsPickedListsOnlyTheLedgersOfThatGroup()
        {
            SaleAndExpense();
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            using (rptCashFlow frm = new rptCashFlow())
            {
                List<string> shown = Ui.Messages(delegate
                {
                    frm.Show();
                    // The condensed view lists groups, so a group row can be double-clicked.
                    Ui.Find<RadioButton>(frm, "rbtnContensed").Checked = true;
                    DoubleClick(Ui.Find<DataGridView>(frm, "dgvInFlow"), "Group Name", "Sales Account", "Group Name");
                    Ui.Find<RadioButton>(frm, "rbtnDetailed").Checked = true;

                    // After the switch to Detailed, the inflow grid must list only ledger 3 and
                    // the outflow grid must be empty.
                    Assert.Equal(new[] { "3" }, Ui.Find<DataGridView>(frm, "dgvInFlow").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ledgerId"].Value.ToString()));
                    Assert.Equal(0, Ui.Find<DataGridView>(frm, "dgvOutFlow").Rows.Count);
                });
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void OutstandingShowsTheMovesOfThePeriodAndTheBalancesWithTheirSide()
        {
            SaleAndExpense();
            DataTable dtbl = new AccountLedgerSP().OutStandingReportFill(From, To, "8", "72", "1");

            DataRow drCash = dtbl.Rows.Cast<DataRow>().Single(r => r["ledgerId"].ToString() == "1");
            // For cash, Inward is the 30 credit and Outward the 100 debit. Closing must equal
            // Opening plus 70 on the Dr side, compared as signed numbers.
            Assert.Equal(30m, decimal.Parse(drCash["Inward"].ToString()));
            Assert.Equal(100m, decimal.Parse(drCash["Outward"].ToString()));
            Assert.Equal(Signed(drCash["Opening"].ToString()) + 70m, Signed(drCash["Closing"].ToString()));
            // Ledger 3 is not under group 8, so it must not be listed.
            Assert.DoesNotContain(dtbl.Rows.Cast<DataRow>(), r => r["ledgerId"].ToString() == "3");
        }

        /// <summary>
        /// "12.00 Dr" as 12, "12.00 Cr" as -12, "0.00" as 0 (as rptOutSatanding reads them).
        /// </summary>
        static decimal Signed(string strAmount)
        {
            // A string with no side, such as "0.00", splits into one part and is taken as
            // positive.
            string[] parts = strAmount.Split(' ');
            decimal amount = decimal.Parse(parts[0]);
            return parts.Length > 1 && parts[1] == "Cr" ? -amount : amount;
        }

        [Fact]
        public void DayBookListsThePostingsOfTheDay()
        {
            string strBranch = SaleAndExpense();
            DataTable dtbl = new FinancialStatementsSp().Daybook(Day, false, strBranch, "72");

            // Four rows on Day: two lines of the sale and two of the payment. The debits add up to
            // 100 + 30 = 130.
            Assert.Equal(4, dtbl.Rows.Count);
            Assert.Equal(130m, Sum(dtbl, "Debit/Inward Qty"));
            // With the second argument true, the day book gives no rows for these postings.
            Assert.Equal(0, new FinancialStatementsSp().Daybook(Day, true, strBranch, "72").Rows.Count);
        }
        [Fact]
        public void DayBookOpensTheRejectionInOfADoubleClickedRow()
        {
            RejectionInMasterInfo info = new RejectionInMasterInfo();
            info.RejectionInNo = info.DeliveryNoteMasterId = info.EmployeeId = info.Narration = info.LrNo = info.TransportCompany = info.Extra1 = info.Extra2 = "";
            info.Date = Day; info.LedgerId = "1"; info.PricingLevelId = "1"; info.CurrecyConversionId = "1";
            // The add returns a table whose first cell is the new rejection in id, which then
            // serves as the stock posting's voucher number.
            string strId = new RejectionInMasterSP().RejectionInMasterAdd(info).Rows[0][0].ToString();
            cleanup.Add(() => new RejectionInMasterSP().RejectionInMasterDelete(strId));
            cleanup.Add(() => new StockPostingSP().StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch(strId, "Rejection In", "1"));
            // A stock posting of 4 inward under that voucher gives the day book a row whose
            // masterId is the rejection in id.
            new StockPostingSP().StockPostingAdd(new StockPostingInfo { Date = Day, VoucherType = "Rejection In", VoucherNo = strId, ProductCode = "P1", BatchId = "1", UnitId = "1", GodownId = "1", InwardQty = 4, Extra1 = "", Extra2 = "" });
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            // The day book is expected to open on _currentDate, which is set to Day.
            PublicVariables._currentDate = Day;
            using (rptDayBook frm = new rptDayBook())
            {
                List<string> shown = Ui.Messages(delegate
                {
                    frm.Show();
                    DoubleClick(Ui.Find<DataGridView>(frm, "dgvReport"), "masterId", strId, "Voucher Type");
                    // SingleOrDefault gives null when no frmRejectionIn is open, and NotNull then
                    // fails the test.
                    frmRejectionIn rejectionIn = Application.OpenForms.OfType<frmRejectionIn>().SingleOrDefault();
                    Assert.NotNull(rejectionIn);
                    rejectionIn.Close();
                });
                Assert.Empty(shown);
            }
        }

            /// <summary>
            /// A party balance row for ledger 1 with a 10-day credit period. Against type "NA"
            /// makes a New reference; any other type makes an Against reference.
            /// </summary>
            static void Bill(DateTime date, string strType, string strNo, string strAgainstType, string strAgainstNo, decimal debit, decimal credit)
        {
            PartyBalanceInfo info = new PartyBalanceInfo();
            info.Date = date;
            info.LedgerId = "1";
            info.VoucherType = strType;
            info.VoucherNo = strNo;
            info.AgainstVoucherType = strAgainstType;
            info.AgainstvoucherNo = strAgainstNo;
            info.ReferenceType = strAgainstType == "NA" ? "New" : "Against";
            info.Debit = debit;
            info.Credit = credit;
            info.CreditPeriod = 10;
            info.CurrencyConversionId = "1";
            info.BranchId = "1";
            info.Extra1 = info.Extra2 = "";
            new PartyBalanceSP().PartyBalanceAdd(info);
        }

        [Fact]
        public void BillsPayableShowWhatIsLeftOfEachBillAfterThePaymentsAgainstIt()
        {
            string strNo = "PI" + Guid.NewGuid().ToString("N").Substring(0, 8);
            cleanup.Add(() => new PartyBalanceSP().PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strNo, "Purchase Invoice"));
            // Each iteration gets a fresh loop variable, so each lambda deletes its own payment, P
            // or Q plus the bill number. Inside the loop, this local hides the field of the same
            // name.
            foreach (string strPayment in new[] { "P" + strNo, "Q" + strNo })
                cleanup.Add(() => new PartyBalanceSP().PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strPayment, "Payment Voucher"));
            // The bill: 500 Cr.
            Bill(Day, "Purchase Invoice", strNo, "NA", "NA", 0, 500);
            // A payment's Against row names the bill it settles as its voucher and itself as the against one.
            Bill(Day.AddDays(3), "Purchase Invoice", strNo, "Payment Voucher", "P" + strNo, 200, 0);
            FinancialStatementsSp sp = new FinancialStatementsSp();

            // Settled is 200 and Balance 500 - 200 = 300; the due date is Day plus the 10-day
            // credit period.
            DataRow dr = sp.BillsReportFill(From, To, "Bills Payable", "All", "72", "1").Rows.Cast<DataRow>().Single();
            Assert.Equal(strNo, dr["masterId"].ToString());
            Assert.Equal("Purchase Invoice", dr["voucherType"].ToString());
            Assert.Equal(200m, decimal.Parse(dr["Settled"].ToString()));
            Assert.Equal(300m, decimal.Parse(dr["Balance"].ToString()));
            Assert.Equal(Day.AddDays(10).ToString("dd-MMM-yyyy"), dr["Due Date"].ToString());
            Assert.Empty(sp.BillsReportFill(From, To, "Bills Receivable", "All", "72", "1").Rows);
            Assert.Single(sp.BillsReportFill(From, To, "Party Balance", "All", "72", "1").Rows);
            // Under the grid: the net of the listed balances, Dr less Cr, with its side.
            string strSale = "S" + strNo;
            cleanup.Add(() => new PartyBalanceSP().PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strSale, "Sales Invoice"));
            // A sales bill of 120 Dr. lblSum nets it against the 300 Cr left on the purchase bill:
            // 300 - 120 = 180 Cr.
            Bill(Day, "Sales Invoice", strSale, "NA", "NA", 120, 0);
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            using (rptBillPayable frm = new rptBillPayable())
            {
                frm.CallFromMDI("Party Balance");
                frm.Show();
                Application.DoEvents();
                Assert.Equal("180.00 Cr", frm.Controls.Find("lblSum", true)[0].Text);
            }
            // A bill paid in full leaves the list.
            Bill(Day.AddDays(4), "Purchase Invoice", strNo, "Payment Voucher", "Q" + strNo, 300, 0);
            // The second payment of 300 brings the bill's balance to 0, so Bills Payable lists
            // nothing.
            Assert.Empty(sp.BillsReportFill(From, To, "Bills Payable", "All", "72", "1").Rows);
        }
            /// <summary>
            /// Every lot posts as a purchase invoice numbered S plus the product code, so one
            /// delete by that number removes all of a product's lots.
            /// </summary>
            static void Stock(string strProduct, DateTime date, decimal inward, decimal outward, decimal rate)
        {
            StockPostingInfo info = new StockPostingInfo();
            info.Date = date;
            info.VoucherType = "Purchase Invoice";
            info.VoucherNo = "S" + strProduct;
            info.ProductCode = strProduct;
            info.BatchId = info.UnitId = info.GodownId = "1";
            info.InwardQty = inward;
            info.OutwardQty = outward;
            info.Rate = rate;
            info.Extra1 = info.Extra2 = "";
            new StockPostingSP().StockPostingAdd(info);
        }

        [Fact]
        public void StockIsValuedAtAverageCostOrByFirstInFirstOut()
        {
            string strProduct = "T8" + Guid.NewGuid().ToString("N").Substring(0, 10);
            cleanup.Add(() => new StockPostingSP().StPostingDeleteByVoucherTypeAndVoucherNumberAndBranch("S" + strProduct, "Purchase Invoice", "1"));
            FinancialStatementsSp sp = new FinancialStatementsSp();
            // Values read before the lots, so the assertions count only this product.
            decimal avcoBefore = sp.StockValueGetOnDate(Day, "Average Cost", "1", "72", false);
            decimal fifoBefore = sp.StockValueGetOnDate(Day, "FIFO", "1", "72", false);
            // Lots of 10 at 5 and 10 at 8, then 5 out. Average: 130 / 20 = 6.5, and 15 x 6.5 =
            // 97.5. FIFO: the 5 out come from the first lot, leaving 5 x 5 + 10 x 8 = 105.
            Stock(strProduct, Day, 10, 0, 5);
            Stock(strProduct, Day, 10, 0, 8);
            Stock(strProduct, Day, 0, 5, 0);

            // 15 left: at the average 6.5, or the last 10 at 8 and 5 of the first at 5.
            Assert.Equal(97.5m, sp.StockValueGetOnDate(Day, "Average Cost", "1", "72", false) - avcoBefore);
            Assert.Equal(105m, sp.StockValueGetOnDate(Day, "FIFO", "1", "72", false) - fifoBefore);
            // Opening stock: the value before the first day of the financial year leaves that day out.
            PublicVariables._fromDate = Day;
            // With the year starting on Day, the opening value leaves out Day's lots and equals
            // the value read before them.
            Assert.Equal(avcoBefore, sp.StockValueGetOnDate(Day, "Average Cost", "1", "72", true));
        }
            [Fact]
        public void ReportFormFillsItsFiltersAndGoKeepsTheDemoLimit()
        {
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            List<string> shown = new List<string>();
            using (Timer timer = new Timer())
            using (rptPdcPayable frm = new rptPdcPayable())
            {
                timer.Interval = 100;
                // Closes each message box that appears and records its text, so the assertions can
                // check which messages were shown.
                timer.Tick += delegate
                {
                    foreach (DravitroMessage box in Application.OpenForms.OfType<DravitroMessage>().ToList())
                    {
                        shown.Add(box.Controls["lblText"].Text);
                        box.Close();
                    }
                };
                timer.Start();
                frm.Show();
                Application.DoEvents();
                ComboBox cmbCurrency = (ComboBox)frm.Controls.Find("cmbCurrency", true)[0];
                ComboBox cmbLedger = (ComboBox)frm.Controls.Find("cmbLedger", true)[0];
                DataGridView dgv = (DataGridView)frm.Controls.Find("dgvReport", true)[0];
                Assert.Equal("All", cmbLedger.SelectedValue.ToString());
                Assert.NotNull(cmbCurrency.SelectedValue);
                Assert.False(dgv.Columns["pdcPayableMasterId"].Visible);
                // No message appears while the filters are filled.
                Assert.Empty(shown);

                ((Button)frm.Controls.Find("btnGo", true)[0]).PerformClick();
            }
            // Go is expected to show exactly one message, the demo notice, which the timer closes
            // and records.
            Assert.Equal(new[] { "Thank you for using Account Suit-Demo.To gain access please buy full version" }, shown);
        }
            [Fact]
        public void ProfitAndLossOpensTheLedgersOfAGroupAndComesBackWhenTheyClose()
        {
            SaleAndExpense();
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            using (Timer timer = new Timer())
            using (rptProfitAndLoss frm = new rptProfitAndLoss())
            {
                timer.Interval = 100;
                // This timer only closes message boxes; it does not record them.
                timer.Tick += delegate
                {
                    foreach (DravitroMessage box in Application.OpenForms.OfType<DravitroMessage>().ToList())
                    {
                        box.Close();
                    }
                };
                timer.Start();
                frm.Show();
                Application.DoEvents();
                DataGridView dgv = (DataGridView)frm.Controls.Find("dgvReport", true)[0];
                // 70.00 is the profit from SaleAndExpense: 100 - 30.
                Assert.Equal("70.00", frm.Controls.Find("lblSum", true)[0].Text);
                DoubleClick(dgv, "Particulars", "Sales Account", "Particulars");

                rptProfitAndLossDetails details = Application.OpenForms.OfType<rptProfitAndLossDetails>().Single();
                DataGridView dgvDetails = (DataGridView)details.Controls.Find("dgvReport", true)[0];
                DataGridViewRow drSales = dgvDetails.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ledgerId"].Value.ToString() == "3");
                Assert.Equal(100m, decimal.Parse(drSales.Cells["credit"].Value.ToString()));
                // The main form stays disabled while the details form is open, and is enabled
                // again once the details form closes and its messages have run.
                Assert.False(frm.Enabled);

                details.Close();
                Application.DoEvents();
                Assert.True(frm.Enabled);
            }
        }
    

        static void DoubleClick(DataGridView dgv, string strKey, string strValue, string strColumn)
        {
            // Picks the first row whose key cell matches and makes the chosen column current, as a
            // click would, before raising the double-click.
            DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[strKey].Value.ToString() == strValue);
            dgv.CurrentCell = row.Cells[strColumn];
            // OnCellDoubleClick is protected, so it is called through reflection with the column
            // and row of the current cell. DoEvents then lets any form the handler opened process
            // its messages.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, row.Index) });
            Application.DoEvents();
        }

        [Fact]
        public void ProfitAndLossDetailsDrilledFromAGroupToALedgerShowItsVouchersUnderTheFormsOwnColumns()
        {
            SaleAndExpense();
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            using (rptProfitAndLoss frm = new rptProfitAndLoss())
            {
                List<string> shown = Ui.Messages(delegate
                {
                    frm.Show();
                    DoubleClick(Ui.Find<DataGridView>(frm, "dgvReport"), "Particulars", "Indirect Expenses", "Particulars");
                    rptProfitAndLossDetails details = Application.OpenForms.OfType<rptProfitAndLossDetails>().Single();
                    DataGridView dgv = Ui.Find<DataGridView>(details, "dgvReport");
                    DoubleClick(dgv, "ledgerId", ExpenseLedger(), "ledgerName");

                    // After the drill, the details grid must show these headers in this order.
                    Assert.Equal(new[] { "Voucher No", "Voucher Type", "Date", "Credit", "Debit", "masterId" }, dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // 30 is the payment from SaleAndExpense.
                    Assert.Equal(30m, decimal.Parse(dgv.Rows[0].Cells["debit"].Value.ToString()));
                    details.Close();
                });
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void AccountGroupTotalTakesEachPostingOnceThroughItsPrimaryGroup()
        {
            PublicVariables._fromDate = From;
            PublicVariables._toDate = To;
            using (rptAccountGroup frm = new rptAccountGroup())
            {
                Assert.Empty(Ui.Messages(frm.Show));
                Label lblSum = Ui.Find<Label>(frm, "lblSum");
                // Total read before the posting, so the check is on the difference.
                decimal before = decimal.Parse(lblSum.Text);
                // 25 to cash with no other side: Cash-in Hand and Current Assets, its parent, both show it.
                cleanup.Add(() => new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strPayment, "Payment Voucher"));
                // A debit of 25 to ledger 1 with no credit line; the total must grow by 25, not by
                // 50.
                Post("Payment Voucher", strPayment, "1", 25, 0, Day);
                // FillGrid reruns the report on the same open form, which refreshes lblSum.
                frm.FillGrid();

                Assert.Equal(25m, decimal.Parse(lblSum.Text) - before);
            }
        }
    }
}
