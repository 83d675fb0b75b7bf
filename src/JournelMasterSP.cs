/*
 * Runs SQL Server stored procedures for journal master records and journal reports through the
 * connection `sqlcon`. Each method opens `sqlcon` if it is closed, binds typed parameters,
 * executes, and closes the connection in `finally`. Queries come back as a `DataTable` filled by a
 * `SqlDataAdapter`, as one `JournelMasterInfo` read column by column, or as a scalar; writes
 * return nothing. Every method catches its own exceptions, shows the message in a
 * `DravitroMessage` box and returns its starting value, so callers get an empty table, a partly
 * filled object, 0 or true instead of an exception. Two values come from `PublicVariables` rather
 * than arguments: the year on add and the branch on the register query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ValtaTra
{
    /// <summary>
    /// Uses `sqlcon` without declaring it here. Because each method closes it in `finally`, the
    /// connection is left closed after every call, even if it was already open when the call began.
    /// </summary>
    class JournelMasterSP : DBConnection
    {
        #region Add
        //------------ Journel Master Add ---------------
        public DataTable JournelMasterAdd(JournelMasterInfo journelmasterinfo)
        {
            // Created before the `try` so the error path still has something to return: a table
            // with no rows and no columns.
            DataTable dt = new DataTable();
            
            try
            {
                // Opening only when closed avoids an `InvalidOperationException` from opening a
                // connection that is already open.
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // create command and set properties 
                SqlDataAdapter da = new SqlDataAdapter("JournelMasterAdd", sqlcon);
                // With `StoredProcedure`, the adapter's command text is taken as a procedure name,
                // and the parameters below must match that procedure's parameter names.
                da.SelectCommand.CommandType = CommandType.StoredProcedure;

                //Paramerters included in the sqlcommand
                SqlParameter arparam = new SqlParameter();
                // `Parameters.Add` returns the parameter it creates, so the `SqlParameter` built
                // above is replaced at once, and the same variable is reused for each following
                // parameter.
                arparam = da.SelectCommand.Parameters.Add("@JournalNo", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.JournalNo;
                
                arparam = da.SelectCommand.Parameters.Add("@date", SqlDbType.DateTime);
                arparam.Value = journelmasterinfo.Date;

                arparam = da.SelectCommand.Parameters.Add("@narration", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Narration;

                arparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                arparam.Value = journelmasterinfo.Optional;

                arparam = da.SelectCommand.Parameters.Add("@userId", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.UserId;

                arparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.BranchId;
                
                arparam = da.SelectCommand.Parameters.Add("@extra1", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Extra1;

                arparam = da.SelectCommand.Parameters.Add("@extra2", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Extra2;

                arparam = da.SelectCommand.Parameters.Add("@yearId", SqlDbType.VarChar);
                // The year comes from `PublicVariables._yearId` instead of the info object, so
                // every record added is tagged with whatever year the session currently holds.
                arparam.Value = PublicVariables._yearId;

                // Whatever result set the procedure selects ends up in `dt`. If it selects
                // nothing, `dt` stays empty.
                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // The exception is swallowed here, so callers only see an empty table and cannot
                // tell a failure from a procedure that returned no rows.
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            return dt;
        }
        #endregion
        #region Edit
        //------------ Journel Master Edit ---------------
        public void JournelMasterEdit( JournelMasterInfo journelmasterinfo)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // create command and set properties 
                SqlCommand sqlcmd = new SqlCommand("JournelMasterEdit", sqlcon);
                // Edit sends the same fields as add plus `@JournalMasterId` to pick the row, and
                // leaves out `@yearId`.
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter arparam = new SqlParameter();
                arparam = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.JournalMasterId;

                arparam = sqlcmd.Parameters.Add("@JournalNo", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.JournalNo;

                arparam = sqlcmd.Parameters.Add("@date", SqlDbType.DateTime);
                arparam.Value = journelmasterinfo.Date;

                arparam = sqlcmd.Parameters.Add("@narration", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Narration;

                arparam = sqlcmd.Parameters.Add("@optional", SqlDbType.Bit);
                arparam.Value = journelmasterinfo.Optional;

                arparam = sqlcmd.Parameters.Add("@userId", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.UserId;

                arparam = sqlcmd.Parameters.Add("@branchId", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.BranchId;

                arparam = sqlcmd.Parameters.Add("@extra1", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Extra1;

                arparam = sqlcmd.Parameters.Add("@extra2", SqlDbType.VarChar);
                arparam.Value = journelmasterinfo.Extra2;

                // The affected row count is discarded, so an id that matches no row passes without
                // any message.
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }

            
        }
        #endregion
        #region ViewAll
        //-------------Journel Master view ---------------
        public DataTable JournelMasterViewAll()
        {
            DataTable dt = new DataTable();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // create command and set properties 
                SqlDataAdapter da = new SqlDataAdapter("JournelMasterViewAll", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // No parameters are bound, so which rows come back is decided entirely inside
                // `JournelMasterViewAll`.
                da.Fill(dt);
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            return dt;
        }
        #endregion
        #region View
        //-------------Journel Master view ---------------
        public JournelMasterInfo JournelMasterView(string JournalMasterId)
        {
            // Created before the `try`, so when no row matches, or an error occurs, the caller
            // gets this object with whatever fields were set so far.
            JournelMasterInfo journelmasterinfo = new JournelMasterInfo();
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournelMasterView", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter arparam = new SqlParameter();
                arparam = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                arparam.Value = JournalMasterId;

                // Columns are read by position rather than name, so the procedure's select list
                // must keep this order: id, voucher no, suffix-prefix id, journal no, date,
                // narration, optional, user, branch, extra date, extra1, extra2.
                SqlDataReader sqldr = sqlcmd.ExecuteReader();
                // If more than one row comes back, each one overwrites the last, and the final
                // row's values are returned.
                while (sqldr.Read())
                {
                    journelmasterinfo.JournalMasterId = sqldr[0].ToString();
                    journelmasterinfo.VoucherNo = sqldr[1].ToString();
                    journelmasterinfo.SuffixPrefixId = sqldr[2].ToString();
                    journelmasterinfo.JournalNo = sqldr[3].ToString();
                    // A null date turns into "" through `ToString`, and `DateTime.Parse` then
                    // throws a `FormatException` that lands in the `catch`. For example, a null in
                    // column 9 keeps the earlier fields but leaves `Extra1` and `Extra2` unset.
                    journelmasterinfo.Date = DateTime.Parse(sqldr[4].ToString());
                    journelmasterinfo.Narration = sqldr[5].ToString();
                    // `bool.Parse` accepts only "True" or "False" (in any letter case). A bit
                    // column's `ToString` gives one of those, but a null gives "" and throws.
                    journelmasterinfo.Optional = bool.Parse(sqldr[6].ToString());
                    journelmasterinfo.UserId = sqldr[7].ToString();
                    journelmasterinfo.BranchId = sqldr[8].ToString();
                    journelmasterinfo.ExtraDate = DateTime.Parse(sqldr[9].ToString());
                    journelmasterinfo.Extra1 = sqldr[10].ToString();
                    journelmasterinfo.Extra2 = sqldr[11].ToString();
                }
                // Reached only when no exception occurs. On the error path, closing `sqlcon` in
                // `finally` also ends the reader.
                sqldr.Close();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }

            return journelmasterinfo;
        }
        #endregion
        #region Delete
        //------------ Journel Master Delete ---------------
        public void JournelMasterDelete(string JournalMasterId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // create command and set properties 
                SqlCommand sqlcmd = new SqlCommand("JournelMasterDelete", sqlcon);
                // Removes only the master row by id. Detail rows are handled by
                // `JournalVoucherDeleteDetails`, which callers invoke separately.
                sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlParameter arparam = new SqlParameter();
                arparam = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                arparam.Value = JournalMasterId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            
        }
        #endregion
        #region GetMax
        //-----------get maximum id Journel Master--------------
        public Int32 JournelMasterGetMax()
        {
            Int32 MaxId =0;
            try
            { 
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // The procedure called is `JournelMasterMax`, not a name matching this method.
                SqlCommand sqlcmd = new SqlCommand("JournelMasterMax", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                // Takes the first column of the first row. For example, "15" parses to 15. A null
                // scalar makes `ToString` throw and a `DBNull` gives "", which fails `int.Parse`;
                // either way the result is 0 after the message box.
                MaxId = int.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            // 0 is returned both on error and when the procedure itself yields 0, so the two
            // cannot be told apart here.
            return MaxId;
        }
        #endregion
        //---------get all journel voucher----------------
        public DataTable JournalRegisterFill(DateTime fromDate, DateTime toDate, bool optional)
        {
            DataTable dt = new DataTable();

            try
            {

                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlDataAdapter da = new SqlDataAdapter("JournalRegisterFill", sqlcon);
                // The register query filters by date range, the optional flag and the session
                // branch, and its columns are whatever `JournalRegisterFill` selects.
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter arparam = new SqlParameter();
                arparam = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                arparam.Value = fromDate;

                arparam = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                arparam.Value = toDate;

                arparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                arparam.Value = optional;

                arparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                // Branch comes from `PublicVariables._branchId`, unlike `JournalReportFill`, which
                // takes the branch from its caller.
                arparam.Value = PublicVariables._branchId;

                da.Fill(dt);
            }
            catch (Exception exc)
            {
                // Only this method adds "POMSP1:" in front of the exception text.
                DravitroMessage.Show("POMSP1:" + exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {sqlcon.Close();}
            return dt;
        }
        // -------- to delete master details---------- 
        public void JournalVoucherDeleteDetails(string strMasterId)
        {
            try
            {
                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournalVoucherDeleteDetails", sqlcon);
                // Runs `JournalVoucherDeleteDetails` for one master id. The outcome is not
                // checked, so zero affected rows passes silently.
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter arparam = new SqlParameter();
                arparam = sqlcmd.Parameters.Add("@JournalMasterId", SqlDbType.VarChar);
                arparam.Value = strMasterId;
                sqlcmd.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            {sqlcon.Close();}
        }
        //---------is Refference ------------
        public bool JournalVoucherCheckRreference(string strMasterId)
        {
            // Set to true when the check fails, so an error reads the same as "referenced".
            bool IsRefference = false;

            try
            {

                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                SqlCommand sqlcmd = new SqlCommand("JournalVoucherCheckRreference", sqlcon);
                sqlcmd.CommandType = CommandType.StoredProcedure;
                SqlParameter arparam = new SqlParameter();
                // The master id argument is sent under the parameter name `@voucherNo`, so the
                // procedure receives whatever value callers pass as `strMasterId`.
                arparam = sqlcmd.Parameters.Add("@voucherNo", SqlDbType.VarChar);
                arparam.Value = strMasterId;
                // The scalar must convert to "True" or "False"; a numeric result such as 1 fails
                // bool.Parse and ends in the catch with true.
                IsRefference = bool.Parse(sqlcmd.ExecuteScalar().ToString());
            }
            catch (Exception exc)
            {
                IsRefference = true;
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }

            // True means the journal is referenced or the check could not run. False comes back
            // only when the procedure returns a value that parses to false.
            return IsRefference;
        }
        
        // ---------Journal Register-----------------

        public DataTable JournalReportFill(DateTime fromDate, DateTime toDate, bool optional, string strCurrencyId, string strBranchId)
        {
            DataTable dt = new DataTable();

            try
            {

                if (sqlcon.State == System.Data.ConnectionState.Closed)
                {
                    sqlcon.Open();
                }
                // Unlike the register query, both branch and currency are passed in by the caller.
                SqlDataAdapter da = new SqlDataAdapter("JournalReportFill", sqlcon);
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                SqlParameter arparam = new SqlParameter();
                arparam = da.SelectCommand.Parameters.Add("@fromDate", SqlDbType.DateTime);
                arparam.Value = fromDate;

                arparam = da.SelectCommand.Parameters.Add("@toDate", SqlDbType.DateTime);
                arparam.Value = toDate;

                arparam = da.SelectCommand.Parameters.Add("@optional", SqlDbType.Bit);
                arparam.Value = optional;

                arparam = da.SelectCommand.Parameters.Add("@branchId", SqlDbType.VarChar);
                arparam.Value = strBranchId;

                // A null string here sends no value for `@currencyId`, so the procedure falls back
                // to its own default for that parameter, or fails if it has none.
                arparam = da.SelectCommand.Parameters.Add("@currencyId", SqlDbType.VarChar);
                arparam.Value = strCurrencyId;

                da.Fill(dt);
            }
            catch (Exception exc)
            {
                DravitroMessage.Show(exc.Message, "Account Suit-Demo", DravitroMessage.Buttons.OK, DravitroMessage.Icons.Information);
            }
            finally
            { sqlcon.Close(); }
            // Returns the filled table, or an empty one after the message box when the procedure
            // or the connection failed.
            return dt;
        }
    }
}
