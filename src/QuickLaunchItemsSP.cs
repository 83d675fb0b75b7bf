/*
 * Maps QuickLaunchItemsInfo objects to and from the QuickLaunchItems stored procedures, so callers
 * can add, update, read, list, delete and number quick launch items without writing SQL. Every
 * method takes the same path: it opens the inherited sqlcon if it is closed, builds a
 * stored-procedure command or adapter, binds parameters by name, runs it and closes sqlcon in
 * finally. Each method catches every Exception and shows its message in a DravitroMessage box. It
 * then returns an empty table, a default info object, 0 or nothing, so no error reaches the
 * caller. Calls on one instance have to run one at a time, because each one closes the connection
 * the others use.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;




namespace ValtaTra
{
    /// <summary>
    /// Declares no fields of its own; all state lives in the sqlcon it inherits from DBConnection.
    /// </summary>
    class QuickLaunchItemsSP : DBConnection
    {
        #region QuickLaunchItemsAdd
        /// <summary>
        /// QuickLaunchitemsInfoAdd
        /// </summary>
        /// <param name="quicklaunchitemsinfo"> quicklaunchitemsinfo </param>
        public void QuickLaunchItemsAdd(QuickLaunchItemsInfo quicklaunchitemsinfo)
        {
            // Inserts one item from all seven fields of the info object, LaunchItemsId included,
            // so the id is chosen by the caller and not by this method.
            try
            {
                // Only a Closed connection is opened; a connection the caller already opened is
                // reused, and the finally below still closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdQuickLaunchitemsinfoAdd = new SqlCommand("QuickLaunchItemsAdd", sqlcon);
                cmdQuickLaunchitemsinfoAdd.CommandType = CommandType.StoredProcedure;
                // The variable is reassigned by each Parameters.Add, which returns the parameter
                // it just added, so every Value set below goes to that new parameter.
                SqlParameter parameter = new SqlParameter();

                // With CommandType.StoredProcedure, SqlClient binds parameters by name, so their
                // order here need not follow the procedure's declaration.
                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@launchItemsId", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.LaunchItemsId;

                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@itemName", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.ItemName;

                // The image goes as raw bytes in an Image-typed parameter, the same binding
                // QuickLaunchItemsImageEdit uses to replace it on its own.
                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@image", SqlDbType.Image);
                parameter.Value = quicklaunchitemsinfo.Image;

                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@status", SqlDbType.Bit);
                parameter.Value = quicklaunchitemsinfo.Status;

                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@extraDate", SqlDbType.DateTime);
                parameter.Value = quicklaunchitemsinfo.ExtraDate;

                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.Extra1;

                parameter = cmdQuickLaunchitemsinfoAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.Extra2;

                cmdQuickLaunchitemsinfoAdd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                // The failure is shown and then swallowed, so the caller gets no signal that the
                // insert did not happen and carries on.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs after success and after the message box alike, so sqlcon is left Closed for
                // whichever method runs next.
                sqlcon.Close();
            }
        }
        #endregion

        #region QuickLaunchItemsEdit

        /// <summary>
        /// QuickLaunchitemsInfoEdit
        /// </summary>
        /// <param name="quicklaunchitemsinfo"> quicklaunchitemsinfo </param>
        public void QuickLaunchItemsEdit(QuickLaunchItemsInfo quicklaunchitemsinfo)
        {
            // Updates only the status and Extra2 of the item with this id. The name, image, date
            // and Extra1 are not sent, and the branch comes from PublicVariables._branchId rather
            // than from the info object.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdQuickLaunchitemsinfoEdit = new SqlCommand("QuickLaunchItemsEdit", sqlcon);
                cmdQuickLaunchitemsinfoEdit.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();
                parameter = cmdQuickLaunchitemsinfoEdit.Parameters.Add("@launchItemsId", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.LaunchItemsId;

                parameter = cmdQuickLaunchitemsinfoEdit.Parameters.Add("@status", SqlDbType.Bit);
                parameter.Value = quicklaunchitemsinfo.Status;

                parameter = cmdQuickLaunchitemsinfoEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                parameter.Value = PublicVariables._branchId;

                parameter = cmdQuickLaunchitemsinfoEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.Extra2;

                // The affected-row count is discarded, so an id or branch that matches no row
                // completes silently.
                cmdQuickLaunchitemsinfoEdit.ExecuteNonQuery();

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
        #endregion

        #region QuickLaunchItemsImageEdit

        /// <summary>
        /// QuickLaunchitemsInfoImageEdit
        /// </summary>
        /// <param name="quicklaunchitemsinfo"> quicklaunchitemsinfo </param>
        public void QuickLaunchItemsImageEdit(QuickLaunchItemsInfo quicklaunchitemsinfo)
        {
            // Replaces only the image of one item, keyed by LaunchItemsId, and leaves the status
            // and Extra2 that QuickLaunchItemsEdit handles alone.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdQuickLaunchitemsinfoImageEdit = new SqlCommand("QuickLaunchItemsImageEdit", sqlcon);
                cmdQuickLaunchitemsinfoImageEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();

                parameter = cmdQuickLaunchitemsinfoImageEdit.Parameters.Add("@launchItemsId", SqlDbType.VarChar);
                parameter.Value = quicklaunchitemsinfo.LaunchItemsId;

                parameter = cmdQuickLaunchitemsinfoImageEdit.Parameters.Add("@image", SqlDbType.Image);
                parameter.Value = quicklaunchitemsinfo.Image;

                cmdQuickLaunchitemsinfoImageEdit.ExecuteNonQuery();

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
        #endregion


        #region QuickLaunchItemsViewAll
        /// <summary>
        /// QuickLaunchitemsInfoViewAll 
        /// </summary>
        public DataTable QuickLaunchItemsViewAll()
        {
            // Created before the try so that the catch can return it too; after a failure the
            // caller gets the table as Fill left it, which is empty if the query never ran.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter cmdQuickLaunchitemsinfoViewAll = new SqlDataAdapter("QuickLaunchItemsViewAll", sqlcon);
                cmdQuickLaunchitemsinfoViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;
       
                // Fill finds sqlcon already open and so leaves it open; closing is left to the
                // finally.
                cmdQuickLaunchitemsinfoViewAll.Fill(dtbl);

                // The return value is fixed before finally closes sqlcon, and the DataTable holds
                // its rows apart from the connection, so closing does not empty it.
                return dtbl;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return dtbl;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        #endregion

        #region QuickLaunchItemsSelectedViewAll
        /// <summary>
        /// QuickLaunchitemsInfoSelectedViewAll 
        /// </summary>
        public DataTable QuickLaunchItemsSelectedViewAll(bool isSelected)
        {
            // Lists the items of the current branch whose selected flag equals isSelected; for
            // example, isSelected = true is sent as @selected = 1.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter cmdQuickLaunchitemsinfoViewAll = new SqlDataAdapter("QuickLaunchItemsSelectedViewAll", sqlcon);
                cmdQuickLaunchitemsinfoViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();
                parameter = cmdQuickLaunchitemsinfoViewAll.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                parameter.Value = PublicVariables._branchId;
                parameter = cmdQuickLaunchitemsinfoViewAll.SelectCommand.Parameters.Add("@selected", SqlDbType.Bit);
                parameter.Value = isSelected;
                cmdQuickLaunchitemsinfoViewAll.Fill(dtbl);

                return dtbl;
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                return dtbl;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        #endregion

        #region QuickLaunchItemsView

        /// <summary>
        /// QuickLaunchitemsInfoView
        /// </summary>
        /// <param name="launchItemsId"> launchitemsId </param>
        public QuickLaunchItemsInfo QuickLaunchItemsView(string launchItemsId)
        {
            // Starts as a default object and is returned unchanged, with no message, when no row
            // matches the id, so the caller must check its fields to tell a missing item from a
            // found one.
            QuickLaunchItemsInfo quicklaunchitemsinfo = new QuickLaunchItemsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdQuickLaunchitemsinfoView = new SqlCommand("QuickLaunchItemsView", sqlcon);
                cmdQuickLaunchitemsinfoView.CommandType = CommandType.StoredProcedure;

                SqlParameter parameter = new SqlParameter();

                parameter = cmdQuickLaunchitemsinfoView.Parameters.Add("@launchItemsId", SqlDbType.VarChar);
                parameter.Value = launchItemsId;

                SqlDataReader reader = cmdQuickLaunchitemsinfoView.ExecuteReader();
                // Each row read overwrites every field, so if more than one row came back the last
                // one would win.
                while (reader.Read())
                {
                    quicklaunchitemsinfo.LaunchItemsId = reader[0].ToString();
                    quicklaunchitemsinfo.ItemName = reader[1].ToString();
                    // A NULL image arrives as DBNull and this cast throws; the catch shows the
                    // error and the caller gets an object with only the id and name filled.
                    Byte[] img = (Byte[])(reader[2]);
                    quicklaunchitemsinfo.Image = img;
                    // A bit column reads as a bool whose text is True or False, which bool.Parse
                    // turns back into the same value.
                    quicklaunchitemsinfo.Status = bool.Parse(reader[3].ToString());
                    // The date goes through text in the current culture; a NULL date gives an
                    // empty string, Parse throws, and Extra1 and Extra2 stay unset.
                    quicklaunchitemsinfo.ExtraDate = DateTime.Parse(reader[4].ToString());
                    quicklaunchitemsinfo.Extra1 = reader[5].ToString();
                    quicklaunchitemsinfo.Extra2 = reader[6].ToString();
                }

                // Reached only when every row was read without error; on an exception the finally
                // still closes the connection.
                reader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return quicklaunchitemsinfo;

        }
        #endregion

        #region QuickLaunchItemsDelete

        /// <summary>
        /// QuickLaunchitemsInfoDelete
        /// </summary>
        /// <param name="LaunchItemsId"> LaunchitemsId </param>
        public void QuickLaunchItemsDelete(string LaunchItemsId)
        {
            // Deletes by id alone, with no branch filter, and the unchecked row count means an id
            // that matches nothing passes silently.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmdQuickLaunchitemsinfoDelete = new SqlCommand("QuickLaunchItemsDelete", sqlcon);
                cmdQuickLaunchitemsinfoDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter parameter = new SqlParameter();

                parameter = cmdQuickLaunchitemsinfoDelete.Parameters.Add("@launchItemsId", SqlDbType.VarChar);
                parameter.Value = LaunchItemsId;

                cmdQuickLaunchitemsinfoDelete.ExecuteNonQuery();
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
        #endregion

        #region QuickLaunchItemsGetMax

        /// <summary>
        /// QuickLaunchitemsInfoGetMax
        /// </summary>
        public int QuickLaunchItemsGetMax()
        {
            // Stays 0 whenever anything below fails, so a caller cannot tell an error from a real
            // result of 0.
            int intMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdQuickLaunchitemsinfoGetMax = new SqlCommand("QuickLaunchItemsMax", sqlcon);
                cmdQuickLaunchitemsinfoGetMax.CommandType = CommandType.StoredProcedure;
                // The scalar goes through text before int.Parse, so a result of 7 becomes "7" and
                // then 7. A NULL result becomes an empty string that fails to parse, and an empty
                // result set gives null, whose ToString throws; both cases end in the catch.
                intMax = int.Parse(cmdQuickLaunchitemsinfoGetMax.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {

                sqlcon.Close();
            }
            return intMax;
        }
        #endregion
    }
}
