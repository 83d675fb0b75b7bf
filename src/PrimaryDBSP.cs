/*
 * Reads and writes company path rows through five stored procedures on the connection field
 * sqlcon, inherited from DBConnectionForPDB. Every method has the same shape: open sqlcon if it is
 * closed, build a command or adapter, run it, show any exception's message in a dialog, and close
 * sqlcon in finally, even if it was already open on entry. Exceptions never reach the caller, so a
 * failure shows only as a default result: an empty CompanyPathInfo, an empty or partial DataTable,
 * an empty id string, or nothing for the void methods. Add returns the id that View, Edit and
 * Delete take.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Company paths held in the primary database (one row per company created). Each method runs
    /// one stored procedure and shows any error.
    /// </summary>
    class PrimaryDBSP : DBConnectionForPDB
    {
        public CompanyPathInfo CompanyPathView(string strCompanyId)
        {
            CompanyPathInfo companypathinfo = new CompanyPathInfo();
            try
            {
                // Opening only when closed lets the method use a connection that is already open,
                // because calling Open on an open SqlConnection throws InvalidOperationException.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CompanyPathView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmCompanyId = new SqlParameter();
                // Parameters.Add returns the parameter it appends to the command, so setting Value
                // on that reference sets the value the procedure receives.
                prmCompanyId = sqlcmd.Parameters.Add("@companyId", SqlDbType.VarChar);
                prmCompanyId.Value = strCompanyId;

                // Column order: branchEnabled, companyId, companyName.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    // Each row overwrites all three properties, so with several rows the last one
                    // wins, and with none the object keeps its defaults: false and two nulls. A
                    // bit column comes back as a bool whose text is "True" or "False", which
                    // bool.Parse reads back. A DBNull gives "", so bool.Parse throws and the catch
                    // shows the message.
                    companypathinfo.BranchEnabled = bool.Parse(sdr[0].ToString());
                    companypathinfo.CompanyId = sdr[1].ToString();
                    companypathinfo.CompanyName = sdr[2].ToString();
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
            return companypathinfo;
        }

        public DataTable CompanyPathViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("CompanyPathViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                // Fill creates columns from the result's schema and adds one DataRow per returned
                // row. A failure is caught below and the table is returned as it stands, possibly
                // with no columns.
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

        public void CompanyPathDelete(string strCompanyId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CompanyPathDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmCompanyId = new SqlParameter();
                prmCompanyId = sqlcmd.Parameters.Add("@companyId", SqlDbType.VarChar);
                prmCompanyId.Value = strCompanyId;

                // No row count is read, so deleting an id that has no row looks the same to the
                // caller as deleting one that exists.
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
        /// Records a new company and returns its id ("" when the call fails).
        /// </summary>
        public string CompanyPathAdd(CompanyPathInfo companypathinfo)
        {
            string companyId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CompanyPathAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@companyName", SqlDbType.VarChar);
                sqlparam.Value = companypathinfo.CompanyName;
                sqlparam = sqlcmd.Parameters.Add("@branchEnabled", SqlDbType.Bit);
                sqlparam.Value = companypathinfo.BranchEnabled;

                // ExecuteScalar gives the first column of the first row, so if the procedure
                // returns 12, companyId becomes "12". With no row it returns null, ToString throws
                // NullReferenceException, and after the catch companyId is still "".
                companyId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return companyId;
        }

        public void CompanyPathEdit(CompanyPathInfo companypathinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("CompanyPathEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                // Unlike Add, Edit also sends @companyId, taken from companypathinfo.CompanyId.
                // The bool BranchEnabled goes to a Bit parameter as 1 or 0.
                sqlparam = sqlcmd.Parameters.Add("@companyId", SqlDbType.VarChar);
                sqlparam.Value = companypathinfo.CompanyId;
                sqlparam = sqlcmd.Parameters.Add("@companyName", SqlDbType.VarChar);
                sqlparam.Value = companypathinfo.CompanyName;
                sqlparam = sqlcmd.Parameters.Add("@branchEnabled", SqlDbType.Bit);
                sqlparam.Value = companypathinfo.BranchEnabled;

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
    }
}
