/*
 * Stores and queries salary advances and related monthly figures. It adds, edits, deletes and
 * loads one advance, lists an employee's advances, runs the two month checks, sums salary and
 * advances for a month, and fills the period report. Each method runs one named stored procedure
 * on the inherited sqlcon connection, opening it only when Closed and closing it in finally.
 * Exceptions inside the try are caught and their message shown. The method then returns its
 * starting value ("", false, 0, an empty table or a partly filled info), which the caller cannot
 * tell apart from a real result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Salary advances paid to employees. Each method runs one stored procedure and shows any error.
    /// </summary>
    class AdvancePaymentSP : DBConnection
    {
        /// <summary>
        /// Sends every field except AdvanceMasterId and returns the first column of the first
        /// result row as text. Any error returns "". That includes a procedure that returns no row,
        /// because ToString on the null scalar throws.
        /// </summary>
        public string AdvancePaymentAdd(AdvancePaymentInfo advancepaymentinfo)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaymentAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                // Parameters are matched to the procedure by name, so the order in which they are
                // added does not matter. A null string property leaves its parameter with no
                // value, and ADO.NET does not send it.
                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = advancepaymentinfo.VoucherNo;

                SqlParameter prmSuffixPrefixId = new SqlParameter();
                prmSuffixPrefixId = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                prmSuffixPrefixId.Value = advancepaymentinfo.SuffixPrefixId;

                SqlParameter prmAdvanceNo = new SqlParameter();
                prmAdvanceNo = sqlcmd.Parameters.Add("@advanceNo", SqlDbType.VarChar);
                prmAdvanceNo.Value = advancepaymentinfo.AdvanceNo;

                SqlParameter prmDate = new SqlParameter();
                // Date, Month and ChequeDate are all sent as DateTime. An unassigned one is
                // DateTime.MinValue, outside SQL Server's datetime range, so the call fails, the
                // error is shown and "" is returned.
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = advancepaymentinfo.Date;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = advancepaymentinfo.EmployeeId;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = advancepaymentinfo.LedgerId;

                SqlParameter prmAmount = new SqlParameter();
                // Amount goes as Decimal with whatever sign it holds; nothing here rejects 0 or a
                // negative value.
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = advancepaymentinfo.Amount;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = advancepaymentinfo.Month;

                SqlParameter prmChequeNo = new SqlParameter();
                prmChequeNo = sqlcmd.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                prmChequeNo.Value = advancepaymentinfo.ChequeNo;

                SqlParameter prmChequeDate = new SqlParameter();
                prmChequeDate = sqlcmd.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                prmChequeDate.Value = advancepaymentinfo.ChequeDate;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = advancepaymentinfo.Narration;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = advancepaymentinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = advancepaymentinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = advancepaymentinfo.Extra2;

                strResult = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        /// <summary>
        /// Sends the same fields as AdvancePaymentAdd plus AdvanceMasterId, which selects the row
        /// to update. The ExecuteNonQuery row count is dropped, so an id that matches nothing
        /// passes without any sign.
        /// </summary>
        public void AdvancePaymentEdit(AdvancePaymentInfo advancepaymentinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaymentEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAdvanceMasterId = new SqlParameter();
                prmAdvanceMasterId = sqlcmd.Parameters.Add("@advanceMasterId", SqlDbType.VarChar);
                prmAdvanceMasterId.Value = advancepaymentinfo.AdvanceMasterId;

                SqlParameter prmVoucherNo = new SqlParameter();
                prmVoucherNo = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                prmVoucherNo.Value = advancepaymentinfo.VoucherNo;

                SqlParameter prmSuffixPrefixId = new SqlParameter();
                prmSuffixPrefixId = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                prmSuffixPrefixId.Value = advancepaymentinfo.SuffixPrefixId;

                SqlParameter prmAdvanceNo = new SqlParameter();
                prmAdvanceNo = sqlcmd.Parameters.Add("@advanceNo", SqlDbType.VarChar);
                prmAdvanceNo.Value = advancepaymentinfo.AdvanceNo;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = advancepaymentinfo.Date;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = advancepaymentinfo.EmployeeId;

                SqlParameter prmLedgerId = new SqlParameter();
                prmLedgerId = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmLedgerId.Value = advancepaymentinfo.LedgerId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = advancepaymentinfo.Amount;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = advancepaymentinfo.Month;

                SqlParameter prmChequeNo = new SqlParameter();
                prmChequeNo = sqlcmd.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                prmChequeNo.Value = advancepaymentinfo.ChequeNo;

                SqlParameter prmChequeDate = new SqlParameter();
                prmChequeDate = sqlcmd.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                prmChequeDate.Value = advancepaymentinfo.ChequeDate;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = advancepaymentinfo.Narration;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = advancepaymentinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = advancepaymentinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = advancepaymentinfo.Extra2;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Deletes by AdvanceMasterId and returns nothing. A database error is only shown, and an
        /// id with no row passes without any sign.
        /// </summary>
        public void AdvancePaymentDelete(string strAdvanceMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaymentDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAdvanceMasterId = new SqlParameter();
                prmAdvanceMasterId = sqlcmd.Parameters.Add("@advanceMasterId", SqlDbType.VarChar);
                prmAdvanceMasterId.Value = strAdvanceMasterId;

                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Reads one advance by id into a new info. If no row comes back, strings stay null, the
        /// amount stays 0 and the dates stay MinValue. If several rows come back, the last one
        /// wins.
        /// </summary>
        public AdvancePaymentInfo AdvancePaymentView(string strAdvanceMasterId)
        {
            AdvancePaymentInfo advancepaymentinfo = new AdvancePaymentInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaymentView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAdvanceMasterId = new SqlParameter();
                prmAdvanceMasterId = sqlcmd.Parameters.Add("@advanceMasterId", SqlDbType.VarChar);
                prmAdvanceMasterId.Value = strAdvanceMasterId;

                // Column order: advanceMasterId, voucherNo, suffixPrefixId, advanceNo, date, employeeId, ledgerId, amount, month, chequeNo, chequeDate, narration, branchId, extra1, extra2.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                // Each Read moves to the next row, and each pass overwrites every property. So a
                // later row replaces an earlier one completely unless a parse throws part-way
                // through.
                while (sdr.Read())
                {
                    advancepaymentinfo.AdvanceMasterId = sdr[0].ToString();
                    advancepaymentinfo.VoucherNo = sdr[1].ToString();
                    advancepaymentinfo.SuffixPrefixId = sdr[2].ToString();
                    advancepaymentinfo.AdvanceNo = sdr[3].ToString();
                    // ToString and DateTime.Parse both use the current culture, so the text is
                    // read back in the format it was written, though fractions of a second are
                    // lost. A NULL date prints as "" and throws, leaving the info filled only up
                    // to column 3.
                    advancepaymentinfo.Date = DateTime.Parse(sdr[4].ToString());
                    advancepaymentinfo.EmployeeId = sdr[5].ToString();
                    advancepaymentinfo.LedgerId = sdr[6].ToString();
                    // decimal.Parse also follows the current culture. A NULL amount prints as ""
                    // and throws, so columns 8 onward stay unset.
                    advancepaymentinfo.Amount = decimal.Parse(sdr[7].ToString());
                    advancepaymentinfo.Month = DateTime.Parse(sdr[8].ToString());
                    advancepaymentinfo.ChequeNo = sdr[9].ToString();
                    // ChequeDate is parsed the same way as Date. A NULL in column 10 therefore
                    // stops the load, and Narration, BranchId, Extra1 and Extra2 stay null.
                    advancepaymentinfo.ChequeDate = DateTime.Parse(sdr[10].ToString());
                    advancepaymentinfo.Narration = sdr[11].ToString();
                    advancepaymentinfo.BranchId = sdr[12].ToString();
                    advancepaymentinfo.Extra1 = sdr[13].ToString();
                    advancepaymentinfo.Extra2 = sdr[14].ToString();
                }
                sdr.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return advancepaymentinfo;
        }

        /// <summary>
        /// Rows come back with the procedure's own columns and order. An empty table means either
        /// that there are no advances or that a failure occurred and was shown.
        /// </summary>
        public DataTable AdvancePaymentViewAllForSearch(string strEmployeeId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's SelectCommand carries the parameters. Fill runs it on the
                // connection already opened above and leaves it open, so the finally is what
                // closes it.
                SqlDataAdapter sqlda = new SqlDataAdapter("AdvancePaymentViewAllForSearch", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlda.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = strEmployeeId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is not a parameter of this method; it is whatever
                // PublicVariables._branchId holds at the moment of the call.
                prmBranchId.Value = PublicVariables._branchId;

                sqlda.Fill(dtbl);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /// <summary>
        /// Returns the procedure's scalar for the advance and month as a bool. The scalar must
        /// print as "True" or "False", as a bit does; any error, or other text such as "1" or "",
        /// gives false.
        /// </summary>
        public bool AdvancePaymentReferenceCheck(string strAdvanceMasterId, DateTime dtMonth)
        {
            bool isTrue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaymentReferenceCheck", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAdvanceMasterId = new SqlParameter();
                prmAdvanceMasterId = sqlcmd.Parameters.Add("@advanceMasterId", SqlDbType.VarChar);
                prmAdvanceMasterId.Value = strAdvanceMasterId;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = dtMonth;

                isTrue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isTrue;
        }

        /// <summary>
        /// Uses the same bool pattern for an employee and a month. false stands both for a real
        /// false and for any failure, including a NULL scalar or one that is not bit text.
        /// </summary>
        public bool SalaryPaidToEmployeeOrNot(string strEmployeeId, DateTime dtMonth)
        {
            bool isTrue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalaryPaidToEmployeeOrNot", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = strEmployeeId;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = dtMonth;

                isTrue = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isTrue;
        }

        /// <summary>
        /// Parses the scalar as a decimal in the current culture. A NULL result prints as "" and no
        /// row gives a null scalar; either way the error is shown and 0 is returned, the same as a
        /// real salary of 0.
        /// </summary>
        public decimal SalaryForEmpolyeeId(DateTime dtMonth, string strEmployeeId)
        {
            decimal decResult = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SalaryForEmpolyeeId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                // Month is added first and employee second here, the reverse of
                // SalaryPaidToEmployeeOrNot. Since binding is by name, the order does not matter
                // to the procedure.
                prmMonth.Value = dtMonth;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = strEmployeeId;

                decResult = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return decResult;
        }

        public decimal AdvancePaidThisMonthForEmployee(DateTime dtMonth, string strEmployeeId)
        {
            // Returns 0 both when no advance was paid and when the call fails. A NULL sum prints
            // as "", fails decimal.Parse, and so also ends as 0.
            decimal decResult = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AdvancePaidThisMonthForEmployee", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlcmd.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = dtMonth;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = strEmployeeId;

                decResult = decimal.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return decResult;
        }

        /// <summary>
        /// Advance payment report: the advances paid to employees in the period, in a branch.
        /// </summary>
        public System.Data.DataTable AdvancePaymentReportFill(DateTime fromDate, DateTime toDate, string strBranchId)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("AdvancePaymentReportFill", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                // fromDate and toDate are sent exactly as passed, time of day included. Whether
                // the ends of the period are inclusive is decided inside the procedure.
                oParam = sda.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                oParam.Value = fromDate;
                oParam = sda.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                oParam.Value = toDate;
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                // Unlike AdvancePaymentViewAllForSearch, the branch here is a parameter, so the
                // report can run for a branch other than PublicVariables._branchId.
                oParam.Value = strBranchId;
                sda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }
    }
}
