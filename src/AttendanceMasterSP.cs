/*
 * Manages attendance register headers and reads attendance lists and reports through eight stored
 * procedures, one per method, on the inherited sqlcon. Each method opens sqlcon only when it is
 * closed and closes it in finally. After an error a value-returning method gives back its starting
 * value: an empty string, an empty table or 0. Add and Edit take the branch from the
 * AttendanceMasterInfo, the date, designation and month lookups take it from
 * PublicVariables._branchId, and AttendanceReportFill takes it as an argument.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Daily attendance registers (one master per day, details per employee). Each method runs one
    /// stored procedure and shows any error.
    /// </summary>
    class AttendanceMasterSP : DBConnection
    {
        /// <summary>
        /// Returns the scalar result as text. If the procedure returns no row, the null scalar
        /// throws on ToString, so the caller gets an empty string after the message. A DBNull
        /// result gives an empty string with no message. An empty string is the only failure signal
        /// a caller can test.
        /// </summary>
        public string AttendanceMasterAdd(AttendanceMasterInfo attendancemasterinfo)
        {
            string strResult = "";
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceMasterAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                // SqlDbType.DateTime carries the time of day as well, so whatever time Date holds
                // is sent with it.
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = attendancemasterinfo.Date;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = attendancemasterinfo.Narration;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = attendancemasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from the info object here, while the lookups below read
                // PublicVariables._branchId.
                prmBranchId.Value = attendancemasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = attendancemasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = attendancemasterinfo.Extra2;

                strResult = sqlcmd.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return strResult;
        }

        public void AttendanceMasterEdit(AttendanceMasterInfo attendancemasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceMasterEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAttendanceMasterId = new SqlParameter();
                prmAttendanceMasterId = sqlcmd.Parameters.Add("@attendanceMasterId", SqlDbType.VarChar);
                prmAttendanceMasterId.Value = attendancemasterinfo.AttendanceMasterId;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = attendancemasterinfo.Date;

                SqlParameter prmNarration = new SqlParameter();
                prmNarration = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmNarration.Value = attendancemasterinfo.Narration;

                SqlParameter prmUserId = new SqlParameter();
                prmUserId = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                prmUserId.Value = attendancemasterinfo.UserId;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = attendancemasterinfo.BranchId;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = attendancemasterinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = attendancemasterinfo.Extra2;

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
        /// Takes only the master id; unlike AttendanceDetailsDelete, there is no designation
        /// filter.
        /// </summary>
        public void AttendanceMasterDetailsDelete(string strAttendanceMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceMasterDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmAttendanceMasterId = new SqlParameter();
                prmAttendanceMasterId = sqlcmd.Parameters.Add("@attendanceMasterId", SqlDbType.VarChar);
                prmAttendanceMasterId.Value = strAttendanceMasterId;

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
        /// Returns the register of one day: column 0 its id, column 2 its narration.
        /// </summary>
        public DataTable AttendanceMasterIdGetByMonth(DateTime dtDate)
        {
            // The whole DateTime goes as @date and the branch is PublicVariables._branchId. An
            // empty table means either that nothing matched or that a failure was already shown.
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("AttendanceMasterIdGetByMonth", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = dtDate;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                sqlda.Fill(dtbl);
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

        public DataTable AttendenceViewAllByDesignationAndBranchId(string strDesignationId, DateTime dtDate)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The filters are the designation id, the date and PublicVariables._branchId, all
                // sent unchecked; the columns and their order come from the procedure.
                SqlDataAdapter sqlda = new SqlDataAdapter("AttendenceViewAllByDesignationAndBranchId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDesignationId = new SqlParameter();
                prmDesignationId = sqlda.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                prmDesignationId.Value = strDesignationId;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = dtDate;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                sqlda.Fill(dtbl);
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

        public int AttendanceMasterCountOfDate(DateTime dtDate)
        {
            // Starts at 0, so an error gives 0 after the message, and 0 alone does not prove the
            // date has no register. Such an error can be a null scalar or a value int.Parse cannot
            // read.
            int inResult = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("AttendanceMasterCountOfDate", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDate = new SqlParameter();
                prmDate = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                prmDate.Value = dtDate;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                // A scalar of 2 becomes "2" through ToString and parses to 2. A decimal such as
                // 2.0 becomes "2.0" under an invariant-like culture, int.Parse throws, and the
                // method returns 0.
                inResult = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return inResult;
        }

        public DataTable MonthlyAttendanceByDesignationAndBranchId(string strDesignationId, DateTime dtMonth)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // @month gets the full DateTime passed in; which days it covers is decided by the
                // procedure.
                SqlDataAdapter sqlda = new SqlDataAdapter("MonthlyAttendanceByDesignationAndBranchId", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmDesignationId = new SqlParameter();
                prmDesignationId = sqlda.SelectCommand.Parameters.Add("@designationId", SqlDbType.VarChar);
                prmDesignationId.Value = strDesignationId;

                SqlParameter prmMonth = new SqlParameter();
                prmMonth = sqlda.SelectCommand.Parameters.Add("@month", SqlDbType.DateTime);
                prmMonth.Value = dtMonth;

                SqlParameter prmBranchId = new SqlParameter();
                prmBranchId = sqlda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmBranchId.Value = PublicVariables._branchId;

                sqlda.Fill(dtbl);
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
        /// Attendance report: each employee's days present, absent and on half day in the month, in a branch.
        /// </summary>
        public System.Data.DataTable AttendanceReportFill(DateTime dtMonth, string strBranchId)
        {
            // The branch comes from the argument rather than PublicVariables._branchId, so a
            // report can be run for any branch id. An empty table comes back on error or when
            // nothing matches.
            System.Data.DataTable dtbl = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("AttendanceReportFill", sqlcon);
                sda.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter oParam = new SqlParameter();
                oParam = sda.SelectCommand.Parameters.Add("@month", System.Data.SqlDbType.DateTime);
                oParam.Value = dtMonth;
                oParam = sda.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                oParam.Value = strBranchId;
                sda.Fill(dtbl);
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
    }
}
