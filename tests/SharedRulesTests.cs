/*
 * These tests drive the shared form helpers through real WinForms controls and the static
 * PublicVariables the tests set. The date checks take a TextBox. On success they rewrite its text
 * as dd-MMM-yyyy, and on failure they empty it. The year set by FinancialYear bounds the main
 * check but not the other-dates check. The combo check and the privilege check run against an item
 * list and privilege rows the tests build themselves. Calls that may raise a message run inside
 * Ui.Messages, and the list of message texts it returns must be empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Rules the shared helpers carry: typed dates, combo text, user privileges.
    /// </summary>
    public class SharedRulesTests
    {

        /// <summary>
        /// Sets a year from 1 Apr 2011 to 31 Mar 2012 with a current date inside it. Each date test
        /// calls this first because other tests here set the same statics to other years.
        /// </summary>
        static void FinancialYear()
        {
            PublicVariables._fromDate = new DateTime(2011, 4, 1);
            PublicVariables._toDate = new DateTime(2012, 3, 31);
            PublicVariables._currentDate = new DateTime(2011, 6, 15);
        }

        /// <summary>
        /// Each case is a different typed form: dashes, slashes with a two-digit year, a month
        /// name, eight digits, day.month with no year, and a date with a time. "17.8" gets the year
        /// 2011 from this set-up, and the time part is dropped.
        /// </summary>
        [Theory]
        [InlineData("5-3-2012", "05-Mar-2012")]
        [InlineData("05/03/12", "05-Mar-2012")]
        [InlineData("5 march 2012", "05-Mar-2012")]
        [InlineData("05032012", "05-Mar-2012")]
        [InlineData("17.8", "17-Aug-2011")]
        [InlineData("15-Jun-2011 10:30:00", "15-Jun-2011")]
        public void DateInTheFinancialYearIsWrittenAsDdMmmYyyy(string typed, string shown)
        {
            FinancialYear();
            TextBox txtDate = new TextBox();
            txtDate.Text = typed;
            Assert.True(new DateValidation().DateValidationFunction(txtDate));
            Assert.Equal(shown, txtDate.Text);
        }

        /// <summary>
        /// The rejected cases are the day before the year starts, the day after it ends, 30
        /// February, month 13 (so 12-13 is not reread as month-day), text with no date, and an
        /// empty box. Each must return false and leave the box empty.
        /// </summary>
        [Theory]
        [InlineData("31-03-2011")]
        [InlineData("01-04-2012")]
        [InlineData("30-02-2012")]
        [InlineData("12-13-2011")]
        [InlineData("abc")]
        [InlineData("")]
        public void DateOutsideTheYearOrNoDateEmptiesTheBox(string typed)
        {
            FinancialYear();
            TextBox txtDate = new TextBox();
            txtDate.Text = typed;
            Assert.False(new DateValidation().DateValidationFunction(txtDate));
            Assert.Equal("", txtDate.Text);
        }

        [Fact]
        public void OtherDatesNeedNotLieInTheYear()
        {
            FinancialYear();
            TextBox txtDate = new TextBox();
            txtDate.Text = "1-1-1980";
            // 1-1-1980 lies far outside the set year and still passes and is rewritten. 29 Feb
            // 2011 fails because 2011 is not a leap year, and as with the main check, failure
            // empties the box.
            Assert.True(new OtherDateValidationFunction().DateValidationFunction(txtDate, false));
            Assert.Equal("01-Jan-1980", txtDate.Text);
            txtDate.Text = "29-02-2011";
            Assert.False(new OtherDateValidationFunction().DateValidationFunction(txtDate, false));
            Assert.Equal("", txtDate.Text);
        }

        [Fact]
        public void ComboTextSelectsItsItemOrIsCleared()
        {
            ComboBox cmb = new ComboBox();
            cmb.Items.AddRange(new object[] { "Cash", "Bank" });
            // Text that equals an item except for case selects that item, and the text is replaced
            // by the item's own spelling.
            cmb.Text = "bank";
            new ComboValidation().CheckCollection(cmb);
            Assert.Equal(1, cmb.SelectedIndex);
            Assert.Equal("Bank", cmb.Text);
            // Text that only begins with an item's name matches nothing, so the selection goes to
            // -1 and the text is cleared.
            cmb.Text = "Banks";
            new ComboValidation().CheckCollection(cmb);
            Assert.Equal(-1, cmb.SelectedIndex);
            Assert.Equal("", cmb.Text);
        }

        [Fact]
        public void PrivilegesFollowTheUsersRows()
        {
            // The current user id is global. It is saved here and put back in finally, so the ids
            // this test sets do not reach later tests, even when an assertion fails.
            string strUser = PublicVariables._currentUserId;
            try
            {
                PublicVariables._companyId = "1";
                PublicVariables._branchId = "1";
                // The random suffix on the form name and the random user id keep rows left by
                // earlier runs from matching this run's privilege rows.
                string strForm = "SharedRulesTests " + Guid.NewGuid().ToString("N").Substring(0, 8);
                string strOtherUser = new Random().Next(1000, 100000).ToString();
                List<string> messages = Ui.Messages(delegate
                {
                    PrivilegeInfo infoPrivilege = new PrivilegeInfo();
                    infoPrivilege.BranchId = "1";
                    infoPrivilege.UserId = strOtherUser;
                    infoPrivilege.FormName = strForm;
                    infoPrivilege.Extra1 = "";
                    infoPrivilege.Extra2 = "";
                    PrivilegeDetailsInfo infoDetails = new PrivilegeDetailsInfo();
                    // PrivilegeAdd returns the new privilege row's id. That id links the details
                    // row, which grants Add but not Edit or Delete.
                    infoDetails.PrivilegeId = new PrivilegeSP().PrivilegeAdd(infoPrivilege);
                    infoDetails.AddBit = true;
                    infoDetails.EditBit = false;
                    infoDetails.DeleteBit = false;
                    infoDetails.Extra1 = "";
                    infoDetails.Extra2 = "";
                    new PrivilegeDetailsSP().PrivilegeDetailsAdd(infoDetails);

                    CheckUserPrivilege check = new CheckUserPrivilege();
                    // User "1" passes even for Delete on a form that has no privilege row, here
                    // the form name with "x" appended.
                    PublicVariables._currentUserId = "1";
                    Assert.True(check.CheckPrivilage(strForm + "x", "Delete"));
                    // For the inserted user, an empty action passes when the form has a row, Add
                    // passes by its bit and Delete fails by its bit. A form with no row fails even
                    // with an empty action.
                    PublicVariables._currentUserId = strOtherUser;
                    Assert.True(check.CheckPrivilage(strForm, ""));
                    Assert.True(check.CheckPrivilage(strForm, "Add"));
                    Assert.False(check.CheckPrivilage(strForm, "Delete"));
                    Assert.False(check.CheckPrivilage(strForm + "x", ""));
                });
                // A message box raised by a failing insert or check would show up here as text.
                Assert.Empty(messages);
            }
            finally
            {
                PublicVariables._currentUserId = strUser;
            }
        }

        /// <summary>
        /// Backspace on a report grid with no rows, so with no current cell, is passed on.
        /// </summary>
        [Fact]
        public void BackspaceOnAnEmptyReportGridIsPassedOn()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            // A year with no vouchers leaves the day book grid with no rows and so with no current
            // cell.
            PublicVariables._fromDate = new DateTime(9100, 4, 1);
            PublicVariables._toDate = new DateTime(9101, 3, 31);
            PublicVariables._currentDate = new DateTime(9100, 5, 10);
            using (rptDayBook frm = new rptDayBook())
            {
                Assert.Empty(Ui.Messages(delegate
                {
                    frm.Show();
                    DataGridView grid = (DataGridView)frm.Controls.Find("dgvReport", true)[0];
                    Assert.Null(grid.CurrentCell);
                    // WM_KEYDOWN, as the message loop hands it to the focused grid.
                    Message msg = Message.Create(grid.Handle, 0x100, (IntPtr)Keys.Back, IntPtr.Zero);
                    // The key goes through the same pre-processing a real keypress gets. The test
                    // passes when this returns without throwing and without raising a message.
                    grid.PreProcessControlMessage(ref msg);
                }));
            }
        }

        /// <summary>
        /// Mono gives a combo column's list to its template only and stores an item picked as its name:
        /// the journal's first row lists the ledgers, stores a picked ledger as its id and shows it by name.
        /// </summary>
        [Fact]
        public void ComboCellOfTheFirstRowStoresTheIdPicked()
        {
            // If the cell has no DataSource, the delegate skips its work, value and shown stay
            // null, and the assertions after it fail.
            object value = null, shown = null;
            PublicVariables._fromDate = new DateTime(2026, 4, 1);
            PublicVariables._toDate = new DateTime(2027, 3, 31);
            PublicVariables._currentDate = new DateTime(2026, 12, 13);
            PublicVariables._companyId = "1";
            List<string> texts = Ui.Messages(delegate
            {
                frmJournalVoucher frm = new frmJournalVoucher();
                frm.Show();
                DataGridView grid = (DataGridView)frm.Controls.Find("dgvVoucher", true)[0];
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)grid.Rows[0].Cells["AccountLedger"];
                if (cell.DataSource != null)
                {
                    // What Mono's CommitEdit stores for the text picked in the new row.
                    value = cell.ParseFormattedValue("Cash", cell.InheritedStyle, null, null);
                    // Rows.Add inserts above the grid's new row, so Rows[0] becomes an ordinary
                    // row whose Value can be set and formatted.
                    grid.Rows.Add();
                    grid.Rows[0].Cells["AccountLedger"].Value = "1";
                    // FormattedValue maps the stored id back through the cell's list to the name
                    // it displays.
                    shown = grid.Rows[0].Cells["AccountLedger"].FormattedValue;
                }
                frm.Hide();
            });
            Assert.Empty(texts);
            // Convert.ToString lets the parsed id compare equal to "1" whatever type the list's
            // value member holds.
            Assert.Equal("1", Convert.ToString(value));
            Assert.Equal("Cash", shown);
        }
    }
}
