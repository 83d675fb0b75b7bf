using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Every method uses the inherited sqlcon. Each one opens it only if it is closed and always
    /// closes it in finally, so a caller that had the connection open finds it closed afterwards.
    /// Errors are never thrown to callers. They are shown in a message box and the method returns
    /// its default value.
    /// </summary>
    internal class SalaryDetails1SP : DBConnection
    {
        /// <summary>
        /// For add new salary details
        /// </summary>
        public string SalaryDetails1Add(SalaryDetails1Info salarydetails1info)
        {
            // Stays "" when the insert fails. If ExecuteScalar returns null, ToString throws and
            // the error goes to the catch, so callers should treat an empty id as a failed insert.
            string strId = "";
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    // Opening only a closed connection lets the method run whether or not the
                    // connection was already open. A broken connection is not reopened here, and
                    // Open would fail inside the try.
                    sqlcon.Open();
                }

                //Insert the values
                SqlCommand cmd = new SqlCommand("SalaryDetails1Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salaryMasterId", SqlDbType.VarChar);
                param.Value = salarydetails1info.SalaryMasterId;
                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salarydetails1info.EmployeeId;
                param = cmd.Parameters.Add("@bonus", SqlDbType.Decimal);
                param.Value = salarydetails1info.Bonus;
                param = cmd.Parameters.Add("@deduction", SqlDbType.Decimal);
                param.Value = salarydetails1info.Deduction;
                param = cmd.Parameters.Add("@lop", SqlDbType.Decimal);
                param.Value = salarydetails1info.Lop;
                param = cmd.Parameters.Add("@salary", SqlDbType.Decimal);
                param.Value = salarydetails1info.Salary;
                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarydetails1info.Extra1;
                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarydetails1info.Extra2;
                //Execute the Query
                strId = cmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                // The error is shown with the Information icon and then swallowed, so the caller
                // carries on as if the insert had succeeded.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //check connection and close the connection
                sqlcon.Close();
            }
            return strId;
        }

        /// <summary>
        /// For Update the salary details
        /// </summary>
        public void SalaryDetails1Edit(SalaryDetails1Info salarydetails1info)
        {
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Update the values
                SqlCommand cmd = new SqlCommand("SalaryDetails1Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                param.Value = salarydetails1info.SalaryDetails1Id;
                param = cmd.Parameters.Add("@salaryMasterId", SqlDbType.VarChar);
                param.Value = salarydetails1info.SalaryMasterId;
                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salarydetails1info.EmployeeId;
                param = cmd.Parameters.Add("@bonus", SqlDbType.Decimal);
                param.Value = salarydetails1info.Bonus;
                param = cmd.Parameters.Add("@deduction", SqlDbType.Decimal);
                param.Value = salarydetails1info.Deduction;
                param = cmd.Parameters.Add("@lop", SqlDbType.Decimal);
                param.Value = salarydetails1info.Lop;
                param = cmd.Parameters.Add("@salary", SqlDbType.Decimal);
                param.Value = salarydetails1info.Salary;
                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarydetails1info.Extra1;
                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarydetails1info.Extra2;
                //Execute the Query
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //Check the connection and close the connection
                sqlcon.Close();
            }
        }

        /// <summary>
        /// For Show all the details salary details
        /// </summary>
        public DataTable SalaryDetails1ViewAll()
        {
            // Created before the try so that callers never get null. After a failure the table is
            // empty or partly filled.
            DataTable dtblSalaryDetails = new DataTable();
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Show all the details salary details from the table
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SalaryDetails1ViewAll", sqlcon);
                sqlDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                //Fill the value to datatable
                sqlDataAdapter.Fill(dtblSalaryDetails);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //Check the connection and close the connection
                sqlcon.Close();
            }
            return dtblSalaryDetails;
        }

        /// <summary>
        /// For Show the salary details according to salary details id
        /// </summary>
        public SalaryDetails1Info SalaryDetails1View(string salaryDetails1Id)
        {
            // If the procedure returns no row, the caller gets this object with default fields and
            // no error. If it returns several rows, the last row's values win.
            SalaryDetails1Info salaryinfo = new SalaryDetails1Info();
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Show the salary details from the table
                SqlCommand cmd = new SqlCommand("SalaryDetails1View", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();
                parm = cmd.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                parm.Value = salaryDetails1Id;
                SqlDataReader dataReader = cmd.ExecuteReader();
                while (dataReader.Read())
                {
                    // The reader is read by position, so columns 0 to 9 must stay in this order in
                    // the procedure's result. Renaming a column has no effect, but reordering
                    // columns does.
                    salaryinfo.SalaryDetails1Id = dataReader[0].ToString();
                    salaryinfo.SalaryMasterId = dataReader[1].ToString();
                    salaryinfo.EmployeeId = dataReader[2].ToString();
                    // A NULL in a numeric column becomes "" through ToString, and decimal.Parse
                    // then throws. The object is returned with only the fields set before that
                    // column.
                    salaryinfo.Bonus = decimal.Parse(dataReader[3].ToString());
                    salaryinfo.Deduction = decimal.Parse(dataReader[4].ToString());
                    salaryinfo.Lop = decimal.Parse(dataReader[5].ToString());
                    salaryinfo.Salary = decimal.Parse(dataReader[6].ToString());
                    // ExtraDate is read here, but neither add nor edit sends it, so whatever value
                    // it holds comes from the database side.
                    salaryinfo.ExtraDate = DateTime.Parse(dataReader[7].ToString());
                    salaryinfo.Extra1 = dataReader[8].ToString();
                    salaryinfo.Extra2 = dataReader[9].ToString();
                }
                // Closed before the connection is closed in finally. If an exception happens
                // first, the reader is not closed here.
                dataReader.Close();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //Check the connection and close the connection
                sqlcon.Close();
            }
            return salaryinfo;
        }

        /// <summary>
        /// For delete the salary details
        /// </summary>
        public void SalaryDetails1Delete(string SalaryDetails1Id)
        {
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Delete the values
                SqlCommand cmd = new SqlCommand("SalaryDetails1Delete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                param.Value = SalaryDetails1Id;
                //Execute the Query
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //check connection and close the connection
                sqlcon.Close();
            }
        }

        /// <summary>
        /// For get max salary details
        /// </summary>
        public int SalaryDetails1GetMax()
        {
            // Returned as 0 after any failure, so a real maximum of 0 cannot be told apart from an
            // error.
            int salaryDetails1 = 0;
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //get max salary details from the table
                SqlCommand cmd = new SqlCommand("SalaryDetails1Max", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // If the procedure returns DBNull, ToString gives "", int.Parse throws
                // FormatException, the message is shown and 0 is returned.
                salaryDetails1 = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //Check the connection and close the connection
                sqlcon.Close();
            }
            return salaryDetails1;
        }

        /// <summary>
        /// For delete salarydetails according to employee and date
        /// </summary>
        /// <param name="strEmployeeId">Employee Id</param>
        /// <param name="dtMonth">DateTime</param>
        public void SalaryDetailsDelete(string strEmployeeId, DateTime dtMonth)
        {
            try
            {
                //check connection and open the connection
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                //Delete the salary Details
                SqlCommand cmd = new SqlCommand("SalaryDetailsDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;
                // dtMonth is sent through a DateTime parameter, so the procedure receives the month
                // as a date value.
                param = cmd.Parameters.Add("@month", SqlDbType.DateTime);
                param.Value = dtMonth;
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is not a method argument. It is read from the global
                // PublicVariables._branchId at call time, so that value must be set before the
                // call, and rows are deleted only for that branch.
                param.Value = PublicVariables._branchId;
                //Execute the Query
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                //check connection and close the connection
                sqlcon.Close();
            }
        }
    }
}
