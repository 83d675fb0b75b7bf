/*
 * Wraps stored procedures that add, edit, delete, read and list suffix/prefix records, and that
 * return a maximum value or a reference check. Every method uses the same pattern on the inherited
 * sqlcon: open it if it is Closed, run one procedure, then close it in finally, even if it was
 * already open before the call. No exception reaches the caller; the message is shown through
 * DravitroMessage.Show and the method returns its starting value (an empty DataTable, a fresh
 * SuffixPrefixInfo, 0 or false). The branch-scoped lists read branch and year from
 * PublicVariables, so those must be set before they are called.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ValtaTra
{
    /// <summary>
    /// All methods share the one sqlcon from DBConnection, and each closes it when it finishes, so
    /// calls on the same instance must not overlap.
    /// </summary>
    class SuffixPrefixSP : DBConnection
    {
        /// <summary>
        /// Inserts a record built from the info object. SuffixPrefixId and ExtraDate are not sent.
        /// Because errors are only shown, the caller cannot tell from the return whether the insert
        /// happened.
        /// </summary>
        public void SuffixPrefixAdd(SuffixPrefixInfo suffixprefixinfo)
        {
            try
            {
                // Only the Closed state triggers Open. In any other non-open state the command
                // below throws, and the catch block reports it.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // This first SqlParameter is replaced at once. Each Parameters.Add call creates
                // and attaches a new parameter, and the variable is only reused to set that
                // parameter's Value.
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.BranchId;
                param = sqlcmd.Parameters.Add("@suffix", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Suffix;
                param = sqlcmd.Parameters.Add("@prefix", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Prefix;
                // StartIndex is the only value sent as Int; all the other values go as VarChar.
                param = sqlcmd.Parameters.Add("@startIndex", SqlDbType.Int);
                param.Value = suffixprefixinfo.StartIndex;
                param = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.VoucherType;
                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Extra2;
                param = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.YearId;
                // The row count from ExecuteNonQuery is ignored.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after both success and a caught error, so the connection is left closed
                // either way.
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Sends the same fields as SuffixPrefixAdd, plus SuffixPrefixId so the procedure can tell
        /// which record to change.
        /// </summary>
        public void SuffixPrefixEdit(SuffixPrefixInfo suffixprefixinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.SuffixPrefixId;
                param = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.BranchId;
                param = sqlcmd.Parameters.Add("@suffix", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Suffix;
                param = sqlcmd.Parameters.Add("@prefix", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Prefix;
                param = sqlcmd.Parameters.Add("@startIndex", SqlDbType.Int);
                param.Value = suffixprefixinfo.StartIndex;
                param = sqlcmd.Parameters.Add("@voucherType", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.VoucherType;
                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.Extra2;
                param = sqlcmd.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = suffixprefixinfo.YearId;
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
        /// Takes no parameters, so the result is not limited to the current branch or year. If an
        /// error occurs, the DataTable created here is returned empty.
        /// </summary>
        public DataTable SuffixPrefixViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SuffixPrefixViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sda.Fill(dt);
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
        /// Limits results to PublicVariables._branchId and _yearId, plus the voucher type given by
        /// the caller.
        /// </summary>
        public DataTable SuffixPrefixViewAllByVoucherType(string voucherType)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SuffixPrefixViewAllByVoucherType", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = sda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                param = sda.SelectCommand.Parameters.Add("@voucherType", SqlDbType.VarChar);
                param.Value = voucherType;
                sda.Fill(dt);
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
        /// Same branch and year scoping as SuffixPrefixViewAllByVoucherType, but without the
        /// voucher-type filter.
        /// </summary>
        public DataTable SuffixPrefixViewAllByBranch()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("SuffixPrefixViewAllByBranch", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = sda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                sda.Fill(dt);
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
        /// If no row matches, the returned object keeps its default values. If several rows come
        /// back, each one overwrites the last, so the final row wins.
        /// </summary>
        public SuffixPrefixInfo SuffixPrefixView(string suffixPrefixId)
        {
            SuffixPrefixInfo suffixprefixinfo = new SuffixPrefixInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                param.Value = suffixPrefixId;
                SqlDataReader dr;
                dr = sqlcmd.ExecuteReader();
                while (dr.Read())
                {
                    // Columns are read by position, so the procedure's result set must keep this
                    // order, 0 to 9.
                    suffixprefixinfo.SuffixPrefixId = dr[0].ToString();
                    suffixprefixinfo.BranchId = dr[1].ToString();
                    suffixprefixinfo.Suffix = dr[2].ToString();
                    suffixprefixinfo.Prefix = dr[3].ToString();
                    // A NULL column becomes DBNull, whose ToString() is empty, so int.Parse throws
                    // here. The catch then reports it, and the object comes back filled only up to
                    // BranchId, Suffix and Prefix.
                    suffixprefixinfo.StartIndex = int.Parse(dr[4].ToString());
                    suffixprefixinfo.VoucherType = dr[5].ToString();
                    // Parses the column's text form using the current culture, so the date comes
                    // back through string formatting rather than as a typed value.
                    suffixprefixinfo.ExtraDate = DateTime.Parse(dr[6].ToString());
                    suffixprefixinfo.Extra1 = dr[7].ToString();
                    suffixprefixinfo.Extra2 = dr[8].ToString();
                    suffixprefixinfo.YearId = dr[9].ToString();
                }
                // This line is skipped if reading throws. In that case the Close in finally shuts
                // the connection, which also closes the open reader.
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
            return suffixprefixinfo;
        }
        /// <summary>
        /// Deletes a single record by id. Like the other commands, a failure is only shown and
        /// never reported to the caller.
        /// </summary>
        public void SuffixPrefixDelete(string SuffixPrefixId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                param.Value = SuffixPrefixId;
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
        /// Takes the first column of the first row and converts it through its string form, so a
        /// result of 12 gives "12" and then 12.
        /// </summary>
        public int SuffixPrefixGetMax()
        {
            int indexNumber = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // If the procedure returns no rows, ExecuteScalar yields null and ToString throws.
                // If it returns NULL, the empty string fails int.Parse. In both cases the error is
                // shown and 0 is returned.
                indexNumber = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return indexNumber;
        }
        /// <summary>
        /// Returns false both for "not referenced" and for any failure, so a false result alone
        /// does not show that the check ran.
        /// </summary>
        public bool SuffixPrefixCheckReference(string sufixprefixId)
        {
            bool check = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("SuffixPrefixCheckReference", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@suffixPrefixId", SqlDbType.VarChar);
                param.Value = sufixprefixId;
                // bool.Parse accepts only "True" or "False", in any letter case. A SQL bit comes
                // back as a bool whose text is "True" or "False", so it parses. An integer 1 gives
                // "1", which throws, and the method then returns false after showing the error.
                check = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return check;
        }
    }
}
