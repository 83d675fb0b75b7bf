/*
 * Runs the privilege stored procedures, one procedure per method, over the inherited sqlcon
 * connection. Each method opens the connection only when it is closed, binds PrivilegeInfo fields
 * or plain arguments as typed parameters, and closes the connection in finally. Results take four
 * forms: Add returns the procedure's scalar as a string, View copies one row into a PrivilegeInfo,
 * GetMax parses a scalar to int, and the list methods return DataTables. No method rethrows: each
 * exception is shown with DravitroMessage, and the method returns whatever its result variable
 * holds at that point.
 */
using System;
using System.Data.SqlClient;
using System.Data;
namespace ValtaTra
{
    class PrivilegeSP : DBConnection
    {
        public string PrivilegeAdd(PrivilegeInfo privilegeinfo)
        {
            // Starts as "" so that a failed insert returns an empty string rather than null, and
            // callers can only detect failure by checking for "".
            string privilegeId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objParam = new SqlParameter();
                // Add sends no @extraDate while PrivilegeEdit does, so on insert that column is
                // left to the procedure.
                objParam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.BranchId;
                objParam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.UserId;
                objParam = sqlcmd.Parameters.Add("@formName", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.FormName;
                objParam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.Extra1;
                objParam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.Extra2;
                // The first column of the first row becomes the returned id, so 42 becomes "42".
                // If nothing is selected, ExecuteScalar returns null, ToString throws, and "" is
                // returned.
                privilegeId = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return privilegeId;
        }
        /// <summary>
        /// Errors are shown but not rethrown, so a failing update does not stop the caller.
        /// </summary>
        public void PrivilegeEdit(PrivilegeInfo privilegeinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objParam = new SqlParameter();
                // The privilege id picks the row to update; the remaining parameters supply its
                // new values.
                objParam = sqlcmd.Parameters.Add("@privilegeId", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.PrivilegeId;
                objParam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.BranchId;
                objParam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.UserId;
                objParam = sqlcmd.Parameters.Add("@formName", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.FormName;
                objParam = sqlcmd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                objParam.Value = privilegeinfo.ExtraDate;
                objParam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.Extra1;
                objParam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                objParam.Value = privilegeinfo.Extra2;
                // The affected-row count is discarded, so an unknown id is silent.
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
        public DataTable PrivilegeViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // No parameters are sent, so rows are not narrowed by user or branch on this side.
                SqlDataAdapter sqldap = new SqlDataAdapter("PrivilegeViewAll", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldap.Fill(dt);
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
        public PrivilegeInfo PrivilegeView(string privilegeId)
        {
            // With no matching row the loop never runs, and this fresh object is returned with its
            // defaults.
            PrivilegeInfo privilegeinfo = new PrivilegeInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objParam = new SqlParameter();
                objParam = sqlcmd.Parameters.Add("@privilegeId", SqlDbType.VarChar);
                objParam.Value = privilegeId;
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                // If several rows come back, the last one overwrites the earlier ones.
                while (sqldr.Read())
                {
                    privilegeinfo.PrivilegeId = sqldr[0].ToString();
                    privilegeinfo.BranchId = sqldr[1].ToString();
                    privilegeinfo.UserId = sqldr[2].ToString();
                    privilegeinfo.FormName = sqldr[3].ToString();
                    // A NULL ExtraDate prints as "" and makes DateTime.Parse throw, so the catch
                    // runs with columns 0 to 3 copied and Extra1 and Extra2 unset.
                    privilegeinfo.ExtraDate = DateTime.Parse(sqldr[4].ToString());
                    privilegeinfo.Extra1 = sqldr[5].ToString();
                    privilegeinfo.Extra2 = sqldr[6].ToString();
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
            return privilegeinfo;
        }
        /// <summary>
        /// Rows are removed by the user and branch pair, not by privilege id, so every privilege
        /// row that matches both values is targeted.
        /// </summary>
        public void PrivilegeDelete(string userId,string branchId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter objParam = new SqlParameter();
                objParam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                objParam.Value = userId;
                objParam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                objParam.Value = branchId;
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
        public int PrivilegeGetMax()
        {
            int privilege = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PrivilegeMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // The scalar 17 parses to 17; a null or NULL result throws in ToString or
                // int.Parse, and 0 is returned, the same as a real 0.
                privilege= int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return privilege;
        }
        /// <summary>
        /// This filters on the same user and branch pair that PrivilegeDelete uses, so its result
        /// shows which rows that delete would target.
        /// </summary>
        public DataTable PrivilegeViewAllByUserID(string userId,string branchid)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldap = new SqlDataAdapter("PrivilegeViewAllByUserID", sqlcon);
                sqldap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter objParam = new SqlParameter();
                objParam = sqldap.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                objParam.Value = userId;
                objParam = sqldap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                objParam.Value = branchid;
                sqldap.Fill(dt);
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
    }
}
