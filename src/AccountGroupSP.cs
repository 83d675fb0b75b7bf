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
        public DataTable AccountGroupViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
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
    }
}
