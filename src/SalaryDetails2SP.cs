/*
 * Wraps the stored procedures that store and read salary detail lines, each tied to a parent
 * salary record id and a payhead id. SalaryDetails2Add, SalaryDetails2Edit and the two view
 * methods follow one pattern. Each opens the inherited sqlcon connection only when it is closed,
 * runs one stored procedure with typed parameters, and closes the connection in finally. Errors
 * are caught, shown in a dialog with the exception text, and not rethrown. Callers therefore get
 * their starting result, nothing or an empty table, both when a call fails and when it finds no
 * rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace  ValtaTra
{
    /// <summary>
    /// Takes its sqlcon connection from DBConnection. Every method here closes that connection in
    /// finally, so a connection opened before a call is closed when the call returns.
    /// </summary>
    class SalaryDetails2SP : DBConnection
    {
        /// <summary>
        /// Sends the parent id, payhead id, amount and the two extra strings, but not the line's
        /// own id. The method returns nothing, so a caller cannot learn from here which id the new
        /// row received.
        /// </summary>
        public void SalaryDetails2Add(SalaryDetails2Info salarydetails2info)
        {
            try
            {
                // The state check matters because opening a SqlConnection that is already open
                // throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // With CommandType.StoredProcedure the command text is the procedure name, and
                // parameters are bound by name. Each name added below must therefore match a
                // parameter the procedure declares.
                SqlCommand cmd = new SqlCommand("SalaryDetails2Add", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                param.Value = salarydetails2info.SalaryDetails1Id;

                param = cmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                param.Value = salarydetails2info.PayheadId;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = salarydetails2info.Amount;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarydetails2info.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarydetails2info.Extra2;

                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The exception is shown and then swallowed. The caller carries on and cannot tell
                // a failed insert from a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {                
                // This runs after success and after a caught error alike, so sqlcon is always left
                // closed for the next call.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Sends the same values as SalaryDetails2Add, plus SalaryDetails2Id as the first
        /// parameter. Like Add, it reports failure only through the dialog.
        /// </summary>
        public void SalaryDetails2Edit(SalaryDetails2Info salarydetails2info)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalaryDetails2Edit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salaryDetails2Id", SqlDbType.VarChar);
                param.Value = salarydetails2info.SalaryDetails2Id;

                param = cmd.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                param.Value = salarydetails2info.SalaryDetails1Id;

                param = cmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                param.Value = salarydetails2info.PayheadId;

                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = salarydetails2info.Amount;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarydetails2info.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarydetails2info.Extra2;

                cmd.ExecuteNonQuery();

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
        /// Fills a new table from a procedure that receives no parameters, so no parent id or
        /// branch filter is sent.
        /// </summary>
        public DataTable SalaryDetails2ViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // When the adapter is given a connection that is already open, Fill leaves it
                // open, so the Close in finally is what closes it.
                SqlDataAdapter adap = new SqlDataAdapter("SalaryDetails2ViewAll", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;
                adap.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {                
                sqlcon.Close();
            }
            // The table was created before the try, so a failed query still returns an empty table
            // rather than null.
            return dtbl;           
        }
        public void SalaryDetails2Delete(string SalaryDetails1Id)
        {
            try
            {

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

        public int SalaryDetails2GetMax()
        {
            int intMax = 0;
            try
            {

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intMax;
        }

        /// <summary>
        /// Returns the lines for one parent id, filtered also by PublicVariables._branchId. That
        /// static value is read at call time, so the rows depend on whatever was stored there
        /// before the call.
        /// </summary>
        public DataTable SalaryDetails2View(string strSalaryDetails1Id)
        {
            DataTable dtblSalaryDetails2 = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("SalaryDetails2View", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@salaryDetails1Id", SqlDbType.VarChar);
                param.Value = strSalaryDetails1Id;

                param = adap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch id is the only parameter here that does not come from the caller.
                param.Value = PublicVariables._branchId;

                adap.Fill(dtblSalaryDetails2);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalaryDetails2;           
        }
    }
}
