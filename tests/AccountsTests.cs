/*
 * Tests account vouchers end to end. Some tests call the data classes directly for journals,
 * post-dated cheques, bank reconciliation and interest parameters. Others open voucher forms,
 * press their buttons and compare the messages that Ui.Messages collects. Each test makes its own
 * ledgers or voucher numbers with NewLedgerId, saves through an SP class or a form, and checks
 * what the registers and the posting queries return; most then delete what they made. The
 * constructor and VoucherDay set the PublicVariables statics that the forms and procedures read.
 * Because these statics outlive a test, every test that opens a form first sets the financial year
 * and current date it needs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Account vouchers through the program's data classes (stand-in + MariaDB, db/ in
    /// valtatra_1). Each test works on ledger ids of its own, so tests and earlier runs do not meet.
    /// </summary>
    public class AccountsTests
    {
        /// <summary>
        /// This is the posting and voucher day for the tests that do not call VoucherDay; Post and
        /// Postings both use it. It lies outside the VoucherDay year, so postings made on it do not
        /// appear in the screen tests' day queries.
        /// </summary>
        private static readonly DateTime dtDay = new DateTime(2031, 3, 14);

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test and puts
        /// company, branch, year and user back to 1, whatever an earlier test changed.
        /// </summary>
        public AccountsTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._yearId = "1";
            PublicVariables._currentUserId = "1";
        }

        private static string NewLedgerId()
        {
            // Gives 14 characters: "T3" followed by the first 12 hex digits of a new GUID. The
            // tests also use it for voucher numbers, cheque numbers and ledger names that must not
            // clash with earlier runs.
            return "T3" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>The year and day the receipt tests save on, in the company currency.</summary>
        private static void VoucherDay()
        {
            // The financial year runs over the next two lines and the current date falls inside
            // it. The forms date new vouchers with _currentDate, and the register and posting
            // queries below look them up by it.
            PublicVariables._fromDate = new DateTime(2026, 4, 1); PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 12, 13); PublicVariables._currencyId = "72";
        }

        private static string AddLedger(string strName, string strGroupId, string strCrOrDr, bool isBillByBill)
        {
            // Returns the new ledger's id as a string. Every text field is given as "", not left
            // null, and the currency and branch match the ones VoucherDay and the constructor set.
            return new AccountLedgerSP().AccountLedgerAdd(new AccountLedgerInfo { LedgerName = strName, GroupId = strGroupId, BillByBill = isBillByBill, CrOrDr = strCrOrDr, CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "" });
        }

        private static void Post(string strVoucherType, string strVoucherNo, string strLedgerId, decimal dcDebit, decimal dcCredit, string strExtra1)
        {
            // Each call adds one posting on dtDay. Exactly one of dcDebit and dcCredit is meant to
            // be non-zero. strExtra1 is stored as the posting's Extra1; the PDC test passes
            // "Clearance" there to tell the clearance posting apart.
            LedgerPostingInfo info = new LedgerPostingInfo();
            info.Date = dtDay;
            info.VoucherType = strVoucherType;
            info.VoucherNo = strVoucherNo;
            info.LedgerId = strLedgerId;
            info.Debit = dcDebit;
            info.Credit = dcCredit;
            info.Optional = false;
            info.BranchId = "1";
            info.Extra1 = strExtra1;
            info.Extra2 = "";
            new LedgerPostingSP().LedgerPostingAdd(info);
        }

        /// <summary>The postings of a ledger, as bank reconciliation lists them.</summary>
        private static DataTable Postings(string strLedgerId)
        {
            // A ledger's postings as of dtDay. The tests count its rows and read the debit,
            // credit, ledgerPostingId and statementDate columns.
            return new BankReconciliationSP().BankReconciliationFill(strLedgerId, dtDay);
        }

        [Fact]
        public void JournalVoucherIsSavedListedAndDeletedWithItsPostings()
        {
            string strDr = NewLedgerId(), strCr = NewLedgerId();
            JournelMasterInfo master = new JournelMasterInfo();
            master.JournalNo = "";
            master.Date = dtDay;
            master.Narration = "AccountsTests journal";
            master.UserId = "1";
            master.BranchId = "1";
            master.Extra1 = "";
            master.Extra2 = "";
            // The add returns one row: column 0 is the new master id and column 1 the voucher
            // number. The number is filled in even though JournalNo was sent empty.
            DataTable dt = new JournelMasterSP().JournelMasterAdd(master);
            string strMasterId = dt.Rows[0][0].ToString();
            Assert.NotEqual("", dt.Rows[0][1].ToString());

            JournelDetailsInfo details = new JournelDetailsInfo();
            details.JournalMasterId = strMasterId;
            details.Extra1 = "";
            details.Extra2 = "";
            details.CurrencyConversionId = "1";
            details.LedgerId = strDr;
            details.Debit = 250;
            new JournelDetailsSP().JournelDetailsAdd(details);
            details.LedgerId = strCr;
            // The same details object is reused for the credit line, so Debit has to be set back
            // to 0. Otherwise the second line would carry 250 on both sides.
            details.Debit = 0;
            details.Credit = 250;
            new JournelDetailsSP().JournelDetailsAdd(details);
            // The details rows alone put nothing on the ledgers, so the two postings are added
            // here, as the journal form would add them.
            Post("Journal Voucher", strMasterId, strDr, 250, 0, "");
            Post("Journal Voucher", strMasterId, strCr, 0, 250, "");

            Assert.Equal("AccountsTests journal", new JournelMasterSP().JournelMasterView(strMasterId).Narration);
            Assert.Equal(2, new JournelDetailsSP().JournelDetailsViewAll(strMasterId).Rows.Count);
            // journalMasterId is numeric, so the filter compares without quotes. The register's
            // Amount is the voucher total of one side, which is 250 here, not the 500 of both
            // lines added together.
            DataRow[] rows = new JournelMasterSP().JournalRegisterFill(dtDay, dtDay, false).Select("journalMasterId = " + strMasterId);
            Assert.Single(rows);
            Assert.Equal(250m, decimal.Parse(rows[0]["Amount"].ToString()));
            Assert.Equal(250m, decimal.Parse(Postings(strDr).Rows[0]["debit"].ToString()));

            // One call removes both the lines and the postings of both ledgers, which the three
            // assertions that follow check.
            new JournelMasterSP().JournalVoucherDeleteDetails(strMasterId);
            Assert.Equal(0, new JournelDetailsSP().JournelDetailsViewAll(strMasterId).Rows.Count);
            Assert.Equal(0, Postings(strDr).Rows.Count);
            Assert.Equal(0, Postings(strCr).Rows.Count);
        }

        [Fact]
        public void VoucherNumberAlreadyTakenIsReplacedByTheNextFree()
        {
            PDCReceivableInfo info = new PDCReceivableInfo();
            info.PdcReceivableNo = "";
            info.Date = dtDay;
            info.LedgerId = NewLedgerId();
            info.Amount = 10;
            info.ChequeNo = "C1";
            info.ChequeDate = dtDay;
            info.Narration = "";
            info.Status = "Pending";
            info.UserId = "1";
            info.BranchId = "1";
            info.Extra1 = "";
            info.Extra2 = "";
            info.BankId = "";
            // Column 1 of the returned row is the voucher number, given because PdcReceivableNo
            // was sent empty.
            string strFirstNo = new PDCReceivableSP().PDCReceivableAdd(info).Rows[0][1].ToString();
            // The second add asks for the number the first one was given. The procedure replaces
            // it with the next one, so if the first got 7 the second gets 8.
            info.PdcReceivableNo = strFirstNo;
            string strSecondNo = new PDCReceivableSP().PDCReceivableAdd(info).Rows[0][1].ToString();
            Assert.NotEqual(strFirstNo, strSecondNo);
            Assert.Equal(int.Parse(strFirstNo) + 1, int.Parse(strSecondNo));
        }

        /// <summary>
        /// A pending cheque is free to change; once clearance marks it, it is referenced, and its
        /// clearance postings go only with the clearance delete.
        /// </summary>
        [Fact]
        public void PdcClearanceMarksTheChequeAndKeepsItsOwnPostings()
        {
            string strParty = NewLedgerId(), strBank = NewLedgerId();
            PDCPayableInfo info = new PDCPayableInfo();
            info.PdcPayableNo = "";
            info.Date = dtDay;
            info.LedgerId = strParty;
            info.Amount = 500;
            info.ChequeNo = "CH-" + strParty;
            info.ChequeDate = dtDay;
            info.Narration = "";
            info.Status = "Pending";
            info.UserId = "1";
            info.BranchId = "1";
            info.Extra1 = "";
            info.Extra2 = "";
            info.BankId = "";
            PDCPayableSP sp = new PDCPayableSP();
            // This test only reads column 0, the master id. The cheque number is built from the
            // party id so it stays unique across runs.
            string strMasterId = sp.PDCPayableAdd(info).Rows[0][0].ToString();
            Assert.False(sp.PDCPayableReferenceCheck(strMasterId));

            // Marking the cheque Cleared with a bank makes it referenced: a pending cheque is not
            // referenced, a cleared one is, and the bank id is stored on the PDC.
            sp.PDCClearanceEdit(true, strMasterId, "Cleared", strBank);
            Assert.True(sp.PDCPayableReferenceCheck(strMasterId));
            Assert.Equal(strBank, sp.PDCPayableView(strMasterId).BankId);
            // PDCClearanceFill filters by status, so the cleared cheque is listed under Cleared
            // and no longer under Pending.
            Assert.Single(sp.PDCClearanceFill(dtDay, dtDay, true, "Cleared").Select("[Master Id] = '" + strMasterId + "'"));
            Assert.Empty(sp.PDCClearanceFill(dtDay, dtDay, true, "Pending").Select("[Master Id] = '" + strMasterId + "'"));

            // The bank posting is tagged "Clearance" in Extra1. The plain delete by voucher type
            // and number then takes only the party posting, and leaves the bank posting for the
            // clearance delete.
            Post("PDC Payable", strMasterId, strBank, 0, 500, "Clearance");
            Post("PDC Payable", strMasterId, strParty, 500, 0, "");
            new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strMasterId, "PDC Payable");
            Assert.Equal(0, Postings(strParty).Rows.Count);
            Assert.Equal(1, Postings(strBank).Rows.Count);
            new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeVoucherNoForClearance(strMasterId, "PDC Payable");
            Assert.Equal(0, Postings(strBank).Rows.Count);
        }

        [Fact]
        public void BankReconciliationDatesAPostingAndMakesTheVoucherReferenced()
        {
            string strBank = NewLedgerId();
            string strVoucherNo = NewLedgerId();
            Post("Contra Voucher", strVoucherNo, strBank, 75, 0, "");
            // This test made the only posting on a fresh ledger, so row 0 is that posting.
            string strPostingId = Postings(strBank).Rows[0]["ledgerPostingId"].ToString();
            BankReconciliationSP sp = new BankReconciliationSP();
            // An empty string means the posting has no reconciliation yet; once one is added, the
            // call returns its id.
            Assert.Equal("", sp.PostingIdExistanceInBankReconciliation(strPostingId));
            Assert.False(new ContraMasterSP().ContraVoucherCheckRreference(strVoucherNo));

            BankReconciliationInfo info = new BankReconciliationInfo();
            info.LedgerPostingId = strPostingId;
            info.StatementDate = dtDay.AddDays(2);
            info.BranchId = "1";
            info.Extra1 = "";
            info.Extra2 = "";
            // The statement date is two days after the posting, so the check below can tell it
            // apart from the posting date.
            sp.BankReconciliationAdd(info);
            string strReconcilId = sp.PostingIdExistanceInBankReconciliation(strPostingId);
            Assert.NotEqual("", strReconcilId);
            Assert.Equal(dtDay.AddDays(2), DateTime.Parse(Postings(strBank).Rows[0]["statementDate"].ToString()));
            // A contra voucher counts as referenced once any of its postings is reconciled.
            Assert.True(new ContraMasterSP().ContraVoucherCheckRreference(strVoucherNo));

            // The reconciliation is removed before the posting, in the same order the data was
            // built.
            sp.BankReconciliationDelete(strReconcilId);
            Assert.Equal("", sp.PostingIdExistanceInBankReconciliation(strPostingId));
            new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strVoucherNo, "Contra Voucher");
        }

        [Fact]
        public void InterestRateIsThatOfThePeriodHoldingTheDate()
        {
            IntrestParameterSettingsInfo settings = new IntrestParameterSettingsInfo();
            settings.VoucherType = "Payment Voucher";
            settings.VoucherNo = NewLedgerId();
            settings.LedgerId = NewLedgerId();
            settings.Date = dtDay;
            settings.Payable = true;
            settings.BranchId = "1";
            settings.Extra1 = "";
            settings.Extra2 = "";
            IntrestParameterSettingsSP sp = new IntrestParameterSettingsSP();
            // Column 0 of the returned row is the parameter id, which ties the rate periods to
            // this voucher and ledger.
            string strParameterId = sp.IntrestParameterSettingsAdd(settings).Rows[0][0].ToString();
            IntrestParameterDetailsInfo details = new IntrestParameterDetailsInfo();
            details.ParameterId = strParameterId;
            details.Extra1 = "";
            details.Extra2 = "";
            details.FromDate = dtDay;
            // There are two periods back to back, day 0 to 9 at 12 and day 10 to 30 at 18, so the
            // checks below land on both sides of the join and after the end.
            details.Todate = dtDay.AddDays(9);
            details.Rate = 12;
            new IntrestParameterDetailsSP().IntrestParameterDetailsAdd(details);
            details.FromDate = dtDay.AddDays(10);
            details.Todate = dtDay.AddDays(30);
            details.Rate = 18;
            new IntrestParameterDetailsSP().IntrestParameterDetailsAdd(details);

            // Day 9 is the last day of the first period, so the end date counts as inside it. Day
            // 10 gives 18. Day 31 lies in no period and gives 0, not an error.
            Assert.Equal(12m, sp.InterestParameterDetailsGetInterestRate(strParameterId, dtDay.AddDays(9)));
            Assert.Equal(18m, sp.InterestParameterDetailsGetInterestRate(strParameterId, dtDay.AddDays(10)));
            Assert.Equal(0m, sp.InterestParameterDetailsGetInterestRate(strParameterId, dtDay.AddDays(31)));
            // The save check finds the parameter by voucher number, type and ledger and returns
            // its id. After the delete, it returns an empty string.
            Assert.Equal(strParameterId, sp.InterestParameterReferenceCheckForSave(settings.VoucherNo, "Payment Voucher", settings.LedgerId));

            sp.IntrestParameterSettingsDelete(settings.VoucherNo, "Payment Voucher");
            Assert.Equal("", sp.InterestParameterReferenceCheckForSave(settings.VoucherNo, "Payment Voucher", settings.LedgerId));
        }

        /// <summary>
        /// The journal screen refuses debits and credits that differ, saves a balanced voucher with
        /// one posting a line, and its register reopens it for deleting.
        /// </summary>
        [Fact]
        public void JournalVoucherScreenSavesOnlyBalancedVouchers()
        {
            // Sets its own year and current date, because the form dates the voucher with
            // _currentDate and the register is queried for that day.
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 12, 13);
            PublicVariables._currencyId = "72";
            // A narration made unique with a GUID is the only way to find this voucher in the
            // register afterwards.
            string strNarration = "AccountsTests " + Guid.NewGuid().ToString("N");
            using (frmJournalVoucher frm = new frmJournalVoucher())
            {
                frm.Show();
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                // Rows are ledger id, debit, credit and one more column. Here ledger 1 has a debit
                // of 90 and ledger 3 a credit of 80, so the totals differ and the save is refused.
                dgv.Rows.Add("1", "90", "", "");
                dgv.Rows.Add("3", "", "80", "");
                Ui.Find<TextBox>(frm, "txtNarration").Text = strNarration;
                Assert.Contains("Debit and credit totals are not equal", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                // Making the credit 90 too balances the voucher, and the same form then saves it.
                dgv.Rows[1].Cells["Credit"].Value = "90";
                Assert.Contains("Saved successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
            }
            DataRow[] rows = new JournelMasterSP().JournalRegisterFill(new DateTime(2026, 12, 13), new DateTime(2026, 12, 13), false).Select("Narration = '" + strNarration + "'");
            Assert.Single(rows);
            // Column 0 of the register row is the master id, which is also the posting's
            // voucherNo.
            string strMasterId = rows[0][0].ToString();
            Assert.Equal(90m, decimal.Parse(rows[0]["Amount"].ToString()));
            // Ledger 3 is expected to have exactly one Journal Voucher posting for this voucher,
            // with credit 90. So each line gives one posting.
            DataRow[] postings = new BankReconciliationSP().BankReconciliationFill("3", new DateTime(2026, 12, 13)).Select("voucherType = 'Journal Voucher' AND voucherNo = '" + strMasterId + "'");
            Assert.Single(postings);
            Assert.Equal(90m, decimal.Parse(postings[0]["credit"].ToString()));

            using (frmJournalRegister register = new frmJournalRegister())
            using (frmJournalVoucher frm = new frmJournalVoucher())
            {
                register.Show();
                frm.Show();
                // Opening the voucher through its register with the register passed in turns Save
                // into Update and loads the narration. The delete that follows also removes the
                // voucher from the register.
                frm.CallThisFormFromRegister(register, strMasterId);
                Assert.Equal("Update", Ui.Find<Button>(frm, "btnSave").Text);
                Assert.Equal(strNarration, Ui.Find<TextBox>(frm, "txtNarration").Text);
                Assert.Contains("Deleted successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnDelete").PerformClick()));
            }
            Assert.Empty(new JournelMasterSP().JournalRegisterFill(new DateTime(2026, 12, 13), new DateTime(2026, 12, 13), false).Select("Narration = '" + strNarration + "'"));
        }

        /// <summary>
        /// The interest payable screen lists the interest a party's voucher has earned, saves a
        /// payment of it (party credited, paid-to ledger debited) and deletes it from its register.
        /// </summary>
        [Fact]
        public void InterestPayableScreenSavesAndDeletesItsPostings()
        {
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 12, 13);
            PublicVariables._currencyId = "72";
            // From the tests that use it, this flag appears to be set whenever the save's own
            // messages are compared.
            SettingsInfo._messageBox = true;
            string strName = "AccountsTests " + Guid.NewGuid().ToString("N").Substring(0, 12);
            AccountLedgerSP spLedger = new AccountLedgerSP();
            // InterestOrNot is set so the party is a ledger the interest screen lists. The same
            // info object is then changed into the paid-to ledger, with interest turned off.
            AccountLedgerInfo ledger = new AccountLedgerInfo { LedgerName = strName, GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "", InterestOrNot = true };
            string strParty = spLedger.AccountLedgerAdd(ledger);
            ledger.LedgerName = strName + " paid"; ledger.GroupId = "15"; ledger.InterestOrNot = false;
            string strPaidTo = spLedger.AccountLedgerAdd(ledger);
            string strParameter = "";
            try
            {
                // A credit of 1000 on the party is the amount the interest runs on. Its voucher
                // number is the ledger name, so the cleanup can find it.
                LedgerPostingInfo posting = new LedgerPostingInfo { Date = new DateTime(2026, 5, 1), VoucherType = "Sales Invoice", VoucherNo = strName, LedgerId = strParty, Credit = 1000, BranchId = "1", Extra1 = "", Extra2 = "" };
                new LedgerPostingSP().LedgerPostingAdd(posting);
                strParameter = new IntrestParameterSettingsSP().IntrestParameterSettingsAdd(new IntrestParameterSettingsInfo { VoucherType = "Sales Invoice", VoucherNo = strName, LedgerId = strParty, Date = posting.Date, BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
                // One rate period covering the whole financial year, so the rate 12 holds on every
                // day between the posting and the current date.
                new IntrestParameterDetailsSP().IntrestParameterDetailsAdd(new IntrestParameterDetailsInfo { ParameterId = strParameter, FromDate = PublicVariables._fromDate, Todate = PublicVariables._toDate, Rate = 12, Extra1 = "", Extra2 = "" });
                using (frmIntrestPayable frm = new frmIntrestPayable())
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbIntrestLedger").SelectedValue = strParty;
                    Ui.Find<ComboBox>(frm, "cmbPaidTO").SelectedValue = strPaidTo;
                    DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                    dgv.CurrentCell = dgv.Rows[0].Cells["VoucherType"];
                    // Beginning and ending an edit on the new row's cell, then letting messages
                    // run, makes it a committed row before any value is set.
                    dgv.BeginEdit(true);
                    dgv.EndEdit();
                    // the grid ends an edit of its new row once messages run (dgv.cs), as it does between a user's clicks
                    Application.DoEvents();
                    // The cell is cleared first so the next assignment is a change from empty to
                    // the parameter id, and the form fills the row from that parameter.
                    dgv.Rows[0].Cells["VoucherType"].Value = null;
                    dgv.Rows[0].Cells["VoucherType"].Value = strParameter;
                    // 1000 at 12% for the 226 days from 1 May to 13 December
                    Assert.Equal("74.30 Rs", dgv.Rows[0].Cells["InterestAmount"].Value);
                    // Only 5 of the interest is paid, and the check below shows that 5 as the
                    // paid-to ledger's debit.
                    dgv.Rows[0].Cells["PaidAmount"].Value = "5";
                    Assert.Contains("Saved successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick()));
                }
                // Row 0 of the party's register is this payment's id, which is also the voucherNo
                // of its postings.
                string strId = new IntrestPayableSP().InterestPayableRegisterFill(PublicVariables._fromDate, PublicVariables._toDate, false, strParty).Rows[0][0].ToString();
                DataRow[] rows = new BankReconciliationSP().BankReconciliationFill(strPaidTo, PublicVariables._currentDate).Select("voucherType = 'Interest Payable' AND voucherNo = '" + strId + "'");
                Assert.Equal(5m, decimal.Parse(rows.Single()["debit"].ToString()));
                using (frmInterestPayableRegister register = new frmInterestPayableRegister())
                using (frmIntrestPayable frm = new frmIntrestPayable())
                {
                    register.Show();
                    frm.Show();
                    frm.CallThisFormFromREgister(register, strId);
                    Assert.Equal("Update", Ui.Find<Button>(frm, "btnSave").Text);
                    Assert.Contains("Deleted successfully", Ui.Messages(() => Ui.Find<Button>(frm, "btnDelete").PerformClick()));
                }
                Assert.Empty(new BankReconciliationSP().BankReconciliationFill(strPaidTo, PublicVariables._currentDate).Select("voucherType = 'Interest Payable'"));
            }
            finally
            {
                // The cleanup runs whether the checks pass or not. It removes the invoice posting,
                // then the rate details and settings, then both ledgers, so the ledgers go last
                // once nothing points at them.
                new LedgerPostingSP().LedgerPostingDeleteByVoucherTypeAndVoucherNo(strName, "Sales Invoice");
                new IntrestParameterDetailsSP().IntrestParameterDetailsDelete(strParameter);
                new IntrestParameterSettingsSP().IntrestParameterSettingsDelete(strParameter);
                spLedger.AccountLedgerDelete(strParty);
                spLedger.AccountLedgerDelete(strPaidTo);
            }
        }

        /// <summary>
        /// A receipt from a bill-by-bill party settles its pending bill, picked in the drop-down of
        /// the party balance pop-up's Against Bill cell.
        /// </summary>
        [Fact]
        public void ReceiptSettlesAPendingBillPickedInThePartyBalanceCell()
        {
            VoucherDay();
            SettingsInfo._billByBill = true; SettingsInfo._messageBox = true;
            string strBill = NewLedgerId();
            // The ledger's name is the bill id, which is also used as the Sales Invoice number of
            // the pending bill below. The last argument marks the party as bill-by-bill.
            string strParty = AddLedger(strBill, "28", "Dr", true);
            PartyBalanceSP spPB = new PartyBalanceSP();
            // A New reference of 500 debit is the one pending bill that the Against Bill list
            // should offer.
            spPB.PartyBalanceAdd(new PartyBalanceInfo { Date = PublicVariables._currentDate, LedgerId = strParty, ReferenceType = "New", VoucherType = "Sales Invoice", VoucherNo = strBill, AgainstVoucherType = "NA", AgainstvoucherNo = "NA", Debit = 500, CurrencyConversionId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            List<string> shown;
            using (frmReceipt frm = new frmReceipt())
            {
                shown = Ui.Messages(delegate
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbBankOrCash").SelectedValue = "1";
                    DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                    dgv.Rows.Add();
                    dgv.Rows[0].Cells["AccountLedger"].Value = strParty;
                    dgv.CurrentCell = dgv.Rows[0].Cells["Against"];
                    // The form's private cell-content-click handler is called by reflection, as a
                    // click on the Against cell would call it. It opens the party balance pop-up,
                    // and Single checks that exactly one such pop-up is open.
                    frm.GetType().GetMethod("dgvVoucher_CellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { dgv, new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, 0) });
                    frmPartyBalance frmPB = Application.OpenForms.OfType<frmPartyBalance>().Single();
                    DataGridView dgvPB = Ui.Find<DataGridView>(frmPB, "dgvPartyBalance");
                    // as a user picks them: the type in the new row, then the bill
                    dgvPB.CurrentCell = dgvPB.Rows[0].Cells["type"];
                    dgvPB.BeginEdit(true);
                    ((ComboBox)dgvPB.EditingControl).SelectedItem = "Against";
                    dgvPB.CurrentCell = dgvPB.Rows[0].Cells["against"];
                    dgvPB.BeginEdit(true);
                    ComboBox cmbAgainst = (ComboBox)dgvPB.EditingControl;
                    // Exactly one item: the pending bill made above and nothing from other runs,
                    // because the party is new.
                    Assert.Equal(1, cmbAgainst.Items.Count);
                    cmbAgainst.SelectedIndex = 0;
                    // Moving to the amount cell commits the bill choice before the pop-up's Save
                    // is pressed.
                    dgvPB.CurrentCell = dgvPB.Rows[0].Cells["amount"];
                    Ui.Find<Button>(frmPB, "btnSave").PerformClick();
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
            }
            // Two messages in this order: the save's question, then its success.
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully" }, shown);
            // Nothing is pending for the party any more, because the receipt's Against row settled
            // the whole 500.
            Assert.Empty(spPB.PartyBalanceViewPendingByLedgerId(strParty, "Cr", "Receipt Voucher", "", "1").Rows);
            string strReceipt = new ReceiptMasterSP().ReceiptRegisterFill(PublicVariables._currentDate, PublicVariables._currentDate, false, strParty).Rows[0][0].ToString();
            new ReceiptMasterSP().ReceiptVoucherDeleteDetails(strReceipt);
            // The pending bill's own row is removed by voucher type and number. The receipt delete
            // above does not remove it.
            spPB.PartyBalanceDeleteByVoucherTypeVoucherNoAndReferenceType(strBill, "Sales Invoice");
            new AccountLedgerSP().AccountLedgerDelete(strParty);
        }

        /// <summary>
        /// After a save refused on the empty grid, a receipt of two lines, each ledger picked in the
        /// list over its cell and the amount typed, stores both lines and debits the cash with their total.
        /// </summary>
        [Fact]
        public void ReceiptSavedAfterARefusedSaveStoresEveryLine()
        {
            VoucherDay();
            SettingsInfo._messageBox = true; SettingsInfo._multiCurrency = false;
            AccountLedgerSP spLedger = new AccountLedgerSP();
            string strSales = AddLedger(NewLedgerId(), "25", "Cr", false);
            string strIncome = AddLedger(NewLedgerId(), "16", "Cr", false);
            List<string> shown;
            using (frmReceipt frm = new frmReceipt())
            {
                shown = Ui.Messages(delegate
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbBankOrCash").SelectedValue = "1";
                    // The first Save runs on the empty grid and must be refused. The two lines
                    // entered after it must then still save.
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                    DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                    dgv.Rows.Add(2);
                    string[][] lines = { new[] { strSales, "60" }, new[] { strIncome, "40" } };
                    for (int i = 0; i < 2; i++)
                    {
                        // The grid must have focus and a current cell for BeginEdit to show the
                        // ledger's multi-column list over the cell. Single with Visible picks the
                        // one list that is open.
                        dgv.Focus();
                        dgv.CurrentCell = dgv.Rows[i].Cells["AccountLedger"];
                        dgv.BeginEdit(true);
                        dgv.Controls.OfType<MultiColumnComboBox>().Single(c => c.Visible).SelectedValue = lines[i][0];
                        dgv.EndEdit();
                        dgv.CurrentCell = dgv.Rows[i].Cells["amount"];
                        dgv.BeginEdit(true);
                        // The amount is typed into the editing control, not set on the cell, as a
                        // user types it, and EndEdit commits it.
                        dgv.EditingControl.Text = lines[i][1];
                        dgv.EndEdit();
                    }
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
            }
            // Three messages, one after another: the refusal on the empty grid, then the question
            // and the success of the second Save.
            Assert.Equal(new[] { "Can't save receipt voucher without atleast one ledger with complete details", "Do you want to save?", "Saved successfully" }, shown);
            string strReceipt = new ReceiptMasterSP().ReceiptRegisterFill(PublicVariables._currentDate, PublicVariables._currentDate, false, strIncome).Rows[0][0].ToString();
            // The "0.##" format drops the trailing zeros of the stored decimals, so 60.00 reads
            // "60". The order of the lines has to match the order they were entered.
            Assert.Equal(new[] { strSales + " 60", strIncome + " 40" }, new ReceiptDetailsSP().ReceiptDetailsViewAll(strReceipt).Rows.Cast<DataRow>().Select(r => r["ledgerId"] + " " + decimal.Parse(r["amount"].ToString()).ToString("0.##")));
            DataRow[] cash = new BankReconciliationSP().BankReconciliationFill("1", PublicVariables._currentDate).Select("voucherType = 'Receipt Voucher' AND voucherNo = '" + strReceipt + "'");
            // 60 + 40 = 100, posted as one debit on cash ledger 1 for the whole receipt.
            Assert.Equal(100m, decimal.Parse(cash.Single()["debit"].ToString()));
            new ReceiptMasterSP().ReceiptVoucherDeleteDetails(strReceipt);
            spLedger.AccountLedgerDelete(strSales);
            spLedger.AccountLedgerDelete(strIncome);
        }

        /// <summary>
        /// A payment whose New bill a receipt settles is refused deleting; the receipt deleted from
        /// its register gives the bill back whole, and the payment deleted then leaves no bill.
        /// </summary>
        [Fact]
        public void DeletedReceiptOrPaymentTakesItsPartyBalanceRows()
        {
            VoucherDay();
            SettingsInfo._billByBill = true; SettingsInfo._messageBox = true;
            DateTime dt = PublicVariables._currentDate;
            string strParty = AddLedger(NewLedgerId(), "28", "Dr", true);
            // the two vouchers with the party-balance rows their forms write
            string strPayment = new PaymentMasterSP().PaymentMasterAdd(new PaymentMasterInfo { PaymentNo = "", Date = dt, LedgerId = "1", Narration = "", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
            new PaymentDetailsSP().PaymentDetailsAdd(new PaymentDetailsInfo { PaymentMasterId = strPayment, LedgerId = strParty, Amount = 300, CurrencyConversionId = "1", Extra1 = "", Extra2 = "" });
            string strReceipt = new ReceiptMasterSP().ReceiptMasterAdd(new ReceiptMasterInfo { ReceiptNo = "", Date = dt, LedgerId = "1", Narration = "", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
            new ReceiptDetailsSP().ReceiptDetailsAdd(new ReceiptDetailsInfo { ReceiptMasterId = strReceipt, LedgerId = strParty, Amount = 300, CurrencyConversionId = "1", Extra1 = "", Extra2 = "" });
            PartyBalanceSP spPB = new PartyBalanceSP();
            // A New reference of 300 debit and an Against reference of 300 credit that points at
            // the receipt. The payment's delete is expected to be refused while the receipt still
            // stands.
            spPB.PartyBalanceAdd(new PartyBalanceInfo { Date = dt, LedgerId = strParty, ReferenceType = "New", VoucherType = "Payment Voucher", VoucherNo = strPayment, AgainstVoucherType = "NA", AgainstvoucherNo = "NA", Debit = 300, CurrencyConversionId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            spPB.PartyBalanceAdd(new PartyBalanceInfo { Date = dt, LedgerId = strParty, ReferenceType = "Against", VoucherType = "Payment Voucher", VoucherNo = strPayment, AgainstVoucherType = "Receipt Voucher", AgainstvoucherNo = strReceipt, Credit = 300, CurrencyConversionId = "1", BranchId = "1", Extra1 = "", Extra2 = "" });
            // Kept as a function because the same delete runs twice: once refused while the
            // receipt exists, and once allowed after the receipt is gone.
            Func<List<string>> deletePayment = () => Ui.Messages(delegate
            {
                using (frmPaymentRegister register = new frmPaymentRegister())
                using (frmPayment frm = new frmPayment())
                {
                    register.Show(); frm.Show();
                    frm.CallThisFormFromRegister(register, strPayment);
                    Ui.Find<Button>(frm, "btnDelete").PerformClick();
                }
            });
            Assert.Equal(new[] { "Do you want to delete?", "Can't delete, reference exist" }, deletePayment());
            Assert.Equal(new[] { "Do you want to delete?", "Deleted successfully" }, Ui.Messages(delegate
            {
                using (frmReceiptRegister register = new frmReceiptRegister())
                using (frmReceipt frm = new frmReceipt())
                {
                    register.Show(); frm.Show();
                    frm.CallThisFormFromRegister(register, strReceipt);
                    Ui.Find<Button>(frm, "btnDelete").PerformClick();
                }
            }));
            // With the receipt deleted, the full 300 is pending again as one row, so nothing of
            // the bill stays settled.
            Assert.Equal(300m, decimal.Parse(spPB.PartyBalanceViewPendingByLedgerId(strParty, "Cr", "Receipt Voucher", "", "1").Rows.Cast<DataRow>().Single()["balance"].ToString()));
            Assert.Equal(new[] { "Do you want to delete?", "Deleted successfully" }, deletePayment());
            // The payment's delete removes its New row as well, so no pending bill is left.
            Assert.Empty(spPB.PartyBalanceViewPendingByLedgerId(strParty, "Cr", "Receipt Voucher", "", "1").Rows);
            new AccountLedgerSP().AccountLedgerDelete(strParty);
        }

        /// <summary>
        /// A contra voucher reopened from its register shows the name of each Cash/Bank ledger and
        /// keeps its id.
        /// </summary>
        [Fact]
        public void ContraVoucherReopenedShowsItsLedgerNamesAndKeepsTheirIds()
        {
            // The financial year is set one year either side of dtDay, so the form accepts and
            // shows a voucher dated on it.
            PublicVariables._currentDate = dtDay; PublicVariables._fromDate = dtDay.AddYears(-1); PublicVariables._toDate = dtDay.AddYears(1);
            ContraMasterInfo master = new ContraMasterInfo();
            // A contra number made by NewLedgerId keeps the voucher unique across runs. Ledger 1
            // is both the master's ledger and the line's cash/bank ledger.
            master.ContraNo = NewLedgerId(); master.Date = dtDay; master.LedgerId = "1"; master.Type = "Deposit"; master.Narration = "";
            master.UserId = "1"; master.BranchId = "1"; master.Extra1 = ""; master.Extra2 = "";
            string strId = new ContraMasterSP().ContraMasterAdd(master).Rows[0][0].ToString();
            ContraDetailsInfo details = new ContraDetailsInfo();
            details.ContraMasterId = strId; details.LedgerId = "1"; details.Amount = 40; details.ChequeNo = ""; details.ChequeDate = dtDay;
            details.Extra1 = ""; details.Extra2 = "";
            new ContraDetailsSP().ContraDetailsAdd(details);
            try
            {
                using (frmcontraRegister register = new frmcontraRegister())
                using (frmContraVoucher frm = new frmContraVoucher())
                {
                    // An empty list means reopening the voucher showed no message at all.
                    Assert.Empty(Ui.Messages(delegate
                    {
                        register.Show();
                        frm.Show();
                        frm.CallThisFormFromREgister(register, strId);
                    }));
                    DataGridViewCell cell = Ui.Find<DataGridView>(frm, "dgvVoucher").Rows[0].Cells["CashBank"];
                    // The cell keeps the id 1 as its value and shows the ledger's name, Cash, as
                    // its formatted value.
                    Assert.Equal("1", cell.Value);
                    Assert.Equal("Cash", cell.FormattedValue);
                }
            }
            finally
            {
                new ContraMasterSP().ContraVoucherDeleteDetails(strId);
            }
        }

        /// <summary>
        /// A new contra voucher saved clears the form, so pressing Save again stores no second voucher.
        /// </summary>
        [Fact]
        public void ContraVoucherSavedClearsTheFormForTheNext()
        {
            PublicVariables._currentDate = dtDay; PublicVariables._fromDate = dtDay.AddYears(-1); PublicVariables._toDate = dtDay.AddYears(1);
            SettingsInfo._messageBox = true;
            string strBank = AddLedger(NewLedgerId(), "5", "Dr", false);
            List<string> shown;
            using (frmContraVoucher frm = new frmContraVoucher())
            {
                shown = Ui.Messages(delegate
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbBank").SelectedValue = strBank;
                    DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                    dgv.Rows.Add();
                    dgv.Rows[0].Cells["CashBank"].Value = "1";
                    dgv.Rows[0].Cells["amount"].Value = "25";
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                    // The second Save runs on the form the first one cleared. The check below
                    // counts how many vouchers were stored for the bank.
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                });
            }
            // The vouchers are read and deleted before the assertions, so the bank ledger can be
            // deleted even when a check fails.
            DataTable dtbl = new ContraMasterSP().ContraRegisterFill(dtDay, dtDay, false, strBank);
            foreach (DataRow dr in dtbl.Rows)
            {
                new ContraMasterSP().ContraVoucherDeleteDetails(dr[0].ToString());
            }
            new AccountLedgerSP().AccountLedgerDelete(strBank);
            // Only the first two messages are compared, since the second Save may show a message
            // of its own.
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully" }, shown.Take(2));
            Assert.Equal(1, dtbl.Rows.Count);
        }

        /// <summary>
        /// Choosing the paid-to account after the interest rows are entered keeps the rows.
        /// </summary>
        [Fact]
        public void InterestPayableKeepsItsRowsWhenThePaidToAccountIsChosen()
        {
            VoucherDay();
            AccountLedgerSP spLedger = new AccountLedgerSP();
            string strParty = spLedger.AccountLedgerAdd(new AccountLedgerInfo { LedgerName = NewLedgerId(), GroupId = "28", CrOrDr = "Dr", CurrencyId = "72", BranchId = "1", Narration = "", Name = "", AccountNo = "", Address = "", PhoneNo = "", FaxNo = "", Email = "", PricingLevelId = "", Extra1 = "", Extra2 = "", MarketId = "", InterestOrNot = true });
            string strPaidTo = AddLedger(NewLedgerId(), "15", "Dr", false);
            try
            {
                using (frmIntrestPayable frm = new frmIntrestPayable())
                {
                    Ui.Messages(delegate
                    {
                        frm.Show();
                        Ui.Find<ComboBox>(frm, "cmbIntrestLedger").SelectedValue = strParty;
                        DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvVoucher");
                        dgv.Rows.Add();
                        // PaidAmount is filled in before the paid-to ledger is chosen. The check
                        // after the choice shows the row still holds 5.
                        dgv.Rows[0].Cells["PaidAmount"].Value = "5";
                        Ui.Find<ComboBox>(frm, "cmbPaidTO").SelectedValue = strPaidTo;
                        Assert.Equal("5", dgv.Rows[0].Cells["PaidAmount"].Value);
                    });
                }
            }
            finally
            {
                spLedger.AccountLedgerDelete(strParty);
                spLedger.AccountLedgerDelete(strPaidTo);
            }
        }

        /// <summary>
        /// A cheque marked Bounced on the clearance screen with no cash/bank ledger gets its status
        /// and the posting back to the party.
        /// </summary>
        [Fact]
        public void PdcClearanceSavesABouncedChequeWithoutCashOrBank()
        {
            // This test uses a day in a later year than the other tests, so its party's postings
            // and PDCs stay apart from theirs.
            DateTime dt = new DateTime(2033, 6, 1);
            PublicVariables._fromDate = new DateTime(2033, 4, 1); PublicVariables._toDate = new DateTime(2034, 3, 31); PublicVariables._currentDate = dt;
            SettingsInfo._messageBox = true;
            string strParty = AddLedger(NewLedgerId(), "16", "Cr", false);
            PDCPayableSP sp = new PDCPayableSP();
            string strMasterId = sp.PDCPayableAdd(new PDCPayableInfo { PdcPayableNo = "", Date = dt, LedgerId = strParty, Amount = 500, ChequeNo = "CH-" + strParty, ChequeDate = dt, Narration = "", Status = "Pending", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "", BankId = "" }).Rows[0][0].ToString();
            try
            {
                List<string> shown = Ui.Messages(delegate
                {
                    using (frmPDCClearance frm = new frmPDCClearance())
                    {
                        frm.Show();
                        // Single picks the grid row of this cheque among all the PDCs the screen
                        // lists. masterId is compared with Equals on the id string, because the
                        // cell holds an object.
                        Ui.Find<DataGridView>(frm, "dgvMaster").Rows.Cast<DataGridViewRow>().Single(r => strMasterId.Equals(r.Cells["masterId"].Value)).Cells["status"].Value = "Bounced";
                        Ui.Find<Button>(frm, "btnSave").PerformClick();
                    }
                });
                Assert.Contains("Saved successfully", shown);
                Assert.Equal("Bounced", sp.PDCPayableView(strMasterId).Status);
                // The bounce is expected to give the party exactly one posting, a credit of 500
                // equal to the cheque.
                Assert.Equal(500m, decimal.Parse(new BankReconciliationSP().BankReconciliationFill(strParty, dt).Rows.Cast<DataRow>().Single()["credit"].ToString()));
            }
            finally
            {
                sp.PDCPayableDeleteDetails(strMasterId);
                new AccountLedgerSP().AccountLedgerDelete(strParty);
            }
        }

        /// <summary>
        /// A saved payment line made invalid and dropped on update is deleted with the update.
        /// </summary>
        [Fact]
        public void PaymentLineDroppedAsInvalidOnUpdateIsDeleted()
        {
            VoucherDay();
            SettingsInfo._billByBill = false; SettingsInfo._messageBox = true; SettingsInfo._multiCurrency = false;
            string strRent = AddLedger(NewLedgerId(), "16", "Dr", false);
            string strFee = AddLedger(NewLedgerId(), "16", "Dr", false);
            string strPayment = new PaymentMasterSP().PaymentMasterAdd(new PaymentMasterInfo { PaymentNo = "", Date = PublicVariables._currentDate, LedgerId = "1", Narration = "", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
            new PaymentDetailsSP().PaymentDetailsAdd(new PaymentDetailsInfo { PaymentMasterId = strPayment, LedgerId = strRent, Amount = 60, CurrencyConversionId = "1", Extra1 = "", Extra2 = "" });
            new PaymentDetailsSP().PaymentDetailsAdd(new PaymentDetailsInfo { PaymentMasterId = strPayment, LedgerId = strFee, Amount = 40, CurrencyConversionId = "1", Extra1 = "", Extra2 = "" });
            try
            {
                // Blanking the second line's amount makes that line invalid, so the update drops
                // it.
                List<string> shown = UpdatePaymentOnScreen(strPayment, frm => Ui.Find<DataGridView>(frm, "dgvVoucher").Rows[1].Cells["amount"].Value = "");
                Assert.Contains("Updated successfully", shown);
                // Only the rent line is left after the update, so the dropped fee line was deleted
                // from the details.
                Assert.Equal(new[] { strRent }, new PaymentDetailsSP().PaymentDetailsViewAll(strPayment).Rows.Cast<DataRow>().Select(r => r["ledgerId"].ToString()));
            }
            finally
            {
                new PaymentMasterSP().PaymentVoucherDeleteDetails(strPayment);
                new AccountLedgerSP().AccountLedgerDelete(strRent);
                new AccountLedgerSP().AccountLedgerDelete(strFee);
            }
        }

        /// <summary>
        /// Opens the stored payment strPayment from its register, lets edit change the screen, presses Update and
        /// returns the messages shown.
        /// </summary>
        static List<string> UpdatePaymentOnScreen(string strPayment, Action<frmPayment> edit)
        {
            // The register is shown first and passed to the form, so the form opens in its update
            // mode. The edit then runs on the loaded voucher before Update is pressed.
            return Ui.Messages(delegate
            {
                using (frmPaymentRegister register = new frmPaymentRegister())
                using (frmPayment frm = new frmPayment())
                {
                    register.Show(); frm.Show();
                    frm.CallThisFormFromRegister(register, strPayment);
                    edit(frm);
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                }
            });
        }

        /// <summary>
        /// A VAT journal line the database refuses (an amount beyond its column) is shown and reaches
        /// the save, which then reports no success.
        /// </summary>
        [Fact]
        public void VatJournalLineThatIsNotStoredStopsTheSave()
        {
            // The credit of 10^14 does not fit the column, so the add fails. Master id 0 is
            // enough, since the row is refused anyway.
            VatJournalDetailsInfo info = new VatJournalDetailsInfo { VatJournalMasterId = "0", LedgerId = "1", Credit = 100000000000000m, Debit = 0, Extra1 = "", Extra2 = "" };
            List<string> shown = Ui.Messages(delegate
            {
                Assert.ThrowsAny<Exception>(() => new VatJournalDetailsSP().VatJournalDetailsAdd(info));
            });
            // One message is shown and the exception still reaches the caller, so a save that
            // calls this add can stop.
            Assert.Single(shown);
        }

        /// <summary>
        /// A VAT journal update whose narration is longer than its column (the form sets no limit) is
        /// shown and reaches the save, which then reports no success (before: "Updated successfully").
        /// </summary>
        [Fact]
        public void VatJournalUpdateThatIsNotStoredStopsTheSave()
        {
            // 501 characters is one more than the 500 the narration column holds.
            VatJournalMasterInfo info = new VatJournalMasterInfo { VatJournalMasterId = "0", VatJournalNo = "1", Date = DateTime.Today, FromDate = DateTime.Today, ToDate = DateTime.Today, Narration = new string('n', 501), UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" };
            List<string> shown = Ui.Messages(delegate
            {
                Assert.ThrowsAny<Exception>(() => new VatJournalMasterSP().VatJournalMasterEdit(info));
            });
            Assert.Single(shown);
        }

        /// <summary>
        /// A payment whose master the database refuses (a narration longer than its 500 characters)
        /// is shown and tells its caller, in place of handing back an empty table.
        /// </summary>
        [Fact]
        public void PaymentThatFailsToSaveTellsItsCaller()
        {
            PaymentMasterInfo info = new PaymentMasterInfo { PaymentNo = "", Date = DateTime.Today, LedgerId = "1", Narration = new string('n', 501), UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" };
            List<string> shown = Ui.Messages(delegate
            {
                Assert.ThrowsAny<Exception>(() => new PaymentMasterSP().PaymentMasterAdd(info));
            });
            // The single message shown carries the database's own "Data too long" text.
            Assert.Contains("Data too long", Assert.Single(shown));
        }

        /// <summary>
        /// A payment updated with a narration longer than its column keeps its lines and reports no
        /// success (before: "Updated successfully" with the lines changed and the master not).
        /// </summary>
        [Fact]
        public void PaymentUpdateThatIsNotStoredStopsTheSave()
        {
            VoucherDay();
            SettingsInfo._billByBill = false; SettingsInfo._messageBox = true; SettingsInfo._multiCurrency = false;
            string strRent = AddLedger(NewLedgerId(), "16", "Dr", false);
            string strPayment = new PaymentMasterSP().PaymentMasterAdd(new PaymentMasterInfo { PaymentNo = "", Date = PublicVariables._currentDate, LedgerId = "1", Narration = "", UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" }).Rows[0][0].ToString();
            new PaymentDetailsSP().PaymentDetailsAdd(new PaymentDetailsInfo { PaymentMasterId = strPayment, LedgerId = strRent, Amount = 60, CurrencyConversionId = "1", Extra1 = "", Extra2 = "" });
            try
            {
                List<string> shown = UpdatePaymentOnScreen(strPayment, delegate (frmPayment frm)
                {
                    // The amount is changed along with the over-long narration. The check below
                    // shows the stored line keeps its 60, so the lines were not rewritten either.
                    Ui.Find<DataGridView>(frm, "dgvVoucher").Rows[0].Cells["amount"].Value = "50";
                    Ui.Find<TextBox>(frm, "txtNarration").Text = new string('n', 501);
                });
                Assert.DoesNotContain("Updated successfully", shown);
                Assert.Equal(60m, decimal.Parse(new PaymentDetailsSP().PaymentDetailsViewAll(strPayment).Rows[0]["amount"].ToString()));
            }
            finally
            {
                new PaymentMasterSP().PaymentVoucherDeleteDetails(strPayment);
                new AccountLedgerSP().AccountLedgerDelete(strRent);
            }
        }

        /// <summary>
        /// A receipt update whose narration is longer than its column (the form sets no limit) is
        /// shown and reaches the save, which then reports no success (before: "Updated successfully").
        /// </summary>
        [Fact]
        public void ReceiptUpdateThatIsNotStoredStopsTheSave()
        {
            // The edit is given master id 0 and number 1 with a 501-character narration, so it is
            // refused for length and not for a missing voucher.
            ReceiptMasterInfo info = new ReceiptMasterInfo { ReceiptMasterId = "0", ReceiptNo = "1", Date = DateTime.Today, LedgerId = "1", Narration = new string('n', 501), UserId = "1", BranchId = "1", Extra1 = "", Extra2 = "" };
            List<string> shown = Ui.Messages(delegate
            {
                Assert.ThrowsAny<Exception>(() => new ReceiptMasterSP().ReceiptMasterEdit(info));
            });
            Assert.Single(shown);
        }
    }
}
