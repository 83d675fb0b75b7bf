using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// Part 1 (start, company, settings) through the program's own classes, on the stand-in and
    /// MariaDB (db/ loaded into valtatra_1). Message boxes are answered by a timer and recorded.
    /// </summary>
    public class Part1Tests
    {
        private static readonly List<string> messages = new List<string>();

        /// <summary>Runs body with every DravitroMessage answered by answer; returns the texts shown.</summary>
        private static List<string> Answering(DialogResult answer, Action body)
        {
            messages.Clear();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is DravitroMessage && form.Visible)
                    {
                        messages.Add(form.Controls["lblText"].Text);
                        form.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Stop(); timer.Dispose(); }
            return new List<string>(messages);
        }

        private static void Session()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            PublicVariables._currentDate = new DateTime(2026, 4, 1);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void LoginAcceptsOnlyTheExactPasswordAndAdminStays()
        {
            Session();
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                UserSP userSp = new UserSP();
                string strName = "p1user" + Guid.NewGuid().ToString("N").Substring(0, 8);
                UserInfo info = new UserInfo();
                info.UserName = strName;
                info.Password = "Secret";
                info.Extra1 = "";
                info.Extra2 = "";
                string strId = userSp.UserAdd(info);
                try
                {
                    Assert.NotEqual("", strId);
                    Assert.Equal(strId, userSp.UserCheckLogin(strName, "Secret"));
                    Assert.Equal("", userSp.UserCheckLogin(strName, "secret"));
                    Assert.True(userSp.UserCheckExistanceOfName(strName, ""));
                    Assert.False(userSp.UserCheckExistanceOfName(strName, strId));
                }
                finally
                {
                    userSp.UserDelete(strId);
                }
                Assert.Equal("", userSp.UserCheckLogin(strName, "Secret"));
                userSp.UserDelete("1");
                Assert.Equal("1", userSp.UserCheckLogin("admin", userSp.UserView("1").Password));
            });
            Assert.Empty(shown);
        }

        [Fact]
        public void FinancialYearOverlapIsFoundAndAWrongRangeIsRefused()
        {
            Session();
            FinancialYearSP yearSp = new FinancialYearSP();
            string strYearId = "";
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                FinancialYearInfo info = new FinancialYearInfo();
                info.FromDate = new DateTime(2041, 4, 1);
                info.ToDate = new DateTime(2042, 3, 31);
                info.Closed = true;
                info.Extra1 = "";
                info.Extra2 = "";
                strYearId = yearSp.FinancialYearAdd(info);
                try
                {
                    DataTable dtbl = yearSp.FinancialYearGetBetweenDate(new DateTime(2042, 1, 1), new DateTime(2042, 6, 30));
                    Assert.Single(dtbl.Select("yearId = " + strYearId));
                    dtbl = yearSp.FinancialYearGetBetweenDate(new DateTime(2042, 4, 1), new DateTime(2043, 3, 31));
                    Assert.Empty(dtbl.Select("yearId = " + strYearId));
                    Assert.True(yearSp.FinancialYearView(strYearId).Closed);
                }
                finally
                {
                    yearSp.FinancialYearDelete(strYearId);
                }
            });
            Assert.NotEqual("", strYearId);
            Assert.Empty(shown);
        }

        [Fact]
        public void PrivilegesOfAUserAreRewrittenWithTheirDetails()
        {
            Session();
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                PrivilegeSP privilegeSp = new PrivilegeSP();
                PrivilegeDetailsSP detailsSp = new PrivilegeDetailsSP();
                PrivilegeInfo info = new PrivilegeInfo();
                info.BranchId = "1";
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
                detailsSp.PrivilegeDetailsAdd(details);

                Assert.Single(privilegeSp.PrivilegeViewAllByUserID("987654", "1").Select("formName = 'Payment Voucher'"));
                PrivilegeDetailsInfo read = detailsSp.PrivilegeDetailsViewByprivilegeId(strPrivilegeId);
                Assert.True(read.AddBit);
                Assert.False(read.EditBit);
                Assert.True(read.DeleteBit);

                privilegeSp.PrivilegeDelete("987654", "1");
                Assert.Equal(0, privilegeSp.PrivilegeViewAllByUserID("987654", "1").Rows.Count);
                Assert.Equal("", detailsSp.PrivilegeDetailsViewByprivilegeId(strPrivilegeId).PrivilegeDetailsId ?? "");
            });
            Assert.Empty(shown);
        }

        [Fact]
        public void SuffixPrefixIsSavedOncePerVoucherTypeAndReadBackWithItsYear()
        {
            Session();
            PublicVariables._yearId = "98765";
            SuffixPrefixSP suffixPrefixSp = new SuffixPrefixSP();
            try
            {
                List<string> shown;
                using (frmSuffixPreffix frm = new frmSuffixPreffix())
                {
                    frm.Show();
                    Find<ComboBox>(frm, "cmbVoucherType").Text = "Payment Voucher";
                    Find<TextBox>(frm, "txtPrefix").Text = "PV/";
                    Find<TextBox>(frm, "txtStartIndex").Text = "7";
                    shown = Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick());
                    Assert.Equal(new[] { "Saved successfully" }, shown);

                    Find<ComboBox>(frm, "cmbVoucherType").Text = "Payment Voucher";
                    shown = Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick());
                    Assert.Equal(new[] { "Settings already exist for this voucher type" }, shown);
                }
                DataTable dtbl = suffixPrefixSp.SuffixPrefixViewAllByVoucherType("Payment Voucher");
                Assert.Single(dtbl.Rows);
                SuffixPrefixInfo info = suffixPrefixSp.SuffixPrefixView(dtbl.Rows[0]["suffixPrefixId"].ToString());
                Assert.Equal("PV/", info.Prefix);
                Assert.Equal(7, info.StartIndex);
                Assert.Equal("98765", info.YearId);
            }
            finally
            {
                Answering(DialogResult.OK, () =>
                {
                    foreach (DataRow dr in suffixPrefixSp.SuffixPrefixViewAllByBranch().Rows)
                    {
                        suffixPrefixSp.SuffixPrefixDelete(dr["suffixPrefixId"].ToString());
                    }
                });
            }
        }

        [Fact]
        public void InvoiceDeclarationsMayNotOverlapExceptTheOneEdited()
        {
            Session();
            InvoiceDeclarationSP declarationSp = new InvoiceDeclarationSP();
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                InvoiceDeclarationInfo info = new InvoiceDeclarationInfo();
                info.BranchId = "1";
                info.FromDate = new DateTime(2051, 4, 1);
                info.ToDate = new DateTime(2051, 4, 30);
                info.Declaration = "Part1Tests";
                info.Extra1 = "";
                info.Extra2 = "";
                declarationSp.InvoiceDeclarationAdd(info);
                string strId = declarationSp.InvoiceHeaderFooterGetOnDate(new DateTime(2051, 4, 15), "1");
                try
                {
                    Assert.NotEqual("", strId);
                    Assert.True(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 4, 20), new DateTime(2051, 5, 10), "", "Save"));
                    Assert.False(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 4, 20), new DateTime(2051, 5, 10), strId, "Edit"));
                    Assert.False(declarationSp.InvoiceDeclarationCheckExistnaceBetweenDate(new DateTime(2051, 5, 1), new DateTime(2051, 5, 10), "", "Save"));
                }
                finally
                {
                    declarationSp.InvoiceDeclarationDelete(strId);
                }
            });
            Assert.Empty(shown);

            // The form refuses a range that ends before it starts, and an empty text, before saving.
            using (frmInvoiceDeclaration frm = new frmInvoiceDeclaration())
            {
                frm.Show();
                Find<DateTimePicker>(frm, "dtpFromDate").Value = new DateTime(2051, 6, 10);
                Find<DateTimePicker>(frm, "dtpToDate").Value = new DateTime(2051, 6, 1);
                Find<TextBox>(frm, "txtDeclaration").Text = "Part1Tests";
                shown = Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick());
                Assert.Equal(new[] { "From date should be less than to date" }, shown);
                Find<DateTimePicker>(frm, "dtpToDate").Value = new DateTime(2051, 6, 30);
                Find<TextBox>(frm, "txtDeclaration").Text = " ";
                shown = Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick());
                Assert.Equal(new[] { "Enter declaration" }, shown);
            }
        }

        [Fact]
        public void CompanyPathOfTheStartCompanyIsReadWithoutError()
        {
            Session();
            CompanyPathInfo info = null;
            DataTable dtbl = null;
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                info = new PrimaryDBSP().CompanyPathView("1");
                dtbl = new PrimaryDBSP().CompanyPathViewAll();
            });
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
            List<string> shown = Answering(DialogResult.OK, () =>
            {
                BranchInfo info = new BranchInfo();
                info.BranchId = "";
                info.CurrencyId = "72";
                info.BranchName = strName;
                info.Address = info.PhoneNo = info.Fax = info.Mobile = info.Email = info.Web = "";
                info.TinNo = info.CstNo = info.PanNo = info.Extra2 = "";
                info.StartDate = new DateTime(2026, 4, 1);
                info.MainBranch = false;
                strBranchId = branchSp.BranchAdd(info);
                try
                {
                    Assert.True(branchSp.CheckExistanceOfBranchName(strName, false));
                    Assert.Equal(new SettingsSP().SettingsViewByBranchId1("1").Tax, new SettingsSP().SettingsViewByBranchId1(strBranchId).Tax);
                    Assert.Equal(strName, branchSp.BranchView(strBranchId).BranchName);
                }
                finally
                {
                    branchSp.BranchDelete(strBranchId);
                }
                Assert.False(branchSp.CheckExistanceOfBranchName(strName, false));
                branchSp.BranchDelete("1");
                Assert.True(branchSp.BranchView("1").MainBranch);
            });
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
                Find<TextBox>(frm, "txtNarration").Text = strText;
                List<string> shown = Answering(DialogResult.Yes, () => Find<Button>(frm, "btnSave").PerformClick());
                Assert.DoesNotContain(shown, m => m.StartsWith("R"));
                Find<CheckBox>(frm, "cbxAll").Checked = true;
                DataGridView dgv = Find<DataGridView>(frm, "dgvRegister");
                string strId = "";
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        if (column.Visible && strText.Equals(row.Cells[column.Index].Value))
                        {
                            strId = row.Cells[0].Value.ToString();
                        }
                    }
                }
                Answering(DialogResult.OK, () => new ReminderSP().ReminderDelete(strId));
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
            Answering(DialogResult.OK, () =>
            {
                UserInfo info = new UserInfo();
                info.UserName = strName;
                info.Password = "old";
                info.Extra1 = "";
                info.Extra2 = "";
                strId = userSp.UserAdd(info);
            });
            PublicVariables._currentUserId = strId;
            try
            {
                using (frmChangePassword frm = new frmChangePassword())
                {
                    frm.Show();
                    Find<TextBox>(frm, "txtOldPassword").Text = "wrong";
                    Assert.Equal(new[] { "Old password is incorrect" }, Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick()));
                    Find<TextBox>(frm, "txtOldPassword").Text = "old";
                    Find<TextBox>(frm, "txtNewPassword").Text = "new";
                    Find<TextBox>(frm, "txtConfirmPassword").Text = "neW";
                    Assert.Equal(new[] { "Passwords do not match" }, Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick()));
                    Find<TextBox>(frm, "txtConfirmPassword").Text = "new";
                    Assert.Equal(new[] { "Password changed successfully" }, Answering(DialogResult.OK, () => Find<Button>(frm, "btnSave").PerformClick()));
                }
                Assert.Equal(strId, userSp.UserCheckLogin(strName, "new"));
                Assert.Equal("", userSp.UserCheckLogin(strName, "old"));
            }
            finally
            {
                PublicVariables._currentUserId = "1";
                Answering(DialogResult.OK, () => userSp.UserDelete(strId));
            }
        }
    }
}
