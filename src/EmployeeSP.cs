using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Every method follows one pattern. It opens the sqlcon inherited from DBConnection if that
    /// connection is closed, runs one stored procedure, and closes the connection in finally, so
    /// the connection is closed again after each call. Exceptions are caught and shown in a message
    /// box instead of being thrown, so callers only see the method's starting value: an empty
    /// string, 0, false, an empty table or a blank EmployeeInfo.
    /// </summary>
    class EmployeeSP : DBConnection
    {
        #region Save,Edit,View,Delete

        /// <summary>
        /// Function to add employee
        /// </summary>
        /// <param name="employeeinfo"></param>
        public string EmployeeAdd(EmployeeInfo employeeinfo)
        {
            // Stays empty when the insert or the read of the new id fails, so callers can treat an
            // empty result as "not added".
            string employeeId = "";
            try
            {
                // Calling Open on a SqlConnection that is already open throws, so the connection
                // is opened only from the Closed state.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeAdd", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // add parameters to command, which will be passed to the stored procedure
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlCmd.Parameters.Add("@employeeName", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeName;
                sqlParam = sqlCmd.Parameters.Add("@designationId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.DesignationId;                
                sqlParam = sqlCmd.Parameters.Add("@dob", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.Dob;
                sqlParam = sqlCmd.Parameters.Add("@meritalStatus", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.MeritalStatus;
                sqlParam = sqlCmd.Parameters.Add("@gender", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Gender;
                sqlParam = sqlCmd.Parameters.Add("@qualification", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Qualification;
                sqlParam = sqlCmd.Parameters.Add("@address", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Address;
                sqlParam = sqlCmd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.PhoneNo;
                sqlParam = sqlCmd.Parameters.Add("@mobileNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.MobileNo;
                sqlParam = sqlCmd.Parameters.Add("@email", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Email;
                sqlParam = sqlCmd.Parameters.Add("@joiningDate", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.JoiningDate;
                sqlParam = sqlCmd.Parameters.Add("@terminationDate", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.TerminationDate;
                sqlParam = sqlCmd.Parameters.Add("@active", SqlDbType.Bit);
                sqlParam.Value = employeeinfo.Active;
                sqlParam = sqlCmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Narration;
                sqlParam = sqlCmd.Parameters.Add("@bloodGroup", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.BloodGroup;
                sqlParam = sqlCmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.BranchId;
                sqlParam = sqlCmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra1;
                sqlParam = sqlCmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra2;
                sqlParam = sqlCmd.Parameters.Add("@employeeCode", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeCode;

                // The new id is taken from the first column of the first row the procedure
                // returns. A null result makes ToString throw, and the method then returns the
                // empty string set above.
                employeeId = sqlCmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                // Because the exception is swallowed here, the caller cannot tell a failed insert
                // from one that returned no id, except by the empty return value.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on both success and failure, so the shared connection is never left open by
                // this method.
                sqlcon.Close();
            }
            return employeeId;
        }

        /// <summary>
        /// Function to edit salesman
        /// </summary>
        /// <param name="employeeinfo"></param>
        public void SalesmanEdit(EmployeeInfo employeeinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("SalesmanEdit", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // add parameters to command, which will be passed to the stored procedure
                SqlParameter sqlParam = new SqlParameter();
                // This sends fewer fields than EmployeeEdit: date of birth, marital status,
                // gender, qualification, joining and termination dates, and blood group are not
                // passed. How those columns are treated is decided by the SalesmanEdit procedure.
                sqlParam = sqlCmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeId;
                sqlParam = sqlCmd.Parameters.Add("@employeeName", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeName;
                sqlParam = sqlCmd.Parameters.Add("@designationId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.DesignationId;
                sqlParam = sqlCmd.Parameters.Add("@address", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Address;
                sqlParam = sqlCmd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.PhoneNo;
                sqlParam = sqlCmd.Parameters.Add("@mobileNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.MobileNo;
                sqlParam = sqlCmd.Parameters.Add("@email", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Email;
                sqlParam = sqlCmd.Parameters.Add("@active", SqlDbType.Bit);
                sqlParam.Value = employeeinfo.Active;
                sqlParam = sqlCmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Narration;
                sqlParam = sqlCmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.BranchId;
                sqlParam = sqlCmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra1;
                sqlParam = sqlCmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra2;
                sqlParam = sqlCmd.Parameters.Add("@employeeCode", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeCode;

                sqlCmd.ExecuteNonQuery();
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
        /// Function to edit Employee
        /// </summary>
        /// <param name="employeeinfo"></param>
        public void EmployeeEdit(EmployeeInfo employeeinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeEdit", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // add parameters to command, which will be passed to the stored procedure
                SqlParameter sqlParam = new SqlParameter();
                // The full edit passes the same fields as EmployeeAdd plus the id, so changes to
                // the parameter list usually need to be made in both places.
                sqlParam = sqlCmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeId;
                sqlParam = sqlCmd.Parameters.Add("@employeeName", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeName;
                sqlParam = sqlCmd.Parameters.Add("@designationId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.DesignationId;
                sqlParam = sqlCmd.Parameters.Add("@dob", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.Dob;
                sqlParam = sqlCmd.Parameters.Add("@meritalStatus", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.MeritalStatus;
                sqlParam = sqlCmd.Parameters.Add("@gender", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Gender;
                sqlParam = sqlCmd.Parameters.Add("@qualification", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Qualification;
                sqlParam = sqlCmd.Parameters.Add("@address", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Address;
                sqlParam = sqlCmd.Parameters.Add("@phoneNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.PhoneNo;
                sqlParam = sqlCmd.Parameters.Add("@mobileNo", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.MobileNo;
                sqlParam = sqlCmd.Parameters.Add("@email", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Email;
                sqlParam = sqlCmd.Parameters.Add("@joiningDate", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.JoiningDate;
                sqlParam = sqlCmd.Parameters.Add("@terminationDate", SqlDbType.DateTime);
                sqlParam.Value = employeeinfo.TerminationDate;
                sqlParam = sqlCmd.Parameters.Add("@active", SqlDbType.Bit);
                sqlParam.Value = employeeinfo.Active;
                sqlParam = sqlCmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Narration;
                sqlParam = sqlCmd.Parameters.Add("@bloodGroup", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.BloodGroup;
                sqlParam = sqlCmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.BranchId;
                sqlParam = sqlCmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra1;
                sqlParam = sqlCmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.Extra2;
                sqlParam = sqlCmd.Parameters.Add("@employeeCode", SqlDbType.VarChar);
                sqlParam.Value = employeeinfo.EmployeeCode;

                sqlCmd.ExecuteNonQuery();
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
        /// Function to view all employee
        /// </summary>
        /// <returns></returns>
        public DataTable EmployeeViewAll()
        {
            // Created before the try, so the caller always gets a table and never null, even when
            // the query fails.
            DataTable dtblEmployee = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("EmployeeViewAll", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // run the stored procedure
                sqlAdapter.Fill(dtblEmployee);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            // return the datatable containing the requested information
            return dtblEmployee;
        }

        /// <summary>
        /// Function for view all salesman by condition
        /// </summary>
        /// <param name="strStartText"></param>
        /// <returns></returns>
        public DataTable SalesmanViewAllByCondition(string strStartText)
        {
            // Returned even when the query fails, so callers always receive a table rather than
            // null.
            DataTable dtblSalesman = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("SalesmanViewAllByCondition", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the global PublicVariables._branchId.
                // SalesmanViewAllByConditionForRpt calls the same procedure but takes the branch
                // as an argument instead.
                sqlParam.Value = PublicVariables._branchId;
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                // The name-prefix text is passed through unchanged. Any matching on it, and the
                // handling of an empty or null prefix, is done inside the procedure.
                sqlParam.Value = strStartText;
                // run the stored procedure
                sqlAdapter.Fill(dtblSalesman);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalesman;
        }

        /// <summary>
        /// Function for view all salesman by condition for report
        /// </summary>
        /// <param name="strStartText"></param>
        /// <param name="strBranchId"></param>
        /// <returns></returns>
        public DataTable SalesmanViewAllByConditionForRpt(string strStartText,string strBranchId)
        {
            DataTable dtblSalesman = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("SalesmanViewAllByCondition", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Same procedure as SalesmanViewAllByCondition, but the caller chooses the branch,
                // so a report can list a branch other than the current one.
                sqlParam.Value = strBranchId;
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                sqlParam.Value = strStartText;
                // run the stored procedure
                sqlAdapter.Fill(dtblSalesman);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalesman;
        }

        /// <summary>
        /// Function to view employee
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public EmployeeInfo EmployeeView(string employeeId)
        {
            // If the procedure returns no row, this object is returned with all its fields at
            // their default values.
            EmployeeInfo employeeinfo = new EmployeeInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeView", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlCmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlParam.Value = employeeId;

                // run the stored procedure
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();
                // When more than one row comes back, each row overwrites the last, so the last row
                // wins.
                while(sqlReader.Read())
                {
                    // Columns are read by position, so the EmployeeView procedure must return them
                    // in exactly this order, 0 to 20. Adding or reordering a column there shifts
                    // every field after it.
                    employeeinfo.EmployeeId = sqlReader[0].ToString();
                    employeeinfo.EmployeeName = sqlReader[1].ToString();
                    employeeinfo.DesignationId = sqlReader[2].ToString();
                    // A NULL date column makes DateTime.Parse throw. The catch then shows the
                    // error, and the fields after this one keep their default values in the
                    // returned object. Parsing also uses the current culture's date format.
                    employeeinfo.Dob = DateTime.Parse(sqlReader[3].ToString());
                    employeeinfo.MeritalStatus = sqlReader[4].ToString();
                    employeeinfo.Gender = sqlReader[5].ToString();
                    employeeinfo.Qualification =sqlReader[6].ToString() ;
                    employeeinfo.Address =sqlReader[7].ToString() ;
                    employeeinfo.PhoneNo =sqlReader[8].ToString() ;
                    employeeinfo.MobileNo = sqlReader[9].ToString() ;
                    employeeinfo.Email =sqlReader[10].ToString() ;
                    employeeinfo.JoiningDate = DateTime.Parse(sqlReader[11].ToString()) ;
                    employeeinfo.TerminationDate = DateTime.Parse(sqlReader[12].ToString());
                    // bool.Parse accepts only "True" or "False". That is what a bit column gives
                    // through ToString, so this column must stay a bit and not become a number.
                    employeeinfo.Active = bool.Parse(sqlReader[13].ToString());
                    employeeinfo.Narration =sqlReader[14].ToString() ;
                    employeeinfo.BloodGroup = sqlReader[15].ToString() ;
                    employeeinfo.BranchId = sqlReader[16].ToString() ;
                    // ExtraDate is read here, but EmployeeAdd and EmployeeEdit never send it.
                    employeeinfo.ExtraDate = DateTime.Parse(sqlReader[17].ToString()) ;
                    employeeinfo.Extra1 =sqlReader[18].ToString() ;
                    employeeinfo.Extra2 = sqlReader[19].ToString();
                    employeeinfo.EmployeeCode = sqlReader[20].ToString();				
                }
                // Closing the reader here runs only on the success path. On an exception, the
                // finally block closes the connection instead.
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return employeeinfo;
        }

        /// <summary>
        /// Function to Employee Delete
        /// </summary>
        /// <param name="EmployeeId"></param>
        public void EmployeeDelete(string EmployeeId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeDelete", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                // Whether related records block the delete is handled by the procedure. Any error
                // it raises is shown in the message box, and the caller is not told.
                sqlParam = sqlCmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlParam.Value = EmployeeId;

                sqlCmd.ExecuteNonQuery();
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
        /// Function Get Max value
        /// </summary>
        /// <returns></returns>
        public int EmployeeGetMax()
        {
            // Returned as 0 when the call fails, so a caller that derives the next id from this
            // value cannot tell a failure from an empty table.
            int employeeId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeMax", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;

                // The scalar's text must parse as an int. A null, DBNull or non-numeric result
                // throws, and 0 is returned.
                employeeId = int.Parse(sqlCmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return employeeId;
        }

        /// <summary>
        /// Function to check if transaction is exists in database
        /// </summary>
        /// <param name="employeeId"></param>
        /// <returns></returns>
        public bool EmployeeCheckReference(string employeeId)
        {
            // Left false on any failure, so an error reads the same as "no references exist".
            bool exists = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeCheckReference", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlCmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                sqlParam.Value = employeeId;

                // The procedure must return a bit so that its text is "True" or "False". A null
                // result throws and leaves exists false.
                exists = bool.Parse(sqlCmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return exists;
        }

        /// <summary>
        /// Function for  EmployeeCheckExistance Of Code
        /// </summary>
        /// <param name="strSalesmanCode"></param>
        /// <returns></returns>
        public bool EmployeeCheckExistanceOfCode(string strSalesmanCode)
        {
            bool exists = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("EmployeeCheckExistanceOfCode", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlCmd.Parameters.Add("@employeeCode", SqlDbType.VarChar);
                sqlParam.Value = strSalesmanCode;
                sqlParam = sqlCmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Code existence is checked only within the current branch from
                // PublicVariables._branchId, so the same code in another branch does not count.
                sqlParam.Value = PublicVariables._branchId;

                object objReturn = sqlCmd.ExecuteScalar();
                // ExecuteScalar returns null only when no row comes back. A row whose first column
                // is NULL gives DBNull, which is not null, so that case counts as existing.
                if (objReturn == null)
                {
                    return false;
                }
                else
                {
                    // The finally block below still runs after these returns, so the connection is
                    // closed on both paths.
                    return true;
                }
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Reached only after an exception was caught and shown, so a failed check reports the
            // code as not existing.
            return exists;
        }

        #endregion


        #region Custom Function

        /// <summary>
        /// Function to get designationId
        /// </summary>
        /// <returns></returns>
        public string SalesManGetDesignationId()
        {
            string designationId = "";
            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlCommand sqlCmd = new SqlCommand("SalesManGetDesignationId", sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                // The salesman designation is looked up for the current branch only.
                sqlParam = sqlCmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = PublicVariables._branchId;

                // A null result makes ToString throw, and the empty string set above is returned.
                designationId = sqlCmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return designationId;
        }

        /// <summary>
        /// Function to get employee
        /// </summary>
        /// <returns></returns>
        public DataTable EmployeeViewWithCodeByBranchId(string branchId)
        {
            // The table is created up front so the caller always gets one, even if the query
            // fails.
            DataTable dtblSalesman = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("EmployeeViewWithCodeByBranchId", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                // The branch is taken from the argument, not from PublicVariables._branchId, so
                // callers can list any branch.
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = branchId;
                // run the stored procedure
                sqlAdapter.Fill(dtblSalesman);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalesman;
        }

        /// <summary>
        /// Function to get Employee for designation
        /// </summary>
        /// <param name="strDesignationId"></param>
        /// <param name="dtDate"></param>
        /// <returns></returns>
        public DataTable EmployeeViewAllByDesignationAndBranchId(string strDesignationId, DateTime dtDate)
        {
            // Returned to the caller even when the query fails, so the result is never null.
            DataTable dtblEmployee = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("EmployeeViewAllByDesignationAndBranchId", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                sqlParam.Value = strDesignationId;
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike EmployeeViewWithCodeByDesignationAndBranchId, this method always uses the
                // current branch from PublicVariables._branchId. Only the designation and date
                // come from the caller.
                sqlParam.Value = PublicVariables._branchId;
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@month", SqlDbType.DateTime);
                sqlParam.Value = dtDate;
                // run the stored procedure
                sqlAdapter.Fill(dtblEmployee);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblEmployee;
        }

        /// <summary>
        /// Function to get Employee for designation
        /// </summary>
        /// <param name="branchId"></param>
        /// <param name="strDesignationId"></param>
        /// <returns></returns>
        public DataTable EmployeeViewWithCodeByDesignationAndBranchId(string branchId, string strDesignationId)
        {
            DataTable dtblEmployee = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // creating a command and specifying the stored procedure that we are going to use
                SqlDataAdapter sqlAdapter = new SqlDataAdapter("EmployeeViewWithCodeByDesignationAndBranchId", sqlcon);
                // manually specify command type
                sqlAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // like declaring a parameter, but specifying its datatype and length directly
                SqlParameter sqlParam = new SqlParameter();
                // Both the branch and the designation come from the caller. Neither value is
                // checked here, and the procedure decides what an empty or null id matches.
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlParam.Value = branchId;
                sqlParam = sqlAdapter.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                sqlParam.Value = strDesignationId;
                // run the stored procedure
                sqlAdapter.Fill(dtblEmployee);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblEmployee;
        }

        #endregion
    }
}
