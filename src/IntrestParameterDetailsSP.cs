/*
 * Wraps the interest parameter detail stored procedures for add, edit, list, single view, delete
 * and max-id calls, all over the sqlcon connection inherited from DBConnection. Each method opens
 * that shared connection only if it is closed, runs one stored procedure, and closes it in a
 * finally block, so the connection is closed again whenever a method returns. Exceptions raised
 * while opening or running a procedure are shown in a DravitroMessage box and not rethrown, so the
 * caller gets a default result instead of an error. Data goes in and out through
 * IntrestParameterDetailsInfo: properties map to procedure parameters by name and to result
 * columns by position.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows;

namespace ValtaTra
{
    /// <summary>
    /// Inherits sqlcon from DBConnection, so every instance works on its own base-class connection
    /// and each method manages its opening and closing itself.
    /// </summary>
    class IntrestParameterDetailsSP:DBConnection
    {
        /// <summary>
        /// Inserts one detail row by passing every writable field of the info object to the
        /// IntrestParameterDetailsAdd procedure; the details id is not sent, so whatever key the
        /// row gets is decided by the procedure.
        /// </summary>
        public void IntrestParameterDetailsAdd(IntrestParameterDetailsInfo intrestparameterdetailsinfo)
        {
            try
            {
                // Opening only from the Closed state lets a method run even if the connection was
                // left open, but the finally block below still closes it unconditionally.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The text is a stored procedure name, not SQL; CommandType.StoredProcedure on the
                // next line is what makes ADO.NET call it by name.
                SqlCommand cmdInvMasterAdd = new SqlCommand("IntrestParameterDetailsAdd", sqlcon);
                cmdInvMasterAdd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmParameterId = new SqlParameter();
                // Parameters are matched to the procedure by name, so each "@..." string must
                // match the procedure's declaration exactly; their order here does not matter.
                prmParameterId = cmdInvMasterAdd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = intrestparameterdetailsinfo.ParameterId;

                SqlParameter prmFromDate = new SqlParameter();
                prmFromDate = cmdInvMasterAdd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                prmFromDate.Value = intrestparameterdetailsinfo.FromDate;

                SqlParameter prmTodate = new SqlParameter();
                prmTodate = cmdInvMasterAdd.Parameters.Add("@todate", SqlDbType.DateTime);
                prmTodate.Value = intrestparameterdetailsinfo.Todate;

                SqlParameter prmrate = new SqlParameter();
                prmrate = cmdInvMasterAdd.Parameters.Add("@rate", SqlDbType.Decimal);
                prmrate.Value = intrestparameterdetailsinfo.Rate;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = cmdInvMasterAdd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = intrestparameterdetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = cmdInvMasterAdd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = intrestparameterdetailsinfo.Extra2;

                // ExecuteNonQuery discards any result set, so the new row's id is not returned;
                // IntrestParameterDetailsGetMax is the only method here that reads an id back.
                cmdInvMasterAdd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // The exception is swallowed after the message box, so a failed insert looks the
                // same to the caller as a successful one.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // Runs on both success and failure, so the connection never stays open after this
                // method.
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Updates the row identified by ParameterDetailsId, sending the same six fields as the add
        /// method plus that id.
        /// </summary>
        public void IntrestParameterDetailsEdit(IntrestParameterDetailsInfo intrestparameterdetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdEdit = new SqlCommand("IntrestParameterDetailsEdit", sqlcon);
                cmdEdit.CommandType = CommandType.StoredProcedure;

                SqlParameter prmParameterDetailsId = new SqlParameter();
                prmParameterDetailsId = cmdEdit.Parameters.Add("@parameterDetailsId", SqlDbType.VarChar);
                prmParameterDetailsId.Value = intrestparameterdetailsinfo.ParameterDetailsId;

                SqlParameter prmParameterId = new SqlParameter();
                prmParameterId = cmdEdit.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = intrestparameterdetailsinfo.ParameterId;

                SqlParameter prmFromDate = new SqlParameter();
                prmFromDate = cmdEdit.Parameters.Add("@fromDate", SqlDbType.DateTime);
                prmFromDate.Value = intrestparameterdetailsinfo.FromDate;

                SqlParameter prmTodate = new SqlParameter();
                prmTodate = cmdEdit.Parameters.Add("@todate", SqlDbType.DateTime);
                prmTodate.Value = intrestparameterdetailsinfo.Todate;

                SqlParameter prmrate = new SqlParameter();
                prmrate = cmdEdit.Parameters.Add("@rate", SqlDbType.Decimal);
                prmrate.Value = intrestparameterdetailsinfo.Rate;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = cmdEdit.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = intrestparameterdetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = cmdEdit.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = intrestparameterdetailsinfo.Extra2;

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
        /// Returns every row the IntrestParameterDetailsViewAll procedure yields; no filter
        /// parameter is sent.
        /// </summary>
        public DataTable IntrestParameterDetailsViewAll()
        {
            DataTable dtblInterestParameterDetailsMaster= new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlDataAdapter daInterestParameterMasterViewAll = new SqlDataAdapter("IntrestParameterDetailsViewAll", sqlcon);
                daInterestParameterMasterViewAll.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves an already open connection open, which is why the finally block
                // closes it explicitly.
                daInterestParameterMasterViewAll.Fill(dtblInterestParameterDetailsMaster);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // On failure the table is returned empty with no columns, since it was created before
            // the try block.
            return dtblInterestParameterDetailsMaster;
        }

        /// <summary>
        /// Loads one detail row by its details id into a new info object, which is returned even
        /// when nothing was found.
        /// </summary>
        public IntrestParameterDetailsInfo IntrestParameterDetailsView(string parameterDetailsId)
        {
            IntrestParameterDetailsInfo intrestparameterdetailsinfo = new IntrestParameterDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdView = new SqlCommand("IntrestParameterDetailsView", sqlcon);
                cmdView.CommandType = CommandType.StoredProcedure;

                SqlParameter prmParameterDetailsId = new SqlParameter();
                prmParameterDetailsId = cmdView.Parameters.Add("@parameterDetailsId", SqlDbType.VarChar);
                prmParameterDetailsId.Value = parameterDetailsId;

                SqlDataReader drdPricingLevelView = cmdView.ExecuteReader();

                // Each row read overwrites the same object, so if several rows come back the last
                // one wins; with no rows, the object keeps its default property values.
                while (drdPricingLevelView.Read())
                {
                    // Columns are read by position, so this mapping breaks if the procedure's
                    // column order changes: 0 details id, 1 parameter id, 2 from date, 3 to date,
                    // 4 rate, 5 extra date, 6 and 7 the extra strings.
                    intrestparameterdetailsinfo.ParameterDetailsId = drdPricingLevelView[0].ToString();
                    intrestparameterdetailsinfo.ParameterId = drdPricingLevelView[1].ToString();
                    // Values go through ToString and then Parse, so a NULL column becomes "" and
                    // throws FormatException. For example, a NULL extra date at column 5 leaves
                    // ids, dates and rate filled but Extra1 and Extra2 at defaults, and that
                    // partly filled object is returned after the message box.
                    intrestparameterdetailsinfo.FromDate = DateTime.Parse(drdPricingLevelView[2].ToString());
                    intrestparameterdetailsinfo.Todate = DateTime.Parse(drdPricingLevelView[3].ToString());
                    intrestparameterdetailsinfo.Rate = decimal.Parse(drdPricingLevelView[4].ToString());
                    intrestparameterdetailsinfo.ExtraDate = DateTime.Parse(drdPricingLevelView[5].ToString());
                    intrestparameterdetailsinfo.Extra1 = drdPricingLevelView[6].ToString();
                    intrestparameterdetailsinfo.Extra2 = drdPricingLevelView[7].ToString();
                }

                // The reader is closed only on the success path; on an exception, control jumps
                // past this line to the catch.
                drdPricingLevelView.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intrestparameterdetailsinfo;
        }

        /// <summary>
        /// Sends a parameter id, not the details id used by the edit and view methods, to the
        /// IntrestParameterDetailsDelete procedure; which rows go is decided by that procedure.
        /// </summary>
        public void IntrestParameterDetailsDelete(string ParameterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdDelete = new SqlCommand("IntrestParameterDetailsDelete", sqlcon);
                cmdDelete.CommandType = CommandType.StoredProcedure;

                SqlParameter prmParameterId = new SqlParameter();
                prmParameterId = cmdDelete.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = ParameterId;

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
        /// Reads a single number from the IntrestParameterDetailsMax procedure and returns it as an
        /// int.
        /// </summary>
        public int IntrestParameterDetailsGetMax()
        {
            int intParameterDetailsId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmdGetMax = new SqlCommand("IntrestParameterDetailsMax", sqlcon);
                cmdGetMax.CommandType = CommandType.StoredProcedure;

                // ExecuteScalar returns the first column of the first row. A null result throws on
                // ToString, and DBNull gives "" and throws in int.Parse; both are caught and the
                // method returns 0.
                intParameterDetailsId = int.Parse(cmdGetMax.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return intParameterDetailsId;
        }
    }
}
