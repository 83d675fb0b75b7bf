/*
 * Moves go-down data between GodownInfo objects and stored procedures of the same names. Add and
 * edit send most of the object's fields as VarChar parameters, view reads one row back by column
 * position, view-all returns a DataTable, and two checks return a bool parsed from a scalar. Every
 * method uses the one inherited sqlcon and closes it in finally, so none leaves it open for the
 * next call. Add and edit take the branch from the object, while the list and the name check take
 * it from PublicVariables._branchId.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for go-downs (stores), used by the master creation form and the combos that list them.
    /// Each method runs one stored procedure on the inherited sqlcon, opens it only if it is closed
    /// and closes it in finally. Errors are shown in a message box and the method returns its
    /// default value.
    /// </summary>
    class GodownSP:DBConnection
    {
        /// <summary>
        /// Returns the first column of the procedure's first row as text. If the procedure returns
        /// no row, ToString on the null scalar throws, the message is shown and "" comes back.
        /// </summary>
        public string GodownAdd(GodownInfo godowninfo)
        {
            string strGodownId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdAdd = new SqlCommand("GodownAdd", sqlcon);
                cmdAdd.CommandType = CommandType.StoredProcedure;
                // prm is reused: each Parameters.Add creates and attaches a parameter and returns
                // it, and the next line sets that parameter's Value.
                SqlParameter prm = new SqlParameter();
                prm = cmdAdd.Parameters.Add("@godownName", SqlDbType.VarChar);
                prm.Value = godowninfo.GodownName;
                prm = cmdAdd.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = godowninfo.Narration;
                prm = cmdAdd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = godowninfo.BranchId;
                // ExtraDate is not sent; only the name, narration, branch and the two extra
                // strings go to the procedure.
                prm = cmdAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = godowninfo.Extra1;
                prm = cmdAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = godowninfo.Extra2;
                strGodownId = cmdAdd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on success and failure alike, after strGodownId has been set or left empty.
                sqlcon.Close();
            }
            return strGodownId;
        }

        public void GodownEdit(GodownInfo godowninfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("GodownEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdEdit.Parameters.Add("@godownId", SqlDbType.VarChar);
                prm.Value = godowninfo.GodownId;
                prm = cmdEdit.Parameters.Add("@godownName", SqlDbType.VarChar);
                prm.Value = godowninfo.GodownName;
                prm = cmdEdit.Parameters.Add("@narration", SqlDbType.VarChar);
                prm.Value = godowninfo.Narration;
                prm = cmdEdit.Parameters.Add("@branchId", SqlDbType.VarChar);
                prm.Value = godowninfo.BranchId;
                prm = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prm.Value = godowninfo.Extra1;
                prm = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prm.Value = godowninfo.Extra2;
                // The affected-row count is not read, so an id that matches no row passes
                // silently.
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
        public DataTable GodownViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill finds the connection already open and leaves it open, so the finally block
                // is what closes it.
                SqlDataAdapter sda = new SqlDataAdapter("GodownViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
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
        public GodownInfo GodownView(string strGodownId)
        {
            // If no row matches, this object comes back with every field at its default: null
            // strings and DateTime.MinValue.
            GodownInfo godowninfo = new GodownInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("GodownView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdView.Parameters.Add("@godownId", SqlDbType.VarChar);
                prm.Value = strGodownId;
                SqlDataReader sdr = cmdView.ExecuteReader();
                // Each row read overwrites the fields, so with several rows the last one wins.
                while (sdr.Read())
                {
                    godowninfo.GodownId = sdr[0].ToString();
                    godowninfo.GodownName = sdr[1].ToString();
                    godowninfo.Narration = sdr[2].ToString();
                    godowninfo.BranchId = sdr[3].ToString();
                    // The value goes through text and DateTime.Parse in the current culture. A
                    // null column gives "" and Parse throws, so the object is returned with the
                    // first four fields set and the later ones not filled from this row.
                    godowninfo.ExtraDate = DateTime.Parse(sdr[4].ToString());
                    godowninfo.Extra1 = sdr[5].ToString();
                    godowninfo.Extra2 = sdr[6].ToString();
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
            return godowninfo;
        }

        /// <summary>
        /// Deletes by id without running GodownReferenceCheck itself.
        /// </summary>
        public void GodownDelete(string strGodownId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("GodownDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdDelete.Parameters.Add("@godownId", SqlDbType.VarChar);
                prm.Value = strGodownId;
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
        public bool GodownExistance(string strGodownName, string strGodownId)
        {
            // Stays false when the call fails, so a failed check reads as no duplicate.
            bool isExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdExistance = new SqlCommand("GodownExistance", sqlcon);
                cmdExistance.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdExistance.Parameters.Add("@godownName", SqlDbType.VarChar);
                prm.Value = strGodownName;
                prm = cmdExistance.Parameters.Add("@godownId", SqlDbType.VarChar);
                prm.Value = strGodownId;
                prm = cmdExistance.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch passed is PublicVariables._branchId, not one taken from a GodownInfo.
                prm.Value = PublicVariables._branchId;
                // A SQL bit comes back as a bool whose text is "True" or "False". A value such as
                // "1" fails bool.Parse, is reported, and leaves the result false.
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
        public bool GodownReferenceCheck(string strGodownId)
        {
            // Stays false when the call fails, so a failed check reads as not referenced.
            bool isReference = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdReference = new SqlCommand("GodownReferenceCheck", sqlcon);
                cmdReference.CommandType = CommandType.StoredProcedure;
                SqlParameter prm = new SqlParameter();
                prm = cmdReference.Parameters.Add("@godownId", SqlDbType.VarChar);
                prm.Value = strGodownId;
                // Parsed the same way as in GodownExistance.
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
