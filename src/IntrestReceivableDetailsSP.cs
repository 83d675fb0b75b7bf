/*
 * Adds, edits, deletes and reads interest receivable detail records through stored procedures on
 * the inherited sqlcon, mapping each IntrestReceivableDetailsInfo property to its own parameter.
 * Add and Edit send the same six values, and Edit adds @receivableDetailsId to name the record,
 * the only value a delete needs. The list returns one receivableId's rows as a DataTable, and the
 * single read rebuilds one IntrestReceivableDetailsInfo from a reader. Each method closes sqlcon
 * in finally whether or not it was open on entry, and after a failure returns an empty result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Lines of interest receivable vouchers, as IntrestPayableDetailsSP does for payables. Each
    /// method runs one stored procedure and shows any error.
    /// </summary>
    class IntrestReceivableDetailsSP : DBConnection
    {
        /// <summary>
        /// Sends every property except ReceivableDetailsId and returns nothing, so the caller gets
        /// no id back for the new record.
        /// </summary>
        public void IntrestReceivableDetailsAdd(IntrestReceivableDetailsInfo intrestreceivabledetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("IntrestReceivableDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmReceivableId = new SqlParameter();
                prmReceivableId = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
                prmReceivableId.Value = intrestreceivabledetailsinfo.ReceivableId;

                SqlParameter prmParameterId = new SqlParameter();
                prmParameterId = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = intrestreceivabledetailsinfo.ParameterId;

                SqlParameter prmAmount = new SqlParameter();
                // Amount goes in as SqlDbType.Decimal straight from the decimal property, with no
                // string conversion, unlike the read path, which parses its string form.
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = intrestreceivabledetailsinfo.Amount;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = intrestreceivabledetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = intrestreceivabledetailsinfo.Extra2;

                SqlParameter prmCurrecyConversionId = new SqlParameter();
                // The name @currecyConversionId must match the procedure's parameter exactly, or
                // SQL Server rejects the call.
                prmCurrecyConversionId = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmCurrecyConversionId.Value = intrestreceivabledetailsinfo.CurrecyConversionId;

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
        /// Sends all seven properties, with ReceivableDetailsId naming the record, so an object
        /// filled by IntrestReceivableDetailsViewByMasterIdAndParameterId can be changed and passed
        /// straight back.
        /// </summary>
        public void IntrestReceivableDetailsEdit(IntrestReceivableDetailsInfo intrestreceivabledetailsinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("IntrestReceivableDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmReceivableDetailsId = new SqlParameter();
                prmReceivableDetailsId = sqlcmd.Parameters.Add("@receivableDetailsId", SqlDbType.VarChar);
                prmReceivableDetailsId.Value = intrestreceivabledetailsinfo.ReceivableDetailsId;

                SqlParameter prmReceivableId = new SqlParameter();
                prmReceivableId = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
                prmReceivableId.Value = intrestreceivabledetailsinfo.ReceivableId;

                SqlParameter prmParameterId = new SqlParameter();
                prmParameterId = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = intrestreceivabledetailsinfo.ParameterId;

                SqlParameter prmAmount = new SqlParameter();
                prmAmount = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                prmAmount.Value = intrestreceivabledetailsinfo.Amount;

                SqlParameter prmExtra1 = new SqlParameter();
                prmExtra1 = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmExtra1.Value = intrestreceivabledetailsinfo.Extra1;

                SqlParameter prmExtra2 = new SqlParameter();
                prmExtra2 = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmExtra2.Value = intrestreceivabledetailsinfo.Extra2;

                SqlParameter prmCurrecyConversionId = new SqlParameter();
                prmCurrecyConversionId = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmCurrecyConversionId.Value = intrestreceivabledetailsinfo.CurrecyConversionId;

                // The affected-row count is dropped, so an id that matches nothing returns the
                // same as a successful edit.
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
        /// Takes the receivableDetailsId, which is the first column of the single read.
        /// </summary>
        public void IntrestReceivableDetailsDelete(string strReceivableDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("IntrestReceivableDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmReceivableDetailsId = new SqlParameter();
                prmReceivableDetailsId = sqlcmd.Parameters.Add("@receivableDetailsId", SqlDbType.VarChar);
                prmReceivableDetailsId.Value = strReceivableDetailsId;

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
        /// After a failure this is the empty table created before the try, which looks the same as
        /// a receivable with no records.
        /// </summary>
        public DataTable IntrestReceivableDetailsViewAll(string strReceivableId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqlda = new SqlDataAdapter("IntrestReceivableDetailsViewAll", sqlcon);
                sqlda.SelectCommand.CommandType = CommandType.StoredProcedure;

                SqlParameter prmReceivableId = new SqlParameter();
                prmReceivableId = sqlda.SelectCommand.Parameters.Add("@receivableId", SqlDbType.VarChar);
                prmReceivableId.Value = strReceivableId;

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
        /// Reads by position, so the column order noted below must hold. If no row matches, the new
        /// object comes back with null strings and Amount 0; if several match, each Read overwrites
        /// the fields and the last row wins.
        /// </summary>
        public IntrestReceivableDetailsInfo IntrestReceivableDetailsViewByMasterIdAndParameterId(string strReceivableId, string strParameterId)
        {
            IntrestReceivableDetailsInfo intrestreceivabledetailsinfo = new IntrestReceivableDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("IntrestReceivableDetailsViewByMasterIdAndParameterId", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter prmReceivableId = new SqlParameter();
                prmReceivableId = sqlcmd.Parameters.Add("@receivableId", SqlDbType.VarChar);
                prmReceivableId.Value = strReceivableId;

                SqlParameter prmParameterId = new SqlParameter();
                prmParameterId = sqlcmd.Parameters.Add("@parameterId", SqlDbType.VarChar);
                prmParameterId.Value = strParameterId;

                // Column order: receivableDetailsId, receivableId, parameterId, amount, extra1, extra2, currecyConversionId.
                SqlDataReader sdr = sqlcmd.ExecuteReader();
                while (sdr.Read())
                {
                    intrestreceivabledetailsinfo.ReceivableDetailsId = sdr[0].ToString();
                    intrestreceivabledetailsinfo.ReceivableId = sdr[1].ToString();
                    intrestreceivabledetailsinfo.ParameterId = sdr[2].ToString();
                    // Amount goes through its string form: for example, a column value of 12.50
                    // gives "12.50" under a culture with a point as decimal separator, and
                    // decimal.Parse returns 12.50. A NULL amount gives an empty string, which
                    // decimal.Parse rejects, so the catch runs and the fields set earlier stay
                    // filled.
                    intrestreceivabledetailsinfo.Amount = decimal.Parse(sdr[3].ToString());
                    intrestreceivabledetailsinfo.Extra1 = sdr[4].ToString();
                    intrestreceivabledetailsinfo.Extra2 = sdr[5].ToString();
                    intrestreceivabledetailsinfo.CurrecyConversionId = sdr[6].ToString();
                }
                // Reached only when every row parsed; an open reader blocks further commands on
                // the same connection until it is closed.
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
            // The object is returned even after a failure, so a caller checking for a missing
            // record must test its fields, such as ReceivableDetailsId being null.
            return intrestreceivabledetailsinfo;
        }
    }
}
