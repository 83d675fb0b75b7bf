/*
 * Wraps the rejection-out stored procedures so forms can add, edit, delete, read and report
 * rejection-out records through ADO.NET. Every method follows the same cycle on the inherited
 * sqlcon connection: open it if closed, build one stored-procedure command or adapter, bind
 * parameters by name and type, run it, and close the connection in finally, so no method leaves it
 * open after it returns. Add, Edit and RejectionOutRegisterFill take the branch from
 * PublicVariables, and Add also takes the year, so those statics must be set before a record is
 * saved. Detail rows and the master row are removed by separate methods, each with its own open
 * and close.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace ValtaTra
{
    /// <summary>
    /// This class follows the same pattern as ReminderSP. The inherited connection is opened when
    /// closed and always closed in finally. Any exception is shown in a message box. The add, edit
    /// and delete methods then rethrow it; the others return a default value (an empty table, an
    /// empty object or 0) rather than a failure, so their callers cannot tell an error from an empty
    /// result.
    /// </summary>
    class RejectionOutMasterSP : DBConnection
    {

        /// <summary>
        /// This function performs Add operation.
        /// </summary>
        /// <param name="RejectionOutMasterInfo">This is the RejectionOutMasterInfo object.</param>
        public DataTable RejectionOutMasterAdd(RejectionOutMasterInfo rejectionoutmasterinfo)
        {
            // Created before the try, but on failure the exception is rethrown and this line's
            // table is never returned, so a caller only ever receives it after a successful Fill.
            DataTable result = new DataTable();
           
            try
            {
                // Open is called only from the Closed state; in any other state the command runs
                // on the connection as it is, and the finally block below closes it either way.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This runs through a data adapter rather than ExecuteNonQuery, so any rows the
                // procedure selects come back to the caller as a table. If the call fails, the
                // error is rethrown after its message.
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("RejectionOutMasterAdd", sqlcon);
                // Without StoredProcedure the name would be sent as plain command text, and the
                // named parameters below would not be bound to the procedure's arguments.
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                // Each Parameters.Add returns the new parameter, so prmparam is reused to set the
                // value of whichever one was added last. Stored-procedure parameters are bound by
                // name, so these names must match the procedure's, while the order of the Add
                // calls has no effect.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@rejectionOutNo", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.RejectionOutNo;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.ReceiptMasterId;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                prmparam.Value = rejectionoutmasterinfo.Date;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.LedgerId;
                // Optional is sent as a Bit, so the procedure receives 1 for true and 0 for false.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                prmparam.Value = rejectionoutmasterinfo.Optional;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Narration;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.CurrecyConversionId;
                // TotalAmount is sent as Decimal, so the amount reaches the procedure as an exact
                // decimal rather than a floating-point number.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                prmparam.Value = rejectionoutmasterinfo.TotalAmount;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.UserId;
             
                // Branch comes from PublicVariables._branchId, not from the info object, so the
                // record is saved under the branch currently set in the application, whatever
                // BranchId the object holds.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = PublicVariables._branchId;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@lrNo", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.LrNo;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.TransportCompany;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Extra1;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Extra2;
                // Year also comes from PublicVariables. Add is the only method in this class that
                // sends a year, so the edit procedure never receives one.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                prmparam.Value = PublicVariables._yearId;
                // Fill runs the procedure and loads any rows it selects into result. If the
                // procedure selects nothing, the table stays empty, but whatever the procedure
                // changed has still been done.
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                // The user sees the message first. A bare throw then passes the same exception on
                // with its stack intact, so the caller can stop its own further steps.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                // Runs on success and on failure, including after the rethrow, so the connection
                // is already closed when the exception reaches the caller.
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// This function performs Edit operation.
        /// </summary>
        /// <param name="RejectionOutMasterInfo">This is RejectionOutMasterInfo object.</param>
        public void RejectionOutMasterEdit(RejectionOutMasterInfo rejectionoutmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Edit uses ExecuteNonQuery, so unlike Add no rows come back and the method
                // returns nothing.
                SqlCommand sqlcmdadd = new SqlCommand("RejectionOutMasterEdit", sqlcon);
                sqlcmdadd.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                // rejectionOutMasterId picks the row to update; it is the one parameter Add does
                // not send. All other fields match Add, apart from the year.
                prmparam = sqlcmdadd.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.RejectionOutMasterId;
                prmparam = sqlcmdadd.Parameters.Add("@rejectionOutNo", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.RejectionOutNo;
                prmparam = sqlcmdadd.Parameters.Add("@receiptMasterId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.ReceiptMasterId;
                prmparam = sqlcmdadd.Parameters.Add("@date", SqlDbType.DateTime);
                prmparam.Value = rejectionoutmasterinfo.Date;
                prmparam = sqlcmdadd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.LedgerId;
                prmparam = sqlcmdadd.Parameters.Add("@optional", SqlDbType.Bit);
                prmparam.Value = rejectionoutmasterinfo.Optional;
                prmparam = sqlcmdadd.Parameters.Add("@narration", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Narration;
                prmparam = sqlcmdadd.Parameters.Add("@currecyConversionId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.CurrecyConversionId;
                prmparam = sqlcmdadd.Parameters.Add("@totalAmount", SqlDbType.Decimal);
                prmparam.Value = rejectionoutmasterinfo.TotalAmount;
                prmparam = sqlcmdadd.Parameters.Add("@userId", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.UserId;
                // Branch again comes from PublicVariables, so the procedure receives the branch
                // currently set in the application rather than the record's own BranchId.
                prmparam = sqlcmdadd.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = PublicVariables._branchId;
                prmparam = sqlcmdadd.Parameters.Add("@lrNo", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.LrNo;
                prmparam = sqlcmdadd.Parameters.Add("@TransportCompany", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.TransportCompany;
                prmparam = sqlcmdadd.Parameters.Add("@extra1", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Extra1;
                prmparam = sqlcmdadd.Parameters.Add("@extra2", SqlDbType.VarChar);
                prmparam.Value = rejectionoutmasterinfo.Extra2;

                
                // The affected-row count from ExecuteNonQuery is discarded, so the method does not
                // report how many rows, if any, were changed.
                sqlcmdadd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown so that a failed edit does not look to the caller like a completed one.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs ViewAll operation.
        /// </summary>
        public DataTable RejectionOutMasterViewAll()
        {
            // Returned after a failure as well, either empty or holding whatever rows Fill had
            // loaded before the error.
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("RejectionOutMasterViewAll", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                // No parameters are sent, so the rows returned depend only on the procedure, not
                // on the current branch or year.
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// This function performs View operation.
        /// </summary>
        /// <param name="RejectionOutMasterId">This is the id value.</param>
        public RejectionOutMasterInfo RejectionOutMasterView(string rejectionOutMasterId)
        {
            // When the id matches no row, the loop below never runs and this new object is
            // returned with the defaults the info class gives its fields.
            RejectionOutMasterInfo result = new RejectionOutMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdview = new SqlCommand("RejectionOutMasterView", sqlcon);
                sqlcmdview.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmdview.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmparam.Value = rejectionOutMasterId;
                // The reader shares sqlcon, so no other command can run on this connection until
                // it is finished. Closing the connection in finally also ends the reader if an
                // exception skips the Close below.
                SqlDataReader sqldreader = sqlcmdview.ExecuteReader();
                // Each row overwrites every field, so if the procedure returns more than one row,
                // the object holds the last one.
                while (sqldreader.Read())
                {
                    // Columns are read by position, 0 to 17, so the procedure's select list must
                    // keep exactly this order; adding or moving a column there shifts every later
                    // field.
                    result.RejectionOutMasterId = sqldreader[0].ToString();
                    result.VoucherNo = sqldreader[1].ToString();
                    result.RejectionOutNo = sqldreader[2].ToString();
                    result.ReceiptMasterId = sqldreader[3].ToString();
                    // Values go through ToString and back through Parse. A NULL date becomes an
                    // empty string, which DateTime.Parse rejects. The catch then shows the
                    // message, and the object keeps only the fields set before that column.
                    result.Date = DateTime.Parse(sqldreader[4].ToString());
                    result.LedgerId = sqldreader[5].ToString();
                    // bool.Parse accepts the True and False strings that a bit column's ToString
                    // yields, so column 6 must come back as a bit; a numeric 1 or 0 would fail to
                    // parse.
                    result.Optional = bool.Parse(sqldreader[6].ToString());
                    result.Narration = sqldreader[7].ToString();
                    result.CurrecyConversionId = sqldreader[8].ToString();
                    // ToString and decimal.Parse both use the current culture, so the round trip
                    // keeps the value; for example, 1250.50 prints and parses back as 1250.50.
                    result.TotalAmount = decimal.Parse(sqldreader[9].ToString());
                    result.UserId = sqldreader[10].ToString();
                    result.BranchId = sqldreader[11].ToString();
                    result.SuffixPrefixId = sqldreader[12].ToString();
                    result.LrNo = sqldreader[13].ToString();
                    result.TransportCompany = sqldreader[14].ToString();
                    // ExtraDate is parsed the same way as Date, so a NULL here ends the read with
                    // Extra1 and Extra2 still unset.
                    result.ExtraDate = DateTime.Parse(sqldreader[15].ToString());
                    result.Extra1 = sqldreader[16].ToString();
                    result.Extra2 = sqldreader[17].ToString();

                }
                sqldreader.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
        /// <summary>
        /// This function performs Delete operation.
        /// </summary>
        public void RejectionOutMasterDelete(string RejectionOutMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Removes the master row by id only. Detail rows are handled by
                // RejectionOutDetails1and2DeleteByMasterId, which is a separate call with its own
                // connection cycle.
                SqlCommand sqlcmddelete = new SqlCommand("RejectionOutMasterDelete", sqlcon);
                sqlcmddelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmddelete.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmparam.Value = RejectionOutMasterId;
                // The row count is not used, so the method does not report whether any row was
                // removed.
                sqlcmddelete.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown like Add and Edit, so a failed delete stops the caller instead of
                // looking like success.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs GetMax operation.
        /// </summary>
        public int RejectionOutMasterGetMax()
        {
            // Starts at 0, which is also the value the caller receives after any failure.
            int max = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdmax = new SqlCommand("RejectionOutMasterMax", sqlcon);
                sqlcmdmax.CommandType = CommandType.StoredProcedure;
                // ExecuteScalar yields the first column of the first row. With no row it returns
                // null and ToString throws; a NULL value gives an empty string that int.Parse
                // rejects; a value outside the int range also fails the parse. In each case the
                // catch shows the message and the method returns 0.
                max = int.Parse(sqlcmdmax.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return max;
        }

        /// <summary>
        /// This function performs Delete by foreign key operation.
        /// </summary>
        /// <param name="RejectionOutMasterId">This is RejectionOutMasterId.</param>
        public void RejectionOutDetails1and2DeleteByMasterId(string RejectionOutMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // This deletes detail rows by master id. It opens and closes the connection on its
                // own and shares no transaction with RejectionOutMasterDelete. If one of the two
                // calls fails, the other's effect stays. Errors are shown and then rethrown, so
                // the caller learns which one failed.
                SqlCommand sqlcmddelete = new SqlCommand("RejectionOutDetails1and2DeleteByMasterId", sqlcon);
                sqlcmddelete.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqlcmddelete.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmparam.Value = RejectionOutMasterId;
                sqlcmddelete.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// This function performs ViewByRejectionOutMasterId operation.
        /// </summary>
        /// <param name="strRejectionOutMasterId">This is the RejectionOutMasterId.</param>
        public DataTable RejectionOutMasterViewByRejectionOutMasterId(string strRejectionOutMasterId)
        {
            // Unlike RejectionOutMasterView, which maps one row to an object by column position,
            // this returns the procedure's rows as a table, so callers read columns by name and
            // are not tied to a fixed column order.
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("RejectionOutMasterViewByRejectionOutMasterId", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@rejectionOutMasterId", SqlDbType.VarChar);
                prmparam.Value = strRejectionOutMasterId;
                // A failure here is shown and swallowed, so the table returned may be empty or
                // only partly filled.
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

        /// <summary>
        /// This function performs RejetionOutRegisterFill operation.
        /// </summary>
        /// <param name="fromDate">This is From Date.</param>
        /// <param name="toDate">This is To Date.</param>
        /// <param name="optional">This is Optional.</param>
        /// <param name="strLedgerId">This is Ledger Id.</param>
        public DataTable RejectionOutRegisterFill(DateTime fromDate,DateTime toDate,bool optional,string strLedgerId)
        {
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Filters the register by date range, the optional flag and ledger, which the
                // caller chooses, and by the branch, which comes from PublicVariables.
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("RejectionOutRegisterFill", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                // fromDate and toDate are passed as full DateTime values, time part included,
                // exactly as the caller built them.
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                prmparam.Value = fromDate;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                prmparam.Value = toDate;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                prmparam.Value = optional;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmparam.Value = strLedgerId;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = PublicVariables._branchId;
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }

        /// <summary>
        /// This function performs RejectionOutReportFill operation.
        /// </summary>
        /// <param name="fromDate">This is from Date.</param>
        /// <param name="toDate">This is To Date.</param>
        /// <param name="optional">This is Optional.</param>
        /// <param name="strLedgerId">This is Ledger Id.</param>
        /// <param name="strReceiptMasterId">This is Receipt Master Id.</param>
        /// <param name="strCurrencyId">This is Currency Id.</param>
        /// <param name="strBranchId">This is Branch Id.</param>
        public DataTable RejectionOutReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId,string strReceiptMasterId,string strCurrencyId,string strBranchId)
        {
            DataTable result = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Takes the same filters as RejectionOutRegisterFill plus receipt master and
                // currency, but the branch comes from the strBranchId argument, so a report can
                // cover a branch other than the one currently set.
                SqlDataAdapter sqladapterdataadapter = new SqlDataAdapter("RejectionOutReportFill", sqlcon);
                sqladapterdataadapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter prmparam = new SqlParameter();
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                prmparam.Value = fromDate;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                prmparam.Value = toDate;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                prmparam.Value = optional;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                prmparam.Value = strLedgerId;
                prmparam = sqladapterdataadapter.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                prmparam.Value = strBranchId;
                prmparam=sqladapterdataadapter.SelectCommand.Parameters.Add("@receiptMasterId",SqlDbType.VarChar);
                prmparam.Value = strReceiptMasterId;
                prmparam=sqladapterdataadapter.SelectCommand.Parameters.Add("@currencyId",SqlDbType.VarChar);
                prmparam.Value = strCurrencyId;
                // As with the other read methods, an error leaves result as it stood when the
                // exception occurred, and that table is still returned.
                sqladapterdataadapter.Fill(result);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return result;
        }
    }
}
