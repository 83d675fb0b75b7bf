/*
 * Runs the budget allocation stored procedures: add, edit, list by period, fetch one by id, delete
 * by period and read the maximum id. Each method opens the inherited sqlcon connection if it is
 * closed, builds a stored-procedure command whose named parameters come from a
 * BudgetAllocationInfo or a plain argument, runs it, and closes the connection in finally.
 * Exceptions are never rethrown. They are shown through DravitroMessage.Show, and the method then
 * returns its starting value: an empty table, a default info object or 0.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Every method shares the one sqlcon object from DBConnection and closes it in finally, even
    /// if it was already open when the method began, so a caller's open connection is closed after
    /// any call here.
    /// </summary>
    class BudgetAllocationSP:DBConnection
    {
        //Stored Procedure For Budget Allocation Add
        /// <summary>
        /// Budget Allocation Add
        /// </summary>
        public void BudgetAllocationAdd(BudgetAllocationInfo budgetallocationinfo)
        {
            // The try also covers Open, so a failed connection reaches the same catch as a failed
            // procedure call.
            try
            {
                // Open is called only when the state is Closed, because calling Open on a
                // connection that is already open throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // With CommandType.StoredProcedure the text is taken as a procedure name, so each
                // parameter name added below must match a parameter of that procedure.
                SqlCommand sqlcom = new SqlCommand("BudgetAllocationAdd", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                // This SqlParameter is replaced by the first Parameters.Add result; parm only
                // holds the most recently added parameter so its Value can be set.
                SqlParameter parm = new SqlParameter();

                // No Size is given for VarChar parameters, so ADO.NET infers the size from the
                // value assigned.
                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.PeriodId;

                parm = sqlcom.Parameters.Add("@groupOrLedgerId", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.GroupOrLedgerId;


                // No precision or scale is set here, so ADO.NET derives them from the decimal
                // value.
                parm = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                parm.Value = budgetallocationinfo.Amount;


                parm = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.Extra1;

                parm = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.Extra2;

                // The affected-row count is discarded, so the caller gets no sign of whether a row
                // was written.
                sqlcom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, so the caller returns normally whether or not
                // the insert happened.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Budget Allocation Edit 
        /// </summary>
        public void BudgetAllocationEdit(BudgetAllocationInfo budgetallocationinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetAllocationEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();

                // Unlike Add, Edit sends the allocation id first, and the procedure receives it to
                // pick the row to change; the remaining parameters repeat Add's.
                parm = sqlcom.Parameters.Add("@allocationId", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.AllocationId;

                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.PeriodId;

                parm = sqlcom.Parameters.Add("@groupOrLedgerId", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.GroupOrLedgerId;


                parm = sqlcom.Parameters.Add("@amount", SqlDbType.Decimal);
                parm.Value = budgetallocationinfo.Amount;


                parm = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.Extra1;

                parm = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                parm.Value = budgetallocationinfo.Extra2;

                // The affected-row count is discarded here as well, so an id that matches no row
                // looks the same as a successful edit.
                sqlcom.ExecuteNonQuery();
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
        /// Budget Allocation View All
        /// </summary>
        public DataTable BudgetAllocationViewAll(string periodId)
        {
            // The table is created before the try, so an empty DataTable is returned when opening
            // or filling fails.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlcom = new SqlDataAdapter("BudgetAllocationViewAll", sqlcon);
                sqlcom.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter parm = new SqlParameter();

                parm = sqlcom.SelectCommand.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = periodId;

                parm = sqlcom.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch id is read at call time from the shared static
                // PublicVariables._branchId, so the same periodId can give different results after
                // that value changes.
                parm.Value = PublicVariables._branchId;
                
                // Fill adds one DataRow per result row, with columns named by the procedure's
                // result set.
                sqlcom.Fill(dt);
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
        /// Budget Allocation View
        /// </summary>
        public BudgetAllocationInfo BudgetAllocationView(string allocationId)
        {
            // This default object is returned unchanged when no row matches or the call fails
            // before the loop.
            BudgetAllocationInfo budgetinfo = new BudgetAllocationInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetAllocationView", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();

                parm = sqlcom.Parameters.Add("@allocationId", SqlDbType.VarChar);
                parm.Value = allocationId;

                SqlDataReader dr = sqlcom.ExecuteReader();

                // Each row overwrites every field, so if several rows come back the last one wins.
                while (dr.Read())
                {
                    budgetinfo.AllocationId = dr[0].ToString();
                    budgetinfo.PeriodId = dr[1].ToString();
                    budgetinfo.GroupOrLedgerId = dr[2].ToString();
                    // The value goes through text, e.g. 2500.50 becomes "2500.50" and parses back
                    // to 2500.50m under the current culture. A DBNull becomes "" and throws
                    // FormatException, so the catch runs and a partly filled object is returned.
                    budgetinfo.Amount = decimal.Parse(dr[3].ToString());
                    // DateTime.Parse reads the column's text form with the current culture.
                    budgetinfo.ExtraDate = DateTime.Parse(dr[4].ToString());
                    budgetinfo.Extra1 = dr[5].ToString();
                    budgetinfo.Extra2 = dr[6].ToString();


                }
                
                // Skipped when a read throws; the connection is still closed by the finally below.
                dr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return budgetinfo;
        }
        /// <summary>
        /// Budget Allocation Delete
        /// </summary>
        public void BudgetAllocationDelete(string periodId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetAllocationDelete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();
                // The parameter is spelled @PeriodId here, while the other procedures in this file
                // use @periodId.
                parm = sqlcom.Parameters.Add("@PeriodId", SqlDbType.VarChar);
                parm.Value = periodId;
                sqlcom.ExecuteNonQuery();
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
        /// Budget Allocation Get Max
        /// </summary>
        public int BudgetAllocationGetMax()
        {
            // Stays 0 when the call fails, so callers cannot tell an error from a real maximum of
            // 0.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetAllocationMax", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                // The scalar is converted through text, e.g. 7 becomes "7" and then 7. A null
                // result makes ToString throw, and a non-integer text makes int.Parse throw;
                // either way the catch runs and 0 is returned.
                max = int.Parse(sqlcom.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }
    }
}
