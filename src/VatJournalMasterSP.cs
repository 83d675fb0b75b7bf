/*
 * Moves VAT journal records between VatJournalMasterInfo objects and the database, and runs the
 * period queries built on them. The writes take every field from the info object. The add also
 * sends the session year from PublicVariables and returns the procedure's result set as a table.
 * The single-record read turns one row back into an info object by column position. The remaining
 * queries read the session's branch, and for the last-date lookup the session's from and to dates,
 * from PublicVariables, so those must be set before any call. The register and
 * refundable-or-payable queries take their date range as arguments and return whatever table the
 * procedure selects.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Data access for VAT journal entries through stored procedures on the inherited sqlcon
    /// connection. Every method opens the connection only if it is closed and always closes it in
    /// finally, so a caller cannot keep one connection open across two calls. Each method shows an
    /// error's message in a box and returns its default value; the add and the edit then pass the
    /// error on, so the VAT journal's save stops.
    /// </summary>
    class VatJournalMasterSP:DBConnection
    {
        /// <summary>
        /// Method for add VatJournalMaster
        /// </summary>
        /// <param name="vatjournalmasterinfo"></param>
        public DataTable VatJournalMasterAdd(VatJournalMasterInfo vatjournalmasterinfo)
        {
            // Comes back empty only if the procedure selects nothing. On failure the method throws
            // instead, so a caller never receives this table from a failed add.
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create Command and Data adapter object
                SqlDataAdapter aptr = new SqlDataAdapter("VatJournalMasterAdd", sqlcon);
                // Running the insert through the adapter's select command lets Fill capture any
                // rows the procedure selects, which ExecuteNonQuery would discard.
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = aptr.SelectCommand.Parameters.Add("@vatJournalNo", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.VatJournalNo;
                tblparam = aptr.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.Date;
                tblparam = aptr.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.FromDate;
                tblparam = aptr.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.ToDate;
                // Decimal with no precision or scale set; ADO.NET infers both from the value
                // given.
                tblparam = aptr.SelectCommand.Parameters.Add("@inputTotal", SqlDbType.Decimal);
                tblparam.Value = vatjournalmasterinfo.InputTotal;
                tblparam = aptr.SelectCommand.Parameters.Add("@outputTotal", SqlDbType.Decimal);
                tblparam.Value = vatjournalmasterinfo.OutputTotal;
                tblparam = aptr.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Narration;
                // Optional goes into a Bit parameter as 1 for true and 0 for false.
                tblparam = aptr.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                tblparam.Value = vatjournalmasterinfo.Optional;
                tblparam = aptr.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.UserId;
                tblparam = aptr.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.BranchId;
                tblparam = aptr.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Extra1;
                tblparam = aptr.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Extra2;
                tblparam = aptr.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                // The year id comes from the session's PublicVariables._yearId, not from the info
                // object.
                tblparam.Value = PublicVariables._yearId;
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                // A failure is shown and passed on, so the VAT journal's save stops.
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // A bare throw keeps the original stack trace. finally still closes sqlcon before
                // the exception leaves the method, and the return below is skipped.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Method for edit VatJournalMaster
        /// </summary>
        /// <param name="vatjournalmasterinfo"></param>
        public void VatJournalMasterEdit(VatJournalMasterInfo vatjournalmasterinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The record is picked by @vatJournalMasterId; the remaining parameters carry the
                // same fields as the add.
                SqlCommand cmd = new SqlCommand("VatJournalMasterEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.VatJournalMasterId;
                tblparam = cmd.Parameters.Add("@vatJournalNo", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.VatJournalNo;
                tblparam = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.Date;
                tblparam = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.FromDate;
                tblparam = cmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = vatjournalmasterinfo.ToDate;
                tblparam = cmd.Parameters.Add("@inputTotal", SqlDbType.Decimal);
                tblparam.Value = vatjournalmasterinfo.InputTotal;
                tblparam = cmd.Parameters.Add("@outputTotal", SqlDbType.Decimal);
                tblparam.Value = vatjournalmasterinfo.OutputTotal;
                tblparam = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Narration;
                tblparam = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                tblparam.Value = vatjournalmasterinfo.Optional;
                tblparam = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.UserId;
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.BranchId;
                tblparam = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Extra1;
                tblparam = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                tblparam.Value = vatjournalmasterinfo.Extra2;
                // Runs as a non-query, so unlike the add, nothing the procedure selects is
                // returned, and the affected-row count is not checked.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
                // Rethrown after the box, so the caller's save path sees the failure. An id that
                // matches nothing raises no error here unless the procedure raises one.
                throw;
            }
            finally
            {
                sqlcon.Close();
            }
        }

        /// <summary>
        /// Method to get all  vatjournal
        /// </summary>
        /// <returns></returns>
        public DataTable VatJournalMasterViewAll()
        {
            // Created before the try so that a failure returns an empty table with no columns
            // rather than null.
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter aptr = new SqlDataAdapter("VatJournalMasterViewAll", sqlcon);
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The table's columns and their order come entirely from the procedure.
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Method for get individual vatjournal
        /// </summary>
        /// <param name="vatJournalMasterId"></param>
        /// <returns></returns>
        public VatJournalMasterInfo VatJournalMasterView(string vatJournalMasterId)
        {
            // Returned as constructed when no row matches, and returned partly filled when a parse
            // fails part way through a row.
            VatJournalMasterInfo info = new VatJournalMasterInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("VatJournalMasterView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                tblparam.Value = vatJournalMasterId;
                //Declare data reader
                SqlDataReader rdr;
                //Execute command
                rdr = cmd.ExecuteReader();
                // Each row overwrites every field, so only the last row returned is kept.
                while (rdr.Read())
                {
                    // Sixteen columns are read by position, 0 to 15, in this exact order.
                    // VoucherNo and SuffixPrefixId are read back here although neither the add nor
                    // the edit sends them.
                    info.VatJournalMasterId = rdr[0].ToString();
                    info.VoucherNo = rdr[1].ToString();
                    info.SuffixPrefixId = rdr[2].ToString();
                    info.VatJournalNo = rdr[3].ToString();
                    // Dates go through current-culture text and DateTime.Parse; a NULL column
                    // gives empty text and a FormatException.
                    info.Date = DateTime.Parse(rdr[4].ToString());
                    info.FromDate = DateTime.Parse(rdr[5].ToString());
                    info.ToDate = DateTime.Parse(rdr[6].ToString());
                    // Totals are parsed from current-culture text with decimal.Parse; a NULL total
                    // throws in the same way.
                    info.InputTotal = decimal.Parse(rdr[7].ToString());
                    info.OutputTotal = decimal.Parse(rdr[8].ToString());
                    info.Narration = rdr[9].ToString();
                    // A bit column's text is True or False, which bool.Parse accepts; a NULL gives
                    // empty text and throws.
                    info.Optional = bool.Parse(rdr[10].ToString());
                    info.UserId = rdr[11].ToString();
                    info.BranchId = rdr[12].ToString();
                    // For example, if ExtraDate is NULL the read stops here: VatJournalMasterId
                    // through BranchId are set, Extra1 and Extra2 keep their constructed values,
                    // and the message box is shown.
                    info.ExtraDate = DateTime.Parse(rdr[13].ToString());
                    info.Extra1 = rdr[14].ToString();
                    info.Extra2 = rdr[15].ToString();
                }
                rdr.Close();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return info;
        }
        /// <summary>
        /// Method for delete vatjournal
        /// </summary>
        /// <param name="VatJournalMasterId"></param>
        public void VatJournalMasterDelete(string VatJournalMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                //Create command object
                SqlCommand cmd = new SqlCommand("VatJournalMasterDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@vatJournalMasterId", SqlDbType.VarChar);
                tblparam.Value = VatJournalMasterId;
                // Nothing reports how many rows were removed, so a caller cannot tell a deleted
                // journal from an id that matched nothing.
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
        /// method to get Max vatJournalId.
        /// </summary>
        /// <returns></returns>
        public int VatJournalMasterGetMax()
        {
            int max=0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("VatJournalMasterMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // Follows the same scalar rule as the invoice declaration max: null or DBNull ends
                // in a caught exception and 0, while a value such as 7 parses to 7.
                max = int.Parse(cmd.ExecuteScalar().ToString());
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
        /// Method to get the last enterd date
        /// </summary>
        /// <returns></returns>
        public object VatJounralGetLastDate()
        {
            // Starts as a plain object, not null, so after a failure the caller gets an object
            // that is neither a date nor DBNull and must check the type before casting.
            object obj = new object(); 
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("VatJounralGetLastDate", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Branch, from date and to date all come from PublicVariables, so the result
                // depends on the session's current branch and dates, not on any argument.
                tblparam.Value = PublicVariables._branchId;
                tblparam = cmd.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = PublicVariables._fromDate;
                tblparam = cmd.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = PublicVariables._toDate;
                // ExecuteScalar gives null when the procedure returns no rows and DBNull.Value
                // when the first column is NULL. Both are returned as they are, so a caller
                // casting to DateTime must test for them first.
                obj = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return obj;
        }
        /// <summary>
        /// Method to get refundable
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        public DataTable VatRefundableOrPayable(DateTime fromDate, DateTime toDate)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The date range comes from the arguments, but the branch comes from
                // PublicVariables._branchId.
                SqlDataAdapter aptr = new SqlDataAdapter("VatRefundableOrPayable", sqlcon);
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = aptr.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = fromDate;
                tblparam = aptr.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = toDate;
                tblparam = aptr.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                tblparam.Value = PublicVariables._branchId;
                // The table's shape is defined by the procedure alone; on failure the table stays
                // empty with no columns.
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                DravitroMessage.Show(ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
        /// <summary>
        /// Method to fill the VatJournal in the register
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="optional"></param>
        /// <returns></returns>
        public DataTable VatJournalRegisterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable Dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter aptr = new SqlDataAdapter("VatJournalRegisterFill", sqlcon);
                aptr.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter tblparam = new SqlParameter();
                tblparam = aptr.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                tblparam.Value = fromDate;
                tblparam = aptr.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                tblparam.Value = toDate;
                tblparam = aptr.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                // The optional flag is sent as a Bit, 1 or 0, and passed straight through to the
                // procedure.
                tblparam.Value = optional;
                tblparam = aptr.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // As in the other period queries, the branch is the session's current one, not an
                // argument.
                tblparam.Value = PublicVariables._branchId;
                aptr.Fill(Dt);
            }
            catch (Exception ex)
            {
                // Unlike every other message in this class, the exception text here is shown after
                // a fixed prefix.
                DravitroMessage.Show("POMSP1:" + ex.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return Dt;
        }
    }
}
