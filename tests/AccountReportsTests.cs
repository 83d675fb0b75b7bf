using System;
using System.Data;
using System.Linq;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Financial statements and account reports (part 8) through FinancialStatementsSp, the stand-in and
    /// MariaDB. Each test posts its vouchers in a financial year of its own (postings take the session
    /// branch), so other tests' postings stay out.
    /// </summary>
    public class AccountReportsTests
    {
        DateTime Day, From, To;

        public AccountReportsTests()
        {
            int year = 2100 + new Random(Guid.NewGuid().GetHashCode()).Next(6000);
            From = new DateTime(year, 4, 1);
            To = new DateTime(year + 1, 3, 31);
            Day = new DateTime(year, 5, 10);
        }

        static AccountReportsTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
        }

        static void Post(string strType, string strNo, string strLedger, decimal debit, decimal credit, DateTime date)
        {
            LedgerPostingInfo info = new LedgerPostingInfo();
            info.Date = date;
            info.VoucherType = strType;
            info.VoucherNo = strNo;
            info.LedgerId = strLedger;
            info.Debit = debit;
            info.Credit = credit;
            info.Optional = false;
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
            string strBranch = "1";
            Post("Sales Invoice", "81", "1", 100, 0, Day);
            Post("Sales Invoice", "81", "3", 0, 100, Day);
            Post("Payment Voucher", "82", ExpenseLedger(), 30, 0, Day);
            Post("Payment Voucher", "82", "1", 0, 30, Day);
            return strBranch;
        }

        string ExpenseLedger()
        {
            DataTable dtbl = new FinancialStatementsSp().AccountLedgerReportFill(From, To, "1", "72");
            DataRow dr = dtbl.Rows.Cast<DataRow>().First(r => r["Account Group"].ToString() == "Indirect Expenses");
            return dr["ledgerId"].ToString();
        }

        static decimal Sum(DataTable dtbl, string strColumn)
        {
            return dtbl.Rows.Cast<DataRow>().Sum(r => decimal.Parse(r[strColumn].ToString()));
        }

        [Fact]
        public void ProfitAndLossGivesTheIncomeLessTheExpensesOfThePeriod()
        {
            string strBranch = SaleAndExpense();
            DataTable dtbl = new FinancialStatementsSp().ProfitAndLossAnalysis(From, To, strBranch, "72").Tables[0];

            Assert.Equal(70m, Sum(dtbl, "Income") - Sum(dtbl, "Expense"));
            Assert.Equal(100m, decimal.Parse(dtbl.Rows.Cast<DataRow>().First(r => r["Particulars"].ToString() == "Sales Account")["Income"].ToString()));
            // Postings after the period stay out.
            DataTable dtblBefore = new FinancialStatementsSp().ProfitAndLossAnalysis(From, Day.AddDays(-1), strBranch, "72").Tables[0];
            Assert.Equal(0m, decimal.Parse(dtblBefore.Rows.Cast<DataRow>().First(r => r["Particulars"].ToString() == "Sales Account")["Income"].ToString()));
        }

        [Fact]
        public void TrialBalanceAndBalanceSheetStayBalancedByBalancedVouchers()
        {
            FinancialStatementsSp sp = new FinancialStatementsSp();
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
            Assert.Equal(70m, Group(dtblSheetAfter, "", "Liabilities") - Group(dtblSheet, "", "Liabilities"));
        }

        static decimal Group(DataTable dtbl, string strGroupId, string strColumn)
        {
            return dtbl.Rows.Cast<DataRow>().Where(r => r["groupId"].ToString() == strGroupId).Sum(r => decimal.Parse(r[strColumn].ToString()));
        }

        [Fact]
        public void DetailListsTheLedgersOfAGroupAndTheVouchersOfALedger()
        {
            string strBranch = SaleAndExpense();
            FinancialStatementsSp sp = new FinancialStatementsSp();
            DataTable dtblLedgers = sp.DetailedProfitAndLossAnalysisByGroupId(From, To, strBranch, "8", "", "72", true);
            DataTable dtblVouchers = sp.DetailedProfitAndLossAnalysisByGroupId(From, To, strBranch, "", "1", "72", true);

            DataRow drCash = dtblLedgers.Rows.Cast<DataRow>().Single(r => r["ledgerId"].ToString() == "1");
            Assert.Equal(100m, decimal.Parse(drCash["debit"].ToString()));
            Assert.Equal(30m, decimal.Parse(drCash["credit"].ToString()));
            Assert.Equal(new[] { "Sales Invoice", "Payment Voucher" }, dtblVouchers.Rows.Cast<DataRow>().Select(r => r["voucherType"].ToString()).ToArray());
            Assert.Equal("81", dtblVouchers.Rows[0]["masterId"].ToString());
        }

        [Fact]
        public void CashFlowSeesTheSaleAsInflowAndThePaymentAsOutflow()
        {
            string strBranch = SaleAndExpense();
            FinancialStatementsSp sp = new FinancialStatementsSp();
            DataTable dtblMonths = sp.CashFlowSummery(From, To, strBranch, "72", "Summery", "", "", "", "").Tables[0];
            DataSet dsVouchers = sp.CashFlowSummery(From, To, strBranch, "72", "Very Detailed Month Wise", "May", Day.Year.ToString(), "", "");

            Assert.Equal("May " + Day.Year, dtblMonths.Rows[0]["Month"].ToString());
            Assert.Equal(100m, decimal.Parse(dtblMonths.Rows[0]["Inflow"].ToString()));
            Assert.Equal(30m, decimal.Parse(dtblMonths.Rows[0]["Outflow"].ToString()));
            Assert.Equal("Sales Invoice", dsVouchers.Tables[0].Rows[0]["Voucher Type"].ToString());
            Assert.Equal("82", dsVouchers.Tables[1].Rows[0]["masterId"].ToString());
        }

        [Fact]
        public void OutstandingShowsTheMovesOfThePeriodAndTheBalancesWithTheirSide()
        {
            SaleAndExpense();
            DataTable dtbl = new AccountLedgerSP().OutStandingReportFill(From, To, "8", "72", "1");

            DataRow drCash = dtbl.Rows.Cast<DataRow>().Single(r => r["ledgerId"].ToString() == "1");
            Assert.Equal(30m, decimal.Parse(drCash["Inward"].ToString()));
            Assert.Equal(100m, decimal.Parse(drCash["Outward"].ToString()));
            Assert.Equal(Signed(drCash["Opening"].ToString()) + 70m, Signed(drCash["Closing"].ToString()));
            Assert.DoesNotContain(dtbl.Rows.Cast<DataRow>(), r => r["ledgerId"].ToString() == "3");
        }

        /// <summary>
        /// "12.00 Dr" as 12, "12.00 Cr" as -12, "0.00" as 0 (as rptOutSatanding reads them).
        /// </summary>
        static decimal Signed(string strAmount)
        {
            string[] parts = strAmount.Split(' ');
            decimal amount = decimal.Parse(parts[0]);
            return parts.Length > 1 && parts[1] == "Cr" ? -amount : amount;
        }

        [Fact]
        public void DayBookListsThePostingsOfTheDay()
        {
            string strBranch = SaleAndExpense();
            DataTable dtbl = new FinancialStatementsSp().Daybook(Day, false, strBranch, "72");

            Assert.Equal(4, dtbl.Rows.Count);
            Assert.Equal(130m, Sum(dtbl, "Debit/Inward Qty"));
            Assert.Equal(0, new FinancialStatementsSp().Daybook(Day, true, strBranch, "72").Rows.Count);
        }
    }
}
