/*
 * Runs the stored procedures behind PDC receivable entries on the SQL connection inherited from
 * DBConnection, binding every argument as a typed parameter. Writes take a PDCReceivableInfo or a
 * master id, while reads come back as a DataTable filled by an adapter, a single PDCReceivableInfo
 * built from a data reader, an int or a bool read from a scalar. Some scoping values come from the
 * static PublicVariables rather than from arguments: the year on add, and the branch on single
 * view, register and reference check. Those statics must therefore be set before these calls.
 * Because every method closes the shared connection when it ends, a call made while another is
 * running would find its connection closed underneath it.
 */
#region NameSpaces

using System;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace ValtaTra
{
    /// <summary>
    /// Every method here follows one pattern. It opens the inherited sqlcon only if it is Closed,
    /// and always closes it in finally. Any exception is shown to the user and a default value is
    /// returned. Callers therefore get an empty table, a blank object or 0 both when nothing
    /// was found and when the call failed, while the two reference checks return true on failure.
    /// </summary>
    class PDCReceivableSP : DBConnection
    {
        /// <summary>
        /// Adds no setup of its own, so sqlcon is whatever the DBConnection base provides.
        /// </summary>
        public PDCReceivableSP()
        {
            
        }
        #region PDCReceivableAdd
        /// <summary>
        /// Sends fourteen fields of the info object plus the year, but not its master id, voucher
        /// number, suffix-prefix id or extra date. Whatever result set the procedure selects comes
        /// back as the table; if it selects nothing, the table has no columns or rows, which looks
        /// the same as a failure.
        /// </summary>
        public DataTable PDCReceivableAdd(PDCReceivableInfo pdcreceivableinfo)
        {
            DataTable dttblRcpt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The insert is run through the adapter's SelectCommand, because Fill is the call
                // that executes it and collects the returned rows.
                SqlDataAdapter sqldaRcpt = new SqlDataAdapter("PDCReceivableAdd", sqlcon);
                sqldaRcpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                // This empty parameter is never used; each Add below returns the parameter it
                // attached to the command, and the variable is reassigned to that.
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                
                // With CommandType.StoredProcedure, SqlClient binds parameters by name, so the
                // order of these Add calls does not have to follow the procedure's declaration.
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@pdcReceivableNo", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.PdcReceivableNo;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Date;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.LedgerId;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Amount;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.ChequeNo;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = pdcreceivableinfo.ChequeDate;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Narration;
                // The bool Optional is sent as a bit, so true becomes 1 and false becomes 0.
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Optional;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@status", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Status;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.UserId;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.BranchId;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Extra1;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Extra2;
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@bankId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.BankId;
                // The year comes from the static PublicVariables._yearId, not from the info
                // object, so it has to be set before an add.
                sqlprmtrRcpt = sqldaRcpt.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = PublicVariables._yearId;
                // Fill leaves an already open connection open, so the close in finally is what
                // ends the session.
                sqldaRcpt.Fill(dttblRcpt);
            }
            catch (Exception e)
            {
                // Only the exception message is shown, under a fixed caption; the stack trace and
                // exception type are dropped.
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dttblRcpt;
        }
        #endregion
        #region PDCReceivableEdit
        /// <summary>
        /// Sends the same fields as the add, with the master id in front to pick the row, but no
        /// year. ExecuteNonQuery's row count is discarded, so an id that matches nothing gives the
        /// caller no sign.
        /// </summary>
        public void PDCReceivableEdit(PDCReceivableInfo pdcreceivableinfo)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdRcpt = new SqlCommand("PDCReceivableEdit", sqlcon);
                sqlcmdRcpt.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                // This id is the key the procedure uses to find the row; the add does not send it.
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@pdcReceivableMasterId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.PdcReceivableMasterId;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@pdcReceivableNo", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.PdcReceivableNo;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@date", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Date;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.LedgerId;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@amount", SqlDbType.Decimal);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Amount;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@chequeNo", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.ChequeNo;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@chequeDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = pdcreceivableinfo.ChequeDate;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@narration", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Narration;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@optional", SqlDbType.Bit);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Optional;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@status", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Status;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@userId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.UserId;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.BranchId;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@extra1", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Extra1;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@extra2", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.Extra2;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@bankId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcreceivableinfo.BankId;
                // Nothing is read back; on success the command only changes data.
                sqlcmdRcpt.ExecuteNonQuery();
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
        #endregion
        #region PDCReceivableViewAll
        /// <summary>
        /// Passes no parameters at all, so no branch or year reaches the procedure here, unlike the
        /// single view and the register.
        /// </summary>
        public DataTable PDCReceivableViewAll()
        {
            DataTable dttblRcpt = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Returns every column and row the procedure selects, with column names taken from
                // its result set.
                SqlDataAdapter sqldaRcpt = new SqlDataAdapter("PDCReceivableViewAll", sqlcon);
                sqldaRcpt.SelectCommand.CommandType = CommandType.StoredProcedure;
                sqldaRcpt.Fill(dttblRcpt);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dttblRcpt;
        }
        #endregion
        #region PDCReceivableView
        /// <summary>
        /// Builds one info object from the first result set of the view procedure. An id that
        /// matches no row returns the same blank, default-filled object that a failure returns.
        /// </summary>
        public PDCReceivableInfo PDCReceivableView(string pdcReceivableMasterId)
        {
            PDCReceivableInfo pdcreceivableinfo = new PDCReceivableInfo();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdRcpt = new SqlCommand("PDCReceivableView", sqlcon);
                sqlcmdRcpt.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@pdcReceivableMasterId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = pdcReceivableMasterId;
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@branchId", SqlDbType.VarChar);
                // The branch comes from PublicVariables._branchId, so the same id can give
                // different results under different current branches.
                sqlprmtrRcpt.Value = PublicVariables._branchId;
                SqlDataReader sqlrdrRcpt = sqlcmdRcpt.ExecuteReader();
                // Each row overwrites every field, so if the procedure returns several rows the
                // last one read wins.
                while (sqlrdrRcpt.Read())
                {
                    // Columns are read by position, from 0 to 17, so the procedure's column order
                    // must stay exactly as mapped here.
                    pdcreceivableinfo.PdcReceivableMasterId = sqlrdrRcpt[0].ToString();
                    pdcreceivableinfo.VoucherNo = sqlrdrRcpt[1].ToString();
                    pdcreceivableinfo.SuffixPrefixId = sqlrdrRcpt[2].ToString();
                    pdcreceivableinfo.PdcReceivableNo = sqlrdrRcpt[3].ToString();
                    // A NULL column turns into an empty string, and DateTime.Parse throws on it.
                    // Fields assigned before the throw stay set; for example, a NULL in column 4
                    // leaves only the master id, voucher number, suffix-prefix id and PDC number
                    // filled in the returned object.
                    pdcreceivableinfo.Date = DateTime.Parse(sqlrdrRcpt[4].ToString());
                    pdcreceivableinfo.LedgerId = sqlrdrRcpt[5].ToString();
                    // decimal.Parse reads the text form of the value in the current culture, so a
                    // NULL amount throws and is handled like the date case above.
                    pdcreceivableinfo.Amount = decimal.Parse(sqlrdrRcpt[6].ToString());
                    pdcreceivableinfo.ChequeNo = sqlrdrRcpt[7].ToString();
                    pdcreceivableinfo.ChequeDate = DateTime.Parse(sqlrdrRcpt[8].ToString());
                    pdcreceivableinfo.Narration = sqlrdrRcpt[9].ToString();
                    // A bit column becomes "True" or "False" through ToString, which bool.Parse
                    // accepts; a NULL gives an empty string and throws.
                    pdcreceivableinfo.Optional = bool.Parse(sqlrdrRcpt[10].ToString());
                    pdcreceivableinfo.Status = sqlrdrRcpt[11].ToString();
                    pdcreceivableinfo.UserId = sqlrdrRcpt[12].ToString();
                    pdcreceivableinfo.BranchId = sqlrdrRcpt[13].ToString();
                    // ExtraDate is read here, although neither the add nor the edit sends it, so
                    // it must be given a non-NULL value elsewhere or this parse throws.
                    pdcreceivableinfo.ExtraDate = DateTime.Parse(sqlrdrRcpt[14].ToString());
                    pdcreceivableinfo.Extra1 = sqlrdrRcpt[15].ToString();
                    pdcreceivableinfo.Extra2 = sqlrdrRcpt[16].ToString();
                    pdcreceivableinfo.BankId = sqlrdrRcpt[17].ToString();
                }
                // The reader is closed here on the success path, before finally closes the
                // connection.
                sqlrdrRcpt.Close();
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return pdcreceivableinfo;
        }
        #endregion
        #region PDCReceivableDelete
        /// <summary>
        /// Deletes by master id alone. It does not call either reference check itself, so any check
        /// before a delete is the caller's job.
        /// </summary>
        public void PDCReceivableDelete(string PdcReceivableMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdRcpt = new SqlCommand("PDCReceivableDelete", sqlcon);
                sqlcmdRcpt.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@pdcReceivableMasterId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = PdcReceivableMasterId;
                sqlcmdRcpt.ExecuteNonQuery();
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
        #endregion
        #region PDCReceivableGetMax
        /// <summary>
        /// Calls the procedure named PDCReceivableMax, with no branch or year, and parses its first
        /// column of the first row as an int.
        /// </summary>
        public int PDCReceivableGetMax()
        {
            int iVoucherNo = 0;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdRcpt = new SqlCommand("PDCReceivableMax", sqlcon);
                sqlcmdRcpt.CommandType = CommandType.StoredProcedure;
                // If the procedure yields no row, ExecuteScalar returns null and ToString throws;
                // a DBNull becomes an empty string and int.Parse throws. Either way the result is
                // 0. A result of 57 comes back as 57, so any step beyond the maximum is up to the
                // procedure or the caller.
                iVoucherNo = int.Parse(sqlcmdRcpt.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return iVoucherNo;
        }
        #endregion
        #region PDCReceivableRegisterFill
        /// <summary>
        /// Filters by date range, optional flag and ledger. The branch comes from PublicVariables,
        /// whereas PDCReceivableReportFill takes its branch as an argument.
        /// </summary>
        public DataTable PDCReceivableRegisterFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId)
        {
            DataTable dttblPDCReceivableRegisterFill = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaPDCReceivableRegisterFill = new SqlDataAdapter("PDCReceivableRegisterFill", sqlcon);
                sqldaPDCReceivableRegisterFill.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqldaPDCReceivableRegisterFill.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = fromDate;
                sqlprmtrRcpt = sqldaPDCReceivableRegisterFill.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = toDate;
                sqlprmtrRcpt = sqldaPDCReceivableRegisterFill.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlprmtrRcpt.Value = optional;
                sqlprmtrRcpt = sqldaPDCReceivableRegisterFill.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                // The ledger id is passed as given; an empty or null value goes to the procedure
                // unchanged, and how it filters on that is up to the procedure.
                sqlprmtrRcpt.Value = strLedgerId;
                sqlprmtrRcpt = sqldaPDCReceivableRegisterFill.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = PublicVariables._branchId;
                sqldaPDCReceivableRegisterFill.Fill(dttblPDCReceivableRegisterFill);
            }
            catch (Exception e)
            {
                // The message carries a fixed prefix here, unlike the other methods, so this error
                // can be told apart when shown.
                DravitroMessage.Show("POMSP1:" + e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dttblPDCReceivableRegisterFill;
        }
        #endregion
        #region PDCReceivableDeleteDetails
        /// <summary>
        /// Deletes the detail rows under a master id through its own procedure. It runs on its own
        /// connection session, so with PDCReceivableDelete there is no shared transaction, and one
        /// can succeed while the other fails.
        /// </summary>
        public void PDCReceivableDeleteDetails(string ReceivableMasterId)
        {
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdRcpt = new SqlCommand("PDCReceivableDeleteDetails", sqlcon);
                sqlcmdRcpt.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqlcmdRcpt.Parameters.Add("@pdcReceivableMasterId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = ReceivableMasterId;
                sqlcmdRcpt.ExecuteNonQuery();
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
        #endregion
        #region PDCReceivableReferenceCheck
        /// <summary>
        /// Sends the master id and the current branch from PublicVariables and returns the
        /// procedure's scalar as a bool.
        /// </summary>
        public bool PDCReceivableReferenceCheck(string strMasterId)
        {
            // False is returned only when the scalar parses as false; every other path ends true.
            bool blResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPDCReceivableReferenceCheck = new SqlCommand("PDCReceivableReferenceCheck", sqlcon);
                sqlcmdPDCReceivableReferenceCheck.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqlcmdPDCReceivableReferenceCheck.Parameters.Add("@pdcReceivableMasterId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = strMasterId;
                sqlprmtrRcpt = sqlcmdPDCReceivableReferenceCheck.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = PublicVariables._branchId;
                // The scalar must be a bit or the text "True" or "False". Any failure, including
                // no row, NULL or an integer result, sets blResult true so the entry is kept.
                blResult = bool.Parse(sqlcmdPDCReceivableReferenceCheck.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                // A failure is treated the same as finding a reference.
                blResult = true;
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return blResult;
        }
        #endregion
        #region PDCReceivableVoucherCheckRreference
        /// <summary>
        /// The argument named strMasterId is sent as the voucherNo parameter, and no branch is
        /// passed, unlike PDCReceivableReferenceCheck.
        /// </summary>
        public bool PDCReceivableVoucherCheckRreference(string strMasterId)
        {
            // As in the other check, this starting false survives only when the scalar parses as
            // false.
            bool blResult = false;
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmdPDCReceivableVoucherCheckRreference = new SqlCommand("PDCReceivableVoucherCheckRreference", sqlcon);
                sqlcmdPDCReceivableVoucherCheckRreference.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqlcmdPDCReceivableVoucherCheckRreference.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = strMasterId;
                // As in the check above, any failure here returns true.
                blResult = bool.Parse(sqlcmdPDCReceivableVoucherCheckRreference.ExecuteScalar().ToString());
            }
            catch (Exception e)
            {
                blResult = true;
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return blResult;
        }
        #endregion
        #region PDCReceivableReportFill
        /// <summary>
        /// Works like the register fill, but the branch comes from an argument rather than
        /// PublicVariables, and a currency id is also sent.
        /// </summary>
        public DataTable PDCReceivableReportFill(DateTime fromDate, DateTime toDate, bool optional, string strLedgerId, string strCurrencyId, string strBranchId)
        {
            DataTable dttblPDCReceivableReportFill = new DataTable();
            try
            {
                if (sqlcon.State == ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter sqldaPDCReceivableReportFill = new SqlDataAdapter("PDCReceivableReportFill", sqlcon);
                sqldaPDCReceivableReportFill.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter sqlprmtrRcpt = new SqlParameter();
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = fromDate;
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                sqlprmtrRcpt.Value = toDate;
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                sqlprmtrRcpt.Value = optional;
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@ledgerId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = strLedgerId;
                // Branch is added before currency here, although the arguments come in the other
                // order; binding by name makes this order irrelevant.
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = strBranchId;
                sqlprmtrRcpt = sqldaPDCReceivableReportFill.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                sqlprmtrRcpt.Value = strCurrencyId;
                // An empty table on return means either that nothing matched or that the call
                // failed and a message was shown.
                sqldaPDCReceivableReportFill.Fill(dttblPDCReceivableReportFill);
            }
            catch (Exception e)
            {
                DravitroMessage.Show(e.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {
                sqlcon.Close();
            }
            return dttblPDCReceivableReportFill;
        }
        #endregion
    }
}
