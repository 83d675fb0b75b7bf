/*
 * Wraps the receipt stored procedures behind one class: adding, editing, reading one or all
 * records, deleting, getting a maximum, checking a reference and filling register and report
 * tables. Each method builds a command or data adapter on the inherited sqlcon, binds its
 * arguments or the fields of a ReceiptMasterInfo as named parameters, runs it, and turns the
 * result into a table, an info object, an int, a bool or nothing. The connection is the only state
 * the methods share, and every method leaves it closed. ReceiptMasterAdd and ReceiptRegisterFill
 * also read the year and branch from PublicVariables at call time, so those globals must be set
 * before either is called. No call order is required between the methods.
 */
namespace ValtaTra
{
    /// <summary>
    /// Every method here follows one pattern. It opens the shared connection from DBConnection only
    /// when it is closed, and closes it again in finally. Any exception is caught and shown to the
    /// user in a message box, so callers never see it. They get a default result instead: an empty
    /// table, a blank info object, 0 or false. A failure can't be told apart from "no data".
    /// ReceiptMasterEdit alone passes the error on after its message, so the save stops.
    /// </summary>
    internal class ReceiptMasterSP : DBConnection
    {
        /// <summary>
        /// Sends the record's fields to the procedure and returns whatever result set it selects.
        /// The adapter's Fill reads that set into dt. ReceiptMasterId is not sent, and the year
        /// comes from PublicVariables._yearId rather than from receiptmasterinfo. If the procedure
        /// selects nothing, dt comes back with no columns and no rows.
        /// </summary>
        public System.Data.DataTable ReceiptMasterAdd(ReceiptMasterInfo receiptmasterinfo)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // The finally block closes the connection whether or not this call opened it, so a
                // connection that was already open on entry is closed on return.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure is used as the adapter's SelectCommand, so Fill runs it on the
                // connection opened above and collects its result set.
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("ReceiptMasterAdd", sqlcon);
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // prm is reassigned to the parameter each Parameters.Add returns, so each Value
                // line sets the parameter added just before it.
                System.Data.SqlClient.SqlParameter prm = new System.Data.SqlClient.SqlParameter();
                // No size is given for the VarChar parameters, so SqlClient infers it from each
                // value. A property left as null (not DBNull) counts as a parameter that was not
                // supplied.
                prm = da.SelectCommand.Parameters.Add("@receiptNo", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.ReceiptNo;
                prm = da.SelectCommand.Parameters.Add("@date", System.Data.SqlDbType.DateTime);
                prm.Value = receiptmasterinfo.Date;
                prm = da.SelectCommand.Parameters.Add("@ledgerId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.LedgerId;
                prm = da.SelectCommand.Parameters.Add("@narration", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Narration;
                prm = da.SelectCommand.Parameters.Add("@optional", System.Data.SqlDbType.Bit);
                prm.Value = receiptmasterinfo.Optional;
                prm = da.SelectCommand.Parameters.Add("@userId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.UserId;
                prm = da.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.BranchId;
                prm = da.SelectCommand.Parameters.Add("@totalAmount", System.Data.SqlDbType.Decimal);
                prm.Value = receiptmasterinfo.TotalAmount;
                prm = da.SelectCommand.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Extra1;
                prm = da.SelectCommand.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Extra2;
                prm = da.SelectCommand.Parameters.Add("@yearId", System.Data.SqlDbType.VarChar);
                // Read from the global at call time, so two adds with the same info can send
                // different years if the global changes between them.
                prm.Value = PublicVariables._yearId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Binds the same fields as ReceiptMasterAdd plus ReceiptMasterId, but no year. Nothing is
        /// returned. The number of affected rows from ExecuteNonQuery is discarded, so an id that
        /// matches no row still ends without an error.
        /// </summary>
        public void ReceiptMasterEdit(ReceiptMasterInfo receiptmasterinfo)
        {

            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand cmm = new System.Data.SqlClient.SqlCommand("ReceiptMasterEdit", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter prm = new System.Data.SqlClient.SqlParameter();
                prm = cmm.Parameters.Add("@receiptMasterId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.ReceiptMasterId;
                prm = cmm.Parameters.Add("@receiptNo", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.ReceiptNo;
                prm = cmm.Parameters.Add("@date", System.Data.SqlDbType.DateTime);
                prm.Value = receiptmasterinfo.Date;
                prm = cmm.Parameters.Add("@ledgerId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.LedgerId;
                prm = cmm.Parameters.Add("@narration", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Narration;
                prm = cmm.Parameters.Add("@optional", System.Data.SqlDbType.Bit);
                prm.Value = receiptmasterinfo.Optional;
                prm = cmm.Parameters.Add("@userId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.UserId;
                prm = cmm.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.BranchId;
                prm = cmm.Parameters.Add("@totalAmount", System.Data.SqlDbType.Decimal);
                prm.Value = receiptmasterinfo.TotalAmount;
                prm = cmm.Parameters.Add("@extra1", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Extra1;
                prm = cmm.Parameters.Add("@extra2", System.Data.SqlDbType.VarChar);
                prm.Value = receiptmasterinfo.Extra2;
                cmm.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // The bare throw keeps the original stack trace. The user has already seen the
                // message, and the finally block still closes the connection before the exception
                // reaches the caller.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Runs the procedure with no parameters, so any year or branch filtering has to happen
        /// inside the procedure; nothing from here limits the rows.
        /// </summary>
        public System.Data.DataTable ReceiptMasterViewAll()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter("ReceiptMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Starts from a new ReceiptMasterInfo and copies columns from the reader into it. With no
        /// matching row, the caller gets that fresh object with its default values. With several
        /// rows, each row overwrites the last, so the final row wins.
        /// </summary>
        public ReceiptMasterInfo ReceiptMasterView(string receiptMasterId)
        {
            ReceiptMasterInfo receiptmasterinfo = new ReceiptMasterInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand cmm = new System.Data.SqlClient.SqlCommand("ReceiptMasterView", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter prm = new System.Data.SqlClient.SqlParameter();
                prm = cmm.Parameters.Add("@receiptMasterId", System.Data.SqlDbType.VarChar);
                prm.Value = receiptMasterId;
                System.Data.SqlClient.SqlDataReader drd = cmm.ExecuteReader();
                // Columns are read by position 0 to 13, so the procedure's select list must keep
                // this exact order.
                while (drd.Read())
                {
                    receiptmasterinfo.ReceiptMasterId = drd[0].ToString();
                    receiptmasterinfo.VoucherNo = drd[1].ToString();
                    receiptmasterinfo.SuffixPrefixId = drd[2].ToString();
                    receiptmasterinfo.ReceiptNo = drd[3].ToString();
                    // Each value goes through ToString and Parse. A NULL column becomes an empty
                    // string, and Parse then throws, which the catch swallows. For example, if
                    // column 11 is NULL, fields 0 to 10 are already set, while ExtraDate, Extra1
                    // and Extra2 keep their defaults. The default DateTime text has no fractional
                    // seconds, so milliseconds are lost here.
                    receiptmasterinfo.Date = System.DateTime.Parse(drd[4].ToString());
                    receiptmasterinfo.LedgerId = drd[5].ToString();
                    receiptmasterinfo.Narration = drd[6].ToString();
                    // A bit column's value prints as "True" or "False", which bool.Parse accepts.
                    // Any other text throws and leaves the rest of the object unfilled.
                    receiptmasterinfo.Optional = bool.Parse(drd[7].ToString());
                    receiptmasterinfo.UserId = drd[8].ToString();
                    receiptmasterinfo.BranchId = drd[9].ToString();
                    // decimal.Parse uses the current culture, the same culture ToString used to
                    // produce the text.
                    receiptmasterinfo.TotalAmount = decimal.Parse(drd[10].ToString());
                    receiptmasterinfo.ExtraDate = System.DateTime.Parse(drd[11].ToString());
                    receiptmasterinfo.Extra1 = drd[12].ToString();
                    receiptmasterinfo.Extra2 = drd[13].ToString();
                }
                drd.Close();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return receiptmasterinfo;
        }
        /// <summary>
        /// Errors are shown and swallowed, and the affected-row count is ignored, so the caller
        /// cannot tell whether a row was removed.
        /// </summary>
        public void ReceiptMasterDelete(string ReceiptMasterId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                System.Data.SqlClient.SqlCommand cmm = new System.Data.SqlClient.SqlCommand("ReceiptMasterDelete", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter prm = new System.Data.SqlClient.SqlParameter();
                prm = cmm.Parameters.Add("@receiptMasterId", System.Data.SqlDbType.VarChar);
                prm.Value = ReceiptMasterId;
                cmm.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// ExecuteScalar returns the first column of the first row, which is printed and parsed as
        /// an int. For example, a result of 41 becomes "41" and then 41. With no row, ToString on
        /// null throws. A NULL value prints as "", and text such as "12.0" also fails to parse.
        /// Each of these failures returns 0 after the message.
        /// </summary>
        public int ReceiptMasterGetMax()
        {
            System.Data.SqlClient.SqlCommand cmm;
            // Any failure in the try leaves this at 0, which is the value returned.
            int nMax = 0; ;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                cmm = new System.Data.SqlClient.SqlCommand("ReceiptMasterMax", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                nMax = int.Parse(cmm.ExecuteScalar().ToString());
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return nMax;
        }
        /// <summary>
        /// Removes the voucher: its details, master, ledger postings, party balances and interest
        /// settings.
        /// </summary>
        public void ReceiptVoucherDeleteDetails(string ReceiptMasterId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Takes the same id as ReceiptMasterDelete but calls a different procedure. Errors
                // are swallowed, so a half-finished removal looks the same to the caller as a
                // complete one.
                System.Data.SqlClient.SqlCommand cmm = new System.Data.SqlClient.SqlCommand("ReceiptVoucherDeleteDetails", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                System.Data.SqlClient.SqlParameter prm = new System.Data.SqlClient.SqlParameter();
                prm = cmm.Parameters.Add("@receiptMasterId", System.Data.SqlDbType.VarChar);
                prm.Value = ReceiptMasterId;
                cmm.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// The branch comes from PublicVariables._branchId, not from an argument, while
        /// ReceiptReportFill takes the branch as a parameter. Whether fromDate and toDate are
        /// inclusive is decided in the procedure.
        /// </summary>
        public System.Data.DataTable ReceiptRegisterFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string strLedgerId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter da;
            System.Data.SqlClient.SqlParameter prm;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                da = new System.Data.SqlClient.SqlDataAdapter("ReceiptRegisterFill", sqlcon);
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                prm = new System.Data.SqlClient.SqlParameter();

                prm = da.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                prm.Value = fromDate;
                prm = da.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                prm.Value = toDate;
                prm = da.SelectCommand.Parameters.Add("@optional", System.Data.SqlDbType.Bit);
                prm.Value = optional;
                prm = da.SelectCommand.Parameters.Add("@ledgerId", System.Data.SqlDbType.VarChar);
                prm.Value = strLedgerId;
                prm = da.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                prm.Value = PublicVariables._branchId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                // This message has a fixed prefix that the other methods' messages lack.
                DravitroMessage.Show("POMSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public bool ReceiptVoucherCheckRreference(string strMasterId)
        {
            System.Data.SqlClient.SqlCommand cmm;
            System.Data.SqlClient.SqlParameter prm;
            bool flag = false;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                cmm = new System.Data.SqlClient.SqlCommand("ReceiptVoucherCheckRreference", sqlcon);
                cmm.CommandType = System.Data.CommandType.StoredProcedure;
                prm = new System.Data.SqlClient.SqlParameter();
                prm = cmm.Parameters.Add("@voucherNo", System.Data.SqlDbType.VarChar);
                prm.Value = strMasterId;
                // ExecuteScalar returns null when the procedure yields no row, and ToString then
                // throws, so the result is true. Convert.ToBoolean on a string only accepts
                // "True" or "False", ignoring case. A bit column converts to those words, but a
                // numeric result such as "1" throws a FormatException, which is caught and also
                // gives true.
                flag = System.Convert.ToBoolean(cmm.ExecuteScalar().ToString());
            }
            catch (System.Exception ex)
            {
                // Set before the message is shown, so every error returns true, the same result as
                // the procedure returning True.
                flag = true;
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return flag;
        }
        /// <summary>
        /// Like ReceiptRegisterFill, but with the branch and currency taken as arguments. The
        /// parameters are bound by name for a stored procedure, so their order in the collection
        /// does not need to match the procedure's order.
        /// </summary>
        public System.Data.DataTable ReceiptReportFill(System.DateTime fromDate, System.DateTime toDate, bool optional, string strLedgerId, string strCurrencyId, string strBranchId)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter da;
            System.Data.SqlClient.SqlParameter prm;
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }

                da = new System.Data.SqlClient.SqlDataAdapter("ReceiptReportFill", sqlcon);
                da.SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
                prm = new System.Data.SqlClient.SqlParameter();
                prm = da.SelectCommand.Parameters.Add("@fromDate", System.Data.SqlDbType.DateTime);
                prm.Value = fromDate;
                prm = da.SelectCommand.Parameters.Add("@toDate", System.Data.SqlDbType.DateTime);
                prm.Value = toDate;
                prm = da.SelectCommand.Parameters.Add("@optional", System.Data.SqlDbType.Bit);
                prm.Value = optional;
                prm = da.SelectCommand.Parameters.Add("@ledgerId", System.Data.SqlDbType.VarChar);
                prm.Value = strLedgerId;
                prm = da.SelectCommand.Parameters.Add("@branchId", System.Data.SqlDbType.VarChar);
                // The caller's strBranchId is used here, and PublicVariables._branchId is not
                // read.
                prm.Value = strBranchId;
                prm = da.SelectCommand.Parameters.Add("@currencyId", System.Data.SqlDbType.VarChar);
                prm.Value = strCurrencyId;
                da.Fill(dt);
            }
            catch (System.Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);

            }
            finally
            {
                sqlcon.Close();
            }
            // On any error dt is still the empty table created at the start, so an empty report
            // looks the same as a failed one.
            return dt;
        }
    }
}
