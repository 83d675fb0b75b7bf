/*
 * Reads and writes area rows through seven stored procedures, one per method, on the sqlcon
 * connection inherited from DBConnection. Each method opens sqlcon only if it is closed, builds a
 * command or adapter, and fills its parameters from an AreaInfo, a string id or the static
 * PublicVariables._branchId. Each method closes sqlcon in finally, so no connection stays open
 * between calls. AreaExistance and AreaReferenceCheck only answer yes/no questions and change
 * nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for areas (markets) that parties belong to, used by the master creation form and the combos that list them.
    /// Each method runs one stored procedure on the inherited sqlcon, opens it only if it is closed
    /// and closes it in finally. Errors are shown in a message box and the method returns its
    /// default value.
    /// </summary>
    class AreaSP:DBConnection
    {
        /// <summary>
        /// Returns the procedure's scalar result as text. When the procedure returns no row,
        /// ExecuteScalar gives null and ToString on it throws, so that case also ends in the
        /// message box with an empty string. A DBNull result becomes an empty string with no
        /// message.
        /// </summary>
        public string AreaAdd(AreaInfo areainfo)
        {
            string strAreaId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdAdd = new SqlCommand("AreaAdd", sqlcon);
                cmdAdd.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdAdd.Parameters.Add("@areaName", SqlDbType.VarChar);
                // A property left null here gives the parameter no value, and SqlClient then does
                // not send it, so the procedure fails unless it declares a default; SQL NULL would
                // need DBNull.Value.
                prm.Value = areainfo.AreaName;
                prm = cmdAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = areainfo.Narration;
                prm = cmdAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = areainfo.BranchId;
                prm = cmdAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = areainfo.Extra1;
                prm = cmdAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = areainfo.Extra2;
                strAreaId = cmdAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strAreaId;
        }

        public void AreaEdit(AreaInfo areainfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("AreaEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdEdit.Parameters.Add("@areaId", SqlDbType.VarChar);
                prm.Value = areainfo.AreaId;
                prm = cmdEdit.Parameters.Add("@areaName", SqlDbType.VarChar);
                prm.Value = areainfo.AreaName;
                prm = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = areainfo.Narration;
                prm = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = areainfo.BranchId;
                prm = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = areainfo.Extra1;
                prm = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = areainfo.Extra2;
                cmdEdit.ExecuteNonQuery();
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
        /// Rows of the current branch held in PublicVariables. An empty table comes back on failure.
        /// </summary>
        public DataTable AreaViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The adapter runs on the sqlcon already opened above. Fill leaves an open
                // connection open, so the finally block is what closes it. Column names and order
                // come from the procedure.
                SqlDataAdapter sda = new SqlDataAdapter("AreaViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch is read from the static PublicVariables._branchId rather than taken
                // as an argument, so the list follows whichever branch was set last.
                prm.Value = PublicVariables._branchId;
                sda.Fill(dtbl);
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
        /// Columns are read by position: id, name, narration, branchId, extraDate, extra1, extra2.
        /// </summary>
        public AreaInfo AreaView(string strAreaId)
        {
            // Starts as an empty AreaInfo, so when no row comes back the caller gets null strings
            // and ExtraDate at DateTime.MinValue, with no message.
            AreaInfo areainfo = new AreaInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("AreaView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdView.Parameters.Add("@areaId", SqlDbType.VarChar);
                prm.Value = strAreaId;
                SqlDataReader sdr = cmdView.ExecuteReader();
                // Every row overwrites the same object, so with two rows the second one wins.
                while (sdr.Read())
                {
                    areainfo.AreaId = sdr[0].ToString();
                    areainfo.AreaName = sdr[1].ToString();
                    areainfo.Narration = sdr[2].ToString();
                    areainfo.BranchId = sdr[3].ToString();
                    // A NULL date reads as an empty string and DateTime.Parse throws. The catch
                    // then shows the message, and the returned object has fields 0 to 3 set while
                    // the rest stay unset. The value round-trips through ToString and Parse, both
                    // under the current culture.
                    areainfo.ExtraDate = DateTime.Parse(sdr[4].ToString());
                    areainfo.Extra1 = sdr[5].ToString();
                    areainfo.Extra2 = sdr[6].ToString();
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
            return areainfo;
        }

        /// <summary>
        /// Does no reference check of its own; AreaReferenceCheck is a separate call.
        /// </summary>
        public void AreaDelete(string strAreaId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("AreaDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdDelete.Parameters.Add("@areaId", SqlDbType.VarChar);
                prm.Value = strAreaId;
                cmdDelete.ExecuteNonQuery();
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
        /// The scalar must read as "True" or "False". The id is left out of the check, so an edit
        /// keeping its own name passes.
        /// </summary>
        public bool AreaExistance(string strAreaName, string strAreaId)
        {
            // Starts false, so after any exception the method gives the same answer as a name not
            // found.
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdExistance = new SqlCommand("AreaExistance", sqlcon);
                cmdExistance.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdExistance.Parameters.Add("@areaName", SqlDbType.VarChar);
                prm.Value = strAreaName;
                prm = cmdExistance.Parameters.Add("@areaId", SqlDbType.VarChar);
                prm.Value = strAreaId;
                prm = cmdExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Unlike AreaAdd, which takes its branch from the AreaInfo, this check takes it
                // from PublicVariables._branchId.
                prm.Value = PublicVariables._branchId;
                // bool.Parse ignores case and surrounding spaces. A bit result of 1 becomes "True"
                // through ToString and parses. An int result of 1 becomes "1" and throws, and a
                // null scalar throws on ToString; both go to the catch and return false.
                isExist = bool.Parse(cmdExistance.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isExist;
        }

        /// <summary>
        /// True when a row elsewhere uses the id, so it must not be deleted.
        /// </summary>
        public bool AreaReferenceCheck(string strAreaId)
        {
            // As in AreaExistance, an error leaves this false, which reads the same as "not
            // referenced".
            bool isReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdReference = new SqlCommand("AreaReferenceCheck", sqlcon);
                cmdReference.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdReference.Parameters.Add("@areaId", SqlDbType.VarChar);
                prm.Value = strAreaId;
                isReference = bool.Parse(cmdReference.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isReference;
        }
    }
}
