/*
 * Wraps each salary settings detail operation in one stored procedure call on the inherited sqlcon
 * connection. Writes pass an info object's fields as parameters. Reads either map result columns
 * back by position into an info object or fill a DataTable. Every method opens the shared
 * connection only if it is closed and closes it in finally, so no connection stays open between
 * calls and no two calls share a transaction. Errors are never passed to the caller: the exception
 * text goes to a message box and the method returns its default (nothing, an empty table, a blank
 * info object or 0).
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
   /// <summary>
   /// Every method uses the sqlcon field inherited from DBConnection and leaves it closed on
   /// return, whether the call succeeded or failed.
   /// </summary>
   internal class SalarySettingsDetailsSP:DBConnection//handles Insert, Edit, Select, Delete Database Operations
    {
        /// <summary>
        /// Sends seven fields to SalarySettingsDetailsAdd; the detail's own id and ExtraDate are
        /// not passed. If the insert fails, the method still returns normally after the message, so
        /// the caller cannot tell a failed insert from a successful one.
        /// </summary>
        public void SalarySettingsDetailsAdd(SalarySettingsDetailsInfo salarysettingsdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("SalarySettingsDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.SalarySettingsId;
                sqlparam = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.PayheadId;
                sqlparam = sqlcmd.Parameters.Add("@rsOrPer", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.RsOrPer;
                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salarysettingsdetailsinfo.Amount;
                sqlparam = sqlcmd.Parameters.Add("@payheadIdOf", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.PayheadIdOf;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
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

        public void SalarySettingsDetailsEdit(SalarySettingsDetailsInfo salarysettingsdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("SalarySettingsDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salarySettingsDetailsId", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.SalarySettingsDetailsId;
                sqlparam = sqlcmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.SalarySettingsId;
                sqlparam = sqlcmd.Parameters.Add("@payheadId", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.PayheadId;
                sqlparam = sqlcmd.Parameters.Add("@rsOrPer", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.RsOrPer;
                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = salarysettingsdetailsinfo.Amount;
                sqlparam = sqlcmd.Parameters.Add("@payheadIdOf", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.PayheadIdOf;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = salarysettingsdetailsinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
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
        /// Returns the procedure's rows for one master settings id. It also passes the static
        /// PublicVariables._branchId as it stands at call time, so the active branch must be set
        /// before calling. Because errors are swallowed, an empty table can mean either no rows or
        /// a failure.
        /// </summary>
        public DataTable SalarySettingsDetailsViewAllByMasterId(string strMasterId)
        {
            DataTable datatable = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlDataAdapter sqldataadapter = new SqlDataAdapter("SalarySettingsDetailsViewAllByMasterId", sqlcon);
                sqldataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                sqlparam.Value = strMasterId;
                sqlparam = sqldataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                // Fill leaves an already open connection open, so the close in finally is what
                // releases it.
                sqldataadapter.Fill(datatable);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return datatable;
        }

        /// <summary>
        /// Reads the row by column position, not by name. The procedure must therefore return
        /// columns in this order: id, settings id, payhead id, RsOrPer, amount, PayheadIdOf,
        /// ExtraDate, Extra1, Extra2. If no row comes back, the returned object keeps its defaults;
        /// if several rows come back, each overwrites the one before, so the last row wins.
        /// </summary>
        public SalarySettingsDetailsInfo SalarySettingsDetailsView(string salarySettingsDetailsId)
        {
            SalarySettingsDetailsInfo salarysettingsdetailsinfo = new SalarySettingsDetailsInfo();
            SqlDataReader funreader;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("SalarySettingsDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salarySettingsDetailsId", SqlDbType.VarChar);
                sqlparam.Value = salarySettingsDetailsId;
                funreader = sqlcmd.ExecuteReader();
                while (funreader.Read())
                {
                    salarysettingsdetailsinfo.SalarySettingsDetailsId = funreader[0].ToString();
                    salarysettingsdetailsinfo.SalarySettingsId = funreader[1].ToString();
                    salarysettingsdetailsinfo.PayheadId = funreader[2].ToString();
                    salarysettingsdetailsinfo.RsOrPer = funreader[3].ToString();
                    // A NULL amount becomes an empty string through ToString, and decimal.Parse
                    // then throws. The catch returns the object with only the first four fields
                    // set and the rest at their defaults. A NULL ExtraDate fails the same way at
                    // DateTime.Parse.
                    salarysettingsdetailsinfo.Amount = decimal.Parse(funreader[4].ToString());
                    salarysettingsdetailsinfo.PayheadIdOf = funreader[5].ToString();
                    salarysettingsdetailsinfo.ExtraDate = DateTime.Parse(funreader[6].ToString());
                    salarysettingsdetailsinfo.Extra1 = funreader[7].ToString();
                    salarysettingsdetailsinfo.Extra2 = funreader[8].ToString();
                }
                funreader.Close();
            }

            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salarysettingsdetailsinfo;
        }

        public void SalarySettingsDetailsDelete(string SalarySettingsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("SalarySettingsDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                sqlparam.Value = SalarySettingsId;
                sqlcmd.ExecuteNonQuery();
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
        /// Converts the scalar from SalarySettingsDetailsMax to int through its string form.
        /// Several results make this fail: a null result (no row) makes ToString throw, a DBNull
        /// gives an empty string that int.Parse rejects, and a value outside the int range
        /// overflows. In each case the catch returns 0, which the caller cannot tell apart from a
        /// real 0.
        /// </summary>
        public int SalarySettingsDetailsGetMax()
        {
            int maxno=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                { sqlcon.Open(); }
                SqlCommand sqlcmd = new SqlCommand("SalarySettingsDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                maxno = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return maxno;
        }
    }
}
