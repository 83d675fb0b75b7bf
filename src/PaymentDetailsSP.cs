/*
 * Wraps stored procedures for payment detail rows: adding, editing, listing, reading one row,
 * deleting, and fetching a maximum value. Every method follows the same path: open the inherited
 * sqlcon connection if it is closed, build a stored-procedure command or adapter, run it, and
 * close the connection in finally. Failures never reach the caller; the catch shows the exception
 * message in a dialog, and the method returns whatever it had built so far. On failure that is an
 * empty DataTable, a default PaymentDetailsInfo, or 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ValtaTra
{
    /// <summary>
    /// Has no fields of its own; all methods share the sqlcon connection it inherits, and each
    /// opens and closes it within a single call.
    /// </summary>
    class PaymentDetailsSP : DBConnection
    {
        /// <summary>
        /// Inserts one payment detail row from the info object, sending six parameters. ExtraDate
        /// and PaymentDetailsId are not sent.
        /// </summary>
        public void PaymentDetailsAdd(PaymentDetailsInfo paymentdetailsinfo)
        {
            try
            {
                // The open is guarded so a connection that is already open is reused instead of
                // throwing. The finally block still closes it either way.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentDetailsAdd", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                // The SqlParameter created above is discarded at once. Each Add appends a new
                // parameter to the command and returns it, so param always points at the newest
                // one and the next line sets that one's Value.
                param = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.PaymentMasterId;
                param = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.LedgerId;
                param = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = paymentdetailsinfo.Amount;
                param = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.CurrencyConversionId;
                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.Extra2;
                // The affected-row count is discarded, so the caller cannot tell whether any row
                // was inserted.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                // Runs on success and after the catch, so the connection is closed even when it
                // was open before the call.
                sqlcon.Close();
            }
        }

        public void PaymentDetailsEdit(PaymentDetailsInfo paymentdetailsinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentDetailsEdit", sqlcon);
                sqlcmd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@paymentDetailsId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.PaymentDetailsId;
                param = sqlcmd.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.PaymentMasterId;
                param = sqlcmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.LedgerId;
                param = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = paymentdetailsinfo.Amount;
                param = sqlcmd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.CurrencyConversionId;
                param = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.Extra1;
                param = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = paymentdetailsinfo.Extra2;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Returns every row the procedure selects, with no parameters. The overload further down
        /// calls the same procedure name with a master id and branch.
        /// </summary>
        public DataTable PaymentDetailsViewAll()
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PaymentDetailsViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Fill leaves the connection as it found it; because it was opened above, it stays
                // open until finally.
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return DataTable1;
        }

        /// <summary>
        /// Reads one payment detail by id into a new info object, mapping columns by position (0 to
        /// 7), so the procedure's column order must match these indexes.
        /// </summary>
        public PaymentDetailsInfo PaymentDetailsView(string paymentDetailsId)
        {
            PaymentDetailsInfo info = new PaymentDetailsInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@paymentDetailsId", SqlDbType.VarChar);
                param.Value = paymentDetailsId;
                SqlDataReader reader = sqlcmd.ExecuteReader();
                // If no row comes back, info keeps its default values. If several rows come back,
                // each overwrites the last, so the final row wins.
                while (reader.Read())
                {
                    info.PaymentDetailsId = reader[0].ToString();
                    info.PaymentMasterId = reader[1].ToString();
                    info.LedgerId = reader[2].ToString();
                    // A NULL column becomes an empty string through ToString, which Parse rejects.
                    // The exception is caught and info is returned with only the earlier fields
                    // filled.
                    info.Amount = Decimal.Parse(reader[3].ToString());
                    info.CurrencyConversionId = reader[4].ToString();
                    // DateTime.Parse reads the text using the current culture. A NULL here throws
                    // the same way the amount does.
                    info.ExtraDate = DateTime.Parse(reader[5].ToString());
                    info.Extra1 = reader[6].ToString();
                    info.Extra2 = reader[7].ToString();
                }
                // Only reached when reading succeeds; if a Parse throws, the reader is left to be
                // closed with the connection in finally.
                reader.Close();
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return info;
        }

        /// <summary>
        /// Deletes one payment detail by id and returns nothing, so a failure is visible only
        /// through the dialog.
        /// </summary>
        public void PaymentDetailsDelete(string PaymentDetailsId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter param = new SqlParameter();
                param = sqlcmd.Parameters.Add("@paymentDetailsId", SqlDbType.VarChar);
                param.Value = PaymentDetailsId;
                sqlcmd.ExecuteNonQuery();

            }
            catch (Exception e) {   DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Returns the scalar from the procedure as an int, or 0 when anything fails.
        /// </summary>
        public int PaymentDetailsGetMax()
        {
            int max = 0;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("PaymentDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // A scalar of 42 becomes "42" and then 42. A null result throws on ToString, and
                // DBNull gives an empty string that int.Parse rejects. Both are caught, leaving
                // max at 0.
                max = int.Parse(sqlcmd.ExecuteScalar().ToString());

            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }
        public DataTable PaymentDetailsViewAll(string strMAsterId)
        {
            DataTable DataTable1 = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PaymentDetailsViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@paymentMasterId", SqlDbType.VarChar);
                param.Value = strMAsterId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from static PublicVariables state read at call time, so it must
                // be set before this runs.
                param.Value = PublicVariables._branchId;
                sda.Fill(DataTable1);
            }
            catch (Exception e) { DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information); }
            finally
            {
                sqlcon.Close();
            }
            return DataTable1;
        }
    }
}
