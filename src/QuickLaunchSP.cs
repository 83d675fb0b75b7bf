/*
 * Wraps the stored procedures that add, switch on or off, list, read, delete and number quick
 * launch rows, all through the sqlcon connection inherited from DBConnection. Each method opens
 * that connection only when its state is Closed and closes it in finally. After any call the
 * connection is therefore closed, even if the caller had opened it first. No error ever reaches
 * the caller: the message goes to DravitroMessage.Show and the method returns what it had built,
 * such as an empty table, a default QuickLaunchInfo or 0. Where a branch is sent, it comes from
 * PublicVariables._branchId, which must be set before QuickLaunchEdit or QuickLaunchViewAll runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ValtaTra
{
    /// <summary>
    /// All methods share the one inherited sqlcon object, and each closes it when done, so calls on
    /// one instance have to run one after another.
    /// </summary>
    class QuickLaunchSP : DBConnection
    {

        // methode for add QuickLaunch Row 
        public void QuickLaunchAdd(QuickLaunchInfo quicklaunchinfo)
        {
            try
            {
                // Only the Closed state leads to Open. A connection that is already open is reused
                // as it is, and the finally block below still closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("QuickLaunchAdd", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                // With CommandType.StoredProcedure the parameters are bound by name. Each name
                // must match one in QuickLaunchAdd, but the order of these Add calls does not
                // matter.
                para = sqlcmd1.Parameters.Add("@quickLaunchId", SqlDbType.VarChar);
                para.Value = quicklaunchinfo.QuickLaunchId;

                para = sqlcmd1.Parameters.Add("@active", SqlDbType.Bit);
                para.Value = quicklaunchinfo.Active;

                para = sqlcmd1.Parameters.Add("@extraDate", SqlDbType.DateTime);
                para.Value = quicklaunchinfo.ExtraDate;

                para = sqlcmd1.Parameters.Add("@extra1", SqlDbType.VarChar);
                para.Value = quicklaunchinfo.Extra1;

                para = sqlcmd1.Parameters.Add("@extra2", SqlDbType.VarChar);
                para.Value = quicklaunchinfo.Extra2;


                // A failure here is shown and swallowed, so a normal return does not prove that
                // the row was added.
                sqlcmd1.ExecuteNonQuery();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }

        // methode for editing QuickLaunch row

        public void QuickLaunchEdit(bool isActive)
        {
            // No row id is sent. The only key passed with the active flag is
            // PublicVariables._branchId, so every row the QuickLaunchEdit procedure matches by
            // branch gets the same flag.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("QuickLaunchEdit", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@active", SqlDbType.Bit);
                para.Value = isActive;

                para = sqlcmd1.Parameters.Add("@branchId", SqlDbType.VarChar);
                para.Value = PublicVariables._branchId;

                sqlcmd1.ExecuteNonQuery();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
        }

        // methode for get All QuickLaunch

        public DataTable QuickLaunchViewAll()
        {
            //Declarations
            DataTable dtblQuickLaunch = new DataTable();
            // The table exists before the try. After an error the caller gets an empty DataTable
            // with no columns, never null.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Runs the same QuickLaunchView procedure as QuickLaunchView(string), but binds
                // @branchId instead of @quickLaunchId.
                SqlDataAdapter sqldata = new SqlDataAdapter("QuickLaunchView", sqlcon);

                sqldata.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter para;
                para = sqldata.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                para.Value = PublicVariables._branchId;
                // Fill leaves an already open connection open, so the finally block is what closes
                // it.
                sqldata.Fill(dtblQuickLaunch);

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return dtblQuickLaunch;

        }

        // methode for get a single QuickLaunch

        public QuickLaunchInfo QuickLaunchView(string quickLaunchId)
        {
            //Declarations
            QuickLaunchInfo quicklaunchinfo = new QuickLaunchInfo();

            // If no row comes back, the fresh QuickLaunchInfo is returned unchanged. If several
            // rows come back, the loop overwrites the fields each time and the last row wins.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("QuickLaunchView", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@quickLaunchId", SqlDbType.VarChar);
                para.Value = quickLaunchId;

                SqlDataReader sqlread = sqlcmd1.ExecuteReader();

                while (sqlread.Read())
                {

                    quicklaunchinfo.QuickLaunchId = sqlread[0].ToString();
                    // bool.Parse takes only the text "True" or "False", which is what a bit value
                    // gives through ToString. A NULL gives "" and throws, leaving QuickLaunchId
                    // set and the later fields as constructed.
                    quicklaunchinfo.Active = bool.Parse(sqlread[1].ToString());
                    // ToString and DateTime.Parse both use the current culture, so a date survives
                    // the round trip. A NULL date gives "" and throws a FormatException, which the
                    // general catch shows.
                    quicklaunchinfo.ExtraDate = DateTime.Parse(sqlread[2].ToString());
                    quicklaunchinfo.Extra1 = sqlread[3].ToString();
                    quicklaunchinfo.Extra2 = sqlread[4].ToString();
                    
                }
                sqlread.Close();

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return quicklaunchinfo;

        }

        // methode for delete QuickLaunch Row 

        public void QuickLaunchDelete(string QuickLaunchId)
        {

            // Any failure is shown and swallowed, so a delete that the database refuses still
            // returns normally to the caller.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd1 = new SqlCommand("QuickLaunchDelete", sqlcon);
                sqlcmd1.CommandType = CommandType.StoredProcedure;

                SqlParameter para;

                para = sqlcmd1.Parameters.Add("@quickLaunchId", SqlDbType.VarChar);
                para.Value = QuickLaunchId;


                sqlcmd1.ExecuteNonQuery();
            }

            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {

                sqlcon.Close();
            }


        }

        // methode for get Last row

        public int QuickLaunchGetMax()
        {
            // Returned as 0 when the scalar is null, DBNull (text "") or not an integer, since
            // each of these throws before the assignment. For example, a scalar of 17 becomes "17"
            // and then 17.
            int count = 0;

            try
            {

                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("QuickLaunchMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                count = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (SqlException sqle)
            {
                string strErrorMessage = sqle.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            catch (Exception ex)
            {
                string strErrorMessage = ex.Message;
                DravitroMessage.Show(strErrorMessage, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            return count;
        }

    }
}
