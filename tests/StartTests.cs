/*
 * Drives the program end to end through its own forms and data classes against a live database:
 * start-up, login, users, financial years, privileges, voucher numbering, invoice declarations,
 * companies, branches, reminders, passwords, backup and the menus. PublicVariables is static and
 * shared, and the data classes and forms read company, branch, user, year and dates from it, so
 * each test first calls Session and most put the session back in finally. Rows a test makes carry
 * a random suffix or a far-off date to keep them apart from existing data, and they are deleted in
 * finally blocks so a failed assertion still cleans up. Each step that may pop a message box runs
 * inside Ui.Messages, and the texts it returns are asserted, most often to be empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Start, company and settings through the program's own classes, on the stand-in and
    /// MariaDB (db/ loaded into valtatra_1). Message boxes are answered by a timer and recorded.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Puts the shared session on company 1, branch 1 and user 1, with 1 April 2026 as the
        /// working date. Because PublicVariables is static, anything one test leaves there would
        /// otherwise carry into the next.
        /// </summary>
        private static void Session()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._currentDate = new DateTime(2026, 4, 1);
        }

        /// <summary>The main window as the program starts, with the first financial year saved where the database had none.</summary>
        private static MDIValtaTra Start()
        {
            MDIValtaTra mdi = new MDIValtaTra();
            // Showing the window runs its start-up, and any message box is answered OK.
            Ui.Messages(() => mdi.Show(), DialogResult.OK);
            // A database with no financial year leaves a frmSaveFinancialYear child open, and
            // saving it as proposed gives the session a year. When a year already exists, no such
            // child is open and the loop does nothing.
            foreach (frmSaveFinancialYear frm in mdi.MdiChildren.OfType<frmSaveFinancialYear>())
            {
                Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK);
            }
            return mdi;
        }

        /// <summary>An item of a menu of the main window, by their texts.</summary>
        private static ToolStripMenuItem MenuItem(MDIValtaTra mdi, string strMenu, string strItem)
        {
            // Single throws when the menu text is missing or appears twice, so a renamed or
            // duplicated menu fails here instead of clicking the wrong item. OfType skips
            // separators and other item kinds.
            ToolStripMenuItem menu = mdi.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == strMenu);
            // Looks only one level down. Deeper items, such as those under Account Summery, are
            // reached by the caller.
            return menu.DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == strItem);
        }

        /// <summary>Logs in on the one login form the main window shows.</summary>
        private static List<string> Login(MDIValtaTra mdi, string strName, string strPassword)
        {
            // Single fails when there is no login form or more than one, which is the state a
            // Logout is expected to leave.
            Form frm = mdi.MdiChildren.OfType<frmUserLogin>().Single();
            Ui.Find<TextBox>(frm, "txtUserName").Text = strName;
            Ui.Find<TextBox>(frm, "txtPassword").Text = strPassword;
            // The returned list holds the texts shown during the login, and callers expect it to
            // be empty for a login that works.
            return Ui.Messages(() => Ui.Find<Button>(frm, "btnLogin").PerformClick(), DialogResult.OK);
        }

        /// <summary>A SQL text on company 1's connection (DBConnection with _companyId "1").</summary>
        private class CompanyOneSql : DBConnection
        {
            public object Run(string strSql)
            {
                // The using block disposes the connection inherited from DBConnection, so callers
                // make a new instance for each statement. They also set _companyId to "1" before
                // constructing one.
                using (sqlcon)
                {
                    sqlcon.Open();
                    // ExecuteScalar returns the first column of the first row, or null when the
                    // query yields no row.
                    return new System.Data.SqlClient.SqlCommand(strSql, sqlcon).ExecuteScalar();
                }
            }
        }

        [Fact]
        public void LoginAcceptsOnlyTheExactPasswordAndAdminStays()
        {
            Session();
            List<string> shown = Ui.Messages(() =>
            {
                UserSP userSp = new UserSP();
                // An eight-hex-digit random suffix keeps the name apart from users left by earlier
                // runs, so UserAdd does not meet an existing name.
                string strName = "p1user" + Guid.NewGuid().ToString("N").Substring(0, 8);
                UserInfo info = new UserInfo();
                info.UserName = strName;
                info.Password = "Secret";
                info.Extra1 = "";
                info.Extra2 = "";
                // The new id comes back as text, and an empty string counts as failure.
                string strId = userSp.UserAdd(info);
                try
                {
                    Assert.NotEqual("", strId);
                    Assert.Equal(strId, userSp.UserCheckLogin(strName, "Secret"));
                    // Lower-case "secret" must be refused, so the password compare is
                    // case-sensitive. A refused login gives an empty string, not an id.
                    Assert.Equal("", userSp.UserCheckLogin(strName, "secret"));
                    // The second argument is an id to leave out. With none given the name is
                    // found; leaving out the user's own id, as an edit would, it is not.
                    Assert.True(userSp.UserCheckExistanceOfName(strName, ""));
                    Assert.False(userSp.UserCheckExistanceOfName(strName, strId));
                }
                finally
                {
                    // Runs even when an assertion above fails, so the test user never stays
                    // behind.
                    userSp.UserDelete(strId);
                }
                // Once the user is deleted, the same credentials give an empty id.
                Assert.Equal("", userSp.UserCheckLogin(strName, "Secret"));
                // Deleting user 1 must not remove admin: the login that follows, with admin's
                // stored password, still returns "1".
                userSp.UserDelete("1");
                Assert.Equal("1", userSp.UserCheckLogin("admin", userSp.UserView("1").Password));
            }, DialogResult.OK);
            // None of these data calls may raise a message box.
            Assert.Empty(shown);
        }

        [Fact]
        public void FinancialYearOverlapIsFoundAndAWrongRangeIsRefused()
        {
            Session();
            FinancialYearSP yearSp = new FinancialYearSP();
            string strYearId = "";
            List<string> shown = Ui.Messages(() =>
            {
                FinancialYearInfo info = new FinancialYearInfo();
                // Dates in 2041–2042 keep this year clear of any year the database really uses.
                info.FromDate = new DateTime(2041, 4, 1);
                info.ToDate = new DateTime(2042, 3, 31);
                info.Closed = true;
                info.Extra1 = "";
                info.Extra2 = "";
                // Assigned to the captured outer variable, so the check after the lambda can see
                // whether an id came back.
                strYearId = yearSp.FinancialYearAdd(info);
                try
                {
                    // The window 1 Jan–30 Jun 2042 overlaps the year ending 31 Mar 2042, so
                    // exactly one row with this id must come back.
                    DataTable dtbl = yearSp.FinancialYearGetBetweenDate(new DateTime(2042, 1, 1), new DateTime(2042, 6, 30));
                    Assert.Single(dtbl.Select("yearId = " + strYearId));
                    // This window starts 1 Apr 2042, the day after the year ends. Ranges that only
                    // touch must not count as overlapping.
                    dtbl = yearSp.FinancialYearGetBetweenDate(new DateTime(2042, 4, 1), new DateTime(2043, 3, 31));
                    Assert.Empty(dtbl.Select("yearId = " + strYearId));
                    // The Closed flag saved as true reads back as true.
                    Assert.True(yearSp.FinancialYearView(strYearId).Closed);
                }
                finally
                {
                    yearSp.FinancialYearDelete(strYearId);
                }
            }, DialogResult.OK);
            Assert.NotEqual("", strYearId);
            Assert.Empty(shown);
        }

        [Fact]
        public void PrivilegesOfAUserAreRewrittenWithTheirDetails()
        {
            Session();
            List<string> shown = Ui.Messages(() =>
            {
                PrivilegeSP privilegeSp = new PrivilegeSP();
                PrivilegeDetailsSP detailsSp = new PrivilegeDetailsSP();
                PrivilegeInfo info = new PrivilegeInfo();
                info.BranchId = "1";
                // User 987654 is not created here; the test owns every privilege row of that id on
                // branch 1.
                info.UserId = "987654";
                info.FormName = "Payment Voucher";
                info.Extra1 = "";
                info.Extra2 = "";
                string strPrivilegeId = privilegeSp.PrivilegeAdd(info);
                PrivilegeDetailsInfo details = new PrivilegeDetailsInfo();
                details.PrivilegeId = strPrivilegeId;
                details.AddBit = true;
                details.EditBit = false;
                details.DeleteBit = true;
                details.Extra1 = "";
                details.Extra2 = "";
                // The details row is tied to the privilege by the id PrivilegeAdd returned, so the
                // order of the two adds matters.
                detailsSp.PrivilegeDetailsAdd(details);

                // Exactly one Payment Voucher row must be listed for that user and branch.
                Assert.Single(privilegeSp.PrivilegeViewAllByUserID("987654", "1").Select("formName = 'Payment Voucher'"));
                PrivilegeDetailsInfo read = detailsSp.PrivilegeDetailsViewByprivilegeId(strPrivilegeId);
                Assert.True(read.AddBit);
                Assert.False(read.EditBit);
                Assert.True(read.DeleteBit);

                // Removes every privilege of the user on branch 1. The two checks that follow show
                // the details row goes as well.
                privilegeSp.PrivilegeDelete("987654", "1");
                Assert.Equal(0, privilegeSp.PrivilegeViewAllByUserID("987654", "1").Rows.Count);
                // A missing details row reads back with a null or empty PrivilegeDetailsId, and ??
                // treats both as empty.
                Assert.Equal("", detailsSp.PrivilegeDetailsViewByprivilegeId(strPrivilegeId).PrivilegeDetailsId ?? "");
            }, DialogResult.OK);
            Assert.Empty(shown);
        }

        [Fact]
        public void SuffixPrefixIsSavedOncePerVoucherTypeAndReadBackWithItsYear()
        {
            Session();
            // Kept so the finally block can put it back, since the cleanup switches the session
            // year to 98765.
            string strYearId = PublicVariables._yearId;
            SuffixPrefixSP suffixPrefixSp = new SuffixPrefixSP();
            // Year 98765 of branch 1 is this test's own: rows left there by a broken run go first.
            Action removeOwnRows = () => Ui.Messages(() =>
            {
                // SuffixPrefixViewAllByBranch takes no arguments, so the branch and year it lists
                // are set on the session first.
                PublicVariables._branchId = "1";
                PublicVariables._yearId = "98765";
                foreach (DataRow dr in suffixPrefixSp.SuffixPrefixViewAllByBranch().Rows)
                {
                    suffixPrefixSp.SuffixPrefixDelete(dr["suffixPrefixId"].ToString());
                }
            }, DialogResult.OK);
            // Besides clearing old rows, this leaves _yearId at 98765. The form then saves under
            // that year, as the check on info.YearId shows.
            removeOwnRows();
            try
            {
                List<string> shown;
                using (frmSuffixPreffix frm = new frmSuffixPreffix())
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbVoucherType").Text = "Payment Voucher";
                    Ui.Find<TextBox>(frm, "txtPrefix").Text = "PV/";
                    Ui.Find<TextBox>(frm, "txtStartIndex").Text = "7";
                    // The first save of this voucher type must show only the success text.
                    shown = Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK);
                    Assert.Equal(new[] { "Saved successfully" }, shown);

                    // The same voucher type again, so the second save meets the row just written
                    // and is refused.
                    Ui.Find<ComboBox>(frm, "cmbVoucherType").Text = "Payment Voucher";
                    shown = Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK);
                    Assert.Equal(new[] { "Settings already exist for this voucher type" }, shown);
                }
                DataTable dtbl = suffixPrefixSp.SuffixPrefixViewAllByVoucherType("Payment Voucher");
                // Exactly one row for the type proves the refused save wrote nothing.
                Assert.Single(dtbl.Rows);
                SuffixPrefixInfo info = suffixPrefixSp.SuffixPrefixView(dtbl.Rows[0]["suffixPrefixId"].ToString());
                Assert.Equal("PV/", info.Prefix);
                // Start index "7" typed as text reads back as the number 7.
                Assert.Equal(7, info.StartIndex);
                Assert.Equal("98765", info.YearId);
            }
            finally
            {
                removeOwnRows();
                // Counted before the year is restored, because the count must look at year 98765.
                int leftRows = suffixPrefixSp.SuffixPrefixViewAllByBranch().Rows.Count;
                PublicVariables._yearId = strYearId;
                // Asserted only after the restore, so a failure still puts the session year back.
                Assert.Equal(0, leftRows);
            }
        }

        [Fact]
        public void InvoiceDeclarationsMayNotOverlapExceptTheOneEdited()
        {
            Session();
            InvoiceDeclarationSP declarationSp = new InvoiceDeclarationSP();
            List<string> shown = Ui.Messages(() =>
            {
                InvoiceDeclarationInfo info = new InvoiceDeclarationInfo();
                info.BranchId = "1";
                info.FromDate = new DateTime(2051, 4, 1);
                info.ToDate = new DateTime(2051, 4, 30);
                info.Declaration = "StartTests";
                info.Extra1 = "";
                info.Extra2 = "";
                declarationSp.InvoiceDeclarationAdd(info);
                // The new declaration's id is found by a date inside its range, 15 April 2051,
                // because the add's return value is not used.
                string strId = declarationSp.InvoiceHeaderFooterGetOnDate(new DateTime(2051, 4, 15), "1");
                try
                {
                    Assert.NotEqual("", strId);
                    // 20 Apr–10 May overlaps 1–30 Apr, so a new save is reported as clashing.
                    Assert.True(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 4, 20), new DateTime(2051, 5, 10), "", "Save"));
                    // The same range as an Edit of the declaration's own id does not clash,
                    // because the edited row is left out.
                    Assert.False(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 4, 20), new DateTime(2051, 5, 10), strId, "Edit"));
                    // 1–10 May starts the day after the existing range ends, so there is no clash.
                    Assert.False(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 5, 1), new DateTime(2051, 5, 10), "", "Save"));
                }
                finally
                {
                    // In finally, so the declaration is removed whatever the assertions find.
                    declarationSp.InvoiceDeclarationDelete(strId);
                }
            }, DialogResult.OK);
            Assert.Empty(shown);

            // The form refuses a range that ends before it starts, and an empty text, before saving.
            using (frmInvoiceDeclaration frm = new frmInvoiceDeclaration())
            {
                frm.Show();
                Ui.Find<DateTimePicker>(frm, "dtpFromDate").Value = new DateTime(2051, 6, 10);
                // The end date is set nine days before the start.
                Ui.Find<DateTimePicker>(frm, "dtpToDate").Value = new DateTime(2051, 6, 1);
                Ui.Find<TextBox>(frm, "txtDeclaration").Text = "StartTests";
                shown = Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK);
                // Only the date message appears and no success text follows, so nothing was saved.
                Assert.Equal(new[] { "From date should be less than to date" }, shown);
                Ui.Find<DateTimePicker>(frm, "dtpToDate").Value = new DateTime(2051, 6, 30);
                // A text of one space must be refused as if it were empty.
                Ui.Find<TextBox>(frm, "txtDeclaration").Text = " ";
                shown = Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK);
                Assert.Equal(new[] { "Enter declaration" }, shown);
            }
        }

        [Fact]
        public void CreatedCompanyIsListedAndItsOwnDatabaseAnswers()
        {
            Session();
            // The session year and its dates are kept, because creating the company and logging
            // into it replace them.
            string strYearId = PublicVariables._yearId;
            DateTime fromDate = PublicVariables._fromDate, toDate = PublicVariables._toDate;
            string strName = "P1Company " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string strCompanyId = "", strOldDatabase = "";
            MDIValtaTra mdi = Start();
            try
            {
                // A database already there for the next id (made by hand) is not this test's to drop.
                DataTable dtbl = new PrimaryDBSP().CompanyPathViewAll();
                // Works out the database name the next company is expected to get: the highest
                // listed id plus one. For example, ids 1 and 3 give valtatra_4.
                strOldDatabase = "valtatra_" + (Convert.ToInt32(dtbl.Compute("MAX(companyId)", "")) + 1);
                // The schema query yields that name if such a database already exists, otherwise
                // null. Null later lets the cleanup drop it.
                strOldDatabase = new CompanyOneSql().Run("SELECT schema_name FROM information_schema.schemata WHERE schema_name = '" + strOldDatabase + "'") as string;
                frmCompanyCreate frm = new frmCompanyCreate();
                frm.MdiParent = mdi;
                frm.Show();
                Ui.Find<TextBox>(frm, "txtName").Text = strName;
                Assert.Equal(new[] { "Company created successfully" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                // Creation switches the session to the new company, so _companyId now holds its
                // id.
                strCompanyId = PublicVariables._companyId;
                Assert.NotEqual("1", strCompanyId);
                // The session is on the new company's database now: its main branch took the company's name.
                BranchInfo branchInfo = new BranchSP().BranchView("1");
                Assert.Equal(strName, branchInfo.BranchName);
                // Its working date is the books' first day, kept for the next login.
                Assert.Equal(branchInfo.StartDate, DateTime.Parse(branchInfo.Extra1));
                // Its first year, Logout: Select Company lists every company, and the new one opens by login.
                Form year = mdi.MdiChildren.OfType<frmSaveFinancialYear>().Single();
                // The new company has no year yet, so its first year form is open and saved as
                // proposed.
                Assert.Equal(new[] { "Saved successfully" }, Ui.Messages(() => Ui.Find<Button>(year, "btnSave").PerformClick(), DialogResult.OK));
                // No answer is passed for Logout's message boxes.
                Ui.Messages(() => MenuItem(mdi, "Company", "Logout").PerformClick());
                MenuItem(mdi, "Company", "Select Company").PerformClick();
                Form select = mdi.MdiChildren.OfType<frmSelectCompany>().Single();
                DataGridView dgv = Ui.Find<DataGridView>(select, "dgvCompany");
                // Every listed company id is collected as text to find the new company's row.
                List<string> ids = dgv.Rows.Cast<DataGridViewRow>().Select(row => row.Cells["companyId"].Value.ToString()).ToList();
                Assert.Contains("1", ids);
                Assert.Contains(strCompanyId, ids);
                // Setting CurrentCell on any cell of the new company's row selects that row for
                // btnSelect.
                dgv.CurrentCell = dgv.Rows[ids.IndexOf(strCompanyId)].Cells["companyName"];
                Ui.Find<Button>(select, "btnSelect").PerformClick();
                // User 1's stored password is read through the session, now on the new company.
                // Logging in there must raise no message.
                Assert.Empty(Login(mdi, "admin", new UserSP().UserView("1").Password));
                // The caption must be the company name followed by the open year's start and end
                // dates in dd-MMM-yyyy, inside brackets and joined by " To ".
                Assert.Equal(strName + " [ " + PublicVariables._fromDate.ToString("dd-MMM-yyyy") + " To " + PublicVariables._toDate.ToString("dd-MMM-yyyy") + " ]", mdi.Text);
                // Edit Company renames it in that one list.
                MenuItem(mdi, "Company", "Edit Company").PerformClick();
                Form edit = mdi.MdiChildren.OfType<frmCompanyCreate>().Single();
                Ui.Find<TextBox>(edit, "txtName").Text = strName + " Ltd";
                Assert.Equal(new[] { "Updated successfully" }, Ui.Messages(() => Ui.Find<Button>(edit, "btnSave").PerformClick(), DialogResult.OK));
                // The company list is read on company 1's connection, so the session goes back to
                // company 1 before checking the new name.
                PublicVariables._companyId = "1";
                Assert.Equal(strName + " Ltd", new PrimaryDBSP().CompanyPathView(strCompanyId).CompanyName);
            }
            finally
            {
                // Set first, so the cleanup's data classes and CompanyOneSql work on company 1.
                PublicVariables._companyId = "1";
                Ui.Messages(() =>
                {
                    // The main window is disposed before any deletion, closing its child forms
                    // with it.
                    mdi.Dispose();
                    // Only a company this test created is removed. A failed creation leaves the id
                    // empty, and company 1 is never touched.
                    if (strCompanyId != "" && strCompanyId != "1")
                    {
                        new PrimaryDBSP().CompanyPathDelete(strCompanyId);
                        // The stand-in made database valtatra_N for the new company: it goes too.
                        System.Data.SqlClient.SqlConnection.ClearAllPools();
                        // Dropped only when the name probe found no such database before the test
                        // ran.
                        if (strOldDatabase == null)
                        {
                            // The id is parsed as a number before it goes into the statement text.
                            new CompanyOneSql().Run("DROP DATABASE IF EXISTS valtatra_" + int.Parse(strCompanyId));
                        }
                    }
                }, DialogResult.OK);
                // Session resets company, branch, user and date, and the lines that follow restore
                // the saved year and its dates.
                Session();
                PublicVariables._yearId = strYearId;
                PublicVariables._fromDate = fromDate;
                PublicVariables._toDate = toDate;
            }
            // After cleanup the company is no longer listed, so its lookup gives a null or empty
            // id.
            Assert.Equal("", new PrimaryDBSP().CompanyPathView(strCompanyId).CompanyId ?? "");
        }

        [Fact]
        public void CompanyPathOfTheStartCompanyIsReadWithoutError()
        {
            Session();
            CompanyPathInfo info = null;
            DataTable dtbl = null;
            List<string> shown = Ui.Messages(() =>
            {
                // Both reads go through PrimaryDBSP on company 1 and must raise no message box.
                info = new PrimaryDBSP().CompanyPathView("1");
                dtbl = new PrimaryDBSP().CompanyPathViewAll();
            }, DialogResult.OK);
            Assert.Empty(shown);
            Assert.Equal("1", info.CompanyId);
            Assert.Single(dtbl.Select("companyId = 1"));
        }

        [Fact]
        public void NewBranchTakesTheMainBranchSettingsAndTheMainBranchStays()
        {
            Session();
            BranchSP branchSp = new BranchSP();
            string strName = "P1Branch " + Guid.NewGuid().ToString("N").Substring(0, 6);
            string strBranchId = "";
            List<string> shown = Ui.Messages(() =>
            {
                BranchInfo info = new BranchInfo();
                info.BranchId = "";
                info.CurrencyId = "72";
                info.BranchName = strName;
                info.Address = info.PhoneNo = info.Fax = info.Mobile = info.Email = info.Web = "";
                info.TinNo = info.CstNo = info.PanNo = info.Extra2 = "";
                info.StartDate = new DateTime(2026, 4, 1);
                info.MainBranch = false;
                // BranchAdd returns the new branch's id. It is assigned to the captured variable
                // so the check after the lambda can see it.
                strBranchId = branchSp.BranchAdd(info);
                try
                {
                    Assert.True(branchSp.CheckExistanceOfBranchName(strName, false));
                    // The new branch's Tax setting must equal branch 1's, showing the add copies
                    // the main branch's settings.
                    Assert.Equal(new SettingsSP().SettingsViewByBranchId1("1").Tax, new SettingsSP().SettingsViewByBranchId1(strBranchId).Tax);
                    Assert.Equal(strName, branchSp.BranchView(strBranchId).BranchName);
                }
                finally
                {
                    // In finally, so the test branch goes even when an assertion fails.
                    branchSp.BranchDelete(strBranchId);
                }
                // Once the branch is deleted, its name is no longer found.
                Assert.False(branchSp.CheckExistanceOfBranchName(strName, false));
                // Deleting branch 1 must not remove it: the main branch still reads back with
                // MainBranch true.
                branchSp.BranchDelete("1");
                Assert.True(branchSp.BranchView("1").MainBranch);
            }, DialogResult.OK);
            Assert.NotEqual("", strBranchId);
            Assert.Empty(shown);
        }

        [Fact]
        public void SavedReminderShowsInTheRegistersVisibleColumn()
        {
            Session();
            string strText = "P1Reminder " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (frmReminder frm = new frmReminder())
            {
                frm.Show();
                Ui.Find<TextBox>(frm, "txtNarration").Text = strText;
                // No answer is passed here, and the texts shown are only screened below.
                List<string> shown = Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick());
                Assert.DoesNotContain(shown, m => m.StartsWith("R"));
                // cbxAll is ticked before the register grid is read.
                Ui.Find<CheckBox>(frm, "cbxAll").Checked = true;
                DataGridView dgv = Ui.Find<DataGridView>(frm, "dgvRegister");
                string strId = "";
                // Finds a visible cell holding exactly the narration and takes the id from that
                // row's first cell. Hidden columns are skipped, so the check covers what the user
                // sees.
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        // string.Equals(object) is false for null or non-string values, so empty
                        // cells need no separate check.
                        if (column.Visible && strText.Equals(row.Cells[column.Index].Value))
                        {
                            strId = row.Cells[0].Value.ToString();
                        }
                    }
                }
                // Deletes before the assertion so the reminder is gone even if the check then
                // fails. An empty id is what a failed search leaves.
                Ui.Messages(() => new ReminderSP().ReminderDelete(strId), DialogResult.OK);
                Assert.NotEqual("", strId);
            }
        }

        [Fact]
        public void PasswordChangesOnlyWithTheOldPasswordAndAMatchingConfirmation()
        {
            Session();
            UserSP userSp = new UserSP();
            string strName = "p1pw" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strId = "";
            Ui.Messages(() =>
            {
                UserInfo info = new UserInfo();
                info.UserName = strName;
                info.Password = "old";
                info.Extra1 = "";
                info.Extra2 = "";
                strId = userSp.UserAdd(info);
            }, DialogResult.OK);
            // The change-password form acts on the session's current user, so the session switches
            // to the new user.
            PublicVariables._currentUserId = strId;
            try
            {
                using (frmChangePassword frm = new frmChangePassword())
                {
                    frm.Show();
                    Ui.Find<TextBox>(frm, "txtOldPassword").Text = "wrong";
                    // Only the old password is filled in, and a wrong one is refused first.
                    Assert.Equal(new[] { "Old password is incorrect" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                    Ui.Find<TextBox>(frm, "txtOldPassword").Text = "old";
                    Ui.Find<TextBox>(frm, "txtNewPassword").Text = "new";
                    // The confirmation differs only in case and must be refused.
                    Ui.Find<TextBox>(frm, "txtConfirmPassword").Text = "neW";
                    Assert.Equal(new[] { "Passwords do not match" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                    Ui.Find<TextBox>(frm, "txtConfirmPassword").Text = "new";
                    Assert.Equal(new[] { "Password changed successfully" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                }
                // After the change only the new password logs in, and the old one gives an empty
                // id.
                Assert.Equal(strId, userSp.UserCheckLogin(strName, "new"));
                Assert.Equal("", userSp.UserCheckLogin(strName, "old"));
            }
            finally
            {
                // Session user 1 is put back before the test user is deleted.
                PublicVariables._currentUserId = "1";
                Ui.Messages(() => userSp.UserDelete(strId), DialogResult.OK);
            }
        }

        [Fact]
        public void BackupOnTheCompanyMenuDumpsTheCompanyDatabase()
        {
            Session();
            // A random name in the temp folder, so runs never share a backup file.
            string strFile = Path.Combine(Path.GetTempPath(), "P1Backup" + Guid.NewGuid().ToString("N") + ".bak");
            MDIValtaTra mdi = Start();
            try
            {
                List<string> shown;
                // Mono's Save As dialog is a form: the file's name goes into its name box, then Save.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // Every 100 ms, each visible form with an accept button is searched for a
                    // combo box whose text ends in ".bak". Its text is replaced by strFile and the
                    // accept button is clicked.
                    timer.Tick += delegate
                    {
                        // ToList copies the open forms first, because clicking may close a dialog
                        // and change Application.OpenForms while the loop runs.
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.AcceptButton != null).ToList())
                        {
                            foreach (ComboBox name in dialog.Controls.OfType<ComboBox>().Where(c => c.Text.EndsWith(".bak")))
                            {
                                name.Text = strFile;
                                dialog.AcceptButton.PerformClick();
                            }
                        }
                    };
                    timer.Start();
                    shown = Ui.Messages(() => MenuItem(mdi, "Company", "Backup").PerformClick());
                }
                // Only the last message is checked, so any texts shown before it are allowed.
                Assert.Equal("The backup of database completed successfully", shown.Last());
                // The dump must name company 1's database, valtatra_1.
                Assert.Contains("Database: valtatra_1", File.ReadAllText(strFile));
            }
            finally
            {
                Ui.Messages(() => mdi.Dispose(), DialogResult.OK);
                // The file is removed even when the assertions failed.
                File.Delete(strFile);
                Session();
            }
        }

        [Fact]
        public void LogoutLetsAUserOfUserSettingsInWithTheMenusGrantedAndAdminBack()
        {
            Session();
            string strName = "p1clerk" + Guid.NewGuid().ToString("N").Substring(0, 6);
            MDIValtaTra mdi = Start();
            try
            {
                using (frmUserAndPrivileges frm = new frmUserAndPrivileges())
                {
                    frm.MdiParent = mdi;
                    frm.Show();
                    Ui.Find<TextBox>(frm, "txtUserName").Text = strName;
                    Ui.Find<TextBox>(frm, "txtPassword").Text = "clerk";
                    foreach (DataGridViewRow row in Ui.Find<DataGridView>(frm, "dgvPrivilege").Rows)
                    {
                        // Each row is ticked exactly when its formName is in the list and unticked
                        // otherwise, so the new user gets those forms and nothing more.
                        row.Cells["select"].Value = new[] { "Unit", "Day BookZ", "Account SummeryZ", "Trial Balance", "Profit and Loss", "Fund Flow" }.Contains(row.Cells["formName"].Value.ToString());
                    }
                    Assert.Equal(new[] { "Saved successfully" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                }
                // Before anyone logs back in, the granted Unit item is still off.
                Ui.Messages(() => MenuItem(mdi, "Company", "Logout").PerformClick());
                Assert.False(MenuItem(mdi, "Masters", "Unit").Enabled);
                Assert.Empty(Login(mdi, strName, "clerk"));
                // Granted items come on. Brand, Backup, Stock Reports and Balance Sheet were not
                // granted and stay off, while Day Book is on.
                Assert.True(MenuItem(mdi, "Masters", "Unit").Enabled);
                Assert.False(MenuItem(mdi, "Masters", "Brand").Enabled);
                Assert.False(MenuItem(mdi, "Company", "Backup").Enabled);
                Assert.True(MenuItem(mdi, "Reports", "Day Book").Enabled);
                Assert.False(MenuItem(mdi, "Reports", "Stock Reports").Enabled);
                Assert.False(MenuItem(mdi, "Financial Statements", "Balance Sheet").Enabled);
                // A report under a granted sub-menu and the statements granted list the branch by their own titles.
                Ui.Messages(() => MenuItem(mdi, "Reports", "Account Summery").DropDownItems.OfType<ToolStripMenuItem>().Single(item => item.Text == "Account Ledger ").PerformClick(), DialogResult.OK);
                foreach (string strItem in new[] { "Trial Balance", "Profit and Loss", "Fund Flow" })
                {
                    Ui.Messages(() => MenuItem(mdi, "Financial Statements", strItem).PerformClick(), DialogResult.OK);
                }
                // Four report forms are open, the ledger and three statements, and each has branch
                // 1 selected.
                Assert.Equal(new[] { "1", "1", "1", "1" }, mdi.MdiChildren.OfType<ReportForm>().Select(frm => Convert.ToString(Ui.Find<ComboBox>(frm, "cmbBranch").SelectedValue)));
                Ui.Messages(() => MenuItem(mdi, "Company", "Logout").PerformClick());
                Assert.Empty(Login(mdi, "admin", new UserSP().UserView("1").Password));
                // Admin's login restores the items the clerk could not use.
                Assert.True(MenuItem(mdi, "Masters", "Brand").Enabled);
            }
            finally
            {
                Ui.Messages(() =>
                {
                    mdi.Dispose();
                    UserSP userSp = new UserSP();
                    // The clerk's id is found by logging in with its credentials. Its privileges
                    // on branch 1 go before the user itself.
                    string strId = userSp.UserCheckLogin(strName, "clerk");
                    new PrivilegeSP().PrivilegeDelete(strId, "1");
                    userSp.UserDelete(strId);
                }, DialogResult.OK);
                Session();
            }
        }

        [Fact]
        public void AMasterMenuItemRaisesItsOpenScreenWhateverOpenedAfterIt()
        {
            Session();
            MDIValtaTra mdi = Start();
            try
            {
                string[] strItems = { "Pricing Level", "Go-down", "Area", "Product Group" };
                // Each item is clicked twice, the list in order twice over, so on the second pass
                // its screen already sits behind those opened after it. Single shows no second
                // copy opened, and Same shows the existing one became active.
                foreach (string strItem in strItems.Concat(strItems))
                {
                    Ui.Messages(() => MenuItem(mdi, "Masters", strItem).PerformClick(), DialogResult.OK);
                    Assert.Same(mdi.MdiChildren.Single(frm => frm.Text == strItem), mdi.ActiveMdiChild);
                }
            }
            finally
            {
                Ui.Messages(() => mdi.Dispose(), DialogResult.OK);
                Session();
            }
        }

        [Fact]
        public void StartEnablesTheMenusAndShowsTheWorkingDate()
        {
            Session();
            // As at a fresh start: no working date in memory yet.
            PublicVariables._currentDate = DateTime.MinValue;
            MDIValtaTra mdi = new MDIValtaTra();
            try
            {
                List<string> shown = Ui.Messages(() => mdi.Show(), DialogResult.OK);
                Assert.Empty(shown);
                // Showing the window sets the static MDIObj to this instance.
                Assert.Same(mdi, MDIValtaTra.MDIObj);
                // A new database has no financial year: the start opens the first year's form, saved as proposed.
                foreach (Form child in mdi.MdiChildren)
                {
                    if (child is frmSaveFinancialYear)
                    {
                        Assert.Equal(new[] { "Saved successfully" }, Ui.Messages(() => Ui.Find<Button>(child, "btnSave").PerformClick(), DialogResult.OK));
                    }
                }
                ToolStripMenuItem settings = null;
                foreach (ToolStripItem item in mdi.MainMenuStrip.Items)
                {
                    // settings stays null when no top-level item is called Settings, and the
                    // assertion below then throws.
                    if (item.Text == "Settings") settings = (ToolStripMenuItem)item;
                }
                Assert.True(settings.DropDownItems[0].Enabled);
                // The date item (last on the menu bar) shows the working date of branch 1 inside the open year.
                ToolStripItem dateItem = mdi.MainMenuStrip.Items[mdi.MainMenuStrip.Items.Count - 1];
                // The date item's text is the session's working date in dd-MMM-yyyy.
                Assert.Equal(PublicVariables._currentDate.ToString("dd-MMM-yyyy"), dateItem.Text);
                // The working date must fall inside the open year, with both ends counted.
                Assert.InRange(PublicVariables._currentDate, PublicVariables._fromDate, PublicVariables._toDate);

                // Login: a wrong password is refused, the right one logs user 1 in again.
                using (frmUserLogin frm = new frmUserLogin())
                {
                    frm.MdiParent = mdi;
                    frm.Show();
                    Ui.Find<TextBox>(frm, "txtUserName").Text = "admin";
                    Ui.Find<TextBox>(frm, "txtPassword").Text = "not the password";
                    Assert.Equal(new[] { "Invalid user name or password" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnLogin").PerformClick(), DialogResult.OK));
                    // The right password is read from user 1's stored record.
                    Ui.Find<TextBox>(frm, "txtPassword").Text = new UserSP().UserView("1").Password;
                    // Cleared so the next check proves that this login set it.
                    PublicVariables._currentUserId = "";
                    Assert.Empty(Ui.Messages(() => Ui.Find<Button>(frm, "btnLogin").PerformClick(), DialogResult.OK));
                    Assert.Equal("1", PublicVariables._currentUserId);
                }

                // A financial year whose start is not before its end is refused before anything is saved.
                using (frmSaveFinancialYear frm = new frmSaveFinancialYear())
                {
                    frm.MdiParent = mdi;
                    // CallThisFormFromMDI(false) is called before Show.
                    frm.CallThisFormFromMDI(false);
                    frm.Show();
                    Ui.Find<DateTimePicker>(frm, "dtpFromDate").Value = new DateTime(2043, 4, 1);
                    // The end date is set a month before the start.
                    Ui.Find<DateTimePicker>(frm, "dtpToDate").Value = new DateTime(2043, 3, 1);
                    Assert.Equal(new[] { "From date should be less than to date" }, Ui.Messages(() => Ui.Find<Button>(frm, "btnSave").PerformClick(), DialogResult.OK));
                }
            }
            finally
            {
                Ui.Messages(() => mdi.Dispose(), DialogResult.OK);
                Session();
            }
        }

        /// <summary>A screen that cancels its closing, as Party Balance does while its interest window is open; it gives in at the third try.</summary>
        private class RefusesToClose : Form
        {
            /// <summary>
            /// Counts every close request the form has received.
            /// </summary>
            public int inTries;
            protected override void OnFormClosing(FormClosingEventArgs e)
            {
                // Pre-increment: tries 1 and 2 cancel because 1 < 3 and 2 < 3, and the third goes
                // through.
                e.Cancel = ++inTries < 3;
                base.OnFormClosing(e);
            }
        }

        [Fact]
        public void LogoutStepsPastAScreenThatWillNotCloseAndClosesTheOthers()
        {
            Session();
            MDIValtaTra mdi = Start();
            try
            {
                RefusesToClose refusing = new RefusesToClose { MdiParent = mdi };
                refusing.Show();
                // Opens the Unit screen next to the one that refuses, so the Logout that follows
                // has one child of each kind to close.
                Ui.Messages(() => MenuItem(mdi, "Masters", "Unit").PerformClick(), DialogResult.OK);
                Ui.Messages(() => MenuItem(mdi, "Company", "Logout").PerformClick());
                // Logout asked the refusing screen to close once and did not keep retrying.
                Assert.Equal(1, refusing.inTries);
                // The refusing screen is still open, and Unit was closed regardless.
                Assert.Contains(refusing, mdi.MdiChildren);
                Assert.DoesNotContain(mdi.MdiChildren, frm => frm.Text == "Unit");
                // Logout leaves exactly one login form open.
                Assert.Single(mdi.MdiChildren.OfType<frmUserLogin>());
            }
            finally
            {
                Ui.Messages(() => mdi.Dispose(), DialogResult.OK);
                Session();
            }
        }
    }
}
