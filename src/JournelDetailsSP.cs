/*
 * Reads and writes journal detail rows through stored procedures, one procedure per method, using
 * the sqlcon connection inherited from DBConnection. Each method opens sqlcon only if it is
 * closed, builds a stored-procedure command or adapter with named parameters, runs it, and closes
 * the connection in finally. No method calls another, so there is no required call order; the only
 * shared state is that one connection. Any exception is caught, its message is shown through
 * DravitroMessage, and the method returns its default result instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Every method closes sqlcon in its finally block. A caller that opened the inherited
    /// connection before calling will find it closed afterwards.
    /// </summary>
    class JournelDetailsSP:DBConnection
    {
        public void JournelDetailsAdd(JournelDetailsInfo journeldetailsinfo)
        {
            try
            {
                // The connection is opened only from the Closed state; in any other state it is
                // used as it is.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournelDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                 // Parameters bind to the procedure by name, so each name must match the
                 // procedure's declared parameter exactly, including @currecyConversionId as
                 // written here.
                 pram = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                 pram.Value = journeldetailsinfo.JournalMasterId;
                 pram = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                 pram.Value = journeldetailsinfo.LedgerId;
                pram = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                pram.Value = journeldetailsinfo.Credit;
                pram = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                pram.Value = journeldetailsinfo.Debit;
                pram = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.Extra1;
                pram = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.Extra2;
                pram = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.CurrencyConversionId;
                // The affected-row count is discarded. The caller gets no result and cannot tell a
                // completed insert from one whose error was only shown in the catch.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception et)
            {
                // The exception stops here and is not rethrown, so callers carry on after a failed
                // insert.
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // This runs on success and on failure, so the connection is always left closed.
                sqlcon.Close();
            }
        }
        public void JournelDetailsEdit(JournelDetailsInfo journeldetailsinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournelDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                // The row to change is chosen by JournalDetailsId. The remaining seven values are
                // the same ones Add sends.
                pram = sqlcmd.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.JournalDetailsId;
                pram = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.JournalMasterId;
                pram = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.LedgerId;
                pram = sqlcmd.Parameters.Add("@credit", SqlDbType.Decimal);
                pram.Value = journeldetailsinfo.Credit;
                pram = sqlcmd.Parameters.Add("@debit", SqlDbType.Decimal);
                pram.Value = journeldetailsinfo.Debit;
                pram = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.Extra1;
                pram = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.Extra2;
                pram = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                pram.Value = journeldetailsinfo.CurrencyConversionId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This overload calls JournelDetailsViewAll with no parameters. The overload further down
        /// sends a master id and a branch id to the same procedure name.
        /// </summary>
        public DataTable JournelDetailsViewAll()
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldp = new SqlDataAdapter("JournelDetailsViewAll", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                // If Fill fails, the caller still receives dt and no exception.
                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }
        public JournelDetailsInfo JournelDetailsView(string JournalDetailsId)
        {
            // This object is returned even when no row matches, so a missing id yields an object
            // with default field values rather than null.
            JournelDetailsInfo journelinfo= new JournelDetailsInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournelDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                pram.Value = JournalDetailsId;
                SqlDataReader dr = sqlcmd.ExecuteReader();
                // If the procedure returns several rows, each one overwrites the fields and the
                // last row wins.
                while (dr.Read())
                {
                    // Columns are read by position, so the procedure's column order must stay id,
                    // master id, ledger, credit, debit, date, extra1, extra2, currency conversion.
                    journelinfo.JournalDetailsId = dr[0].ToString();
                    journelinfo.JournalMasterId = dr[1].ToString();
                    journelinfo.LedgerId = dr[2].ToString();
                    // A NULL column reads as an empty string, which Decimal.Parse rejects. The
                    // catch then shows the message, and the object comes back filled only up to
                    // the failing column.
                    journelinfo.Credit = Decimal.Parse(dr[3].ToString());
                    journelinfo.Debit = System.Decimal.Parse(dr[4].ToString());
                    // ExtraDate is only read here, using DateTime.Parse with the current culture;
                    // Add and Edit send no date parameter.
                    journelinfo.ExtraDate = DateTime.Parse(dr[5].ToString());
                    journelinfo.Extra1 = dr[6].ToString();
                    journelinfo.Extra2 = dr[7].ToString();
                    journelinfo.CurrencyConversionId = dr[8].ToString();
                }
                dr.Close();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return journelinfo;
        }
        public void JournelDetailsDelete(string JournalDetailsId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournelDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = new SqlParameter();
                pram = sqlcmd.Parameters.Add("@JournalDetailsId", SqlDbType.VarChar);
                pram.Value = JournalDetailsId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        public int JournelDetailsGetMax()
        {

            int i = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                
                SqlCommand sqlcmd = new SqlCommand("JournelDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar returns the first column of the first row. For example, 57 becomes
                // "57" and then 57. With no rows, the null result throws on ToString; a NULL value
                // becomes "", which int.Parse rejects. In both cases the catch leaves i at 0.
                i = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return i;
        }
        /// <summary>
        /// This is the filtered overload of the same procedure. It returns the rows for one journal
        /// master in the current branch.
        /// </summary>
        public DataTable JournelDetailsViewAll(string strMAsterId)
        {
            DataTable dt = new DataTable();

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldp = new SqlDataAdapter("JournelDetailsViewAll", sqlcon);
                sqldp.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter pram = sqldp.SelectCommand.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                pram.Value = strMAsterId;
                pram = sqldp.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is read at call time from PublicVariables._branchId, so the rows
                // returned depend on whatever branch is set when the method is called.
                pram.Value = PublicVariables._branchId;
                sqldp.Fill(dt);
            }
            catch (Exception et)
            {
                DravitroMessage.Show(et.Message , "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }

            return dt;
        }


    }
}
