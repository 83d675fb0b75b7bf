/*
 * These tests call the data classes directly, with no forms, against a live database. They check
 * both the values returned and the names and types of the columns in the returned tables. Each
 * call runs inside Ui.Messages, so a message a class raises on failure is captured as text. An
 * empty list means every call succeeded. The one test that adds a row deletes it again, and the
 * one that moves the branch date writes the old date back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTra.Tests
{
    /// <summary>
    /// The data classes against the SQL Server stand-in and MariaDB (scripts/db.sh start), company 1,
    /// branch 1. Messages the classes show with DravitroMessage are read and closed by a timer.
    /// </summary>
    public class StandInTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with company and branch
        /// 1 set in the globals.
        /// </summary>
        public StandInTests()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
        }

        /// <summary>
        /// Exposes DBConnection's sqlcon field as a public property, so a test can run its own
        /// commands on a connection built by that class.
        /// </summary>
        class Connection : DBConnection
        {
            public SqlConnection Sql { get { return sqlcon; } }
        }

        [Fact]
        public void PricingLevelAddViewEditDelete()
        {
            var sp = new PricingLevelSP();
            string name = "Wholesale " + Guid.NewGuid().ToString("N").Substring(0, 8);
            string id = null;
            PricingLevelInfo view = null, edited = null;
            DataTable all = null, afterDelete = null;
            var shown = Ui.Messages(() =>
            {
                // The accented letters in the narration check that non-ASCII text comes back
                // unchanged.
                id = sp.PricingLevelAdd(new PricingLevelInfo { PricingLevelName = name, Narration = "Café ñ", BranchId = "1", Extra1 = "", Extra2 = "" });
                all = sp.PricingLevelViewAll();
                view = sp.PricingLevelView(id);
                sp.PricingLevelEdit(new PricingLevelInfo { PricingLevelId = id, PricingLevelName = name + " B", Narration = "n2", BranchId = "1", Extra1 = "", Extra2 = "" });
                edited = sp.PricingLevelView(id);
                sp.PricingLevelDelete(id);
                afterDelete = sp.PricingLevelViewAll();
            });
            Assert.Empty(shown);
            // The add returns its id as text. Parsing it to a positive number shows the add did
            // not take the empty-string failure path.
            Assert.True(int.Parse(id) > 0);
            Assert.Contains(all.Rows.Cast<DataRow>(), r => r["Pricing Level Id"].ToString() == id && r["Pricing Level Name"].ToString() == name);
            Assert.Equal(name, view.PricingLevelName);
            Assert.Equal("Café ñ", view.Narration);
            Assert.Equal("1", view.BranchId);
            Assert.Equal(name + " B", edited.PricingLevelName);
            Assert.Equal("n2", edited.Narration);
            Assert.DoesNotContain(afterDelete.Rows.Cast<DataRow>(), r => r["Pricing Level Id"].ToString() == id);
        }

        [Fact]
        public void FailingProcedureMessageReachesTheCatch()
        {
            var sp = new PricingLevelSP();
            string id = "x";
            var shown = Ui.Messages(() =>
                id = sp.PricingLevelAdd(new PricingLevelInfo { PricingLevelName = new string('a', 300), Narration = "", BranchId = "1", Extra1 = "", Extra2 = "" }));
            // On failure the add returns an empty string and raises exactly one message that
            // carries the database's error text.
            Assert.Equal("", id);
            Assert.Single(shown);
            Assert.Contains("Data too long", shown[0]);
        }

        [Fact]
        public void ProcedureWithTwoResultSetsFillsTwoTables()
        {
            var con = new Connection().Sql;
            con.Open();
            try
            {
                // Dropping the procedure first lets one left by an interrupted run be replaced.
                new SqlCommand("DROP PROCEDURE IF EXISTS zzStandInTwoResults", con).ExecuteNonQuery();
                new SqlCommand("CREATE PROCEDURE zzStandInTwoResults(p_branchId INT) BEGIN " +
                    "SELECT branchId, branchName, mainBranch FROM tbl_Branch WHERE branchId = p_branchId; " +
                    "SELECT CAST(12.50 AS DECIMAL(18,2)) AS amount, startDate FROM tbl_Branch WHERE branchId = p_branchId; END", con).ExecuteNonQuery();
                var da = new SqlDataAdapter("zzStandInTwoResults", con);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The parameter is declared as VarChar while the procedure takes an INT. The later
                // check that branchId comes back as int shows the column types come from the
                // result set, not from the parameter.
                da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar).Value = "1";
                var ds = new DataSet();
                da.Fill(ds);
                Assert.Equal(2, ds.Tables.Count);
                Assert.Equal(typeof(int), ds.Tables[0].Columns["branchId"].DataType);
                Assert.Equal(typeof(bool), ds.Tables[0].Columns["mainBranch"].DataType);
                // The second SELECT must land in Tables[1], with its DECIMAL kept as a decimal and
                // its date as a DateTime.
                Assert.Equal(12.50m, ds.Tables[1].Rows[0]["amount"]);
                Assert.IsType<DateTime>(ds.Tables[1].Rows[0]["startDate"]);
            }
            finally
            {
                // The procedure is dropped again in finally, so it is removed even when an
                // assertion fails.
                new SqlCommand("DROP PROCEDURE IF EXISTS zzStandInTwoResults", con).ExecuteNonQuery();
                con.Close();
            }
        }
        [Fact]
        public void StartReadsSettingsBranchYearAndQuickLaunch()
        {
            SettingsInfo settings = null;
            BranchInfo branch = null, moved = null;
            DataTable years = null, quickLaunch = null, privileges = null;
            var shown = Ui.Messages(() =>
            {
                settings = new SettingsSP().SettingsViewByBranchId1("1");
                years = new FinancialYearSP().FinancialYearViewAll();
                var branchSp = new BranchSP();
                branch = branchSp.BranchView("1");
                // BranchView returns the branch's current date in Extra1. The original value saved
                // in branch.Extra1 is written back right after the check, so later tests see the
                // date unchanged.
                branchSp.BranchEditCurrentDate(new DateTime(2026, 5, 2).ToString());
                moved = branchSp.BranchView("1");
                branchSp.BranchEditCurrentDate(DateTime.Parse(branch.Extra1).ToString());
                quickLaunch = new QuickLaunchSP().QuickLaunchViewAll();
                privileges = new PrivilegeSP().PrivilegeViewAllByUserID("2", "1");
            });
            Assert.Empty(shown);
            Assert.Equal("1", settings.SettingsId);
            Assert.True(settings.Tax);
            // This checks column order, not just presence: yearId must sit at index 0.
            Assert.Equal(0, years.Columns.IndexOf("yearId"));
            Assert.Equal("72", branch.CurrencyId);
            Assert.True(branch.MainBranch);
            Assert.Equal(new DateTime(2026, 5, 2), DateTime.Parse(moved.Extra1));
            // bool.Parse throws unless the first cell of the first quick launch row reads as true
            // or false. Rows[0] throws if the table is empty.
            bool.Parse(quickLaunch.Rows[0].ItemArray[0].ToString());
            Assert.True(privileges.Columns.Contains("formName"));
        }
    }
}
