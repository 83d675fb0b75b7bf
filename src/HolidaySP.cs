/*
 * Writes, deletes and lists holiday dates through three stored procedures on the connection sqlcon
 * inherited from DBConnection. Each method opens sqlcon only if it is closed, builds its command
 * and closes sqlcon in finally, so a connection a caller had already opened is closed when the
 * method returns. The current branch, and for the list also the year's date range, come from
 * PublicVariables at call time rather than from arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Data access for the holidays of frmHoliday, same pattern as PricingLevelSP: the connection
    /// is opened only when closed and closed in finally; errors are shown and a default returned.
    /// </summary>
    class HolidaySP : DBConnection
    {
        /// <summary>
        /// Saves the holiday of a date in the current branch; a date already saved takes the new
        /// narration.
        /// </summary>
        public void HolidayAdd(DateTime dtDate, string strNarration)
        {
            // Any failure, Open included, goes to the catch: its message is passed to
            // DravitroMessage.Show and the method returns normally, so the caller cannot tell a
            // failed save from a good one.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("HolidayAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                // Parameters.Add returns the parameter it adds, so each assignment to sprmparam
                // moves to the newest parameter before its Value is set.
                sprmparam = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                sprmparam.Value = dtDate;
                sprmparam = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                sprmparam.Value = strNarration;
                // The branch is read from PublicVariables._branchId, not passed in, so the holiday
                // goes to whatever branch is current when the call runs.
                sprmparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                sprmparam.Value = PublicVariables._branchId;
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

        public void HolidayDelete(string strHolidayId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("HolidayDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sqlcmd.Parameters.Add("@holidayId", SqlDbType.VarChar);
                sprmparam.Value = strHolidayId;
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
        /// The holidays of the current branch in the financial year: holidayId, date, narration.
        /// </summary>
        public DataTable HolidayViewAll()
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sdaadapter = new SqlDataAdapter("HolidayViewAll", sqlcon);
                sdaadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sprmparam = new SqlParameter();
                sprmparam = sdaadapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                // These three globals are read on each call, so after the year or branch changes
                // in PublicVariables only a fresh call returns the new set; a table filled earlier
                // is not updated.
                sprmparam.Value = PublicVariables._fromDate;
                sprmparam = sdaadapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sprmparam.Value = PublicVariables._toDate;
                sprmparam = sdaadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sprmparam.Value = PublicVariables._branchId;
                sdaadapter.Fill(dtbl);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // dtbl is created before the try, so callers get a table, not null, even when the
            // query fails.
            return dtbl;
        }
    }
}
