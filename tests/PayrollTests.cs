/*
 * Runs payroll, attendance, holiday and budget features end to end. Each test first calls NewMonth
 * to set the shared PublicVariables globals and pick a fresh month. It then seeds rows with the SP
 * classes, sometimes drives a form by finding its controls by name and clicking its buttons, and
 * reads the outcome back through SP queries. AddEmployee builds a designation, an employee and a
 * salary setting worth 10500 a month, which the salary tests use as their base. Tests that change
 * the branch, the user or the thread culture restore them in finally blocks, because every other
 * test reads the same static values.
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
    /// Budget and payroll through its SP classes and forms, the stand-in and MariaDB.
    /// Each test makes its own employee and salary month, so rows of earlier runs do not count.
    /// </summary>
    public class PayrollTests
    {
        /// <summary>
        /// Shared by all tests; NewMonth locks it before each use because Random is not
        /// thread-safe.
        /// </summary>
        static readonly Random Rnd = new Random();

        /// <summary>
        /// Resets company, branch and user to "1", since some tests move them elsewhere. Returns
        /// the first day of a random month with a year from 2060 to 2959 (Next(0, 900) gives
        /// 0..899). A test's month is then very unlikely to hold rows left by earlier runs.
        /// </summary>
        static DateTime NewMonth()
        {
            PublicVariables._companyId = "1";
            PublicVariables._branchId = "1";
            PublicVariables._currentUserId = "1";
            // Next(1, 13) yields 1..12, because the upper bound is exclusive. Day 1 lets callers
            // add days to reach dates inside the month.
            lock (Rnd) return new DateTime(2060 + Rnd.Next(0, 900), Rnd.Next(1, 13), 1);
        }

        /// <summary>
        /// Adds a pay head and finds its id again by name, since the id is not taken from
        /// PayheadAdd. Callers pass names made unique by a GUID tag, so Rows[0] is the new head.
        /// </summary>
        static string AddPayhead(string strName, string strType)
        {
            PayheadInfo info = new PayheadInfo();
            info.PayheadName = strName; info.Type = strType; info.Narration = ""; info.BranchId = "1"; info.Extra1 = ""; info.Extra2 = "";
            new PayheadSP().PayheadAdd(info);
            // Rows[0] throws if the name is not found, which stops the calling test early.
            return new PayheadSP().PayheadViewAllBycondition(strName).Rows[0]["payheadId"].ToString();
        }

        /// <summary>
        /// An employee of a new designation (1 leave day, 50 % advance) whose setting from the month
        /// is Basic 10000 + HRA 10 % of Basic - PF 500 = 10500.
        /// </summary>
        static string AddEmployee(DateTime dtMonth, out string strDesignationId)
        {
            // Ten hex characters of a new GUID, reused in the designation, employee, code and pay
            // head names so they do not clash with rows of other runs.
            string strTag = Guid.NewGuid().ToString("N").Substring(0, 10);
            DesignationInfo infoDesignation = new DesignationInfo();
            infoDesignation.DesignationName = "D" + strTag; infoDesignation.LeaveDays = 1; infoDesignation.AdvancePercentage = 50;
            infoDesignation.Narration = ""; infoDesignation.BranchId = "1"; infoDesignation.Extra1 = ""; infoDesignation.Extra2 = "";
            // The designation is new, so this employee is its only member. SalaryRow and the
            // monthly attendance queries rely on that and expect one row.
            strDesignationId = new DesignationSP().DesignationAdd(infoDesignation);

            EmployeeInfo info = new EmployeeInfo();
            info.EmployeeName = "E" + strTag; info.EmployeeCode = strTag; info.DesignationId = strDesignationId;
            // Joining one year before the month keeps the employee in service for it.
            info.Dob = new DateTime(1990, 1, 1); info.JoiningDate = dtMonth.AddYears(-1); info.TerminationDate = new DateTime(1753, 1, 1);
            info.MeritalStatus = ""; info.Gender = ""; info.Qualification = ""; info.Address = ""; info.PhoneNo = ""; info.MobileNo = "";
            info.Email = ""; info.Active = true; info.Narration = ""; info.BloodGroup = ""; info.BranchId = "1"; info.Extra1 = ""; info.Extra2 = "";
            string strEmployeeId = new EmployeeSP().EmployeeAdd(info);

            SalarySettingsInfo infoSettings = new SalarySettingsInfo();
            infoSettings.EmployeeId = strEmployeeId; infoSettings.Date = dtMonth; infoSettings.Extra1 = ""; infoSettings.Extra2 = "";
            // The setting is dated with the month itself. Its returned id ties the three detail
            // rows below to it.
            string strSettingsId = new SalarySettingsSP().SalarySettingsAdd(infoSettings);
            string strBasic = AddPayhead("B" + strTag, "Addition");
            // Basic: a fixed 10000.
            AddSetting(strSettingsId, strBasic, "Amt", 10000, "");
            // HRA: "%" with Basic as the head it is taken of, so 10 % of 10000 = 1000.
            AddSetting(strSettingsId, AddPayhead("H" + strTag, "Addition"), "%", 10, strBasic);
            // PF is a Deduction of 500, so the month's salary is 10000 + 1000 - 500 = 10500.
            AddSetting(strSettingsId, AddPayhead("P" + strTag, "Deduction"), "Amt", 500, "");
            return strEmployeeId;
        }

        /// <summary>
        /// strOf is empty for "Amt" rows; for "%" rows it holds the id of the pay head the
        /// percentage is taken of.
        /// </summary>
        static void AddSetting(string strSettingsId, string strPayheadId, string strRsOrPer, decimal dcAmount, string strOf)
        {
            SalarySettingsDetailsInfo info = new SalarySettingsDetailsInfo();
            info.SalarySettingsId = strSettingsId; info.PayheadId = strPayheadId; info.RsOrPer = strRsOrPer; info.Amount = dcAmount;
            info.PayheadIdOf = strOf; info.Extra1 = ""; info.Extra2 = "";
            new SalarySettingsDetailsSP().SalarySettingsDetailsAdd(info);
        }

        /// <summary>
        /// Records one day: one attendance master per call, with a single detail row for the
        /// employee. The status letters used are A (absent), H (half day) and P (present).
        /// </summary>
        static void Attendance(DateTime dtDay, string strEmployeeId, string strStatus)
        {
            AttendanceMasterInfo info = new AttendanceMasterInfo();
            info.Date = dtDay; info.Narration = ""; info.UserId = "1"; info.BranchId = "1"; info.Extra1 = ""; info.Extra2 = "";
            AttendanceDetailsInfo details = new AttendanceDetailsInfo();
            details.AttendanceMasterId = new AttendanceMasterSP().AttendanceMasterAdd(info);
            details.EmployeeId = strEmployeeId; details.Status = strStatus; details.Extra1 = ""; details.Extra2 = "";
            new AttendanceDetailsSP().AttendanceDetailsAdd(details);
        }

        /// <summary>
        /// Asserts exactly one salary row, because each designation made here holds one employee;
        /// two rows would mean rows leaked in from elsewhere.
        /// </summary>
        static DataRow SalaryRow(string strDesignationId, DateTime dtMonth)
        {
            DataTable dtbl = new SalaryMasterSP().SalaryVoucherViewByDesignationAndBranchId(strDesignationId, dtMonth, "1");
            Assert.Single(dtbl.Rows);
            return dtbl.Rows[0];
        }

        /// <summary>
        /// Follows one employee's month from setting through bonus, deduction, advance and
        /// attendance to the paid voucher and salary slip.
        /// </summary>
        [Fact]
        public void SalaryOfTheMonthTakesSettingsBonusDeductionLossOfPayAndAdvance()
        {
            DateTime dtMonth = NewMonth();
            string strDesignationId;
            string strEmployeeId = AddEmployee(dtMonth, out strDesignationId);
            // Expects 5250 = 50 % (the designation's advance percentage) of the 10500 setting,
            // read before any advance, bonus or absence exists.
            Assert.Equal(5250m, new AdvancePaymentSP().SalaryForEmpolyeeId(dtMonth, strEmployeeId));

            BonusDeductionMasterInfo infoBonus = new BonusDeductionMasterInfo();
            infoBonus.Date = dtMonth; infoBonus.Month = dtMonth; infoBonus.Narration = ""; infoBonus.BranchId = "1"; infoBonus.Extra1 = ""; infoBonus.Extra2 = "";
            string strBonusId = new BonusDeductionMasterSP().BonusDeductionMasterAdd(infoBonus);
            // true adds a bonus of 1000; the false call next adds a deduction of 200.
            new BonusDeductionDetailsSP().BonusDeductionDetailsAdd(strBonusId, strEmployeeId, true, 1000);
            new BonusDeductionDetailsSP().BonusDeductionDetailsAdd(strBonusId, strEmployeeId, false, 200);

            AdvancePaymentInfo infoAdvance = new AdvancePaymentInfo();
            infoAdvance.VoucherNo = ""; infoAdvance.SuffixPrefixId = ""; infoAdvance.AdvanceNo = ""; infoAdvance.Date = dtMonth;
            infoAdvance.EmployeeId = strEmployeeId; infoAdvance.LedgerId = "1"; infoAdvance.Amount = 2000; infoAdvance.Month = dtMonth;
            infoAdvance.ChequeNo = ""; infoAdvance.ChequeDate = new DateTime(1753, 1, 1); infoAdvance.Narration = ""; infoAdvance.BranchId = "1";
            infoAdvance.Extra1 = ""; infoAdvance.Extra2 = "";
            string strAdvanceId = new AdvancePaymentSP().AdvancePaymentAdd(infoAdvance);
            // The advance of 2000 is booked for the same month, so it appears in this month's
            // salary row below.
            Assert.Equal(2000m, new AdvancePaymentSP().AdvancePaidThisMonthForEmployee(dtMonth, strEmployeeId));

            // 2 absences and a half day less 1 leave day: 1.5 days of a 10500 month lost.
            Attendance(dtMonth.AddDays(1), strEmployeeId, "A");
            Attendance(dtMonth.AddDays(2), strEmployeeId, "A");
            Attendance(dtMonth.AddDays(3), strEmployeeId, "H");
            Attendance(dtMonth.AddDays(4), strEmployeeId, "P");
            // Counts per status for the month; the P day is expected to count as Present alongside
            // the two absences and one half day.
            DataRow drMonthly = new AttendanceMasterSP().MonthlyAttendanceByDesignationAndBranchId(strDesignationId, dtMonth).Rows[0];
            Assert.Equal("2", drMonthly["Absent"].ToString());
            Assert.Equal("1", drMonthly["HalfDay"].ToString());
            Assert.Equal("1", drMonthly["Present"].ToString());

            // Loss of pay: 10500 divided by the month's day count, times 1.5 days, rounded to
            // cents only at the end. A 30-day month gives 350 * 1.5 = 525.00. A 31-day month gives
            // 338.709677... * 1.5 = 508.0645..., which rounds to 508.06.
            decimal dcLop = Math.Round(10500m / DateTime.DaysInMonth(dtMonth.Year, dtMonth.Month) * 1.5m, 2);
            DataRow dr = SalaryRow(strDesignationId, dtMonth);
            Assert.Equal(10500m, (decimal)dr["salary"]);
            Assert.Equal(1000m, (decimal)dr["bonus"]);
            Assert.Equal(200m, (decimal)dr["deduction"]);
            Assert.Equal(dcLop, (decimal)dr["lop"]);
            Assert.Equal(2000m, (decimal)dr["advance"]);
            // For a 30-day month: 10500 + 1000 - 200 - 525 - 2000 = 8775.
            Assert.Equal(10500m + 1000m - 200m - dcLop - 2000m, (decimal)dr["netSalary"]);
            // No salary voucher exists yet, so the paid column is expected to be empty, not
            // "Paid".
            Assert.Equal("", dr["paid"].ToString());

            // Paid: the row keeps what was paid, the advance can no longer be deleted.
            SalaryMasterInfo infoMaster = new SalaryMasterInfo();
            infoMaster.VoucherNo = "1"; infoMaster.Date = dtMonth; infoMaster.Month = dtMonth; infoMaster.Narration = ""; infoMaster.UserId = "1";
            infoMaster.BranchId = "1"; infoMaster.Extra1 = "1"; infoMaster.Extra2 = "";
            // A master with its voucher number and month; the details row below is linked to it by
            // the returned id.
            string strMasterId = new SalaryMasterSP().SalaryMasterAdd(infoMaster);
            SalaryDetails1Info infoDetails = new SalaryDetails1Info();
            // The advance is not stored on the details row, yet the slip below still expects it in
            // the net salary.
            infoDetails.SalaryMasterId = strMasterId; infoDetails.EmployeeId = strEmployeeId; infoDetails.Salary = 10500;
            infoDetails.Bonus = 1000; infoDetails.Deduction = 200; infoDetails.Lop = dcLop; infoDetails.Extra1 = ""; infoDetails.Extra2 = "";
            new SalaryDetails1SP().SalaryDetails1Add(infoDetails);
            // Once a details row exists for the employee in the month, the same query is expected
            // to mark the row "Paid".
            Assert.Equal("Paid", SalaryRow(strDesignationId, dtMonth)["paid"].ToString());
            // The paid employee is no longer pending, and the month's master id is found by month
            // alone.
            Assert.Empty(new SalaryMasterSP().SalaryVoucherPending(strDesignationId, dtMonth).Rows);
            Assert.Equal(strMasterId, new SalaryMasterSP().SalaryMasterViewByMonthAndBranchId(dtMonth));
            // Both checks are expected to report true once the month is paid. The second says the
            // advance of this month is referenced by paid salary.
            Assert.True(new AdvancePaymentSP().SalaryPaidToEmployeeOrNot(strEmployeeId, dtMonth));
            Assert.True(new AdvancePaymentSP().AdvancePaymentReferenceCheck(strAdvanceId, dtMonth));

            DataSet dsSlip = new SalaryMasterSP().PrintingSalarySlip(strEmployeeId, dtMonth, "1");
            // The slip's first table is expected to carry the same net figure as the salary row.
            Assert.Equal(10500m + 1000m - 200m - dcLop - 2000m, (decimal)dsSlip.Tables[0].Rows[0]["netSalary"]);
            // The pay heads the voucher stores with each salary (HRA is 10 % of Basic).
            DataTable dtblPayheads = new SalaryMasterSP().SalaryVoucherSalaryForEmpolyeeId(strEmployeeId, dtMonth);
            // The test expects the three stored amounts in the order the settings were added:
            // Basic 10000, HRA 1000 and PF 500.
            Assert.Equal(new[] { 10000m, 1000m, 500m }, dtblPayheads.Rows.Cast<DataRow>().Select(r => (decimal)r["amount"]).ToArray());
        }

        /// <summary>
        /// Pays January and March of one year, then deletes March under a day-first culture and
        /// checks that only March loses its payment.
        /// </summary>
        [Fact]
        public void DeletingTheSalaryOfAMonthOnADayFirstMachineKeepsTheOtherMonths()
        {
            // March is used so that its first day, written day-first as 01/03, would read as 3
            // January if day and month were swapped. January is the other paid month, so the first
            // assert below would then fail.
            DateTime dtMonth = new DateTime(NewMonth().Year, 3, 1);
            string strDesignationId;
            // The setting is dated January so that both paid months come after it.
            string strEmployeeId = AddEmployee(dtMonth.AddMonths(-2), out strDesignationId);
            foreach (DateTime dt in new[] { dtMonth.AddMonths(-2), dtMonth })
            {
                SalaryMasterInfo infoMaster = new SalaryMasterInfo();
                infoMaster.VoucherNo = "1"; infoMaster.Date = dt; infoMaster.Month = dt; infoMaster.Narration = ""; infoMaster.UserId = "1";
                infoMaster.BranchId = "1"; infoMaster.Extra1 = "1"; infoMaster.Extra2 = "";
                SalaryDetails1Info infoDetails = new SalaryDetails1Info();
                infoDetails.SalaryMasterId = new SalaryMasterSP().SalaryMasterAdd(infoMaster); infoDetails.EmployeeId = strEmployeeId;
                // Only the salary is set; bonus, deduction and loss of pay are not needed to mark
                // a month paid.
                infoDetails.Salary = 10500; infoDetails.Extra1 = ""; infoDetails.Extra2 = "";
                new SalaryDetails1SP().SalaryDetails1Add(infoDetails);
            }
            // Keeps the current culture so it can be restored after the delete.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // en-GB formats dates day first (dd/MM/yyyy), the case this test is named for.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                new SalaryDetails1SP().SalaryDetailsDelete(strEmployeeId, dtMonth);
            }
            finally
            {
                // Restored in finally so a throwing delete does not leave later tests running
                // under en-GB.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // January stays paid and March is back to unpaid.
            Assert.Equal("Paid", SalaryRow(strDesignationId, dtMonth.AddMonths(-2))["paid"].ToString());
            Assert.Equal("", SalaryRow(strDesignationId, dtMonth)["paid"].ToString());
        }

        /// <summary>
        /// Saves a pay head through its form twice with one name, then checks the stored row and
        /// its in-use check.
        /// </summary>
        [Fact]
        public void PayHeadIsSavedFromItsFormOnceAndKeptWhileASettingUsesIt()
        {
            // Called only to reset the company, branch and user globals; the month is not used.
            NewMonth();
            string strName = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            List<string> texts;
            using (frmPayHead frm = new frmPayHead())
            {
                // Show lets the form run its load code and create its controls before they are
                // looked up by name.
                frm.Show();
                frm.Controls.Find("txtPayHeadName", true)[0].Text = strName;
                ((ComboBox)frm.Controls.Find("cmbType", true)[0]).SelectedIndex = 1;
                // First click: the save question, then the confirmation.
                texts = Ui.Messages(delegate { ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick(); });
                // The same name is typed again so that the second click tries to save a duplicate.
                frm.Controls.Find("txtPayHeadName", true)[0].Text = strName;
                texts.AddRange(Ui.Messages(delegate { ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick(); }));
                frm.Close();
            }
            // The second click is expected to give only the duplicate refusal, with no save
            // question before it.
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully", "Pay head already exists" }, texts);
            DataTable dtbl = new PayheadSP().PayheadViewAllBycondition(strName);
            Assert.Single(dtbl.Rows);
            string strId = dtbl.Rows[0]["payheadId"].ToString();
            // SelectedIndex 1 picked a type that is not an addition, so the check reports false.
            Assert.False(new PayheadSP().PayHeadIsAddition(strId));
            // No setting uses the new head yet.
            Assert.False(new PayheadSP().PayHeadCheckReference(strId));
            // One settings detail naming the head, under settings id "0", is enough for the check
            // to report the head in use.
            AddSetting("0", strId, "Amt", 1, "");
            Assert.True(new PayheadSP().PayHeadCheckReference(strId));
        }

        /// <summary>
        /// Checks overlap of budget periods within one budget: a shared end day clashes, the next
        /// day does not, and a period being edited is not checked against itself.
        /// </summary>
        [Fact]
        public void BudgetPeriodsOfAYearMayNotOverlap()
        {
            NewMonth();
            // A random budget id keeps periods of other runs out of the overlap checks.
            string strYear = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            BudgetPeriodInfo info = new BudgetPeriodInfo();
            info.BudgetMasterId = strYear; info.FromDate = new DateTime(2031, 4, 1); info.ToDate = new DateTime(2031, 6, 30);
            info.TotalAmount = 100; info.Narration = ""; info.Extra1 = ""; info.Extra2 = "";
            string strId = new BudgetPeriodSP().BudgetPeriodAdd(info);
            BudgetPeriodSP sp = new BudgetPeriodSP();
            // The new period ends on the day the checked range starts; that single shared day is
            // enough to return the existing period's id.
            Assert.Equal(strId, sp.BudgetPeriodCheckExistance(new DateTime(2031, 6, 30), new DateTime(2031, 7, 31), strYear, ""));
            // Starting the day after the period ends gives no clash, so the returned id is empty.
            Assert.Equal("", sp.BudgetPeriodCheckExistance(new DateTime(2031, 7, 1), new DateTime(2031, 7, 31), strYear, ""));
            // The period being edited does not clash with itself.
            Assert.Equal("", sp.BudgetPeriodCheckExistance(new DateTime(2031, 4, 1), new DateTime(2031, 5, 31), strYear, strId));
        }
    
        /// <summary>
        /// Saves one day's attendance through the daily form and reads it back both per day and per
        /// month.
        /// </summary>
        [Fact]
        public void DailyAttendanceSavedFromItsFormIsReadBackAndCounted()
        {
            DateTime dtMonth = NewMonth();
            string strDesignationId;
            string strEmployeeId = AddEmployee(dtMonth, out strDesignationId);
            // The window around the month and the current date on day 6 (AddDays(5)) make the form
            // work on that date. The reads below look there.
            PublicVariables._fromDate = dtMonth.AddMonths(-1); PublicVariables._toDate = dtMonth.AddMonths(11);
            PublicVariables._currentDate = dtMonth.AddDays(5);
            // Set before the form opens; the expected texts include the save question.
            SettingsInfo._messageBox = true;
            List<string> texts;
            using (frmDailyAttedance frm = new frmDailyAttedance())
            {
                texts = Ui.Messages(delegate
                {
                    frm.Show();
                    ((ComboBox)frm.Controls.Find("cmbDesignation", true)[0]).SelectedValue = strDesignationId;
                    // The new designation holds one employee, so the grid's first row is that
                    // employee.
                    DataGridView dgv = (DataGridView)frm.Controls.Find("dgvMaster", true)[0];
                    Assert.Equal(strEmployeeId, dgv.Rows[0].Cells["employeeId"].Value.ToString());
                    dgv.Rows[0].Cells["status"].Value = "H";
                    ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                    frm.Close();
                });
            }
            // One save question, then the confirmation.
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully" }, texts);
            // The status saved from the grid is read back for the same day.
            DataTable dtbl = new AttendanceMasterSP().AttendenceViewAllByDesignationAndBranchId(strDesignationId, dtMonth.AddDays(5));
            Assert.Equal("H", dtbl.Rows[0]["status"].ToString());
            DataRow dr = new AttendanceMasterSP().MonthlyAttendanceByDesignationAndBranchId(strDesignationId, dtMonth).Rows[0];
            Assert.Equal("1", dr["HalfDay"].ToString());
            // The half day is expected to count both as HalfDay and as a WorkingDay.
            Assert.Equal("1", dr["WorkingDay"].ToString());
        }

        /// <summary>
        /// Deletes attendance through the daily form for a date typed into its date box, not the
        /// date the form opened on.
        /// </summary>
        [Fact]
        public void DeletingTheAttendanceOfAnotherDatePickedInTheFormDeletesThatDate()
        {
            DateTime dtMonth = NewMonth();
            string strDesignationId;
            string strEmployeeId = AddEmployee(dtMonth, out strDesignationId);
            // A second designation with no employees, so the form's grid is empty when the delete
            // runs.
            DesignationInfo infoDesignation = new DesignationInfo();
            infoDesignation.DesignationName = "D" + Guid.NewGuid().ToString("N").Substring(0, 10); infoDesignation.Narration = "";
            infoDesignation.BranchId = "1"; infoDesignation.Extra1 = ""; infoDesignation.Extra2 = "";
            string strEmptyDesignationId = new DesignationSP().DesignationAdd(infoDesignation);
            // Two days of attendance, on day 6 and day 7 of the month; only the later one should
            // be deleted.
            Attendance(dtMonth.AddDays(5), strEmployeeId, "P");
            Attendance(dtMonth.AddDays(6), strEmployeeId, "A");
            PublicVariables._fromDate = dtMonth.AddMonths(-1); PublicVariables._toDate = dtMonth.AddMonths(11);
            // The form opens on day 6 (AddDays(5)), while the typed date below is day 7.
            PublicVariables._currentDate = dtMonth.AddDays(5);
            SettingsInfo._messageBox = true;
            List<string> texts;
            using (frmDailyAttedance frm = new frmDailyAttedance())
            {
                texts = Ui.Messages(delegate
                {
                    frm.Show();
                    Ui.Find<ComboBox>(frm, "cmbDesignation").SelectedValue = strEmptyDesignationId;
                    // The date is typed as day-month-year with a month abbreviation, the way this
                    // test enters it.
                    Ui.Find<TextBox>(frm, "txtDate").Text = dtMonth.AddDays(6).ToString("dd-MMM-yyyy");
                    Ui.Find<Button>(frm, "btnDelete").PerformClick();
                    frm.Close();
                });
            }
            // A delete question, then its confirmation.
            Assert.Equal(new[] { "Do you want to Delete?", "Deleted successfully" }, texts);
            // Both days lie in one month, so the differing results show the lookup matches the
            // exact date given: day 6 keeps its master and day 7 has none.
            Assert.Single(new AttendanceMasterSP().AttendanceMasterIdGetByMonth(dtMonth.AddDays(5)).Rows);
            Assert.Empty(new AttendanceMasterSP().AttendanceMasterIdGetByMonth(dtMonth.AddDays(6)).Rows);
        }

        /// <summary>
        /// Compares ledger postings inside a budget period with the amount allocated for them.
        /// </summary>
        [Fact]
        public void BudgetAnalysisSetsThePeriodsPostingsAgainstTheAllocation()
        {
            NewMonth();
            // A branch of its own, so postings of other runs do not count; the branch is set back after.
            PublicVariables._branchId = "B" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                BudgetPeriodInfo info = new BudgetPeriodInfo();
                // The period runs through April only, with 1000 allocated below.
                info.BudgetMasterId = PublicVariables._branchId; info.FromDate = new DateTime(2031, 4, 1); info.ToDate = new DateTime(2031, 4, 30);
                info.TotalAmount = 1000; info.Narration = ""; info.Extra1 = ""; info.Extra2 = "";
                string strPeriodId = new BudgetPeriodSP().BudgetPeriodAdd(info);
                BudgetAllocationInfo infoAllocation = new BudgetAllocationInfo();
                infoAllocation.PeriodId = strPeriodId; infoAllocation.GroupOrLedgerId = "1"; infoAllocation.Amount = 1000;
                infoAllocation.Extra1 = ""; infoAllocation.Extra2 = "";
                // The allocation goes to ledger "1", which the asserts later expect to be named
                // Cash.
                new BudgetAllocationSP().BudgetAllocationAdd(infoAllocation);
                // Three debits of 300: the 10th and the 30th of April fall in the period, and the
                // 1st of May falls one day after it.
                foreach (DateTime dt in new[] { new DateTime(2031, 4, 10), new DateTime(2031, 4, 30), new DateTime(2031, 5, 1) })
                {
                    LedgerPostingInfo posting = new LedgerPostingInfo();
                    posting.Date = dt; posting.VoucherType = "Payment Voucher"; posting.VoucherNo = "1"; posting.LedgerId = "1";
                    posting.Debit = 300; posting.Credit = 0; posting.Optional = false; posting.BranchId = PublicVariables._branchId;
                    posting.Extra1 = ""; posting.Extra2 = "";
                    new LedgerPostingSP().LedgerPostingAdd(posting);
                }
                DataRow dr = new BudgetAllocationSP().BudgetAllocationViewAll(strPeriodId).Rows[0];
                Assert.Equal("Cash", dr["ledgerName"].ToString());
                // Actual is 300 + 300 = 600, since the May posting is left out; variance is 1000 -
                // 600 = 400.
                Assert.Equal(600m, (decimal)dr["actual"]);
                Assert.Equal(400m, (decimal)dr["variance"]);
            }
            finally
            {
                // Put back in finally, since every other test expects branch "1".
                PublicVariables._branchId = "1";
            }
        }
    
        /// <summary>
        /// Marks a month as paid by saving a salary master with no details, then tries to add a
        /// bonus for it through the form.
        /// </summary>
        [Fact]
        public void BonusOfAPaidMonthIsRefusedByItsForm()
        {
            DateTime dtMonth = NewMonth();
            string strDesignationId;
            string strEmployeeId = AddEmployee(dtMonth, out strDesignationId);
            SalaryMasterInfo infoMaster = new SalaryMasterInfo();
            infoMaster.VoucherNo = "1"; infoMaster.Date = dtMonth; infoMaster.Month = dtMonth; infoMaster.Narration = ""; infoMaster.UserId = "1";
            infoMaster.BranchId = "1"; infoMaster.Extra1 = "1"; infoMaster.Extra2 = "";
            // Only the master is saved; the form is still expected to treat the month as paid.
            new SalaryMasterSP().SalaryMasterAdd(infoMaster);
            // The form works on the month of the current date, which is the paid month.
            PublicVariables._currentDate = dtMonth;
            List<string> texts;
            using (frmBonus frm = new frmBonus())
            {
                texts = Ui.Messages(delegate
                {
                    frm.Show();
                    DataGridView dgv = (DataGridView)frm.Controls.Find("dgvBonus", true)[0];
                    // The cells are filled directly with the employee id, not picked from the
                    // drop-down.
                    int inRow = dgv.Rows.Add();
                    dgv.Rows[inRow].Cells["dgvcEmployee"].Value = strEmployeeId;
                    dgv.Rows[inRow].Cells["dgvcType"].Value = "Bonus";
                    dgv.Rows[inRow].Cells["dgvcAmount"].Value = "500";
                    ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                    frm.Close();
                });
            }
            // The only message expected is the refusal, with no save question.
            Assert.Equal(new[] { "Salary already paid for this month" }, texts);
            // No bonus master was stored for the month.
            Assert.Empty(new BonusDeductionMasterSP().BonusDeductionMasterIdGetByMonth(dtMonth).Rows);
        }

        /// <summary>Picks the item with this text in the drop-down of a grid's combo cell, as the user does.</summary>
        static void Pick(DataGridView dgv, int inRow, string strColumn, string strText)
        {
            // The cell must be current before BeginEdit(true) shows its editing control, which for
            // a combo column is a ComboBox.
            dgv.CurrentCell = dgv.Rows[inRow].Cells[strColumn];
            dgv.BeginEdit(true);
            ComboBox cmb = (ComboBox)dgv.EditingControl;
            // FindStringExact returns -1 when the text is missing, and index -1 leaves nothing
            // selected.
            cmb.SelectedIndex = cmb.FindStringExact(strText);
            // EndEdit commits the chosen item into the cell's value.
            dgv.EndEdit();
        }

        /// <summary>Fills two rows of the form's grid as the user does, saves, closes, and gives the messages shown.</summary>
        static List<string> SaveTwoRows(Form frm, string strGrid, Action<DataGridView, int> fill)
        {
            // The using disposes the form passed in, so each call needs a new form.
            using (frm)
            {
                return Ui.Messages(delegate
                {
                    frm.Show();
                    DataGridView dgv = Ui.Find<DataGridView>(frm, strGrid);
                    // Adds two blank rows; fill gets row indexes 0 and 1.
                    dgv.Rows.Add(2);
                    for (int i = 0; i < 2; i++)
                    {
                        fill(dgv, i);
                    }
                    Ui.Find<Button>(frm, "btnSave").PerformClick();
                    frm.Close();
                });
            }
        }

        /// <summary>
        /// Saves a budget with two ledgers chosen from the grid's drop-down and checks both come
        /// back in that order.
        /// </summary>
        [Fact]
        public void BudgetOverTwoLedgersPickedInItsGridKeepsTheLedgers()
        {
            NewMonth();
            // A random year id keeps budget periods of other runs out of the lookup below.
            PublicVariables._yearId = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The form's period is taken from this April window, so the lookup below uses the same
            // window.
            PublicVariables._fromDate = new DateTime(2032, 4, 1); PublicVariables._toDate = new DateTime(2032, 4, 30);
            // The first two ledgers as the view returns them, picked by name in the grid.
            string[] strLedgers = new AccountLedgerSP().AccountLedgerViewAll().Rows.Cast<DataRow>().Take(2).Select(r => r["ledgerName"].ToString()).ToArray();
            List<string> texts = SaveTwoRows(new frmBudget(), "dgvAllocation", delegate (DataGridView dgv, int i)
            {
                Pick(dgv, i, "dgvcLedger", strLedgers[i]);
                dgv.Rows[i].Cells["dgvcAmount"].Value = "100";
            });
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully" }, texts);
            // With no id to skip, the overlap check returns the id of the period the form just
            // saved.
            string strPeriodId = new BudgetPeriodSP().BudgetPeriodCheckExistance(PublicVariables._fromDate, PublicVariables._toDate, PublicVariables._yearId, "");
            // Expects the ledger names in the order the rows were filled.
            Assert.Equal(strLedgers, new BudgetAllocationSP().BudgetAllocationViewAll(strPeriodId).Rows.Cast<DataRow>().Select(r => r["ledgerName"].ToString()).ToArray());
        }

        /// <summary>
        /// Saves one bonus and one deduction through the grid, for two employees in separate
        /// designations, and finds each in its own salary row.
        /// </summary>
        [Fact]
        public void BonusAndDeductionPickedInTheirGridReachTheSalaryOfTheMonth()
        {
            DateTime dtMonth = NewMonth();
            string[] strDesignations = new string[2];
            // Each employee gets its own designation, so SalaryRow finds one row per designation.
            string[] strEmployees = { AddEmployee(dtMonth, out strDesignations[0]), AddEmployee(dtMonth, out strDesignations[1]) };
            PublicVariables._currentDate = dtMonth;
            List<string> texts = SaveTwoRows(new frmBonus(), "dgvBonus", delegate (DataGridView dgv, int i)
            {
                // Picked by the employee's name, as shown in the drop-down.
                Pick(dgv, i, "dgvcEmployee", new EmployeeSP().EmployeeView(strEmployees[i]).EmployeeName);
                Pick(dgv, i, "dgvcType", i == 0 ? "Bonus" : "Deduction");
                dgv.Rows[i].Cells["dgvcAmount"].Value = "300";
            });
            Assert.Equal(new[] { "Do you want to save?", "Saved successfully" }, texts);
            // Row 0 was a bonus of 300 and row 1 a deduction of 300.
            Assert.Equal(300m, (decimal)SalaryRow(strDesignations[0], dtMonth)["bonus"]);
            Assert.Equal(300m, (decimal)SalaryRow(strDesignations[1], dtMonth)["deduction"]);
        }

        /// <summary>
        /// Adding a holiday for a date that already has one is expected to leave one row, named by
        /// the latest call.
        /// </summary>
        [Fact]
        public void AHolidayDateIsKeptOnceWithItsLatestName()
        {
            // The tenth day of a fresh month, with a window of 30 days on each side; the view is
            // expected to hold only this test's holiday.
            DateTime dtDay = NewMonth().AddDays(9);
            PublicVariables._fromDate = dtDay.AddDays(-30); PublicVariables._toDate = dtDay.AddDays(30);
            new HolidaySP().HolidayAdd(dtDay, "First");
            new HolidaySP().HolidayAdd(dtDay, "Second");
            DataRow[] rows = new HolidaySP().HolidayViewAll().Select();
            Assert.Single(rows);
            // The second name replaced the first.
            Assert.Equal("Second", rows[0]["narration"].ToString());
            new HolidaySP().HolidayDelete(rows[0]["holidayId"].ToString());
            // After deleting the row, the window is empty.
            Assert.Empty(new HolidaySP().HolidayViewAll().Rows);
        }

        /// <summary>
        /// Gives the employee screen's salary grid inRows rows: 500 without a pay head, strBasic at 1000 and
        /// strHra at 10% of strBasic; the rows after them stay empty.
        /// </summary>
        static DataGridView FillSalaryRows(Form frm, int inRows, string strBasic, string strHra)
        {
            // Row 0 has only an amount (500) and no pay head. Rows 1 and 2 are Basic 1000 and HRA
            // at 10 % of Basic = 100.
            DataGridView dgv = (DataGridView)frm.Controls.Find("dgvMaster", true)[0];
            dgv.Rows.Add(inRows);
            dgv.Rows[0].Cells["amount"].Value = "500";
            dgv.Rows[1].Cells["payheadId"].Value = strBasic;
            dgv.Rows[1].Cells["amtOrPer"].Value = "Amt";
            dgv.Rows[1].Cells["amount"].Value = "1000";
            dgv.Rows[2].Cells["payheadId"].Value = strHra;
            dgv.Rows[2].Cells["amtOrPer"].Value = "%";
            dgv.Rows[2].Cells["amount"].Value = "10";
            dgv.Rows[2].Cells["ofPayHead"].Value = strBasic;
            return dgv;
        }

        /// <summary>
        /// Checks that the salary label adds a chain of percentages even when a row without a pay
        /// head stands above it.
        /// </summary>
        [Fact]
        public void ASalaryRowWithoutPayHeadAboveAChainOfPercentagesLeavesTheChainInTheTotal()
        {
            DateTime dtMonth = NewMonth();
            // The current date and a year's window on each side of the month.
            PublicVariables._currentDate = dtMonth; PublicVariables._fromDate = dtMonth.AddYears(-1); PublicVariables._toDate = dtMonth.AddYears(1);
            string strTag = Guid.NewGuid().ToString("N").Substring(0, 10);
            string strBasic = AddPayhead("B" + strTag, "Addition");
            string strHra = AddPayhead("H" + strTag, "Addition");
            string strExtra = AddPayhead("X" + strTag, "Addition");
            string strSalary = null;
            List<string> texts = Ui.Messages(delegate
            {
                frmEmployeeCreation frm = new frmEmployeeCreation();
                frm.Show();
                // A fourth row is added below the three the helper fills.
                DataGridView dgv = FillSalaryRows(frm, 4, strBasic, strHra);
                dgv.Rows[3].Cells["payheadId"].Value = strExtra;
                dgv.Rows[3].Cells["amtOrPer"].Value = "%";
                dgv.Rows[3].Cells["amount"].Value = "10";
                // Extra is 10 % of HRA: 10 % of 100 = 10.
                dgv.Rows[3].Cells["ofPayHead"].Value = strHra;
                // The label is read before closing, while the form is still alive.
                strSalary = frm.Controls.Find("lblSalary", true)[0].Text;
                frm.Close();
            });
            // Filling the grid should raise no message.
            Assert.Empty(texts);
            // Expects 1000 + 100 + 10 = 1110 with the 500 row left out. StartsWith allows for
            // decimal places after the number.
            Assert.StartsWith("1110", strSalary);
        }

        /// <summary>
        /// Loads an employee, empties the salary grid, and tries to update as a user without
        /// privilege; the month's setting must keep its three details.
        /// </summary>
        [Fact]
        public void AnUpdateWithAnEmptySalaryGridRefusedForWantOfPrivilegeKeepsTheMonthsSetting()
        {
            DateTime dtMonth = NewMonth();
            PublicVariables._currentDate = dtMonth; PublicVariables._fromDate = dtMonth.AddYears(-1); PublicVariables._toDate = dtMonth.AddYears(1);
            SettingsInfo._messageBox = true;
            string strDesignationId;
            string strEmployeeId = AddEmployee(dtMonth, out strDesignationId);
            // The first column of the first row is the settings id that AddEmployee saved.
            string strSettingsId = new SalarySettingsSP().SalarySettingsIdGetByEmployeeId(strEmployeeId).Rows[0][0].ToString();
            List<string> texts = Ui.Messages(delegate
            {
                frmEmployeeCreation frm = new frmEmployeeCreation();
                frm.Show();
                ((ComboBox)frm.Controls.Find("cmbSearch", true)[0]).SelectedValue = strEmployeeId;
                ((DataGridView)frm.Controls.Find("dgvMaster", true)[0]).Rows.Clear();
                // A user with no privilege rows.
                PublicVariables._currentUserId = "0";
                try
                {
                    ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                }
                finally
                {
                    // Restored in finally so a throwing click does not leave the other tests as
                    // user "0".
                    PublicVariables._currentUserId = "1";
                }
                frm.Close();
            });
            // Basic, HRA and PF are still stored: the refused update removed none of them.
            Assert.Equal(3, new SalarySettingsDetailsSP().SalarySettingsDetailsViewAllByMasterId(strSettingsId).Rows.Count);
            // The update question comes first; the privilege refusal follows it.
            Assert.Equal(new[] { "Do you want to update?", "You don’t have privilege" }, texts);
        }

        [Fact]
        public void ASalaryRowWithAnAmountButNoPayHeadGetsOnlyTheFormsQuestion()
        {
            // The row without a pay head stands above the head a "%" row takes its part of.
            DateTime dtMonth = NewMonth();
            // The current date and a year's window on each side of the month.
            PublicVariables._currentDate = dtMonth; PublicVariables._fromDate = dtMonth.AddYears(-1); PublicVariables._toDate = dtMonth.AddYears(1);
            SettingsInfo._messageBox = true;
            string strTag = Guid.NewGuid().ToString("N").Substring(0, 10);
            string strBasic = AddPayhead("B" + strTag, "Addition");
            string strHra = AddPayhead("H" + strTag, "Addition");
            string strSalary = null;
            List<string> texts = Ui.Messages(delegate
            {
                frmEmployeeCreation frm = new frmEmployeeCreation();
                frm.Show();
                // The tag serves as both code and name, so the new employee can be found by code
                // after saving.
                frm.Controls.Find("txtEmployeeCode", true)[0].Text = strTag;
                frm.Controls.Find("txtEmployeeName", true)[0].Text = strTag;
                ((ComboBox)frm.Controls.Find("cmbDesignation", true)[0]).SelectedIndex = 0;
                // The three helper rows: 500 without a head, Basic 1000 and HRA at 10 % of Basic.
                FillSalaryRows(frm, 3, strBasic, strHra);
                strSalary = frm.Controls.Find("lblSalary", true)[0].Text;
                ((Button)frm.Controls.Find("btnSave", true)[0]).PerformClick();
                frm.Close();
            });
            // The row without a head is reported as row 1 before the save question. Continuing
            // then saves.
            Assert.Equal(new[] { "Rows 1 contains invalid entries. Do you want to continue?", "Do you want to save?", "Saved successfully" }, texts);
            // 1000 + 100 = 1100; the 500 row is not added.
            Assert.StartsWith("1100", strSalary);
            // Finds the saved employee by its unique code through a DataTable filter; Single
            // throws unless exactly one matches.
            string strEmployeeId = new EmployeeSP().EmployeeViewAll().Select("employeeCode = '" + strTag + "'").Single()["employeeId"].ToString();
            // Only Basic and HRA were stored; the row without a pay head was not.
            Assert.Equal(2, new SalarySettingsDetailsSP().SalarySettingsDetailsViewAllByMasterId(new SalarySettingsSP().SalarySettingsIdGetByEmployeeId(strEmployeeId).Rows[0][0].ToString()).Rows.Count);
            // Removes the salary setting before the employee it belongs to.
            new SalarySettingsSP().SalarySettingsDelete(new SalarySettingsSP().SalarySettingsIdGetByEmployeeId(strEmployeeId).Rows[0][0].ToString());
            new EmployeeSP().EmployeeDelete(strEmployeeId);
        }
    }
}
