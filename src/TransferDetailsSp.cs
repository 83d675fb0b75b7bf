/*
 * Wraps the TransferDetails stored procedures on the inherited sqlcon connection. Every method
 * opens the connection if it is closed, runs its procedure, and closes it in finally. Add and Edit
 * take the two branch ids as arguments beside the TransferDetailsInfo, and they rethrow after
 * showing the error, so a failed write reaches the caller. The other methods only show the error
 * and fall back to an empty DataTable, a blank TransferDetailsInfo or 0.
 * TransferDetails1ViewallbyMasterId also reads PublicVariables._branchId, so its query depends on
 * the branch value set when it is called.
 */
namespace ValtaTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Data manipulation stored procedure functionality for the table TransferDetails
    /// </summary>
    public class TransferDetailsSP : DBConnection
    {
        /// <summary>
        /// Method For TransferDetailsAdd
        /// </summary>
        /// <param name="transferdetailsinfo"></param>
        public void TransferDetailsAdd(TransferDetailsInfo transferdetailsinfo, string fromBranch, string toBranch)
        {
            // Sends one transfer line to the TransferDetailsAdd procedure. The two branches come
            // from the arguments, not from the info object. Any failure is shown in a message box
            // and then rethrown, so the caller can tell that the row was not written.
            try
            {
                // Opens only when the state is Closed. Because the catch rethrows, the finally
                // block still closes the connection before the exception leaves the method.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("TransferDetailsAdd", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                // Master id, product, batch, quantity, unit, rate and amount are copied from the
                // Info as they are; Amount is not recomputed from Quantity and Rate here.
                sqlparam = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.TransferMasterId;

                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.ProductCode;

                sqlparam = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.BatchId;

                sqlparam = sqlcmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Quantity;

                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.UnitId;

                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Rate;

                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Amount;

                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.Extra2;
                // The source and target godowns come from the Info object, while the two branches
                // come from the method's own arguments.
                sqlparam = sqlcmd.Parameters.Add("@godownIdFrom", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.GodownIdFrom;
                sqlparam = sqlcmd.Parameters.Add("@godownIdTo", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.GodownIdTo;
                sqlparam = sqlcmd.Parameters.Add("@fromBranch", SqlDbType.VarChar);
                sqlparam.Value = fromBranch;
                sqlparam = sqlcmd.Parameters.Add("@toBranch", SqlDbType.VarChar);
                sqlparam.Value = toBranch;
                // The affected-row count is ignored, so success is judged only by the absence of
                // an exception.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Shows the exception's full ToString text, including the stack trace, rather than
                // only its Message.
                DravitroMessage.Show(e.ToString());
                // The bare throw keeps the original stack trace and hands the exception to the
                // caller, unlike the read and delete methods in this class.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method For TransferDetailsEdit
        /// </summary>
        /// <param name="transferdetailsinfo"></param>
        public void TransferDetailsEdit(TransferDetailsInfo transferdetailsinfo, string fromBranch, string toBranch)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                // Sends @transferDetailsId first, then the same fields as Add, with the branches
                // again taken from the arguments rather than from the Info.
                SqlCommand sqlcmd = new SqlCommand("TransferDetailsEdit", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@transferDetailsId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.TransferDetailsId;

                sqlparam = sqlcmd.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.TransferMasterId;

                sqlparam = sqlcmd.Parameters.Add("@productCode", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.ProductCode;

                sqlparam = sqlcmd.Parameters.Add("@batchId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.BatchId;

                sqlparam = sqlcmd.Parameters.Add("@quantity", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Quantity;

                sqlparam = sqlcmd.Parameters.Add("@unitId", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.UnitId;

                sqlparam = sqlcmd.Parameters.Add("@rate", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Rate;

                sqlparam = sqlcmd.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlparam.Value = transferdetailsinfo.Amount;

                sqlparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.Extra1;

                sqlparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.Extra2;
                sqlparam = sqlcmd.Parameters.Add("@godownIdFrom", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.GodownIdFrom;
                sqlparam = sqlcmd.Parameters.Add("@godownIdTo", SqlDbType.VarChar);
                sqlparam.Value = transferdetailsinfo.GodownIdTo;
                sqlparam = sqlcmd.Parameters.Add("@fromBranch", SqlDbType.VarChar);
                sqlparam.Value = fromBranch;
                sqlparam = sqlcmd.Parameters.Add("@toBranch", SqlDbType.VarChar);
                sqlparam.Value = toBranch;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Same show-then-rethrow handling as Add, so a failed edit reaches the caller
                // after the message is shown.
                DravitroMessage.Show(e.ToString());
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method For TransferDetailsViewAll
        /// </summary>
        /// <returns></returns>
        public DataTable TransferDetailsViewAll()
        {
            // Created before the try block, so a failure returns this empty table rather than
            // null.
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Fill leaves an already open connection open, so the finally block is what closes
                // it.
                SqlDataAdapter sqladap = new SqlDataAdapter("TransferDetailsViewAll", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Method For TransferDetailsView
        /// </summary>
        /// <param name="transferDetailsId"></param>
        /// <returns></returns>
        public TransferDetailsInfo TransferDetailsView(string transferDetailsId)
        {
            // Returned blank when no row matches, or partly filled when a parse fails partway
            // through.
            TransferDetailsInfo transferdetailsinfo = new TransferDetailsInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                SqlCommand sqlcmd = new SqlCommand("TransferDetailsView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();

                sqlparam = sqlcmd.Parameters.Add("@transferDetailsId", SqlDbType.VarChar);
                sqlparam.Value = transferDetailsId;
                // Fields are read by position: id, master id, product, batch, quantity, unit,
                // rate, amount, extra date, extra1, extra2, godown from, godown to. A change in
                // the procedure's select order shifts every one of these.
                SqlDataReader sqlread = sqlcmd.ExecuteReader();
                // Each row overwrites the same object, so with several rows only the last one is
                // kept.
                while (sqlread.Read())
                {
                    transferdetailsinfo.TransferDetailsId = sqlread[0].ToString();
                    transferdetailsinfo.TransferMasterId = sqlread[1].ToString();
                    transferdetailsinfo.ProductCode = sqlread[2].ToString();
                    transferdetailsinfo.BatchId = sqlread[3].ToString();
                    // A NULL quantity, rate, amount or date becomes an empty string, which throws
                    // during parsing. The catch then returns the object with only the earlier
                    // fields set.
                    transferdetailsinfo.Quantity = decimal.Parse(sqlread[4].ToString());
                    transferdetailsinfo.UnitId = sqlread[5].ToString();
                    transferdetailsinfo.Rate = decimal.Parse(sqlread[6].ToString());
                    transferdetailsinfo.Amount = decimal.Parse(sqlread[7].ToString());
                    transferdetailsinfo.ExtraDate = DateTime.Parse(sqlread[8].ToString());
                    transferdetailsinfo.Extra1 = sqlread[9].ToString();
                    transferdetailsinfo.Extra2 = sqlread[10].ToString();
                    transferdetailsinfo.GodownIdFrom = sqlread[11].ToString();
                    transferdetailsinfo.GodownIdTo = sqlread[12].ToString();
                }
                sqlread.Close();
            }
            catch (Exception e)
            {
                // Not rethrown, so the caller receives the blank or partial object without knowing
                // the read failed.
                DravitroMessage.Show(e.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return transferdetailsinfo;
        }
        /// <summary>
        /// Method For TranserDetailsDelete
        /// </summary>
        /// <param name="TransferDetailsId"></param>
        public void TransferDetailsDelete(string TransferDetailsId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Deletes by @transferDetailsId alone. Unlike Add and Edit, a failed delete is
                // only shown, not rethrown.
                SqlCommand sqlcmd = new SqlCommand("TransferDetailsDelete", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqlcmd.Parameters.Add("@transferDetailsId", SqlDbType.VarChar);
                sqlparam.Value = TransferDetailsId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Method For TransferDetailsGetMax
        /// </summary>
        /// <returns></returns>
        public int TransferDetailsGetMax()
        {
            // Stays 0 when the scalar cannot be read or parsed, so 0 doubles as the error result.
            int intMaxId = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("TransferDetailsMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar gives the first column of the first row. A NULL turns into an
                // empty string and no row turns into null, and either one throws here, leaving 0.
                intMaxId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.ToString());
            }
            finally
            {
                sqlcon.Close();
            }
            return intMaxId;
        }
        /// <summary>
        /// Method for TransferDetails1ViewallbyMasterId
        /// </summary>
        /// <param name="strTransferId"></param>
        /// <returns></returns>
        public DataTable TransferDetails1ViewallbyMasterId(string strTransferId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladap = new SqlDataAdapter("TransferDetails1ViewallbyMasterId", sqlcon);
                sqladap.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlparam = new SqlParameter();
                sqlparam = sqladap.SelectCommand.Parameters.Add("@transferMasterId", SqlDbType.VarChar);
                sqlparam.Value = strTransferId;
                // The branch filter comes from PublicVariables._branchId, not from an argument, so
                // the query depends on the branch set at call time.
                sqlparam = sqladap.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlparam.Value = PublicVariables._branchId;
                sqladap.Fill(dt);
            }
            catch (Exception e)
            {
                // Unlike the other catches in this class, this one shows only the Message, with
                // the fixed tag MRD1SP1: in front and a caption.
                DravitroMessage.Show("MRD1SP1:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            // Returns an empty table if the query failed.
            return dt;
        }
    }
}
