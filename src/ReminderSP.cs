/*
 * Wraps the reminder stored procedures for adding, editing, deleting, reading and searching
 * reminders, using the same open-if-closed, run, close-in-finally cycle on the inherited sqlcon
 * connection. Every method here catches all exceptions, shows the message and carries on: the void
 * methods return normally, the two table methods return the table as far as it was filled,
 * ReminderView returns a partly or wholly default object, and ReminderGetMax returns 0. Callers
 * therefore cannot learn from these methods whether a save, edit or delete reached the database.
 * Add and Edit take the branch from the ReminderInfo object, while the condition search uses
 * PublicVariables._branchId.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Holds no fields of its own. All calls share the sqlcon connection inherited from
    /// DBConnection, which each method closes in finally before returning.
    /// </summary>
    class ReminderSP : DBConnection
    {
        /// <summary>
        /// This function performs Add operation.
        /// </summary>
        /// <param name="ReminderInfo">ReminderInfo is the object that contains the data.</param>
        public void ReminderAdd(ReminderInfo reminderinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Add and Edit send the same fields, except that Edit also sends reminderId to
                // pick the row. Both use ExecuteNonQuery and return nothing.
                SqlCommand sqlcmdadd = new SqlCommand("ReminderAdd", sqlcon);
                sqlcmdadd.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmdadd.Parameters.Add("@formDate", SqlDbType.DateTime);
                prmparam.Value = reminderinfo.FormDate;
                prmparam = sqlcmdadd.Parameters.Add("@toDate", SqlDbType.DateTime);
                prmparam.Value = reminderinfo.ToDate;
                prmparam = sqlcmdadd.Parameters.Add("@remindAbout", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.RemindAbout;
                // Unlike RejectionOutMasterSP, which sends PublicVariables._branchId, this uses
                // the branch stored on the ReminderInfo object, so the caller must fill BranchId
                // before saving.
                prmparam = sqlcmdadd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.BranchId;
                prmparam = sqlcmdadd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.Extra1;
                prmparam = sqlcmdadd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.Extra2;
                // ExecuteNonQuery runs the insert; neither a new id nor a row count is passed back
                // to the caller.
                sqlcmdadd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so ReminderAdd returns normally after a failed
                // insert, exactly as after a successful one.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs Edit operation.
        /// </summary>
        /// <param name="ReminderInfo">ReminderInfo is the object that contains the data.</param>
        public void ReminderEdit(ReminderInfo reminderinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdadd = new SqlCommand("ReminderEdit", sqlcon);
                sqlcmdadd.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                // reminderId identifies the row the procedure updates; the other parameters are
                // the same as in ReminderAdd.
                prmparam = sqlcmdadd.Parameters.Add("@reminderId", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.ReminderId;
                prmparam = sqlcmdadd.Parameters.Add("@formDate", SqlDbType.DateTime);
                prmparam.Value = reminderinfo.FormDate;
                prmparam = sqlcmdadd.Parameters.Add("@toDate", SqlDbType.DateTime);
                prmparam.Value = reminderinfo.ToDate;
                prmparam = sqlcmdadd.Parameters.Add("@remindAbout", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.RemindAbout;
                prmparam = sqlcmdadd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.BranchId;
                prmparam = sqlcmdadd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.Extra1;
                prmparam = sqlcmdadd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmparam.Value = reminderinfo.Extra2;
                sqlcmdadd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Swallowed as in ReminderAdd: after a failed update the caller sees a normal
                // return.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs ViewAll operation.
        /// </summary>
        public DataTable ReminderViewAll()
        {
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("ReminderViewAll", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // No filter is sent. For a list filtered by text, branch or date, use
                // ReminderViewAllByCondition.
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// This function performs View operation.
        /// </summary>
        /// <param name="ReminderId">This is the id value.</param>
        public ReminderInfo ReminderView(string reminderId)
        {
            // If no row matches, the loop never runs and this default ReminderInfo is returned
            // unchanged.
            ReminderInfo result = new ReminderInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdview = new SqlCommand("ReminderView", sqlcon);
                sqlcmdview.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmdview.Parameters.Add("@reminderId", SqlDbType.VarChar);
                prmparam.Value = reminderId;
                SqlDataReader sqldreader = sqlcmdview.ExecuteReader();
                while (sqldreader.Read())
                {
                    // Columns are read by position, 0 to 7, so the procedure must return them in
                    // exactly this order. If it returns several rows, the last one wins.
                    result.ReminderId = sqldreader[0].ToString();
                    // A NULL date turns into an empty string, which DateTime.Parse rejects. The
                    // catch then returns the object with only the fields set before that column.
                    result.FormDate = DateTime.Parse(sqldreader[1].ToString());
                    result.ToDate = DateTime.Parse(sqldreader[2].ToString());
                    result.RemindAbout = sqldreader[3].ToString();
                    result.BranchId = sqldreader[4].ToString();
                    // ExtraDate is parsed the same way, so a NULL here leaves Extra1 and Extra2
                    // unset.
                    result.ExtraDate = DateTime.Parse(sqldreader[5].ToString());
                    result.Extra1 = sqldreader[6].ToString();
                    result.Extra2 = sqldreader[7].ToString();
                }
                sqldreader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// This function performs Delete operation.
        /// </summary>
        public void ReminderDelete(string ReminderId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmddelete = new SqlCommand("ReminderDelete", sqlcon);
                sqlcmddelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmddelete.Parameters.Add("@reminderId", SqlDbType.VarChar);
                prmparam.Value = ReminderId;
                sqlcmddelete.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // After a failure the message is shown and the method returns normally, so the
                // caller cannot tell a removed reminder from one that is still there.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs GetMax operation.
        /// </summary>
        public int ReminderGetMax()
        {
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdmax = new SqlCommand("ReminderMax", sqlcon);
                sqlcmdmax.CommandType = CommandType.StoredProcedure;
                // A missing or NULL scalar makes ToString or int.Parse throw, and the method then
                // returns 0, the same value as a real maximum of 0.
                max = int.Parse(sqlcmdmax.ExecuteScalar().ToString());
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
        /// This function performs ViewAllByCondition operation.
        /// </summary>
        /// <param name="strStartText">strStartText is the string value.</param>
        /// <param name="isByDate">isByDate tells whether to filter by date.</param>
        /// <param name="date">date is date value.</param>
        public DataTable ReminderViewAllByCondition(string strStartText, bool isByDate, DateTime date)
        {
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Combines a text filter, the current branch and an optional date. The date is
                // always sent alongside the isByDate flag, so whether the date is used depends on
                // how the procedure reads the flag.
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("ReminderViewAllByCondition", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@startText", SqlDbType.VarChar);
                prmparam.Value = strStartText;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from PublicVariables here, not from an argument, so the search
                // runs for the branch currently set in the application.
                prmparam.Value = PublicVariables._branchId;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                prmparam.Value = date;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@isByDate", SqlDbType.Bit);
                prmparam.Value = isByDate;
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
    }
}
