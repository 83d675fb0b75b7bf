/*
 * Runs the budget period stored procedures: add (returning the procedure's scalar result), edit,
 * list all, fetch one by id, delete, read the maximum id, and look up a period that matches a date
 * range and master id. Every method follows one pattern. It opens the inherited sqlcon if closed,
 * adds named parameters from a BudgetPeriodInfo or from arguments, executes, and closes the
 * connection in finally. Failures are caught and shown through DravitroMessage.Show and never
 * rethrown. The caller then gets the method's starting value: an empty string, an empty table, a
 * default info object or 0.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// Shares the single sqlcon from DBConnection across all methods, and each one closes it on
    /// exit regardless of its state on entry.
    /// </summary>
    class BudgetPeriodSP : DBConnection
    {
        /// <summary>
        /// Budget Period Add
        /// </summary>
        public string BudgetPeriodAdd(BudgetPeriodInfo budgetperiodinfo)
        {
            // Returned as "" when anything in the try fails, including a null scalar result whose
            // ToString throws.
            string flag = "";
            try
            {
                // Only a Closed connection is opened, because Open on an open connection throws.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodAdd", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                // Discarded at once; Parameters.Add returns the parameter actually used.
                SqlParameter parm = new SqlParameter();
                parm = sqlcom.Parameters.Add("@budgetMasterId", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.BudgetMasterId;

                // FromDate and ToDate are sent as DateTime without any range check here, so
                // ordering of the two dates is left to the procedure.
                parm = sqlcom.Parameters.Add("@fromDate", SqlDbType.DateTime);
                parm.Value = budgetperiodinfo.FromDate;

                parm = sqlcom.Parameters.Add("@toDate", SqlDbType.DateTime);
                parm.Value = budgetperiodinfo.ToDate;

                parm = sqlcom.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                parm.Value = budgetperiodinfo.TotalAmount;

                parm = sqlcom.Parameters.Add("@narration", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Narration;

                parm = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Extra1;

                parm = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Extra2;

                // Returns the first column of the first row as text, e.g. a scalar 12 gives "12".
                flag = sqlcom.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return flag;
        }

        /// <summary>
        /// Budget Period Edit
        /// </summary>
        public void BudgetPeriodEdit(BudgetPeriodInfo budgetperiodinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodEdit", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();
                // The period id identifies the row for the procedure; the rest mirrors the
                // parameters of BudgetPeriodAdd.
                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.PeriodId;

                parm = sqlcom.Parameters.Add("@budgetMasterId", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.BudgetMasterId;

                parm = sqlcom.Parameters.Add("@fromDate", SqlDbType.DateTime);
                parm.Value = budgetperiodinfo.FromDate;

                parm = sqlcom.Parameters.Add("@toDate", SqlDbType.DateTime);
                parm.Value = budgetperiodinfo.ToDate;

                parm = sqlcom.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                parm.Value = budgetperiodinfo.TotalAmount;

                parm = sqlcom.Parameters.Add("@narration", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Narration;

                parm = sqlcom.Parameters.Add("@extra1", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Extra1;

                parm = sqlcom.Parameters.Add("@extra2", SqlDbType.VarChar);
                parm.Value = budgetperiodinfo.Extra2;

                // The row count is discarded, so an unmatched period id is not reported.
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
        /// Budget Period View All
        /// </summary>
        public DataTable BudgetPeriodViewAll()
        {
            // An empty table is returned if the fill fails.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlcom = new SqlDataAdapter("BudgetPeriodViewAll", sqlcon);
                sqlcom.SelectCommand.CommandType = CommandType.StoredProcedure;
                // No parameters are passed, so unlike the allocation list this call sends no
                // branch id.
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
        /// Budget Period View
        /// </summary>
        public BudgetPeriodInfo BudgetPeriodView(string periodId)
        {
            // Returned with default field values when no row matches or an error occurs first.
            BudgetPeriodInfo budgetperiodinfo = new BudgetPeriodInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodView", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();

                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = periodId;

                SqlDataReader dr = sqlcom.ExecuteReader();

                // A later row overwrites the fields of an earlier one.
                while (dr.Read())
                {
                    budgetperiodinfo.PeriodId = dr[0].ToString();
                    budgetperiodinfo.BudgetMasterId = dr[1].ToString();
                    // Dates and the amount are parsed from their current-culture text. A DBNull
                    // column gives "" and throws FormatException, so the catch runs and a partly
                    // filled object is returned.
                    budgetperiodinfo.FromDate = DateTime.Parse(dr[2].ToString());
                    budgetperiodinfo.ToDate = DateTime.Parse(dr[3].ToString());
                    budgetperiodinfo.TotalAmount = decimal.Parse(dr[4].ToString());
                    budgetperiodinfo.Narration = dr[5].ToString();
                    // Column 6 is parsed into ExtraDate, so the procedure's column order has to
                    // match this index layout exactly.
                    budgetperiodinfo.ExtraDate = DateTime.Parse(dr[6].ToString());
                    budgetperiodinfo.Extra1 = dr[7].ToString();
                    budgetperiodinfo.Extra2 = dr[8].ToString();
                }
                // Not reached if parsing throws; the finally still closes the connection.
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
            return budgetperiodinfo;
        }

        /// <summary>
        /// Budget Period Delete
        /// </summary>
        public void BudgetPeriodDelete(string PeriodId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodDelete", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();
                // Same lower-case @periodId spelling as the other period procedures.
                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = PeriodId;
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
        /// Budget Period Get Max
        /// </summary>
        public int BudgetPeriodGetMax()
        {
            // Left at 0 on any failure, so 0 is also the error result.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodMax", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                // For example, a scalar 15 becomes "15" and then 15. Null or non-numeric text
                // throws, which the catch reports, and 0 is returned.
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

        /// <summary>
        /// Budget Period Check Existance
        /// </summary>
        public string BudgetPeriodCheckExistance(DateTime dtFromDate, DateTime dtToDate, string masterId, string periodId1)
        {
            // periodId1 is both the input parameter value and the return value, so on failure the
            // caller gets back the id it passed in.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcom = new SqlCommand("BudgetPeriodCheckExistance", sqlcon);
                sqlcom.CommandType = CommandType.StoredProcedure;
                SqlParameter parm = new SqlParameter();

                parm = sqlcom.Parameters.Add("@fromDate", SqlDbType.DateTime);
                parm.Value = dtFromDate;

                parm = sqlcom.Parameters.Add("@toDate", SqlDbType.DateTime);
                parm.Value = dtToDate;

                parm = sqlcom.Parameters.Add("@budgetMasterId", SqlDbType.VarChar);
                parm.Value = masterId;

                // The period id is passed along with the dates and master id, and the procedure
                // receives it alongside the range it checks.
                parm = sqlcom.Parameters.Add("@periodId", SqlDbType.VarChar);
                parm.Value = periodId1;

                // ExecuteScalar gives null when the procedure returns no row; that case is
                // returned as "", otherwise the first column of the first row as text.
                if (sqlcom.ExecuteScalar() != null)
                    periodId1 = sqlcom.ExecuteScalar().ToString();
                else
                    periodId1 = "";

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns the found id as text, "" when no row came back, or the original periodId1 if
            // an exception occurred.
            return periodId1;
        }

    }
}
