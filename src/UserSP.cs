/*
 * Wraps the user stored procedures. Each method opens the inherited sqlcon when it is closed,
 * binds named VarChar parameters, runs one procedure and closes the connection in finally. Scalar
 * results are null-checked: UserAdd and UserCheckLogin map a null scalar to "", and
 * UserCheckExistanceOfName treats any non-null scalar as a match. Unlike the unit calls, none of
 * these methods passes a branch id.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Login users (tbl_User). Each method opens the shared connection if it is closed, closes it
    /// in finally and shows errors in a message box.
    /// </summary>
    class UserSP : DBConnection
    {
        /// <summary>
        /// Returns the first column of the first row that UserAdd selects, as text. Any exception
        /// also yields "".
        /// </summary>
        public string UserAdd(UserInfo userinfo)
        {
            string userId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userName", SqlDbType.VarChar);
                sqlparam.Value = userinfo.UserName;
                sqlparam = sqlcmd.Parameters.Add("@password", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Password;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Extra2;
                object scalar = sqlcmd.ExecuteScalar();
                // No row gives null and so "". A DBNull value gives "" too, because
                // DBNull.ToString() is empty.
                userId = scalar == null ? "" : scalar.ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return userId;
        }

        public void UserEdit(UserInfo userinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = userinfo.UserId;
                sqlparam = sqlcmd.Parameters.Add("@userName", SqlDbType.VarChar);
                sqlparam.Value = userinfo.UserName;
                sqlparam = sqlcmd.Parameters.Add("@password", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Password;
                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Extra1;
                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = userinfo.Extra2;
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
        /// Runs UserDelete for the id. The method returns nothing, so a failure shows only as the
        /// message box.
        /// </summary>
        public void UserDelete(string userId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = userId;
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
        /// Runs UserViewAll with no parameters and fills one table through an adapter wrapped
        /// around the command. On failure the table stays empty.
        /// </summary>
        public DataTable UserViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserViewAll", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                SqlDataAdapter sqlda = new SqlDataAdapter(sqlcmd);
                sqlda.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtbl;
        }

        /// <summary>
        /// Reads columns by position: id, name, password, extra1, extra2. Each row overwrites the
        /// object, so the last row wins. With no row the new UserInfo comes back unfilled, and a
        /// failing read can leave it partly filled.
        /// </summary>
        public UserInfo UserView(string userId)
        {
            UserInfo userinfo = new UserInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = userId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                while (sqldr.Read())
                {
                    userinfo.UserId = sqldr[0].ToString();
                    userinfo.UserName = sqldr[1].ToString();
                    userinfo.Password = sqldr[2].ToString();
                    userinfo.Extra1 = sqldr[3].ToString();
                    userinfo.Extra2 = sqldr[4].ToString();
                }
                sqldr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return userinfo;
        }

        /// <summary>
        /// Returns the first column the procedure selects for this name and password, or "" when it
        /// selects no row or throws. An empty result is how a failed login shows here.
        /// </summary>
        public string UserCheckLogin(string userName, string password)
        {
            string userId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserCheckLogin", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userName", SqlDbType.VarChar);
                sqlparam.Value = userName;
                sqlparam = sqlcmd.Parameters.Add("@password", SqlDbType.VarChar);
                sqlparam.Value = password;
                object scalar = sqlcmd.ExecuteScalar();
                userId = scalar == null ? "" : scalar.ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return userId;
        }

        /// <summary>
        /// Passes both the name and the id and decides only on whether the procedure returns a
        /// scalar. Any exception gives false.
        /// </summary>
        public bool UserCheckExistanceOfName(string userName, string userId)
        {
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("UserCheckExistanceOfName", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@userName", SqlDbType.VarChar);
                sqlparam.Value = userName;
                sqlparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlparam.Value = userId;
                // No row gives null and so false. A row whose first column is NULL comes back as
                // DBNull.Value, which is not null, so it counts as existing.
                isExist = sqlcmd.ExecuteScalar() != null;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }
    }
}
