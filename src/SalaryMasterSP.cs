/*
 * Wraps the salary-master stored procedures on the inherited sqlcon connection. Each method builds
 * one stored-procedure command or adapter, binds its arguments as typed parameters, runs it, and
 * maps the result to a string, bool, int, decimal, SalaryMasterInfo, DataTable or DataSet. Every
 * method opens sqlcon only when it is Closed and closes it in finally, so each call leaves the
 * shared connection closed, even one that was open on entry. Several methods take the branch from
 * the shared PublicVariables._branchId instead of an argument. Exceptions in the try blocks are
 * caught, their message goes to DravitroMessage.Show, and the method returns its starting default.
 */
using System;
using System.Data.SqlClient;
using  System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Procedures for all
    /// PayRoll/SalaryMaster(For Manipulating the Database)
    /// </summary>
    internal class SalaryMasterSP : DBConnection
    {
        #region methods

        /// <summary>
        /// function for insert details 
        /// </summary>
        /// <param name="salarymasterinfo"> to get objects details</param>
        /// <returns>value returned by the procedure</returns>

        public string SalaryMasterAdd(SalaryMasterInfo salarymasterinfo)
        {
            // Stays "" when the call throws, including when ExecuteScalar returns null and calling
            // ToString on it throws, so "" is what a caller sees after a failed insert.
            string strauto = "";
            try
            {
                // Opening only a Closed connection avoids the exception Open throws on one that is
                // already open; the finally block closes it whichever way the method ends.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterAdd", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();
                // For a stored procedure the parameters bind by name, so each name must match the
                // procedure's declaration. SalaryMasterId and ExtraDate are not sent on insert.
                objparameter = objcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.VoucherNo;
                objparameter = objcmd.Parameters.Add("@date", SqlDbType.DateTime);
                objparameter.Value = salarymasterinfo.Date;
                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = salarymasterinfo.Month;
                objparameter = objcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Narration;
                objparameter = objcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.UserId;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.BranchId;
                objparameter = objcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Extra1;
                objparameter = objcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Extra2;

                // ExecuteScalar gives the first column of the first row the procedure returns; its
                // text becomes the method's result.
                strauto = objcmd.ExecuteScalar().ToString();

            }

            catch (Exception ex)
            {
                // The error is shown to the user and swallowed, so the caller learns of it only
                // through the "" return value.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and on failure alike, after the catch has shown its message.
                sqlcon.Close();
            }
            return strauto;
        }

        /// <summary>
        ///  function for edit details 
        /// </summary>
        /// <param name="salarymasterinfo">to get objects details</param>

        public void SalaryMasterEdit(SalaryMasterInfo salarymasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterEdit", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();
                // Same parameter set as SalaryMasterAdd plus @salaryMasterId, which identifies the
                // row the procedure changes.
                objparameter = objcmd.Parameters.Add("@salaryMasterId", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.SalaryMasterId;
                objparameter = objcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.VoucherNo;
                objparameter = objcmd.Parameters.Add("@date", SqlDbType.DateTime);
                objparameter.Value = salarymasterinfo.Date;
                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = salarymasterinfo.Month;
                objparameter = objcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Narration;
                objparameter = objcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.UserId;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.BranchId;
                objparameter = objcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Extra1;
                objparameter = objcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objparameter.Value = salarymasterinfo.Extra2;

                // The affected-row count is discarded, so an id that matches no row ends with no
                // message and no return value to show it.
                objcmd.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        ///fuction To view all 
        /// </summary>
        /// <returns>datatable</returns>
        public DataTable SalaryMasterViewAll()
        {
            //DataTable object
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter's command text is read as a procedure name because of the
                // CommandType set on the next line; no parameters are sent.
                SqlDataAdapter da = new SqlDataAdapter("SalaryMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill finds the connection already open and leaves it open for the finally block
                // to close. After a failure dt is returned with no rows and no columns.
                da.Fill(dt);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Function for view by ID 
        /// </summary>
        /// <returns>SalaryMasterInfo</returns>
        public SalaryMasterInfo SalaryMasterView(string salaryMasterId)
        {
            //SalaryMasterInfo  object
            SalaryMasterInfo salarymasterinfo = new SalaryMasterInfo();
            // If no row matches, the loop never runs and the caller gets this fresh object with
            // default field values, not null.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterView", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparam = new SqlParameter();
                objparam = objcmd.Parameters.Add("@salaryMasterId", SqlDbType.VarChar);
                objparam.Value = salaryMasterId;
                SqlDataReader objread = objcmd.ExecuteReader();
                // Columns are read by position 0 to 9, so the procedure's select list must keep
                // this order. When several rows come back, each overwrites the last and the final
                // row's values are returned.
                while (objread.Read())
                {
                    salarymasterinfo.SalaryMasterId = objread[0].ToString();
                    salarymasterinfo.VoucherNo = objread[1].ToString();
                    // DateTime.Parse works on the column's text in the current culture. A NULL
                    // column gives the text "", Parse throws, and the catch returns the fields
                    // filled so far.
                    salarymasterinfo.Date = DateTime.Parse(objread[2].ToString());
                    salarymasterinfo.Month = DateTime.Parse(objread[3].ToString());
                    salarymasterinfo.Narration = objread[4].ToString();
                    salarymasterinfo.UserId = objread[5].ToString();
                    salarymasterinfo.BranchId = objread[6].ToString();
                    salarymasterinfo.ExtraDate = DateTime.Parse(objread[7].ToString());
                    salarymasterinfo.Extra1 = objread[8].ToString();
                    salarymasterinfo.Extra2 = objread[9].ToString();

                }
                // When an exception skips this line, closing sqlcon in finally also ends the
                // reader.
                objread.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salarymasterinfo;
        }

        /// <summary>
        ///  function for delete details
        /// </summary>
        /// <param name="SalaryMasterId">To get Id </param>

        public void SalaryMasterDelete(string SalaryMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterDelete", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();
                // Only the id is sent; the procedure decides which rows go with it.
                objparameter = objcmd.Parameters.Add("@salaryMasterId", SqlDbType.VarChar);
                objparameter.Value = SalaryMasterId;

                // As with edit, the affected-row count is ignored; a failure shows only as the
                // message below.
                objcmd.ExecuteNonQuery();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// function for getting the max id from the table
        /// </summary>
        /// <returns>integer value of the max id</returns>
        public int SalaryMasterGetMax()
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterMax", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;

                // A return inside try still runs finally first, so the connection is closed before
                // the caller gets the number. A NULL scalar makes ToString throw and a non-numeric
                // one makes int.Parse throw; both fall through to the 0 below.
                return int.Parse(objcmd.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception, so 0 stands both for a failure and for a procedure
            // that really returned 0.
            return 0;
        }
        //SalaryVoucherViewByDesignationAndBranchId
        /// <summary>
        ///  function for SalaryVoucherViewByDesignationAndBranchId
        /// </summary>
        ///
        /// <returns>DataTable</returns>
        public DataTable SalaryVoucherViewByDesignationAndBranchId(string strDesignationId, DateTime dtMonth, string strBanchId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("SalaryVoucherViewByDesignationAndBranchId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();
                // Because parameters bind by name, the order of these Add calls does not have to
                // follow the procedure's declared order.
                objparameter = da.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                objparameter.Value = strDesignationId;
                objparameter = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike SalaryVoucherPending, this method takes the branch from its caller rather
                // than from PublicVariables._branchId.
                objparameter.Value = strBanchId;
                objparameter = da.SelectCommand.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;

                da.Fill(dt);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returned even after a failure, then with no rows and no columns.
            return dt;
        }
        //SalaryVoucherPending
        /// <summary>
        /// function for SalaryVoucherPending
        /// </summary>
        ///<param name="strDesignationId">for getting employeeId according to designation</param>
        /// <param name="dtMonth">for getting ptevious salaries (months in which salaries are paid)</param>
        /// <returns>DataTable</returns>
        public DataTable SalaryVoucherPending(string strDesignationId, DateTime dtMonth)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("SalaryVoucherPending", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();
               
                objparameter = da.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                objparameter.Value = strDesignationId;
                objparameter = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is the shared value in PublicVariables._branchId, so the result
                // follows whichever branch is current when this runs.
                objparameter.Value = PublicVariables._branchId;
                objparameter = da.SelectCommand.Parameters.Add("@month", SqlDbType.DateTime);
                // The full DateTime, time of day included, is passed as @month.
                objparameter.Value = dtMonth;

                da.Fill(dt);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        //SalaryVoucherSalaryForEmpolyeeId
        /// <summary>
        /// function for SalaryVoucherSalaryForEmpolyeeId
        /// </summary>
        /// <param name="strEmployeeId">for getting employeeId</param>
        /// <param name="dtMonth">for getting salary from month</param>
        /// <returns>DataTable</returns>
        public DataTable SalaryVoucherSalaryForEmpolyeeId(string strEmployeeId, DateTime dtMonth)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("SalaryVoucherSalaryForEmpolyeeId", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                // This procedure's parameters are named @employeeIdCurr and @date, not @employeeId
                // and @month as in the neighbouring methods, and the names must match its own
                // declaration.
                objparameter = da.SelectCommand.Parameters.Add("@employeeIdCurr", SqlDbType.VarChar);
                objparameter.Value = strEmployeeId;                
                // No @branchId is passed here, unlike SalaryVoucherAllDaysOfAnEmployee.
                objparameter = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                objparameter.Value = dtMonth;

                da.Fill(dt);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        //SalaryVoucherAllDaysOfAnEmployee
        /// <summary>
        /// Function for SalaryVoucherAllDaysOfAnEmployee
        /// </summary>
        /// <param name="strEmployeeId">for getting employeeId</param>
        /// <param name="dtMonth">for geting month of salary</param>
        /// <returns>dateTable</returns>
        public DataTable SalaryVoucherAllDaysOfAnEmployee(string strEmployeeId, DateTime dtMonth)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("SalaryVoucherAllDaysOfAnEmployee", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                // Same employee, branch and month triple that SalaryEmployeeExistance sends, with
                // the branch taken from PublicVariables._branchId.
                objparameter = da.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                objparameter.Value = strEmployeeId;
                objparameter = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;
                objparameter = da.SelectCommand.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;

                da.Fill(dt);
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        //SalaryEmployeeExistance
        /// <summary>
        /// function for SalaryEmployeeExistance
        /// </summary>
        /// <param name="strEmployeeId">for getting employee id</param>
        /// <param name="dtMonth">for getting salary month</param>
        /// <returns>Boolean</returns>
        public Boolean SalaryEmployeeExistance(string strEmployeeId, DateTime dtMonth)
        {
            // Stays false when the call fails, so a failure reads the same as a salary that does
            // not exist.
            Boolean returnValue = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryEmployeeExistance", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                objparameter = objcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                objparameter.Value = strEmployeeId;
                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;

                // Boolean.Parse accepts only "True" or "False" in any case, with spaces trimmed. A
                // bit column arrives as a bool whose text is "True", while an integer 1 gives "1",
                // which throws and leaves false.
                returnValue = Boolean.Parse(objcmd.ExecuteScalar().ToString());

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }
        //SalaryMonthExistance
        /// <summary>
        /// Function for SalaryMonthExistance
        /// </summary>
        /// <param name="dtMonth">for getting month</param>
        /// <returns>String-DateTime</returns>
        public string SalaryMonthExistance( DateTime dtMonth)
        {
            // Also stays "" when the call throws, so "" covers both no match and a failure.
            string returnValue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMonthExistance", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                // Only the month and the current branch are sent; there is no employee filter.
                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;
                
                 // The first scalar comes back as text, for example a date string. No row gives
                 // null, and the result stays "".
                 returnValue = Convert.ToString(objcmd.ExecuteScalar());

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        //SalaryMasterViewByMonthAndBranchId
        /// <summary>
        /// function for SalaryMasterViewByMonthAndBranchId
        /// </summary>
        /// <param name="dtMonth">for getting salarymasterId according to month</param>
        /// <returns>string</returns>
        public string SalaryMasterViewByMonthAndBranchId(DateTime dtMonth)
        {
            // "" is the not-found and failure result. Convert.ToString turns a null scalar or a
            // DBNull into "" instead of throwing.
            string returnValue = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryMasterViewByMonthAndBranchId", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;

                // When several rows match, only the first column of the first row is returned.
                returnValue = Convert.ToString(objcmd.ExecuteScalar());

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }
        //SalaryPaidforEmployee
        /// <summary>
        /// function for SalaryPaidByMonthAndBranch
        /// </summary>
        /// <param name="dtMonth">for to get salary for the month</param>
        /// <returns>decimal</returns>
        public decimal SalaryPaidByMonthAndBranch(DateTime dtMonth)
        {
            // Zero is the result for no rows, a NULL sum and any failure alike.
            decimal returnValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("SalaryPaidByMonthAndBranch", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;

                // The sum is parsed through text with the current culture. A NULL sum, as when no
                // rows match, gives 0.
                object salarySum = objcmd.ExecuteScalar();
                // Example: a scalar of 12500.50 becomes the text "12500.50" and parses back to
                // 12500.50, because ToString and decimal.Parse use the same current culture.
                returnValue = (salarySum == null || salarySum == DBNull.Value) ? 0 : decimal.Parse(salarySum.ToString());

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }
        //AdvancePaidByMonthAndBranch
        /// <summary>
        ///  function for AdvancePaidByMonthAndBranch
        /// </summary>
        /// <param name="dtMonth">Month of salary</param>
        /// <returns>Decimal</returns>
        public decimal AdvancePaidByMonthAndBranch(DateTime dtMonth)
        {
            // Works the same way as SalaryPaidByMonthAndBranch, but sums advances through a
            // different procedure; 0 covers no rows, NULL and failure.
            decimal returnValue = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand objcmd = new SqlCommand("AdvancePaidByMonthAndBranch", sqlcon);
                objcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objparameter = new SqlParameter();

                objparameter = objcmd.Parameters.Add("@month", SqlDbType.DateTime);
                objparameter.Value = dtMonth;
                objparameter = objcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objparameter.Value = PublicVariables._branchId;

                object advanceSum = objcmd.ExecuteScalar();
                // A missing or NULL sum gives 0 without reaching decimal.Parse; any other value
                // goes through its current-culture text.
                returnValue = (advanceSum == null || advanceSum == DBNull.Value) ? 0 : decimal.Parse(advanceSum.ToString());

            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return returnValue;
        }

        //For Getting Data to Print Salary Slip
        /// <summary>
        /// function for PrintingSalarySlip
        /// </summary>
        /// <param name="employeeId">To get employee Id</param>
        /// <param name="salaryMonth">To get SalaryMonth</param>
        /// <param name="branchId">To get BranchName</param>
        /// <returns>DataSet</returns>
        internal DataSet PrintingSalarySlip(string employeeId, DateTime salaryMonth, string branchId)
        {
            // Left empty, with no tables, when the call fails.
            DataSet _dataset = new DataSet();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter _adapter=new SqlDataAdapter("PrintingSalarySlip",sqlcon);
                _adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter _param=new  SqlParameter();
                _param = _adapter.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                _param.Value = employeeId;
                _param = _adapter.SelectCommand.Parameters.Add("@salaryMonth", SqlDbType.DateTime);
                _param.Value = salaryMonth;
                // The branch comes from the caller here, as in SalaryReportFill, not from
                // PublicVariables._branchId.
                _param = _adapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                _param.Value = branchId;
                
                // Fill puts each result set the procedure returns into its own table, named Table,
                // Table1 and so on, so a procedure returning several sets yields several tables
                // here.
                _adapter.Fill(_dataset);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return _dataset;
        }


        #endregion

        /// <summary>
        /// Monthly salary report: what each employee was paid by the salary vouchers of the month, in a branch and currency.
        /// </summary>
        public System.Data.DataTable SalaryReportFill(DateTime dtMonth, string strBranchId, string strCurrencyId)
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SalaryReportFill", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                // Month, branch and currency all come from the caller; none is read from
                // PublicVariables.
                oParam = sda.SelectCommand.Parameters.Add("@month", System.Data.SqlDbType.DateTime);
                oParam.Value = dtMonth;
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = strBranchId;
                oParam = sda.SelectCommand.Parameters.Add("@currencyId", System.Data.SqlDbType.VarChar);
                oParam.Value = strCurrencyId;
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
            // Returned after a failure too, then with no rows and no columns, as in the other list
            // methods.
            return dtbl;
        }
    }
}
