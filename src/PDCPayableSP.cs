/*
 * Runs the stored procedures for PDC payable entries, PDC clearance and their reports and
 * reference checks on the connection sqlcon inherited from DBConnection. Every method follows the
 * same path: open sqlcon if it is closed, bind the parameters by name, run one procedure, and
 * close sqlcon in finally. Any exception is caught and shown through DravitroMessage.Show, and the
 * method then returns its default: an empty or partly filled table, a blank info object, 0 or
 * false. PDCPayableReferenceCheck is the one exception and returns true on error. Branch, year and
 * user ids are read from PublicVariables at call time, so they must be set before these methods
 * run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ValtaTra
{
    /// <summary>
    /// Holds no state of its own. Each call borrows the shared sqlcon and leaves it closed, even if
    /// it was already open before the call.
    /// </summary>
    class PDCPayableSP : DBConnection
    {
        /// <summary>
        /// Sends the entry's header fields to PDCPayableAdd and returns whatever result set the
        /// procedure selects. The master id is not sent. The year comes from
        /// PublicVariables._yearId instead of the info object, and the branch comes from the info
        /// object instead of PublicVariables.
        /// </summary>
        public DataTable PDCPayableAdd(PDCPayableInfo pdcpayableinfo)
        {
            DataTable dt = new DataTable();
            try
            {
                // Open is called only when the state is exactly Closed. An already open connection
                // is used as it is, and finally still closes it.
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCPayableAdd", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                // Each Add returns the parameter it placed in the collection, and param is
                // reassigned to it. The Value line after each Add therefore fills the parameter
                // added just above it.
                SqlParameter param = new SqlParameter();
                // A SqlParameter whose Value is null counts as not supplied. A null string
                // property therefore reaches the procedure as a missing argument, not as SQL NULL.
                param = sda.SelectCommand.Parameters.Add("@pdcPayableNo", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.PdcPayableNo;
                param = sda.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = pdcpayableinfo.Date;
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.LedgerId;
                param = sda.SelectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = pdcpayableinfo.Amount;
                param = sda.SelectCommand.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.ChequeNo;
                param = sda.SelectCommand.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                param.Value = pdcpayableinfo.ChequeDate;
                param = sda.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Narration;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = pdcpayableinfo.Optional;
                param = sda.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Status;
                param = sda.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.UserId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.BranchId;
                param = sda.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Extra1;
                param = sda.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Extra2;
                param = sda.SelectCommand.Parameters.Add("@bankId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.BankId;
                // The year is taken from session state at call time, so an entry saved right after
                // the year changes goes to the new year.
                param = sda.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                param.Value = PublicVariables._yearId;
                // Fill leaves the connection open because it was opened above, and the finally
                // block below is what closes it.
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                // After an error the caller still gets dt, which may be empty, so a failed insert
                // cannot be told apart from a successful one that selected no rows.
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                // The close runs on success and on failure, so the next method in this class
                // always finds sqlcon Closed and opens it again.
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Updates the entry found by PdcPayableMasterId with the same fields as Add, except that
        /// no year id is sent. It returns nothing, so the error dialog is the only sign that the
        /// update failed.
        /// </summary>
        public void PDCPayableEdit(PDCPayableInfo pdcpayableinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.PdcPayableMasterId;
                param = cmd.Parameters.Add("@pdcPayableNo", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.PdcPayableNo;
                param = cmd.Parameters.Add("@date", SqlDbType.DateTime);
                param.Value = pdcpayableinfo.Date;
                param = cmd.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.LedgerId;
                param = cmd.Parameters.Add("@amount", SqlDbType.Decimal);
                param.Value = pdcpayableinfo.Amount;
                param = cmd.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.ChequeNo;
                param = cmd.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                param.Value = pdcpayableinfo.ChequeDate;
                param = cmd.Parameters.Add("@narration", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Narration;
                param = cmd.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = pdcpayableinfo.Optional;
                param = cmd.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Status;
                param = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.UserId;
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.BranchId;
                param = cmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Extra1;
                param = cmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.Extra2;
                param = cmd.Parameters.Add("@bankId", SqlDbType.VarChar);
                param.Value = pdcpayableinfo.BankId;
                // The affected-row count is discarded, so an id that matches no row passes
                // silently.
                cmd.ExecuteNonQuery();
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Sends no parameters at all, not even the branch, so any filtering is left to the
        /// procedure.
        /// </summary>
        public DataTable PDCPayableViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCPayableViewAll", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Loads one entry for the current branch into a PDCPayableInfo. If no row comes back, the
        /// new object is returned with its default values. If several rows come back, each one
        /// overwrites the fields and the last row wins.
        /// </summary>
        public PDCPayableInfo PDCPayableView(string pdcPayableMasterId)
        {
            PDCPayableInfo pdcpayableinfo = new PDCPayableInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableView", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = pdcPayableMasterId;
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The reader is closed explicitly after the loop, and sqlcon is closed in finally.
                SqlDataReader sr = cmd.ExecuteReader();
                while (sr.Read())
                {
                    // Columns are read by position 0 to 17, so the procedure's select list must
                    // keep exactly this order or the values land in the wrong properties.
                    pdcpayableinfo.PdcPayableMasterId = sr[0].ToString();
                    pdcpayableinfo.VoucherNo = sr[1].ToString();
                    pdcpayableinfo.SuffixPrefixId = sr[2].ToString();
                    pdcpayableinfo.PdcPayableNo  = sr[3].ToString();
                    // Values are parsed back from their text form in the current culture. A NULL
                    // cell becomes the empty string, so this parse throws. Fields already assigned
                    // keep their values, and that partly filled object is returned after the
                    // message.
                    pdcpayableinfo.Date = DateTime.Parse(sr[4].ToString());
                    pdcpayableinfo.LedgerId = sr[5].ToString();
                    // For example, a decimal 1500.50 prints as "1500.50" and parses back to
                    // 1500.50 when both steps run under the same culture.
                    pdcpayableinfo.Amount = decimal.Parse(sr[6].ToString());
                    pdcpayableinfo.ChequeNo = sr[7].ToString();
                    pdcpayableinfo.ChequeDate = DateTime.Parse(sr[8].ToString());
                    pdcpayableinfo.Narration = sr[9].ToString();
                    // A bit column prints as "True" or "False", which bool.Parse accepts. Any
                    // other text or a NULL throws, and the error is handled as described above.
                    pdcpayableinfo.Optional = bool.Parse(sr[10].ToString());
                    pdcpayableinfo.Status = sr[11].ToString();
                    pdcpayableinfo.UserId = sr[12].ToString();
                    pdcpayableinfo.BranchId = sr[13].ToString();
                    // Add and Edit never send ExtraDate, so this value is set only on the database
                    // side.
                    pdcpayableinfo.ExtraDate = DateTime.Parse(sr[14].ToString());
                    pdcpayableinfo.Extra1 = sr[15].ToString();
                    pdcpayableinfo.Extra2 = sr[16].ToString();
                    pdcpayableinfo.BankId = sr[17].ToString();
                }
                sr.Close();
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pdcpayableinfo;
        }
        /// <summary>
        /// Sends only the master id, with no branch. Detail rows have their own procedure in
        /// PDCPayableDeleteDetails.
        /// </summary>
        public void PDCPayableDelete(string PdcPayableMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableDelete", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = PdcPayableMasterId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Returns the procedure's single scalar as an int, for example 42 printed as "42" and
        /// parsed to 42.
        /// </summary>
        public int PDCPayableGetMax()
        {
            int iCount = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableMax", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                // A null scalar throws NullReferenceException, and DBNull prints as "", so
                // int.Parse throws FormatException. Both are caught, and the method then returns
                // 0.
                iCount = int.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return iCount;
        }
        /// <summary>
        /// Returns the register rows for the date range, the optional flag and the ledger in the
        /// current branch. Both dates are sent as full DateTime values, time included.
        /// </summary>
        public DataTable PDCPayableRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCPayableRegisterFill", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                // Messages from this method, and from PDCClearanceFill, carry the POMSP1: prefix,
                // unlike the other messages in this class.
                DravitroMessage.Show("POMSP1:" + ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Removes the detail rows for a master id through a procedure separate from
        /// PDCPayableDelete, so calling one does not run the other.
        /// </summary>
        public void PDCPayableDeleteDetails(string PayableMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableDeleteDetails", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = PayableMasterId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Calls a different procedure with the same two parameters as PDCPayableView. It returns
        /// the raw rows, so columns are read by name, NULLs stay DBNull, and nothing is parsed.
        /// </summary>
        public DataTable PDCPayableViewInDatatable(string pdcPayableMasterId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCPayableViewInDatatable", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = pdcPayableMasterId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        public DataTable PDCClearanceFill(DateTime fromDate, DateTime toDate, bool isPayable, string strStatus)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCClearanceFill", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = sda.SelectCommand.Parameters.Add("@payable", SqlDbType.Bit);
                param.Value = isPayable;
                param = sda.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = strStatus;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                DravitroMessage.Show("POMSP1:" + ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
        /// <summary>
        /// Sets the clearance status and bank on the record given by masterId, with isPayable
        /// choosing the side. The acting user and branch come from PublicVariables, not from the
        /// caller.
        /// </summary>
        public void PDCClearanceEdit(bool isPayable, string strMasterId, string strStatus, string strBankId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCClearanceEdit", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@payable", SqlDbType.Bit);
                param.Value = isPayable;
                param = cmd.Parameters.Add("@masterId", SqlDbType.VarChar);
                param.Value = strMasterId;
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                param = cmd.Parameters.Add("@status", SqlDbType.VarChar);
                param.Value = strStatus;
                param = cmd.Parameters.Add("@bankId", SqlDbType.VarChar);
                param.Value = strBankId;
                param = cmd.Parameters.Add("@userId", SqlDbType.VarChar);
                param.Value = PublicVariables._currentUserId;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
        }
        /// <summary>
        /// Asks whether the master id is referenced elsewhere within the current branch.
        /// </summary>
        public bool PDCPayableReferenceCheck(string strMasterId)
        {
            bool isReferenced = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableReferenceCheck", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@pdcPayableMasterId", SqlDbType.VarChar);
                param.Value = strMasterId;
                param = cmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = PublicVariables._branchId;
                // The scalar must print as "True" or "False". If it is any other value, or there
                // is no row at all, the message is shown and true is returned, so the entry is
                // kept as referenced.
                isReferenced = bool.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ed)
            {
                // This overrides the false set at the start, so a failed check blocks the action
                // instead of allowing it.
                isReferenced = true;
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isReferenced;
        }
        public bool PDCPayableVoucherCheckRreference(string strMasterId)
        {
            bool isReferenced = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand cmd = new SqlCommand("PDCPayableVoucherCheckRreference", sqlcon);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = cmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                param.Value = strMasterId;
                // Unlike PDCPayableReferenceCheck, a null scalar, DBNull or unreadable text makes
                // the catch leave the result false, so a failed check reads as not referenced.
                isReferenced = bool.Parse(cmd.ExecuteScalar().ToString());
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return isReferenced;
        }
        /// <summary>
        /// Same filters as PDCPayableRegisterFill, plus a currency, but here the branch is passed
        /// in by the caller, so reports can cover a branch other than the current one.
        /// </summary>
        public DataTable PDCPayableReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strCurrencyId, string strBranchId)
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sda = new SqlDataAdapter("PDCPayableReportFill", sqlcon);
                sda.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter param = new SqlParameter();
                param = sda.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                param.Value = fromDate;
                param = sda.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                param.Value = toDate;
                param = sda.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                param.Value = optional;
                // Parameters are added in a different order from the method's arguments. This is
                // harmless because stored-procedure parameters are bound by name, not by position.
                param = sda.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                param.Value = strLedgerId;
                param = sda.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                param.Value = strBranchId;
                param = sda.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                param.Value = strCurrencyId;
                sda.Fill(dt);
            }
            catch (Exception ed)
            {
                DravitroMessage.Show(ed.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dt;
        }
    }
}
