/*
 * Reads and writes account groups through named stored procedures, one procedure per method, on
 * the sqlcon connection inherited from DBConnection. Every method has the same shape: open the
 * connection only if it is Closed, bind parameters by name, run the procedure, then close the
 * connection in finally, so each call ends with the connection closed. Any exception raised inside
 * the try is caught and its message shown through DravitroMessage.Show. The method then returns
 * what it had built so far: an empty table, a partly filled info, "" or false. From the return
 * value alone, a caller cannot tell a failed call from an empty result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Account groups. Each method runs one stored procedure and shows any error.
    /// </summary>
    class AccountGroupSP : DBConnection
    {
        /// <summary>
        /// Returns the procedure's whole result as a new table. If opening or filling fails, the
        /// table is returned as it stood, with no columns at all when the failure came before Fill.
        /// </summary>
        public DataTable AccountGroupViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                // The connection is opened only when it is Closed, so a connection that is already
                // open is reused as is. The finally below closes it either way, so a caller that
                // had it open beforehand finds it closed afterwards.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("AccountGroupViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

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

        /// <summary>
        /// Looks up only the group name; every other property of the returned info keeps its
        /// default of null or false. If the procedure yields no row the name stays null. With
        /// several rows the loop overwrites the name each time, so the last row's name is returned.
        /// </summary>
        public AccountGroupInfo AccountGroupView(string strGroupId)
        {
            AccountGroupInfo accountgroupinfo = new AccountGroupInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmGroupId = new SqlParameter();
                prmGroupId = sqlcmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                prmGroupId.Value = strGroupId;

                // Column order: accountGroupName.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    // ToString turns a database NULL into "", not null. So a null name means no
                    // row was read, while "" means a row came back with a NULL name.
                    accountgroupinfo.AccountGroupName = sdr[0].ToString();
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
            return accountgroupinfo;
        }

        /// <summary>
        /// Lists the groups above a group, nearest first; column 0 is the group id.
        /// </summary>
        public DataTable AccountLedgerGetGroupUnder(string strGroupId)
        {
            // Works like AccountGroupViewAll, with one @groupId parameter added before Fill. An
            // error leaves the table empty.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("AccountLedgerGetGroupUnder", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmGroupId = new SqlParameter();
                // A null strGroupId sets Value to null, and ADO.NET does not send a parameter
                // whose Value is null. The procedure then uses its own default for @groupId or
                // fails; a failure is shown and an empty table is returned.
                prmGroupId = sqlda.SelectCommand.Parameters.Add("@groupId", SqlDbType.VarChar);
                prmGroupId.Value = strGroupId;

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

        /// <summary>
        /// Adds a group and returns its id ("" on failure).
        /// </summary>
        public string AccountGroupAdd(AccountGroupInfo accountgroupinfo)
        {
            // The caller sees "" for any failure. That includes a procedure that returns no row,
            // because ToString on the resulting null scalar throws inside the try.
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // Each Parameters.Add returns the parameter it just created, so reassigning prm
                // simply moves on to the next one. The names must match the procedure's parameter
                // names. Their order here does not matter, because stored procedure parameters are
                // bound by name.
                prm = sqlcmd.Parameters.Add("@accountGroupName", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.AccountGroupName;
                // A string property left null gives a parameter with a null Value, which is not
                // sent. The procedure's default, or a missing-parameter error, decides what
                // happens next.
                prm = sqlcmd.Parameters.Add("@groupUnder", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.GroupUnder;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Narration;
                prm = sqlcmd.Parameters.Add("@nature", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Nature;
                // AffectGrossProfit goes as Bit. IsDefault has no parameter here, so a new group's
                // default flag is left to the procedure.
                prm = sqlcmd.Parameters.Add("@affectGrossProfit", SqlDbType.Bit);
                prm.Value = accountgroupinfo.AffectGrossProfit;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Extra2;
                // ExecuteScalar takes the first column of the first row the procedure returns.
                // ToString turns a numeric value such as 12 into "12", and a NULL into "".
                strResult = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        /// <summary>
        /// Updates the group whose id is in accountgroupinfo.GroupId, with the same seven values
        /// that AccountGroupAdd sends. The ExecuteNonQuery row count is dropped, so an id that
        /// matches no row passes without any sign.
        /// </summary>
        public void AccountGroupEdit(AccountGroupInfo accountgroupinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                // An info whose GroupId was never set holds null, and null is not sent as a value.
                prm = sqlcmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.GroupId;
                prm = sqlcmd.Parameters.Add("@accountGroupName", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.AccountGroupName;
                prm = sqlcmd.Parameters.Add("@groupUnder", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.GroupUnder;
                prm = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Narration;
                prm = sqlcmd.Parameters.Add("@nature", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Nature;
                prm = sqlcmd.Parameters.Add("@affectGrossProfit", SqlDbType.Bit);
                prm.Value = accountgroupinfo.AffectGrossProfit;
                prm = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Extra1;
                prm = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = accountgroupinfo.Extra2;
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
        /// Read by position: id, name, under, narration, isDefault, nature, affectGrossProfit, extra1, extra2.
        /// </summary>
        public AccountGroupInfo AccountGroupViewForEdit(string strGroupId)
        {
            // If no row comes back, every string stays null and both flags stay false. If several
            // rows come back, the last row wins.
            AccountGroupInfo info = new AccountGroupInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupViewForEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strGroupId;
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    info.GroupId = sdr[0].ToString();
                    info.AccountGroupName = sdr[1].ToString();
                    info.GroupUnder = sdr[2].ToString();
                    info.Narration = sdr[3].ToString();
                    // bool.Parse accepts the "True"/"False" text that a bit value's ToString
                    // yields. A NULL yields "", which throws FormatException; the catch then
                    // returns the info with only columns 0 to 3 filled.
                    info.IsDefault = bool.Parse(sdr[4].ToString());
                    info.Nature = sdr[5].ToString();
                    info.AffectGrossProfit = bool.Parse(sdr[6].ToString());
                    info.Extra1 = sdr[7].ToString();
                    info.Extra2 = sdr[8].ToString();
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
            return info;
        }

        /// <summary>
        /// Returns nothing, so the caller learns of a database error only through the message
        /// shown. An id that matches no row runs without any sign.
        /// </summary>
        public void AccountGroupDelete(string strGroupId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strGroupId;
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
        /// True when another group has the name.
        /// </summary>
        public bool AccountGroupCheckExistanceOfName(string strName, string strGroupId)
        {
            // false is also the result after any error, so a failed check reads the same as "name
            // not taken".
            bool isResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AccountGroupCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sqlcmd.Parameters.Add("@accountGroupName", SqlDbType.VarChar);
                prm.Value = strName;
                prm = sqlcmd.Parameters.Add("@groupId", SqlDbType.VarChar);
                prm.Value = strGroupId;
                // The scalar must print as "True" or "False", as a bit value does. An int 1 or 0
                // prints as "1" or "0", which bool.Parse rejects, and the catch then leaves the
                // result false.
                isResult = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isResult;
        }
    }
}
