/*
 * Wraps the stored procedures for salary settings records, each carrying an employee id and a
 * date. Every method opens the inherited sqlcon connection when it is closed, runs one stored
 * procedure and closes the connection in finally. SalarySettingsAdd returns the new record's id as
 * a string, and SalarySettingsEdit, SalarySettingsView and SalarySettingsDelete each take such an
 * id. Two methods take a date and an employee id and ask the database about that pair. Errors are
 * shown in a dialog and never rethrown, so each method returns its starting value on failure: an
 * empty string, false, 0, an empty table or a default info object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace  ValtaTra
{
    class SalarySettingsSP : DBConnection
    {
        /// <summary>
        /// Sends employee id, date and the two extras. It then takes the first column of the first
        /// row the procedure selects, as text, and returns it as the record's id.
        /// </summary>
        public string SalarySettingsAdd(SalarySettingsInfo salarysettingsinfo)
        {
            // Starts empty, so "" is what a caller receives when the insert fails.
            string strSalarySettingsId= "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsAdd", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.EmployeeId;

                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salarysettingsinfo.Date;
                
                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.Extra2;

                // If the procedure selects no row, ExecuteScalar returns null and ToString throws.
                // The catch then shows the error and "" is returned. A DBNull scalar gives ""
                // directly, without an error.
                strSalarySettingsId= cmd.ExecuteScalar().ToString();

            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {                
                sqlcon.Close();
            }
            return strSalarySettingsId;
        }

        /// <summary>
        /// Sends the settings id together with the same four values SalarySettingsAdd sends.
        /// ExtraDate is not sent, even though SalarySettingsView reads it back.
        /// </summary>
        public void SalarySettingsEdit(SalarySettingsInfo salarysettingsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.SalarySettingsId;

                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.EmployeeId;

                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = salarysettingsinfo.Date;

                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.Extra1;

                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = salarysettingsinfo.Extra2;

                // The affected-row count is discarded, so an id that matches no row raises no
                // error here.
                cmd.ExecuteNonQuery();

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
        /// Returns the rows the procedure yields for one employee. Unlike SalaryDetails2View, no
        /// branch id is sent.
        /// </summary>
        public DataTable SalarySettingsViewAllByEmployeeId(string strEmployeeId)
        {
            DataTable dtblSalarySettings = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("SalarySettingsViewAllByEmployeeId", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;

                adap.Fill(dtblSalarySettings);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalarySettings;           
        }
        /// <summary>
        /// Reads one record by column position. Ordinals 0 to 5 map to id, employee id, date, extra
        /// date, extra1 and extra2, so the procedure's select order must match this mapping.
        /// </summary>
        public SalarySettingsInfo SalarySettingsView(string salarySettingsId)
        {
            SalarySettingsInfo salarysettingsinfo = new SalarySettingsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                param.Value = salarySettingsId;

                SqlDataReader dtr = cmd.ExecuteReader();
                // The loop runs over every row returned, so with several rows the last one's
                // values are kept. With no rows the object keeps its default values, and the
                // caller gets no separate not-found signal.
                while (dtr.Read())
                {
                    salarysettingsinfo.SalarySettingsId = dtr[0].ToString();
                    salarysettingsinfo.EmployeeId = dtr[1].ToString();
                    // A NULL date arrives as DBNull, whose ToString is "". DateTime.Parse("")
                    // throws FormatException, so the catch shows a dialog and returns an object
                    // with only the id and employee id filled.
                    salarysettingsinfo.Date = DateTime.Parse(dtr[2].ToString());
                    // The same parse applies to ExtraDate. A NULL here alone leaves Extra1 and
                    // Extra2 unset while the earlier fields are filled.
                    salarysettingsinfo.ExtraDate = DateTime.Parse(dtr[3].ToString());
                    salarysettingsinfo.Extra1 = dtr[4].ToString();
                    salarysettingsinfo.Extra2 = dtr[5].ToString();
                }
                // The reader is closed here on success. The connection itself is closed in
                // finally.
                dtr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return salarysettingsinfo;
        }
        /// <summary>
        /// Deletes by settings id. The affected-row count is ignored, and errors end in the dialog,
        /// so deleting an unknown id looks the same as success.
        /// </summary>
        public void SalarySettingsDelete(string SalarySettingsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@salarySettingsId", SqlDbType.VarChar);
                param.Value = SalarySettingsId;

                cmd.ExecuteNonQuery();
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
        /// Returns the procedure's scalar parsed as an int. A missing row (null) throws
        /// NullReferenceException, and a NULL value ("") or text such as "12.5" makes int.Parse
        /// throw. Each of these ends in the dialog and a return of 0.
        /// </summary>
        public int SalarySettingsGetMax()
        {
            int intMax = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                intMax = int.Parse(cmd.ExecuteScalar().ToString());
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

        /// <summary>
        /// Asks about one employee on one date. Boolean.Parse accepts only "True" or "False" in any
        /// case, so a bit result works. A numeric 1 gives "1", throws FormatException, and the
        /// method returns false after the dialog.
        /// </summary>
        public Boolean SalarySettingsDateExistance(DateTime dtDate, string strEmployeeId)
        {
            // False is both the "not found" answer and the result of any error, so the two cannot
            // be told apart here.
            Boolean blnExist = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsDateExistance", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = dtDate;

                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;

                // A null scalar also throws here, in ToString, which leads again to the dialog and
                // false.
                blnExist = Boolean.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return blnExist;
        }

        /// <summary>
        /// Has the same call shape as SalarySettingsViewAllByEmployeeId but runs a different
        /// procedure. The table's columns are whatever that procedure selects.
        /// </summary>
        public DataTable SalarySettingsIdGetByEmployeeId(string strEmployeeId)
        {
            DataTable dtblSalarySettings = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter adap = new SqlDataAdapter("SalarySettingsIdGetByEmployeeId", sqlcon);
                adap.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = adap.SelectCommand.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;

                adap.Fill(dtblSalarySettings);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dtblSalarySettings;           
        }

        /// <summary>
        /// Sends the DateTime exactly as given; no trimming to a month or day is done before the
        /// call.
        /// </summary>
        public string SalarySettingsDoneForThisMonthOrNot(DateTime dtDate, string strEmployeeId)
        {
            // A DBNull scalar also becomes "" through Convert.ToString, so "" covers no row, a
            // NULL id and a caught error alike.
            string strSalarySettingsId = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand cmd = new SqlCommand("SalarySettingsDoneForThisMonthOrNot", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = dtDate;

                param = cmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                param.Value = strEmployeeId;

                // When no row matches, ExecuteScalar returns null, which Convert.ToString turns
                // into "" without showing an error.
                strSalarySettingsId = Convert.ToString(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strSalarySettingsId;
        }
    }
}
