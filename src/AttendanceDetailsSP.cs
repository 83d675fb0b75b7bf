/*
 * Writes and clears the per-employee lines of attendance registers through two stored procedures
 * on the inherited sqlcon. Each method opens sqlcon only if it is closed, closes it in finally and
 * returns nothing, so a failure shows only as the message box. Lines are passed with the
 * register's master id, and the delete narrows by designation, not by employee.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Employee lines of daily attendance registers. Each method runs one stored procedure and shows
    /// any error.
    /// </summary>
    class AttendanceDetailsSP : DBConnection
    {
        /// <summary>
        /// Each call sends one employee's line, so a register of 12 employees takes 12 calls, each
        /// opening and closing sqlcon. The method does not check the master id or look for an
        /// existing line for the same employee.
        /// </summary>
        public void AttendanceDetailsAdd(AttendanceDetailsInfo attendancedetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAttendanceMasterId = new SqlParameter();
                prmAttendanceMasterId = sqlcmd.Parameters.Add("@attendanceMasterId", SqlDbType.VarChar);
                prmAttendanceMasterId.Value = attendancedetailsinfo.AttendanceMasterId;

                SqlParameter prmEmployeeId = new SqlParameter();
                prmEmployeeId = sqlcmd.Parameters.Add("@employeeId", SqlDbType.VarChar);
                prmEmployeeId.Value = attendancedetailsinfo.EmployeeId;

                SqlParameter prmStatus = new SqlParameter();
                prmStatus = sqlcmd.Parameters.Add("@status", SqlDbType.VarChar);
                prmStatus.Value = attendancedetailsinfo.Status;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = attendancedetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = attendancedetailsinfo.Extra2;

                // The row count from ExecuteNonQuery is dropped, so the caller cannot tell whether
                // a row was written.
                sqlcmd.ExecuteNonQuery();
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
        /// Removes the lines of one register for the employees of one designation.
        /// </summary>
        public void AttendanceDetailsDelete(string strAttendanceMasterId, string strDesignationId)
        {
            // Both ids go through as strings with no check here. Matching employees to the
            // designation happens inside the procedure. The affected-row count is dropped, so an
            // unknown id and a real delete look the same to the caller.
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAttendanceMasterId = new SqlParameter();
                prmAttendanceMasterId = sqlcmd.Parameters.Add("@attendanceMasterId", SqlDbType.VarChar);
                prmAttendanceMasterId.Value = strAttendanceMasterId;

                SqlParameter prmDesignationId = new SqlParameter();
                prmDesignationId = sqlcmd.Parameters.Add("@designationId", SqlDbType.VarChar);
                prmDesignationId.Value = strDesignationId;

                sqlcmd.ExecuteNonQuery();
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
    }
}
